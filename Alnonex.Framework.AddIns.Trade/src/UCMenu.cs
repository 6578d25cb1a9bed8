/*
 * Drives a window title bar and navigation strip whose buttons switch between a normal and a hover
 * image and pass their clicks on to public events that the host subscribes to. The constructor
 * builds the controls and picks the starting images. Each image lookup tries
 * VersionUtility.GetPicture first and uses the embedded resource when that returns null.
 * initTopCaption fills the caption from GlobalData, then loads the notice file on a pool thread
 * under paoMaDengLock. theout repeats that load from a System.Timers callback. Both post their UI
 * changes back with BeginInvoke, and both show the default notice text in hsLabel66 when no notice
 * file is available. setButtonImage and dealRevertImage track which navigation button is selected,
 * through the buttons' Tag values and buttonFlag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Alnonex.Framework.Entity;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace Alnonex.Framework.AddIns
{
    public partial class UCMenu : UserControl
    {
        /// <summary>
        /// Builds the control and sets its starting images.
        /// </summary>
        public UCMenu()
        {
            InitializeComponent();
            // Must follow InitializeComponent, because it sets images on controls that method
            // creates. It also reads GlobalData flags and URLs, so those have to be set before
            // UCMenu is constructed.
            setPicBoxInit();
        }

        #region 跑马灯成员字段
        /// <summary>
        /// Maps each banner title, with its three trailing spaces, to its content. It is replaced
        /// as a whole by initPaoMaDengDicDeal, and paoMaDengStr uses only its keys. A repeated
        /// title keeps a single entry holding the later content.
        /// </summary>
        private Dictionary<String, String> dicPaoMaDengStr = null;	//滚动公告

        /// <summary>
        /// Titles in the notice file's section order, each with three spaces appended. The list is
        /// cleared and refilled on every requestGongGao call.
        /// </summary>
        private List<String> dicPaoMaDengTitle = null;	//滚动公告-标题
        /// <summary>
        /// Contents at the same positions as the titles. A section that has a Title but no Content
        /// gets "none", which keeps the two lists the same length.
        /// </summary>
        private List<String> dicPaoMaDengContent = null;	//滚动公告-内容
        /// <summary>
        /// Returns the live list, not a copy. It is cleared and refilled in place on each notice
        /// load, and it stays null until a load first reaches initPaoMaDengDicDeal.
        /// </summary>
        public List<float> DicPaoMaDengLength
        {
            get { return dicPaoMaDengLength; }
        }

        /// <summary>
        /// Index-to-content map: key i matches position i in DicPaoMaDengTitle and in
        /// DicPaoMaDengLength.
        /// </summary>
        public Dictionary<int, string> DicPaoMaDengInt
        {
            get { return dicPaoMaDengInt; }
        }

        /// <summary>
        /// Live title list, cleared and refilled by requestGongGao.
        /// </summary>
        public List<String> DicPaoMaDengTitle
        {
            get { return dicPaoMaDengTitle; }
        }



        /// <summary>
        /// Filled in step with dicPaoMaDengLength in initPaoMaDengDicDeal. It is emptied in place
        /// on each load rather than replaced.
        /// </summary>
        private Dictionary<int, String> dicPaoMaDengInt = null;	//滚动公告

        /// <summary>
        /// Estimated pixel width of each banner entry, in title order, computed in
        /// initPaoMaDengDicDeal.
        /// </summary>
        private List<float> dicPaoMaDengLength = null;	//滚动公告		

        /// <summary>
        /// Shared by theout and the pool-thread work in initTopCaption. It keeps the two from
        /// refilling the shared lists at the same time, and keeps paoMaDengStr from reading a
        /// half-built load.
        /// </summary>
        private readonly object paoMaDengLock = new object();

        // 当前选中按钮
        public int buttonFlag = 4;
        #endregion

        #region 定时器事件，跑马灯
        /// <summary>
        /// The signature fits System.Timers.Timer.Elapsed, so this runs off the UI thread. It
        /// reloads the notice file and posts the result to the UI with BeginInvoke.
        /// </summary>
        public void theout(object source, System.Timers.ElapsedEventArgs e)
        {
            // Any exception from the file read, the text measuring or the posting is swallowed,
            // and the banner keeps its previous state.
            try
            {
                //公告初始化
                bool isPMD;
                string text;
                // The read and the concatenation both happen inside the lock, so the text always
                // comes from one complete load.
                lock (paoMaDengLock)
                {
                    isPMD = requestGongGao();
                    text = isPMD ? paoMaDengStr() : "";
                }
                if (isPMD)
                {
                    // This global flag is set on the calling thread, before the label update is
                    // posted.
                    AddIns_Global_View.GlobalData.isGunDongGongGao = true;// 是否滚动公告
                    this.BeginInvoke(new Action(() =>
                    {
                        // Checked again inside the posted action, because the control can be
                        // disposed between posting and running.
                        if (this.IsHandleCreated && !this.IsDisposed)
                        {
                            lbzixun.Text = text;  // 公告滚动横幅
                        }
                    }));
                }
                else
                {
                    // Fallback used when no notice file exists. The scrolling label is hidden and
                    // freshTimer stopped, and hsLabel66 shows GlobalData.defortGunDongGongGao
                    // instead.
                    if (this.IsHandleCreated && !this.IsDisposed)
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            if (this.IsHandleCreated && !this.IsDisposed)
                            {
                                AddIns_Global_View.GlobalData.isGunDongGongGao = false;// 是否滚动公告
                                lbzixun.Visible = false;
                                // The designer starts freshTimer enabled with a 20 ms interval;
                                // this turns it off for as long as there is no notice.
                                freshTimer.Enabled = false;

                                hsLabel66.Visible = true;
                                hsLabel66.Text = AddIns_Global_View.GlobalData.defortGunDongGongGao;
                            }
                        }));//label6中设置文本的值

                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Puts back the unselected image of the button that buttonFlag marks as current. With the
        /// default flag 4, for example, btnBJPCD gets baojiapan1 again. Flags 5 and 7, and any
        /// value outside 1–8, change nothing.
        /// </summary>
        public void dealRevertImage()
        {
            if (buttonFlag == 1)
            {// 返回按钮
                // 针对返回按钮的历史记录判断当前按钮是否是可用按钮
                if (historyBackList.Count == 0)
                {
                    // The back button shows image 1 when historyBackList is empty and image 2 when
                    // it holds entries.
                    btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回1.png");
                    if (btnBackCD.BackgroundImage == null)
                        btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回1;

                }
                else
                {
                    btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回2.png");
                    if (btnBackCD.BackgroundImage == null)
                        btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回2;
                }
            }
            else if (buttonFlag == 2)
            {
                // 时间按钮
                btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时1.png");
                // Each branch falls back to the embedded resource when the VersionUtility lookup
                // gives null.
                if (btnTimeCD.BackgroundImage == null)
                    btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时1;
            }
            else if (buttonFlag == 3)
            {
                // K线按钮
                btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线1.png");
                if (btnKLineCD.BackgroundImage == null)
                    btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线1;
            }
            else if (buttonFlag == 4)
            {
                // 报价按钮
                btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan1.png");
                if (btnBJPCD.BackgroundImage == null)
                    btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan1;
            }
            else if (buttonFlag == 5)
            {
                // 帮助按钮
            }
            else if (buttonFlag == 6)
            {
                // 资讯按钮
                if (AddIns_Global_View.GlobalData.isFSDKMenu)
                    btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F103;
                else
                {
                    // Used only when isFSDKMenu is false. The other case sets resource F103
                    // directly, with no VersionUtility lookup.
                    btnZiXunCD.BackgroundImage = VersionUtility.GetPicture<Image>("F101.png");
                    if (btnZiXunCD.BackgroundImage == null)
                        btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F101;
                }
            }
            else if (buttonFlag == 7)
            {
                // 官网按钮
            }
            else if (buttonFlag == 8)
            {//分笔按钮
                btnFenBiCD.BackgroundImage = VersionUtility.GetPicture<Image>("fenbi1.png");
                if (btnFenBiCD.BackgroundImage == null)
                    btnFenBiCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.fenbi1;
            }
        }

        /// <summary>
        /// 设置按钮背景图
        /// </summary>
        /// <param name="picBoxName"></param>
        public void setButtonImage(string picBoxName)
        {
            // All six Tags are reset to the bool false first, so at most one ends up true. The
            // designer starts them as the string "false". The hover handlers accept both forms,
            // because Boolean.Parse ignores case and reads "False" as well as "false".
            btnBackCD.Tag = false;
            btnBJPCD.Tag = false;
            btnTimeCD.Tag = false;
            btnKLineCD.Tag = false;
            btnZiXunCD.Tag = false;
            btnFenBiCD.Tag = false;
            // Matches on Control.Name. A name that matches none of the six leaves every Tag false.
            // btnShangChengCD is not in this set, and btnBackCD's hover handlers look at Enabled,
            // not Tag.
            if (picBoxName == btnBackCD.Name)
                btnBackCD.Tag = true;
            else if (picBoxName == btnBJPCD.Name)
                btnBJPCD.Tag = true;
            else if (picBoxName == btnTimeCD.Name)
                btnTimeCD.Tag = true;
            else if (picBoxName == btnKLineCD.Name)
                btnKLineCD.Tag = true;
            else if (picBoxName == btnZiXunCD.Name)
                btnZiXunCD.Tag = true;
            else if (picBoxName == btnFenBiCD.Name)
                btnFenBiCD.Tag = true;
        }

        /// <summary>
        /// 获取跑马灯字符串
        /// </summary>
        public String paoMaDengStr()
        {
            String allText = "";
            // Returns "" before the first load and when a load found no sections.
            if (dicPaoMaDengStr == null || dicPaoMaDengStr.Count <= 0)
                return "";

            // Order follows the Dictionary's enumeration. With only adds to a new dictionary, that
            // matches the file's section order.
            foreach (KeyValuePair<String, String> kv in dicPaoMaDengStr)
            {
                // Only the keys are used, so the banner is the titles joined by their own
                // three-space suffixes. For example, titles "A" and "B" give "A   B   ". Contents
                // never appear in this text.
                allText += kv.Key;
            }
            return allText;
        }

        /// <summary>
        /// Win32 call that copies one INI value, or the given default, into the caller's buffer.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key,
      string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 读键值
        /// </summary>
        /// <param name="Section">项目名</param>
        /// <param name="Key">键</param>
        /// <param name="iniFilePath">文件路径</param>
        public static string ReadIniData(string Section, string Key, string NoText, string iniFilePath)
        {
            // A missing file returns String.Empty rather than NoText, so callers that pass "" as
            // the default get "" in both cases.
            if (File.Exists(iniFilePath))
            {
                StringBuilder temp = new StringBuilder(1024); //定义长度
                // The buffer holds 1024 characters, so longer values come back cut to fit. A
                // missing section or key gives NoText.
                GetPrivateProfileString(Section, Key, NoText, temp, 1024, iniFilePath);
                return temp.ToString();
            }
            else
            {
                return String.Empty;
            }
        }
        #endregion

        #region 初始化顶部标题栏
        // 初始化触发函数
        public void initTopCaption()
        {
            var app = System.Windows.Forms.Application.ProductVersion;
            // The product version is parsed into Version and turned back into text for the
            // caption. The constructor throws if ProductVersion is not two to four numeric parts,
            // and then no caption is set.
            Version version = new Version(app);
            string versionText = Convert.ToString(version);
            #region 通用初始化界面侧的协议方法
            // No embedded fallback is applied here, so a null result leaves hsButton15 without a
            // background image.
            hsButton15.BackgroundImage = VersionUtility.GetPicture<Image>("logo2.png");
            captionName = AddIns_Global_View.GlobalData.captionName;
            hsLabel185.Text = captionName + "[版本-V" + versionText + "]";
            // The official-site button needs both a non-empty guanWangURL and isTopGuanWangBtn.
            // The trade and quote buttons follow that flag alone.
            if (AddIns_Global_View.GlobalData.guanWangURL != "" && AddIns_Global_View.GlobalData.isTopGuanWangBtn)
            {
                btnGuanWang.Visible = true;
            }
            else
            {
                btnGuanWang.Visible = false;
            }

            btnTrade.Visible = AddIns_Global_View.GlobalData.isTopGuanWangBtn;
            btnQuote.Visible = AddIns_Global_View.GlobalData.isTopGuanWangBtn;
            #endregion

            #region 公告初始化工作
            // Both notice labels are cleared before the background load. This also makes the label
            // width measured in initPaoMaDengDicDeal zero on this first load.
            hsLabel66.Text = "";
            lbzixun.Text = "";
            btnBuyCD.Visible = AddIns_Global_View.GlobalData.isShowQuitBuy;
            btnSellCD.Visible = AddIns_Global_View.GlobalData.isShowQuitSell;

            // Without a window handle the whole notice load is skipped, since BeginInvoke needs
            // one. Call this after the control has been created and shown.
            if (this.IsHandleCreated && !this.IsDisposed)
            {
                System.Threading.ThreadPool.QueueUserWorkItem((o) =>
                {
                    try
                    {
                    //公告初始化
                    bool isPMD;
                    string text;
                    // The same lock as in theout, so a timer reload and this first load never
                    // interleave.
                    lock (paoMaDengLock)
                    {
                        isPMD = requestGongGao();
                        text = isPMD ? paoMaDengStr() : "";
                    }

                    // Checked again on the pool thread, because the control can go away while the
                    // file is being read.
                    if (this.IsHandleCreated && !this.IsDisposed)//如果已经经过句柄
                    {
                        this.BeginInvoke(new Action(() =>
                        {
                            // On success the scrolling panel flowLayoutPanel2 is shown and the
                            // static panel flowLayoutPanel3 hidden. The else branch does the
                            // reverse and also stops freshTimer.
                            if (isPMD)
                            {
                                AddIns_Global_View.GlobalData.isGunDongGongGao = true;// 是否滚动公告
                                flowLayoutPanel3.Visible = false;
                                flowLayoutPanel2.Visible = true;
                                lbzixun.Text = text;  // 公告滚动横幅
                            }
                            else
                            {
                                flowLayoutPanel3.Visible = true;
                                flowLayoutPanel2.Visible = false;

                                AddIns_Global_View.GlobalData.isGunDongGongGao = false;// 是否滚动公告
                                lbzixun.Visible = false;
                                freshTimer.Enabled = false;

                                hsLabel66.Visible = true;
                                hsLabel66.Text = AddIns_Global_View.GlobalData.defortGunDongGongGao;
                            }

                        }));//label6中设置文本的值
                    }
                    }
                    catch { }

                });
            }
            #endregion
        }

        /// <summary>
		/// 滚动公告初始化
		/// </summary>
		/// <returns></returns>
        private bool requestGongGao()
        {

            //初始化跑马灯列表
            if (dicPaoMaDengTitle == null)
                dicPaoMaDengTitle = new List<String>();
            // The lists are emptied rather than recreated, so references already handed out by the
            // public getters stay valid.
            if (dicPaoMaDengTitle.Count > 0)
                dicPaoMaDengTitle.Clear();

            if (dicPaoMaDengContent == null)
                dicPaoMaDengContent = new List<String>();
            if (dicPaoMaDengContent.Count > 0)
                dicPaoMaDengContent.Clear();

            // getGongGaoFileByte is asked for the DYNNEWS.INI common file. An empty result means
            // no file; any other result is treated as a path. A path that does not exist returns
            // false without the cleanup below.
            string filePath = AddIns_Global_View.GlobalData.getGongGaoFileByte(AddIns_Global_View.RequestNo.H5SDK_ENUM_FT_COMMON_FILE, "DYNNEWS.INI");
            if (filePath == "")
            {
                // With no file available, the local copy under rootDirectory\dynnews is deleted
                // and editFileCRC records 0 for the DYNNEWS entry.
                string path = AddIns_Global_View.tradeBizUnity.rootDirectory
+ "\\dynnews\\" + "DYNNEWS.INI";
                if (File.Exists(path))
                {
                    File.Delete(path);
                }
                AddIns_Global_View.tradeBizUnity.editFileCRC("DYNNEWS", 0);
                return false;
            }
            else if (File.Exists(filePath))
            {

                string no = "";
                string title = "";

                // Sections are named "1", "2", … and read until the first one without a Title.
                // Example: if sections 1 and 2 have Title and Content and 3 is absent, the result
                // is two titles and two contents. If section 2 has a Title but no Content, its
                // title is added with content "none" and reading stops, even when section 3
                // exists.
                for (int i = 1; ; i++)
                {
                    no = "" + i;
                    // ReadIniData returns "" both for a missing key and for a missing file, so
                    // either one ends the loop.
                    title = ReadIniData(no, "Title", "", filePath);
                    if (title == "")
                        break;
                    // The three spaces act as the separator in the banner text and are included in
                    // the measured width.
                    dicPaoMaDengTitle.Add(title + "   ");
                    title = ReadIniData(no, "Content", "", filePath);
                    if (title == "")
                    {
                        dicPaoMaDengContent.Add("none");
                        break;
                    }
                    else
                    {
                        dicPaoMaDengContent.Add(title);
                    }

                }

                //整理滚动公告
                initPaoMaDengDicDeal();

                // Returns true even when section 1 is absent. In that case the lists are empty and
                // paoMaDengStr gives "", so the scrolling panel is shown with no text.
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 将通知明文转换为int标签
        /// </summary>
        private void initPaoMaDengDicDeal()
        {
            // Rebuilds the index map, the widths and the title map from the two lists. It relies
            // on dicPaoMaDengContent having an entry for every title, which requestGongGao
            // ensures.
            if (dicPaoMaDengInt == null)
                dicPaoMaDengInt = new Dictionary<int, string>();
            if (dicPaoMaDengInt.Count > 0)
                dicPaoMaDengInt.Clear();

            // The banner entries are filled into a new dictionary that replaces the old one at the
            // end, so paoMaDengStr on the UI thread never enumerates one being cleared or filled.
            Dictionary<string, string> str = new Dictionary<string, string>();

            if (dicPaoMaDengLength == null)
                dicPaoMaDengLength = new List<float>();
            if (dicPaoMaDengLength.Count > 0)
                dicPaoMaDengLength.Clear();

            // A Graphics object for this control, so text can be measured in lbzixun's font.
            Graphics ctx = CreateGraphics();

            //滚动公告 获取计算字符宽度
            SizeF fontActualSize = ctx.MeasureString("   ", lbzixun.Font);
            // Measures the label's current text. On the first load initTopCaption has cleared it;
            // on a reload from theout it still holds the previous banner.
            SizeF lableActualSize = ctx.MeasureString(lbzixun.Text, lbzixun.Font);
            int i = 0;
            for (; i < dicPaoMaDengTitle.Count; i++)
            {
                SizeF titleFontActualSize = ctx.MeasureString(dicPaoMaDengTitle[i], lbzixun.Font);
                // Width = title with its suffix + three spaces + current label text. For example,
                // a 80 px title, 12 px of spaces and an empty label give 92.
                dicPaoMaDengLength.Add(titleFontActualSize.Width + fontActualSize.Width + lableActualSize.Width);
                dicPaoMaDengInt.Add(i, dicPaoMaDengContent[i]);
                // Written through the indexer so a repeated title overwrites the earlier entry
                // instead of throwing, as Add would.
                str[dicPaoMaDengTitle[i]] = dicPaoMaDengContent[i];
            }
            // The finished map is put in place in one assignment, after it is fully built.
            dicPaoMaDengStr = str;
            ctx.Dispose();
        }
        #endregion

        #region 初始化菜单设置按钮
        /// <summary>
        /// 设置菜单按钮初始化
        /// </summary>
        private void setPicBoxInit()
        {
            // The mall button is shown only when shangChengURL is non-empty, and its image comes
            // straight from the resources.
            if (AddIns_Global_View.GlobalData.shangChengURL != "")
            {
                btnShangChengCD.Visible = true;
                btnShangChengCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.商城1;
            }
            else
                btnShangChengCD.Visible = false;

            // Each image below tries VersionUtility first and uses the embedded resource when that
            // gives null.
            btnGuanWang.BackgroundImage = VersionUtility.GetPicture<Image>("A网站1.png");
            if (btnGuanWang.BackgroundImage == null)
                btnGuanWang.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.A网站1;
            btnQuote.BackgroundImage = VersionUtility.GetPicture<Image>("B行情1.png");
            if (btnQuote.BackgroundImage == null)
                btnQuote.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B行情1;
            btnTrade.BackgroundImage = VersionUtility.GetPicture<Image>("B交易1.png");
            if (btnTrade.BackgroundImage == null)
                btnTrade.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B交易1;
            btnBuyCD.BackgroundImage = VersionUtility.GetPicture<Image>("F摘牌1.png");
            if (btnBuyCD.BackgroundImage == null)
                btnBuyCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F摘牌1;
            btnSellCD.BackgroundImage = VersionUtility.GetPicture<Image>("摘卖1.png");
            if (btnSellCD.BackgroundImage == null)
                btnSellCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.摘卖1;
            btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回1.png");
            if (btnBackCD.BackgroundImage == null)
                btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回1;
            pictureBox2.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.E导航分界;
            pictureBox3.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.E导航分界;

            // 分时
            btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时1.png");
            if (btnTimeCD.BackgroundImage == null)
                btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时1;
            // 报价
            btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan2.png");
            // btnBJPCD starts with its "2" image while the others start with "1". This matches
            // buttonFlag starting at 4.
            if (btnBJPCD.BackgroundImage == null)
                btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan2;
            btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线1.png");
            if (btnKLineCD.BackgroundImage == null)
                btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线1;
            btnFenBiCD.BackgroundImage = VersionUtility.GetPicture<Image>("fenbi1.png");
            if (btnFenBiCD.BackgroundImage == null)
                btnFenBiCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.fenbi1;
            if (AddIns_Global_View.GlobalData.isFSDKMenu)
                btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F103;
            else
            {
                btnZiXunCD.BackgroundImage = VersionUtility.GetPicture<Image>("F101.png");
                if (btnZiXunCD.BackgroundImage == null)
                    btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F101;

            }
            // Back starts disabled. Its hover and leave handlers change the image only while it is
            // enabled.
            btnBackCD.Enabled = false;
            // help.chm is looked for in the current working directory. If it is there and
            // isShowHelpDoc is set, the help image is used; otherwise the about image.
            // hsButton13's hover and leave handlers repeat this test, so the image follows the
            // file each time.
            String path = Directory.GetCurrentDirectory() + "//help.chm";
            if (System.IO.File.Exists(path) && AddIns_Global_View.GlobalData.isShowHelpDoc)
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C帮助1;
            else
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C关于1;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The OR keeps every extended style the base class sets. The value takes effect
                // when the window handle is created.
                cp.ExStyle |= 0x02000000; // 双缓冲，防止背景刷新问题
                return cp;
            }
        }
        #endregion

        #region 按钮事件
        #region 设置中心按钮事件
        private void btnGuanWang_Click(object sender, EventArgs e)
        {
            // Click handlers pass the event straight on. Raising an event that has no subscriber
            // throws NullReferenceException, so the host must subscribe to each one before its
            // button can be clicked.
            btnGuanWangClickEvent(sender, e);
        }

        private void btnGuanWang_MouseLeave(object sender, EventArgs e)
        {
            // The hover and leave handlers switch between image 2 and image 1.
            btnGuanWang.BackgroundImage = VersionUtility.GetPicture<Image>("A网站1.png");
            if (btnGuanWang.BackgroundImage == null)
                btnGuanWang.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.A网站1;
        }

        private void btnGuanWang_MouseHover(object sender, EventArgs e)
        {
            btnGuanWang.BackgroundImage = VersionUtility.GetPicture<Image>("A网站2.png");
            if (btnGuanWang.BackgroundImage == null)
                btnGuanWang.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.A网站2;
        }

        private void btnQuote_Click(object sender, EventArgs e)
        {
            btnQuoteClickEvent(sender, e);
        }

        private void btnQuote_MouseHover(object sender, EventArgs e)
        {
            btnQuote.BackgroundImage = VersionUtility.GetPicture<Image>("B行情2.png");
            if (btnQuote.BackgroundImage == null)
                btnQuote.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B行情2;
        }

        private void btnQuote_MouseLeave(object sender, EventArgs e)
        {
            btnQuote.BackgroundImage = VersionUtility.GetPicture<Image>("B行情1.png");
            if (btnQuote.BackgroundImage == null)
                btnQuote.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B行情1;
        }

        private void btnTrade_MouseHover(object sender, EventArgs e)
        {
            btnTrade.BackgroundImage = VersionUtility.GetPicture<Image>("B交易2.png");
            if (btnTrade.BackgroundImage == null)
                btnTrade.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B交易2;
        }

        private void btnTrade_MouseLeave(object sender, EventArgs e)
        {
            btnTrade.BackgroundImage = VersionUtility.GetPicture<Image>("B交易1.png");
            if (btnTrade.BackgroundImage == null)
                btnTrade.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.B交易1;
        }

        private void btnTrade_Click(object sender, EventArgs e)
        {
            btnTradeClickEvent(sender, e);
        }
        #endregion

        #region 设置按钮事件
        private void btnGongGao_Click(object sender, EventArgs e)
        {
            // Passed on to btnGongGaoClickEvent. The hover images for this button come from the
            // resources only.
            btnGongGaoClickEvent(sender, e);
        }

        private void btnGongGao_MouseHover(object sender, EventArgs e)
        {
            btnGongGao.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C公告2;
        }

        private void btnGongGao_MouseLeave(object sender, EventArgs e)
        {
            btnGongGao.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C公告1;
        }

        private void hsButton12_Click(object sender, EventArgs e)
        {
            // The settings button raises hsPictureBoxSetClickEvent.
            hsPictureBoxSetClickEvent(sender, e);
        }

        private void hsButton12_MouseHover(object sender, EventArgs e)
        {
            hsButton12.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C设置2;
        }

        private void hsButton12_MouseLeave(object sender, EventArgs e)
        {
            hsButton12.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C设置1;
        }

        private void hsButton13_Click(object sender, EventArgs e)
        {
            // The help/about button raises hsPictureBoxAboutClickEvent, whichever image it
            // currently shows.
            hsPictureBoxAboutClickEvent(sender, e);
        }

        private void hsButton13_MouseHover(object sender, EventArgs e)
        {
            // The file is checked again on every hover, so adding or removing help.chm at run time
            // changes the image.
            string path = Directory.GetCurrentDirectory() + "//help.chm";
            if (System.IO.File.Exists(path) && AddIns_Global_View.GlobalData.isShowHelpDoc)
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C帮助2;
            else
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C关于2;
        }

        private void hsButton13_MouseLeave(object sender, EventArgs e)
        {
            string path = Directory.GetCurrentDirectory() + "//help.chm";
            if (System.IO.File.Exists(path) && AddIns_Global_View.GlobalData.isShowHelpDoc)
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C帮助1;
            else
                hsButton13.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.C关于1;
        }
        #endregion

        #region 窗口4大按钮事件
        private void btnTopMin_Click(object sender, EventArgs e)
        {
            //唤起最小化按钮
            btnTopMinClickEvent(sender, e);
        }

        private void btnTopMin_MouseHover(object sender, EventArgs e)
        {
            btnTopMin.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最小化2;
        }

        private void btnTopMin_MouseLeave(object sender, EventArgs e)
        {
            btnTopMin.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最小化1;
        }

        /// <summary>
        /// Maps the strings "1" to "4" to the D最大化1 to D最大化4 images. Any other string leaves the
        /// current image as it is.
        /// </summary>
        public void SetTopFullBackgroundImage(String FormState)
        {
            if (FormState == "2")
            {//还原时显示最大化图片
                btnTopFull.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最大化2;
            }
            else if (FormState == "4")
            {// 还原最小
                btnTopFull.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最大化4;
            }
            else if (FormState == "3")
            {//还原最大
                btnTopFull.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最大化3;
            }
            else if (FormState == "1")
                btnTopFull.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D最大化1;
        }

        private void btnTopFull_Click(object sender, EventArgs e)
        {
            //唤起最大化按钮
            btnTopFullClickEvent(sender, e);
        }

        private void btnTopFull_MouseHover(object sender, EventArgs e)
        {
            // Hover and leave on the maximise button are passed to the host instead of changing
            // the image here, unlike minimise and close.
            btnTopFullMouseHoverEvent(sender, e);
        }

        private void btnTopFull_MouseLeave(object sender, EventArgs e)
        {
            btnTopFullMouseLeaveEvent(sender, e);
        }

        private void btnTopClose_Click(object sender, EventArgs e)
        {
            //唤起关闭按钮
            btnTopCloseClickEvent(sender, e);
        }

        private void btnTopClose_MouseHover(object sender, EventArgs e)
        {
            btnTopClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D关闭2;
        }

        private void btnTopClose_MouseLeave(object sender, EventArgs e)
        {
            btnTopClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.D关闭1;
        }
        #endregion

        #region 菜单栏按钮事件
        #region 按钮事件
        private void btnBackCD_MouseLeave(object sender, EventArgs e)
        {
            // A disabled back button keeps its image on hover and leave.
            if (btnBackCD.Enabled)
            {
                btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回1.png");
                if (btnBackCD.BackgroundImage == null)
                    btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回1;
            }
        }

        private void btnBackCD_Click(object sender, EventArgs e)
        {
            hsPictureBoxBackClickEvent(sender, e);

        }

        private void btnBackCD_MouseHover(object sender, EventArgs e)
        {
            if (btnBackCD.Enabled)
            {
                btnBackCD.BackgroundImage = VersionUtility.GetPicture<Image>("F返回2.png");
                if (btnBackCD.BackgroundImage == null)
                    btnBackCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F返回2;
            }
        }

        private void btnBuyCD_Click(object sender, EventArgs e)
        {
            // Buy and sell clicks raise hsPictureBoxBUYClickEvent and hsPictureBoxSELLClickEvent.
            hsPictureBoxBUYClickEvent(sender, e);
        }

        private void btnBuyCD_MouseHover(object sender, EventArgs e)
        {
            btnBuyCD.BackgroundImage = VersionUtility.GetPicture<Image>("F摘牌2.png");
            if (btnBuyCD.BackgroundImage == null)
                btnBuyCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F摘牌2;
        }

        private void btnBuyCD_MouseLeave(object sender, EventArgs e)
        {
            btnBuyCD.BackgroundImage = VersionUtility.GetPicture<Image>("F摘牌1.png");
            if (btnBuyCD.BackgroundImage == null)
                btnBuyCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F摘牌1;
        }

        private void btnSellCD_Click(object sender, EventArgs e)
        {
            hsPictureBoxSELLClickEvent(sender, e);
        }

        private void btnSellCD_MouseHover(object sender, EventArgs e)
        {
            btnSellCD.BackgroundImage = VersionUtility.GetPicture<Image>("摘卖2.png");
            if (btnSellCD.BackgroundImage == null)
                btnSellCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.摘卖2;
        }

        private void btnSellCD_MouseLeave(object sender, EventArgs e)
        {
            btnSellCD.BackgroundImage = VersionUtility.GetPicture<Image>("摘卖1.png");
            if (btnSellCD.BackgroundImage == null)
                btnSellCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.摘卖1;
        }

        private void btnBJPCD_Click(object sender, EventArgs e)
        {
            hsPictureBoxBJPClickEvent(sender, e);
        }

        private void btnBJPCD_MouseHover(object sender, EventArgs e)
        {
            // A null Tag means no change. A Tag that reads true marks the selected button, which
            // keeps its image; only unselected buttons get the hover image. Boolean.Parse throws
            // if Tag holds other text.
            if (btnBJPCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnBJPCD.Tag.ToString());
            if (!isChoose)
            {
                btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan2.png");
                if (btnBJPCD.BackgroundImage == null)
                    btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan2;
            }
        }

        private void btnBJPCD_MouseLeave(object sender, EventArgs e)
        {
            if (btnBJPCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnBJPCD.Tag.ToString());
            if (!isChoose)
            {
                btnBJPCD.BackgroundImage = VersionUtility.GetPicture<Image>("baojiapan1.png");
                if (btnBJPCD.BackgroundImage == null)
                    btnBJPCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.baojiapan1;
            }
        }

        private void btnTimeCD_Click(object sender, EventArgs e)
        {
            // Raises hsPictureBoxTimeClickEvent. The Tag test below works the same way as for
            // btnBJPCD.
            hsPictureBoxTimeClickEvent(sender, e);
        }

        private void btnTimeCD_MouseHover(object sender, EventArgs e)
        {
            if (btnTimeCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnTimeCD.Tag.ToString());
            if (!isChoose)
            {
                btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时2.png");
                if (btnTimeCD.BackgroundImage == null)
                    btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时2;
            }
        }

        private void btnTimeCD_MouseLeave(object sender, EventArgs e)
        {
            if (btnTimeCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnTimeCD.Tag.ToString());
            if (!isChoose)
            {
                btnTimeCD.BackgroundImage = VersionUtility.GetPicture<Image>("F分时1.png");
                if (btnTimeCD.BackgroundImage == null)
                    btnTimeCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F分时1;
            }
        }

        private void btnKLineCD_Click(object sender, EventArgs e)
        {
            // Raises hsPictureBoxKLineClickEvent.
            hsPictureBoxKLineClickEvent(sender, e);
        }

        private void btnKLineCD_MouseHover(object sender, EventArgs e)
        {
            if (btnKLineCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnKLineCD.Tag.ToString());
            if (!isChoose)
            {
                btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线2.png");
                if (btnKLineCD.BackgroundImage == null)
                    btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线2;
            }
        }

        private void btnKLineCD_MouseLeave(object sender, EventArgs e)
        {
            if (btnKLineCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnKLineCD.Tag.ToString());
            if (!isChoose)
            {
                btnKLineCD.BackgroundImage = VersionUtility.GetPicture<Image>("k线1.png");
                if (btnKLineCD.BackgroundImage == null)
                    btnKLineCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.k线1;
            }
        }

        // 分笔按钮监听
        private void btnFenBiCD_Click(object sender, EventArgs e)
        {
            // Raises hsPictureBoxFenBiClickEvent.
            hsPictureBoxFenBiClickEvent(sender, e);
        }

        private void btnFenBiCD_MouseHover(object sender, EventArgs e)
        {
            if (btnFenBiCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnFenBiCD.Tag.ToString());
            if (!isChoose)
            {
                btnFenBiCD.BackgroundImage = VersionUtility.GetPicture<Image>("fenbi2.png");
                if (btnFenBiCD.BackgroundImage == null)
                    btnFenBiCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.fenbi2;
            }
        }

        private void btnFenBiCD_MouseLeave(object sender, EventArgs e)
        {
            if (btnFenBiCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnFenBiCD.Tag.ToString());
            if (!isChoose)
            {
                btnFenBiCD.BackgroundImage = VersionUtility.GetPicture<Image>("fenbi1.png");
                if (btnFenBiCD.BackgroundImage == null)
                    btnFenBiCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.fenbi1;
            }
        }

        private void btnZiXunCD_Click(object sender, EventArgs e)
        {
            // Raises hsPictureBoxInfoClickEvent.
            hsPictureBoxInfoClickEvent(sender, e);
        }

        private void btnZiXunCD_MouseHover(object sender, EventArgs e)
        {
            if (btnZiXunCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnZiXunCD.Tag.ToString());
            if (!isChoose)
            {
                // In isFSDKMenu mode the hover and leave images are the resources F104 and F103,
                // with no VersionUtility lookup.
                if (AddIns_Global_View.GlobalData.isFSDKMenu)
                    btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F104;
                else
                {
                    btnZiXunCD.BackgroundImage = VersionUtility.GetPicture<Image>("F102.png");
                    if (btnZiXunCD.BackgroundImage == null)
                        btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F102;
                }
            }
        }

        private void btnZiXunCD_MouseLeave(object sender, EventArgs e)
        {
            if (btnZiXunCD.Tag == null)
                return;
            bool isChoose = Boolean.Parse(btnZiXunCD.Tag.ToString());
            if (!isChoose)
            {
                if (AddIns_Global_View.GlobalData.isFSDKMenu)
                    btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F103;
                else
                {
                    btnZiXunCD.BackgroundImage = VersionUtility.GetPicture<Image>("F101.png");
                    if (btnZiXunCD.BackgroundImage == null)
                        btnZiXunCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.F101;
                }
            }
        }
        #endregion
        #endregion

        #region 菜单栏拖拽事件

        private void hsPanel14_MouseDown(object sender, MouseEventArgs e)
        {
            // A press on any title-bar panel or label calls titlePanleDragDown. It fires for every
            // mouse button and must be assigned before the first press, or the call throws.
            titlePanleDragDown();
        }

        private void hsFlowLayoutPanel15_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsPanel17_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsLabel185_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsFlowLayoutPanel14_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsPanel15_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsPanel16_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void hsPanel18_MouseDown(object sender, MouseEventArgs e)
        {
            titlePanleDragDown();
        }

        private void lbzixun_MouseDown(object sender, MouseEventArgs e)
        {
            // The banner label's mouse events are passed to the host through the lbzixun_ events.
            lbzixun_MouseDownrEvent(sender, e);
        }

        private void lbzixun_MouseHover(object sender, EventArgs e)
        {
            lbzixun_MouseHoverEvent(sender, e);
        }

        private void lbzixun_MouseLeave(object sender, EventArgs e)
        {
            lbzixun_MouseLeaveEvent(sender, e);
        }
        #endregion

        #region 其他
        private void showTip(string str)
        {
            // Modal warning box; it blocks the UI thread until dismissed.
            MessageBox.Show(str, "警告", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        private void btnShangChengCD_Click(object sender, EventArgs e)
        {
            string shangChengUrl = AddIns_Global_View.GlobalData.shangChengURL;
            // With no mall URL a warning is shown and nothing is opened.
            if (shangChengUrl == "")
            {
                showTip("不存在商城网站！");
                return;
            }
            try
            {
                // Process.Start with a URL string hands it to the shell. Any failure shows a
                // second warning instead of throwing.
                System.Diagnostics.Process.Start(AddIns_Global_View.GlobalData.shangChengURL);
            }
            catch
            {
                showTip("商城网站打不开！");
            }
        }

        private void btnShangChengCD_MouseHover(object sender, EventArgs e)
        {
            // The mall button's images come from the resources only.
            btnShangChengCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.商城2;
        }

        private void btnShangChengCD_MouseLeave(object sender, EventArgs e)
        {
            btnShangChengCD.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.商城1;
        }
        #endregion
        #endregion

        #region 成员字段
        /// <summary>
        /// Copied from GlobalData in initTopCaption and used as the first part of the caption text.
        /// </summary>
        private string captionName = "";

        // 历史记录
        private List<AddIns_Global_View.HistoryBack> historyBackList = new List<AddIns_Global_View.HistoryBack>();

        #endregion

        #region 对外事件
        /// <summary>
        /// The host subscribes to these. Each click handler above raises the matching click event.
        /// </summary>
        public event EventHandler btnGuanWangClickEvent;
        public event EventHandler btnGuanWangMouseHoverEvent;
        public event EventHandler btnGuanWangMouseLeaveEvent;
        public event EventHandler btnQuoteClickEvent;
        public event EventHandler btnQuoteMouseHoverEvent;
        public event EventHandler btnQuoteMouseLeaveEvent;
        public event EventHandler btnTradeClickEvent;
        public event EventHandler btnTradeMouseHoverEvent;
        public event EventHandler btnTradeMouseLeaveEvent;
        public event EventHandler btnGongGaoClickEvent;
        public event EventHandler btnGongGaoMouseHoverEvent;
        public event EventHandler btnGongGaoMouseLeaveEvent;
        public event EventHandler hsPictureBoxSetClickEvent;
        public event EventHandler hsButton12MouseHoverEvent;
        public event EventHandler hsButton12MouseLeaveEvent;
        public event EventHandler hsPictureBoxAboutClickEvent;
        public event EventHandler hsButton13MouseHoverEvent;
        public event EventHandler hsButton13MouseLeaveEvent;
        public event EventHandler btnTopMinClickEvent;
        public event EventHandler btnTopMinMouseHoverEvent;
        public event EventHandler btnTopMinMouseLeaveEvent;
        public event EventHandler btnTopFullClickEvent;
        public event EventHandler btnTopFullMouseHoverEvent;
        public event EventHandler btnTopFullMouseLeaveEvent;
        public event EventHandler btnTopCloseClickEvent;
        public event EventHandler btnTopCloseMouseHoverEvent;
        public event EventHandler btnTopCloseMouseLeaveEvent;
        public event EventHandler hsPictureBoxBackClickEvent;
        public event EventHandler btnBackCDMouseHoverEvent;
        public event EventHandler btnBackCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxBUYClickEvent;
        public event EventHandler btnBuyCDMouseHoverEvent;
        public event EventHandler btnBuyCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxSELLClickEvent;
        public event EventHandler btnSellCDMouseHoverEvent;
        public event EventHandler btnSellCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxBJPClickEvent;
        public event EventHandler btnBJPCDMouseHoverEvent;
        public event EventHandler btnBJPCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxTimeClickEvent;
        public event EventHandler btnTimeCDMouseHoverEvent;
        public event EventHandler btnTimeCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxKLineClickEvent;
        public event EventHandler btnKLineCDMouseHoverEvent;
        public event EventHandler btnKLineCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxFenBiClickEvent;
        public event EventHandler btnFenBiCDMouseHoverEvent;
        public event EventHandler btnFenBiCDMouseLeaveEvent;
        public event EventHandler hsPictureBoxInfoClickEvent;
        public event EventHandler btnZiXunCDMouseHoverEvent;
        public event EventHandler btnZiXunCDMouseLeaveEvent;
        public event EventHandler lbzixun_MouseHoverEvent;
        /// <summary>
        /// MouseEventHandler hands the button and position of the press on to subscribers.
        /// </summary>
        public event MouseEventHandler lbzixun_MouseDownrEvent;
        public event EventHandler lbzixun_MouseLeaveEvent;
        #endregion
    }
}
