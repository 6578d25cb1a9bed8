namespace Alnonex.Framework.AddIns.Properties
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Resources;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode]
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;
        private static System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    System.Resources.ResourceManager manager = new System.Resources.ResourceManager("Alnonex.Framework.AddIns.Properties.Resources", typeof(Alnonex.Framework.AddIns.Properties.Resources).Assembly);
                    resourceMan = manager;
                }
                return resourceMan;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap About_Min
        {
            get
            {
                object obj = ResourceManager.GetObject("About_Min", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap About_close
        {
            get
            {
                object obj = ResourceManager.GetObject("About_close", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap Alarm_Clock
        {
            get
            {
                object obj = ResourceManager.GetObject("Alarm_Clock", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap A标题分界
        {
            get
            {
                object obj = ResourceManager.GetObject("A标题分界", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap A标题背景
        {
            get
            {
                object obj = ResourceManager.GetObject("A标题背景", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap A网站1
        {
            get
            {
                object obj = ResourceManager.GetObject("A网站1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap A网站2
        {
            get
            {
                object obj = ResourceManager.GetObject("A网站2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap B交易1
        {
            get
            {
                object obj = ResourceManager.GetObject("B交易1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap B交易2
        {
            get
            {
                object obj = ResourceManager.GetObject("B交易2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap B行情1
        {
            get
            {
                object obj = ResourceManager.GetObject("B行情1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap B行情2
        {
            get
            {
                object obj = ResourceManager.GetObject("B行情2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C公告1
        {
            get
            {
                object obj = ResourceManager.GetObject("C公告1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C公告2
        {
            get
            {
                object obj = ResourceManager.GetObject("C公告2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C关于1
        {
            get
            {
                object obj = ResourceManager.GetObject("C关于1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C关于2
        {
            get
            {
                object obj = ResourceManager.GetObject("C关于2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C帮助1
        {
            get
            {
                object obj = ResourceManager.GetObject("C帮助1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C帮助2
        {
            get
            {
                object obj = ResourceManager.GetObject("C帮助2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C设置1
        {
            get
            {
                object obj = ResourceManager.GetObject("C设置1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap C设置2
        {
            get
            {
                object obj = ResourceManager.GetObject("C设置2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D关闭1
        {
            get
            {
                object obj = ResourceManager.GetObject("D关闭1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D关闭2
        {
            get
            {
                object obj = ResourceManager.GetObject("D关闭2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最大化1
        {
            get
            {
                object obj = ResourceManager.GetObject("D最大化1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最大化2
        {
            get
            {
                object obj = ResourceManager.GetObject("D最大化2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最大化3
        {
            get
            {
                object obj = ResourceManager.GetObject("D最大化3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最大化4
        {
            get
            {
                object obj = ResourceManager.GetObject("D最大化4", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最小化1
        {
            get
            {
                object obj = ResourceManager.GetObject("D最小化1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap D最小化2
        {
            get
            {
                object obj = ResourceManager.GetObject("D最小化2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap E导航分界
        {
            get
            {
                object obj = ResourceManager.GetObject("E导航分界", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap E导航背景1
        {
            get
            {
                object obj = ResourceManager.GetObject("E导航背景1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F101
        {
            get
            {
                object obj = ResourceManager.GetObject("F101", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F102
        {
            get
            {
                object obj = ResourceManager.GetObject("F102", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F103
        {
            get
            {
                object obj = ResourceManager.GetObject("F103", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F104
        {
            get
            {
                object obj = ResourceManager.GetObject("F104", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F分时1
        {
            get
            {
                object obj = ResourceManager.GetObject("F分时1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F分时2
        {
            get
            {
                object obj = ResourceManager.GetObject("F分时2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F摘牌1
        {
            get
            {
                object obj = ResourceManager.GetObject("F摘牌1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F摘牌2
        {
            get
            {
                object obj = ResourceManager.GetObject("F摘牌2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F返回1
        {
            get
            {
                object obj = ResourceManager.GetObject("F返回1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap F返回2
        {
            get
            {
                object obj = ResourceManager.GetObject("F返回2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap KeyBoardLeave
        {
            get
            {
                object obj = ResourceManager.GetObject("KeyBoardLeave", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap White
        {
            get
            {
                object obj = ResourceManager.GetObject("White", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap _248
        {
            get
            {
                object obj = ResourceManager.GetObject("_248", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arc
        {
            get
            {
                object obj = ResourceManager.GetObject("arc", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arc1
        {
            get
            {
                object obj = ResourceManager.GetObject("arc1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arc2
        {
            get
            {
                object obj = ResourceManager.GetObject("arc2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrow
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrow1
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrow2
        {
            get
            {
                object obj = ResourceManager.GetObject("arrow2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowDown
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowDown", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowDown1
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowDown1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowDown2
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowDown2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowUp
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowUp", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowUp1
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowUp1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap arrowUp2
        {
            get
            {
                object obj = ResourceManager.GetObject("arrowUp2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap baojiapan1
        {
            get
            {
                object obj = ResourceManager.GetObject("baojiapan1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap baojiapan2
        {
            get
            {
                object obj = ResourceManager.GetObject("baojiapan2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap beenLine
        {
            get
            {
                object obj = ResourceManager.GetObject("beenLine", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap beenLine1
        {
            get
            {
                object obj = ResourceManager.GetObject("beenLine1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap beenLine2
        {
            get
            {
                object obj = ResourceManager.GetObject("beenLine2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap btn8
        {
            get
            {
                object obj = ResourceManager.GetObject("btn8", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap btn8_2
        {
            get
            {
                object obj = ResourceManager.GetObject("btn8_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap clear
        {
            get
            {
                object obj = ResourceManager.GetObject("clear", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap clear1
        {
            get
            {
                object obj = ResourceManager.GetObject("clear1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap clear2
        {
            get
            {
                object obj = ResourceManager.GetObject("clear2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap close
        {
            get
            {
                object obj = ResourceManager.GetObject("close", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap closeT
        {
            get
            {
                object obj = ResourceManager.GetObject("closeT", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap closeT1
        {
            get
            {
                object obj = ResourceManager.GetObject("closeT1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap closebg
        {
            get
            {
                object obj = ResourceManager.GetObject("closebg", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap dashed
        {
            get
            {
                object obj = ResourceManager.GetObject("dashed", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap duankai
        {
            get
            {
                object obj = ResourceManager.GetObject("duankai", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap dzhdl
        {
            get
            {
                object obj = ResourceManager.GetObject("dzhdl", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap dzhdl_1
        {
            get
            {
                object obj = ResourceManager.GetObject("dzhdl_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap ellipse
        {
            get
            {
                object obj = ResourceManager.GetObject("ellipse", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap ellipse1
        {
            get
            {
                object obj = ResourceManager.GetObject("ellipse1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap ellipse2
        {
            get
            {
                object obj = ResourceManager.GetObject("ellipse2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f2_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f2_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f2_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f2_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f2_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f2_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f3_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f3_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f3_11
        {
            get
            {
                object obj = ResourceManager.GetObject("f3_11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f3_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f3_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f3_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f3_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f4_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f4_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f4_11
        {
            get
            {
                object obj = ResourceManager.GetObject("f4_11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f4_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f4_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f4_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f4_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f7_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f7_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f7_11
        {
            get
            {
                object obj = ResourceManager.GetObject("f7_11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f7_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f7_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f7_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f7_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f8_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f8_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f8_11
        {
            get
            {
                object obj = ResourceManager.GetObject("f8_11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f8_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f8_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f8_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f8_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f9_1
        {
            get
            {
                object obj = ResourceManager.GetObject("f9_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f9_11
        {
            get
            {
                object obj = ResourceManager.GetObject("f9_11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f9_2
        {
            get
            {
                object obj = ResourceManager.GetObject("f9_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap f9_3
        {
            get
            {
                object obj = ResourceManager.GetObject("f9_3", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap fenbi1
        {
            get
            {
                object obj = ResourceManager.GetObject("fenbi1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap fenbi2
        {
            get
            {
                object obj = ResourceManager.GetObject("fenbi2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap guanbi1
        {
            get
            {
                object obj = ResourceManager.GetObject("guanbi1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap guanbi2
        {
            get
            {
                object obj = ResourceManager.GetObject("guanbi2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap hand
        {
            get
            {
                object obj = ResourceManager.GetObject("hand", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap hand1
        {
            get
            {
                object obj = ResourceManager.GetObject("hand1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap hand2
        {
            get
            {
                object obj = ResourceManager.GetObject("hand2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap jiesuo1
        {
            get
            {
                object obj = ResourceManager.GetObject("jiesuo1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap jiesuo2
        {
            get
            {
                object obj = ResourceManager.GetObject("jiesuo2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap jpjl_close
        {
            get
            {
                object obj = ResourceManager.GetObject("jpjl_close", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap jpjl_close_1
        {
            get
            {
                object obj = ResourceManager.GetObject("jpjl_close_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap jpjl_title
        {
            get
            {
                object obj = ResourceManager.GetObject("jpjl_title", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap k线1
        {
            get
            {
                object obj = ResourceManager.GetObject("k线1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap k线2
        {
            get
            {
                object obj = ResourceManager.GetObject("k线2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap left_btn_0_0
        {
            get
            {
                object obj = ResourceManager.GetObject("left_btn_0_0", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap left_btn_0_0_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("left_btn_0_0_hover", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap lianjie
        {
            get
            {
                object obj = ResourceManager.GetObject("lianjie", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap lianjie1
        {
            get
            {
                object obj = ResourceManager.GetObject("lianjie1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap line
        {
            get
            {
                object obj = ResourceManager.GetObject("line", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap lineSegment
        {
            get
            {
                object obj = ResourceManager.GetObject("lineSegment", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap lineSegment1
        {
            get
            {
                object obj = ResourceManager.GetObject("lineSegment1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap lineSegment2
        {
            get
            {
                object obj = ResourceManager.GetObject("lineSegment2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap min
        {
            get
            {
                object obj = ResourceManager.GetObject("min", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap parallel
        {
            get
            {
                object obj = ResourceManager.GetObject("parallel", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap parallel1
        {
            get
            {
                object obj = ResourceManager.GetObject("parallel1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap parallel2
        {
            get
            {
                object obj = ResourceManager.GetObject("parallel2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap rectangle
        {
            get
            {
                object obj = ResourceManager.GetObject("rectangle", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap rectangle1
        {
            get
            {
                object obj = ResourceManager.GetObject("rectangle1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap rectangle2
        {
            get
            {
                object obj = ResourceManager.GetObject("rectangle2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap slash
        {
            get
            {
                object obj = ResourceManager.GetObject("slash", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap slash1
        {
            get
            {
                object obj = ResourceManager.GetObject("slash1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap slash2
        {
            get
            {
                object obj = ResourceManager.GetObject("slash2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap suoding1
        {
            get
            {
                object obj = ResourceManager.GetObject("suoding1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap suoding2
        {
            get
            {
                object obj = ResourceManager.GetObject("suoding2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap suoxiao1
        {
            get
            {
                object obj = ResourceManager.GetObject("suoxiao1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap suoxiao2
        {
            get
            {
                object obj = ResourceManager.GetObject("suoxiao2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap text
        {
            get
            {
                object obj = ResourceManager.GetObject("text", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap text1
        {
            get
            {
                object obj = ResourceManager.GetObject("text1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap text2
        {
            get
            {
                object obj = ResourceManager.GetObject("text2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap top_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("top_bg", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap zhuxiao_2
        {
            get
            {
                object obj = ResourceManager.GetObject("zhuxiao_2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap zx_close
        {
            get
            {
                object obj = ResourceManager.GetObject("zx_close", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap zx_close_1
        {
            get
            {
                object obj = ResourceManager.GetObject("zx_close_1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 关闭1
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 关闭2
        {
            get
            {
                object obj = ResourceManager.GetObject("关闭2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 刷新1
        {
            get
            {
                object obj = ResourceManager.GetObject("刷新1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 刷新2
        {
            get
            {
                object obj = ResourceManager.GetObject("刷新2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 商城1
        {
            get
            {
                object obj = ResourceManager.GetObject("商城1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 商城2
        {
            get
            {
                object obj = ResourceManager.GetObject("商城2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 导出1
        {
            get
            {
                object obj = ResourceManager.GetObject("导出1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 导出2
        {
            get
            {
                object obj = ResourceManager.GetObject("导出2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 帮助1
        {
            get
            {
                object obj = ResourceManager.GetObject("帮助1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 帮助11
        {
            get
            {
                object obj = ResourceManager.GetObject("帮助11", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 帮助2
        {
            get
            {
                object obj = ResourceManager.GetObject("帮助2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 摘卖1
        {
            get
            {
                object obj = ResourceManager.GetObject("摘卖1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 摘卖2
        {
            get
            {
                object obj = ResourceManager.GetObject("摘卖2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 放大1
        {
            get
            {
                object obj = ResourceManager.GetObject("放大1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 放大2
        {
            get
            {
                object obj = ResourceManager.GetObject("放大2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 注销1
        {
            get
            {
                object obj = ResourceManager.GetObject("注销1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 注销2
        {
            get
            {
                object obj = ResourceManager.GetObject("注销2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 缩小1
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 缩小2
        {
            get
            {
                object obj = ResourceManager.GetObject("缩小2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 设置1
        {
            get
            {
                object obj = ResourceManager.GetObject("设置1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 设置2
        {
            get
            {
                object obj = ResourceManager.GetObject("设置2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 选中
        {
            get
            {
                object obj = ResourceManager.GetObject("选中", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 锁定1
        {
            get
            {
                object obj = ResourceManager.GetObject("锁定1", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }

        internal static System.Drawing.Bitmap 锁定2
        {
            get
            {
                object obj = ResourceManager.GetObject("锁定2", resourceCulture);
                return (System.Drawing.Bitmap)obj;
            }
        }
    }
}
