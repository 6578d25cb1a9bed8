/*
 * A Windows Forms user control that serves as the base class for plug-in parts. The host injects
 * the container, controller, theme and communication objects through properties, and the part
 * offers T2, H5, identity, message-center and log access taken from that communication object. On
 * load it applies the stored skin and, when its Tag carries function IDs, shows or hides controls
 * by permission, then records a layout snapshot for proportional scaling. InitFactor fills four
 * dictionaries of ratios, sizes, fonts and tab or splitter measures; OnSizeChanged rebases them
 * and ScaleAddInBase or ScaleForControl applies them. It also wraps a Validater whose errors
 * appear in a tooltip hidden when the host form moves, and maps Up, Down and Enter to focus moves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using System.ComponentModel;
using Alnonex.Framework.Entity;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using System.Reflection;
using Alnonex.Framework.MVP;
using System.Linq;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 插件基础类
    /// </summary>
    [DesignTimeVisible(false), ToolboxItem(false)]
    public class AddInPartBase : System.Windows.Forms.UserControl,IAddInPart,HSControls.IValidate,IAddInScale
    {
        #region private members
        /// <summary>
        /// 必须的设计器变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// 共享的工具提示框实例
        /// </summary>
        protected hsToolTip toolTipBase;
        /// <summary>
        /// 实体类型校验执行器
        /// </summary>
        protected Validater validater;
        /// <summary>
        /// 校验不通过时的错误提示
        /// </summary>
        private ToolTip toolTip = null;
        /// <summary>
        /// 皮肤主题
        /// </summary>
        private HSControl_THEME hsTheme;
        /// <summary>
        /// 主题类，把HSControl_THEME封装到类中，以供插件基类访问
        /// </summary>
        private ControlTheme theme=null;
        /// <summary>
        /// Part容器接口实例拷贝
        /// </summary>
        private IAddInContainer addInContainer = null;
        /// <summary>
        /// Part容器的控制器实例拷贝
        /// </summary>
        private AddInController addInController = null;
        /// <summary>
        /// Part容器的容器类实例拷贝
        /// </summary>
        private IContainer parentContainer = null;
        /// <summary>
        /// 通信类
        /// </summary>
        private ICommunication communication = null;
        /// <summary>
        /// 消息中心2.0的发布者
        /// </summary>
        static IMC2Publisher mc2Publisher = null;
        /// <summary>
        /// T2数据的连接
        /// </summary>
        private IT2DataHandler t2 = null;
        /// <summary>
        /// H5数据的连接
        /// </summary>
        private IH5Adapter h5 = null;
        private IIdentity identity = null;
        //默认权限列表
        private List<string> functions = null;
        /// <summary>
        /// Written by the MenuID setter, which also refreshes Functions, or directly by OnLoad from
        /// AddInArgsInfo.CommandID, which leaves Functions to the FunctionID list instead.
        /// </summary>
        private string menuID;
        /// <summary>
        /// Size seen by the last handled OnSizeChanged. It starts as Size.Empty, so the first real
        /// resize only records the size and rebases no ratios.
        /// </summary>
        private Size bsize;
        /// <summary>
        /// The form whose Move event AddInPartBase_Move is attached to.
        /// </summary>
        private Form moveHookForm;
        #endregion
        #region dispose members
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.toolTipBase = new Alnonex.Framework.HSControls.hsToolTip();
            this.SuspendLayout();
            // 
            // toolTipBase
            // 
            this.toolTipBase.TagEx = null;
            // 
            // AddInPartBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "AddInPartBase";
            this.Size = new System.Drawing.Size(200, 188);
            this.Load += new System.EventHandler(this.AddInPartBase_Load);
            this.Disposed += new System.EventHandler(this.AddInPartBase_Disposed);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Hooked by AddInPartBase_Load to the Move event of the form found three parents up. A
        /// validation tip shown by DoValidate is hidden rather than left at its old screen spot
        /// while the window moves. Until validation has failed once, toolTip is null and nothing
        /// happens.
        /// </summary>
        private void AddInPartBase_Move(object sender, EventArgs e)
        {
            if (toolTip == null)
                return;
            this.toolTip.Hide(this);
        }
        #endregion

        /// <summary>
        /// 释放控件占用的相关资源
        /// </summary>
        private void AddInPartBase_Disposed(object sender, EventArgs e)
        {
            //释放内存
            if (this.toolTip != null)
            {
                // In this class toolTip is only assigned through the ref argument of
                // validater.Show, so any instance here came from a failed DoValidate.
                this.toolTip.Dispose();
            }
            if (this.moveHookForm != null)
            {
                // The form holds a delegate that points at this control. Removing it stops the
                // form from calling into a disposed part if the form lives on.
                this.moveHookForm.Move -= new EventHandler(this.AddInPartBase_Move);
                this.moveHookForm = null;
            }
        }

        #region ctor

        /// <summary>
        /// 一个基础插件类，便于用自己的插件类继承实现于插件系统的交互
        /// </summary>        
        public AddInPartBase() : base()
        {            
            // 该调用是设计器所必需的。
            InitializeComponent();

            //改善控件抖动闪烁问题
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);

            //初始化实体类校验执行器
            this.validater = new Validater(this);

            //初始化插件的默认载入皮肤
            this.BackColor = ControlTheme.Static_BackColor;

            // Must follow InitializeComponent, which creates the toolTipBase that InitToolTip sets
            // up. Exceptions there are swallowed, so construction does not fail on bad global
            // settings.
            InitToolTip();
        }
        #endregion
        #region implement of IAddInPart

        /// <summary>
        /// 插件背景颜色
        /// </summary>
        [DefaultValue(typeof(Color), "230, 237, 247"), Description("获取或设置当前插件基类的背景色")]
        public override Color BackColor
        {
            // Reads and writes go straight to the base property. What differs is the DefaultValue
            // attribute, which the designer compares against when deciding whether to serialize
            // the color.
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }
        /// <summary>
        ///  插件标题，由插件框架提供设置方法
        /// </summary>
        [Browsable(false), Description("获取或设置当前插件标题名称")]
        public string AddInPartName
        {
            get
            {
                // Getter and setter touch different things. Reads return AccessibleName, while
                // writes only change the caption of an enclosing AddInContent form and are dropped
                // otherwise, so a value set here is not read back.
                return this.AccessibleName;
            }
            set
            {
                if (this.FindForm() != null && this.FindForm() is AddInContent)
                    this.FindForm().Text = value;
            }
        }
        /// <summary>
        /// 当前插件的皮肤主题
        /// </summary>
        [DependencyAttribute, Browsable(false), Description("获取或设置当前插件皮肤主题")]
        public ControlTheme Theme
        {
            get
            {
                return this.theme;
            }
            set
            {
                // Starts as null. Both SetTheme overloads call into this object, so it must be
                // injected before any theme is applied.
                this.theme = value;
            }
        }
        #endregion

        #region 供插件访问的属性
        /// <summary>
        /// 插件Part容器实体的接口引用(此属性由框架调用并缓存)
        /// </summary>
        [DependencyAttribute, Browsable(false), Description("获取或设置插件容器接口")]
        public IAddInContainer AddInContainer
        {
            get
            {
                return this.addInContainer;
            }
            set
            {
                // RunAddInPart, LoadAddInPart, the Load handler and OnSizeChanged all cast this
                // value to Form. Anything assigned here must therefore be a Form, or those paths
                // throw InvalidCastException.
                this.addInContainer = value;
            }
        }

        /// <summary>
        /// 插件Part容器的控制器类引用(由容器框架调用传递并缓存)
        /// </summary>
         [DependencyAttribute, Browsable(false), Description("获取或设置框架控制器")]
        public AddInController AddInController
        {
            get
            {
                return this.addInController;
            }
            set
            {
                this.addInController = value;
            }
        }
        /// <summary>
        /// Part所附带容器类引用(由容器框架调用传递并缓存)
        /// </summary>
        [Browsable(false), Description("获取或设置父类容器接口")]
        public IContainer ParentContainer
        {
            get
            {
                return this.parentContainer;
            }
            set
            {
                // OnLoad overwrites this with the designer components field, so a value set before
                // loading does not survive it.
                this.parentContainer = value;
            }
        }

        /// <summary>
        /// 设置通信接口
        /// </summary>
        [DependencyAttribute, Browsable(false), Description("设置通信接口")]
        public ICommunication Communication
        {
            set
            {
                // Setting null stores null and returns at once. The T2, H5 and Identity fetched
                // from an earlier communication object stay in place.
                this.communication = value;
                if (this.communication == null)
                    return;
                // The three handles are fetched once here and cached. The T2, H5 and Identity
                // getters then return these copies and never go back to the factory.
                this.t2 = this.communication.DBFactory.GetT2Data();
                this.h5 = this.communication.DBFactory.GetH5Data();
                this.identity = this.communication.DBFactory.Identity;
            }
        }
        /// <summary>
        /// 消息中心2.0的发布者
        /// 发布者 = 电脑名 + 日期
        /// 插件中涉及到发布订阅，发布者名称请采用当前插件的 FunctionIDs
        /// 例：  当前插件的功能号中，采用的MenuFinder.Init这个方法初始化的菜单所对应的功能号权限
        ///         即需要所有FunctionIDs="25100305,19910307,25900307"
        /// </summary>
        [Browsable(false), Description("获取消息中心2.0的发布者")]
        public IMC2Publisher MC2Publisher
        {
            get
            {
                // mc2Publisher is static, so the first part that gets here with a connected T2
                // creates one publisher that every part then shares.
                if (mc2Publisher == null)//没有建立发布者
                {
                    // Needs Communication to have been set, since t2 is read without a null check.
                    // While T2 is not connected the getter returns null and tries again on the
                    // next read.
                    if (t2.Connected)
                    {
                        //set publish
                        string computerName = System.Net.Dns.GetHostName();
                        // Host name plus a yyMMdd stamp, for example a host named WS01 gives WS01[
                        // then six date digits then @HSRCF]. The stamp is fixed when the shared
                        // publisher is first built.
                        string publisherName = string.Format("{0}[{1}@HSRCF]", computerName, System.DateTime.Now.ToString("yyMMdd"));
                        mc2Publisher = this.communication.DBFactory.GetMC2Publisher(publisherName);
                    }
                }
                return mc2Publisher;
            }
        }
        /// <summary>
        /// 获取T2数据连接
        /// </summary>
        [Browsable(false), Description("获取T2数据连接")]
        public IT2DataHandler T2
        {
            get { return this.t2; }
        }
        /// <summary>
        /// 获取H5数据连接
        /// </summary>
        [Browsable(false), Description("获取H5数据连接")]
        public IH5Adapter H5
        {
            get { return this.h5; }
        }
        /// <summary>
        /// 获取操作员信息
        /// </summary>
        [Browsable(false), Description("获取操作员信息")]
        public IIdentity Identity
        {
            get { return this.identity; }
        }
        /// <summary>
        /// 获取当前菜单的功能号权限组
        /// </summary>
        [Browsable(false), Description("获取功能号权限列表")]
        public List<string> Functions
        {
            get { return functions; }
            set { functions = value; }
        }
        [Browsable(false), Description("获取功能号字符串")]
        public virtual string FunctionIDs
        {
            get;
            set;
        }
        /// <summary>
        /// 获取当前菜单ID
        /// </summary>
        [Browsable(false), Description("获取菜单号")]
        public virtual string MenuID
        {
            get { return menuID; }
            set
            {
                menuID = value;
                this.Functions = GetFunctions(menuID);
            }
        }
        /// <summary>
        ///  获取构造函数的入参
        /// </summary> 
        [Description("获取构造函数入参")]
        public object[] Args
        {
            get
            {
                // Only an AddInArgsInfo Tag yields arguments. A null Tag or any other type,
                // including the List<Object> form OnLoad also accepts, gives null.
                if (this.Tag == null)
                    return null;
                if (!(this.Tag is AddInArgsInfo))
                    return null;
                return (this.Tag as AddInArgsInfo).Args;
            }

        }

        /// <summary>
        /// 获取主题经纪人接口
        /// </summary>
        /// <param name="subscriberName">订阅者采用的名称，建议规则 当前插件的所有FunctionIDs</param>
        /// <returns>被指定订阅者名称使用的接口实例</returns>
        public IMC2Subscriber GetMCSubscriber(string subscriberName)
        {

            // Like GetMCPublisher and GetLogUtility, this needs a non-null Communication. Each
            // call goes to the factory anew, with no caching here, unlike the static MC2Publisher.
            return communication.DBFactory.GetMC2Subscriber(subscriberName);
        }
        /// <summary>
        /// 获取主题发布者接口
        /// </summary>
        /// <param name="publisherName">发布者采用的名称，建议规则 当前插件的所有FunctionIDs</param>
        /// <returns>被指定发布者名称使用的接口实例</returns>
        public IMC2Publisher GetMCPublisher(string publisherName)
        {
            return communication.DBFactory.GetMC2Publisher(publisherName);
        }
        /// <summary>
        /// 获取日志一个经纪人接口
        /// </summary>
        /// <param name="logType">日志类型 HSLogType.Debug（进度日志，启用后一直保留），HSLogType.Track（调试日志）HSLogType.Warn（警告日志)，HSLogType.Error（错误日志）</param>
        /// <returns>日志经纪人接口</returns>
        public ILogUtility GetLogUtility(HSLogType logType)
        {
            return communication.DBFactory.GetLogUtility(logType);
        }
        #endregion

        #region internal methods
        /// <summary>
        /// 根据Function权限列表，设置控件是否可用
        /// </summary>
        /// <param name="component">控件类型Control</param>
        public virtual void InitFunctions(System.ComponentModel.Component component)
        {
            // Used as the per-component callback in OnLoad. With no permission list every
            // component is left as it is, so a part without function IDs keeps the designer's
            // visibility.
            if (Functions == null || Functions.Count == 0)
                return;
            if (component is IFunction)
            {
                IFunction control = component as IFunction;
                // A control with no function ID is treated as unrestricted and forced visible.
                if (control.FunctionID == "" || control.FunctionID == null)
                {
                    // Visibility is set by property name through HSControlUtility, so this works
                    // for any Component that implements IFunction, not only Controls. Components
                    // that are not IFunction are never touched.
                    HSControlUtility.SetProperty(component, "Visible", true);
                    return;
                }
                //控件对应的功能号在用户的权限列表中
                if (Functions.Contains(control.FunctionID))
                    HSControlUtility.SetProperty(component, "Visible", true);
                else
                    HSControlUtility.SetProperty(component, "Visible", false);
            }
        }
        /// <summary>
        /// 由派生类实现，从菜单功能号系统中获取该菜单对应的功能号
        /// </summary>
        /// <returns></returns>
        public virtual List<string> GetFunctions(string menuID)
        {
            return new List<string>() { "1", "2" };
        }
        #endregion
        /// <summary>
        /// Finds the caption shown in the container title. It tries the derived part's own resource
        /// file first, then the AddInArgsInfo caption, then AccessibleName.
        /// </summary>
        private string GetLocalizedAddInCaption()
        {
            string cap = "插件名称";
            //支持多语言
            Type programType = this.GetType();
            // The resource base name comes from the concrete type. A part Sample.Parts.OrderPart
            // is looked up in Sample.Parts.Properties.Resources of its own assembly under the key
            // OrderPart.
            string key = programType.Namespace + ".Properties.Resources";
            System.Resources.ResourceManager manager = new System.Resources.ResourceManager(key, programType.Assembly);
            try
            {
                // GetString returns null for a missing key, which leads to the fallbacks below. If
                // it throws instead, for example because that resource set is absent, cap keeps
                // its non-empty initial literal, which is then returned.
                cap = manager.GetString(programType.Name);
            }
            catch { }
            if (string.IsNullOrEmpty(cap))//未本地化，再采用原有模式
            {
                // The Tag caption wins only when it is non-empty. Otherwise, and when there is no
                // AddInArgsInfo at all, AccessibleName is used.
                if (this.Tag != null && this.Tag is AddInArgsInfo)
                {
                    if (!string.IsNullOrEmpty(((AddInArgsInfo)this.Tag).AddInPartCaption))
                        cap = ((AddInArgsInfo)this.Tag).AddInPartCaption;
                    else
                        cap = this.AccessibleName;
                }
                else
                {                    
                    cap = this.AccessibleName;
                }
            }
            return cap;
        }
        #region implement of IAddInPart
        /// <summary>
        /// 插件执行启动方法
        /// </summary>
        public virtual void RunAddInPart()
        {
            if (this.addInContainer != null)
            {
                // The title is built from the CurrentPage resource format with the product name
                // and the caption. An empty caption leaves the container title unchanged.
                string caption = GetLocalizedAddInCaption();
                if (!string.IsNullOrEmpty(caption))
                    ((Form)this.addInContainer).Text = string.Format(Alnonex.Framework.UIFrame.Properties.Resources.CurrentPage,
                        ProductInfo.PRODUCT_NAME, caption);
            }
            bool b = AddInUtility.IsRunAddInPart;
        }
        /// <summary>
        /// 插件装载方法
        /// </summary>
        public virtual void LoadAddInPart()
        {
            // Sets the same title as RunAddInPart and AddInPartBase_Load, so whichever of them the
            // host calls last decides the text. With no container nothing happens.
            if (this.addInContainer != null)
            {
                string caption = GetLocalizedAddInCaption();
                if (!string.IsNullOrEmpty(caption))
                    ((Form)this.addInContainer).Text = string.Format(Alnonex.Framework.UIFrame.Properties.Resources.CurrentPage,
                        ProductInfo.PRODUCT_NAME, caption);
            }
        }

        /// <summary>
        /// 插件关闭时的方法，用于处理插件释放业务数据方法
        /// </summary>
        public virtual bool CloseAddInPart()
        {
            // The base has no business data to release and reports true. Derived parts override
            // this to do their own cleanup.
            return true;
        }
       
        /// <summary>
        /// 插件非激活时方法，用于处理隐藏加载的控件信息等
        /// </summary>
        public virtual void InactiveAddInPart()
        {
        }
        #endregion

        #region 设置样式时对外提供的接口

        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="theme"></param>
        public virtual void SetTheme(BaseTheme theme)
        {
            // The theme name is mapped to the HSControl_THEME value. That value is stored in
            // hsTheme so OnLoad can reapply it to controls created later.
            HSControl_THEME iTheme = ControlTheme.Adapter(theme.Name);
            this.hsTheme = iTheme;
            // this.theme must already be injected, and must be a BaseTheme for the name copy on
            // the next line to work.
            this.theme.SetTheme(iTheme);
            (this.theme as BaseTheme).Name = theme.Name;
            //修改当前插件的背景色为皮肤对应的颜色
            this.BackColor = theme.AddPart_BackColor;
            // Applies the skin to every child, with no permission callback, so control visibility
            // is not changed by a theme switch.
            Alnonex.Framework.UIFrame.HSControlUtility.InitAll(this, iTheme, null);
        }
        /// <summary>
        /// 设置样式
        /// </summary>
        /// <param name="theme"></param>
        public virtual void SetTheme(int theme)
        {
            // Enum.ToObject does not check range, so any integer is accepted and passed on. Unlike
            // the BaseTheme overload, this one keeps the current BackColor and theme name.
            HSControl_THEME iTheme = (HSControl_THEME)Enum.ToObject(typeof(HSControl_THEME), theme);
            this.hsTheme = iTheme;
            this.theme.SetTheme(iTheme);

            HSControlUtility.InitAll(this, iTheme, null);
        }
        #endregion
        #region IAddInScale 成员
        /// <summary>
        /// 保存字典集合（存储控件）
        /// </summary>
        private Dictionary<Control, float[]> dicFactor = new Dictionary<Control, float[]>();
        /// <summary>
        /// 保存控件的高宽
        /// </summary> 
        private Dictionary<Control, System.Drawing.Size> tagFactor = new Dictionary<Control, System.Drawing.Size>();
        /// <summary>
        /// 保存控件的字体
        /// </summary>
        private Dictionary<Control, System.Drawing.Font> fontFactor = new Dictionary<Control, System.Drawing.Font>();
        /// <summary>
        /// 保存特殊类型的控件，其中key为控件，value为尺寸数组的最后一个属性
        /// </summary>
        private Dictionary<Control, object> objFactor = new Dictionary<Control, object>();

        /// <summary>
        /// 控件缩放
        /// </summary>
        /// <param name="control"></param>
        /// <param name="size"></param>
        public void ScaleForControl(Control control, SizeF size)
        {
            // Does nothing unless global scaling is switched on. It only works on a control that
            // InitFactor recorded as a child, since the checks below need entries in tagFactor and
            // fontFactor.
            if (AddInUtility.IsAddInScale)
            {
                if (control == null)
                    return;
                if (tagFactor == null || tagFactor.Count == 0 || !tagFactor.ContainsKey(control))
                    return;
                if (fontFactor == null || fontFactor.Count == 0 || !fontFactor.ContainsKey(control))
                    return;
                //更加精确适应各种控件类型
                if (control.Controls.Count == 0)
                {
                    // A control with no children only gets its font scaled from the recorded
                    // original. For example, 9pt at a width factor of 1.5 becomes 13.5pt; the
                    // current size and position are left alone.
                    control.Font = new System.Drawing.Font(fontFactor[control].FontFamily, fontFactor[control].Size * size.Width, fontFactor[control].Style);
                }
                else
                {
                    if (dicFactor == null || dicFactor.Count == 0 || !dicFactor.ContainsKey(control))
                        return;
                    // Layout of the factor array: [0] and [1] hold the part's width and height
                    // when recorded, then X and Y ratios in pairs for each qualifying child. This
                    // is why the index j starts at 2.
                    float[] fac = dicFactor[control];
                    int j = 2;
                    // The container itself is resized from its recorded original size. For
                    // example, 200×100 at a factor of 1.2 becomes 240×120. Using the original
                    // rather than the current size keeps repeated calls from compounding.
                    control.Width = (int)(size.Width * tagFactor[control].Width);
                    control.Height = (int)(size.Height * tagFactor[control].Height);
                    if (control is IHSControlScaleBase)
                        (control as IHSControlScaleBase).ControlScale(size);
                    // objFactor holds a Size for a TabControl and an int for a SplitContainer.
                    // Each branch unboxes to the type that InitFactor stored for that control
                    // type.
                    if (control != null && control is TabControl && objFactor.ContainsKey(control))
                    {
                        if ((control as TabControl).SizeMode == System.Windows.Forms.TabSizeMode.Fixed)
                        {
                            Size s = (Size)objFactor[control];
                            ((TabControl)control).ItemSize = new Size((int)(s.Width * size.Width), (int)(s.Height * size.Height));
                        }
                    }
                    if (control != null && control is SplitContainer && objFactor.ContainsKey(control))
                    {
                        int s = (int)objFactor[control];
                        (control as SplitContainer).SplitterDistance = ((int)(s * size.Width));
                    }
                    foreach (Control con in control.Controls)
                    {
                        if (con != null && con is IHSControlScaleBase)
                        {
                            (con as IHSControlScaleBase).ControlScale(size);
                            // A custom-scaling child still used up an X/Y pair when InitFactor
                            // ran, unless it is a leaf that fills or anchors on all sides. j must
                            // step past its pair so the following children read their own ratios.
                            if (!(con.Controls.Count == 0 && con.Dock == DockStyle.Fill) && !(con.Controls.Count == 0 && con.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top)))
                                j += 2;
                        }
                        else if (tagFactor.ContainsKey(con))
                        {
                            //容器控件，尺寸置控；dock==Fill的控件，尺寸置空，并随着容器控件调整的
                            if (!(con.Controls.Count == 0 && con.Dock == DockStyle.Fill))
                            {
                                // Leaves that fill or anchor on all four sides get no pair and are
                                // not moved, because their container's docking or anchoring
                                // already sizes them.
                                if (!(con.Controls.Count == 0 && con.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top)))
                                {
                                    // Positions are ratios of the part's size, not of the
                                    // container's. For example, a part 400 wide at factor 1.25
                                    // with ratio 0.1 puts the child at Left 50.
                                    con.Left = (int)(this.Size.Width * size.Width * fac[j++]);
                                    con.Top = (int)(this.Size.Height * size.Height * fac[j++]);
                                    con.Width = (int)(size.Width * tagFactor[con].Width);
                                    con.Height = (int)(size.Height * tagFactor[con].Height);
                                    if (fontFactor.ContainsKey(con))
                                    {
                                        // The hs combo boxes take their font through ComboBoxFont
                                        // rather than Font, so they get their own branches.
                                        if (con is hsComboBox)
                                        {
                                            ((con as hsComboBox).ComboBoxFont) = new System.Drawing.Font(fontFactor[con].FontFamily, fontFactor[con].Size * size.Width, fontFactor[con].Style);
                                        }
                                        else if (con is hsLabelComboBox)
                                        {
                                            ((con as hsLabelComboBox).ComboBoxFont) = new System.Drawing.Font(fontFactor[con].FontFamily, fontFactor[con].Size * size.Width, fontFactor[con].Style);
                                        }
                                        else
                                        {
                                            con.Font = new System.Drawing.Font(fontFactor[con].FontFamily, fontFactor[con].Size * size.Width, fontFactor[con].Style);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // The grid type is matched by full name and reached through reflection, so
                    // this assembly needs no reference to it. Each view's style fonts are rebuilt
                    // from the grid's own recorded font size.
                    if (control.GetType().FullName.Equals("DevExpress.XtraGrid.GridControl"))
                    {
                        //遍历控件内的属性
                        PropertyInfo propertyV = control.GetType().GetProperty("ViewCollection");
                        if (propertyV == null)
                            return;
                        // A missing ViewCollection property ends the whole method here, while
                        // ScaleAddInBase simply skips the grid in that case.
                        CollectionBase cbase = (CollectionBase)propertyV.GetValue(control, null);
                        foreach (var obj in cbase)
                        {
                            //添加支持gridcontrol自动缩放
                            PropertyInfo stylepe = obj.GetType().GetProperties()[2];
                            if (stylepe == null)
                                continue;
                            // The third public property of each view is treated as the style
                            // holder. Every property of that holder which exposes a Font gets a
                            // new font with the same name and style at the scaled size.
                            object objstyle = stylepe.GetValue(obj, null);
                            if (objstyle == null)
                                continue;
                            PropertyInfo[] pes = stylepe.PropertyType.GetProperties();
                            foreach (PropertyInfo p in pes)
                            {
                                object styles = p.GetValue(objstyle, null);
                                if (styles == null)
                                    continue;
                                PropertyInfo pe1 = p.PropertyType.GetProperty("Font");
                                //修改字体
                                if (pe1 != null)
                                {
                                    System.Drawing.Font font = (System.Drawing.Font)pe1.GetValue(styles, null);
                                    pe1.SetValue(styles, new System.Drawing.Font(font.Name, fontFactor[control].Size * size.Width, font.Style), null);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 插件本基类的控件整体缩放
        /// </summary>
        /// <param name="size"></param>
        public virtual void ScaleAddInBase(SizeF size)
        {
            try
            {
                // The first call records the layout. If the part has no parent, InitFactor records
                // nothing, so the user is told to pick the scale again and nothing is scaled.
                if (!dicFactor.ContainsKey(this))
                {
                    this.InitFactor(this);
                    if (this.Parent == null)
                    {
                        Alnonex.Framework.UIFrame.MsgBoxUtility.ShowTips("新打开的插件不能正常缩放，请重新选择缩放比例！", null, false);
                        return;
                    }
                }
                if (dicFactor != null && dicFactor.Count > 0)
                {
                    // A zero part width or height at record time would make the stored ratios come
                    // from a division by zero, so scaling stops.
                    if (dicFactor[this][0] == 0 || dicFactor[this][1] == 0)
                        return;
                    float[] fac = null;
                    Control con = null;
                    // Keys and values come from the same dictionary, so index c pairs each control
                    // with its own factor array.
                    System.Array facArry = dicFactor.Values.ToArray();
                    System.Array conArry = dicFactor.Keys.ToArray();
                    // Containers are not resized on their own entry. Each gets its size and
                    // position when its parent's entry is processed, and the part itself keeps the
                    // size its host gives it.
                    for (int c = dicFactor.Count - 1; c >= 0; c--)
                    {
                        fac = facArry.GetValue(c) as float[];
                        con = conArry.GetValue(c) as Control;
                        int j = 2;
                        // A control that scales itself is handed the whole job, and its children
                        // are not walked here.
                        if (con != null && con is IHSControlScaleBase)
                            (con as IHSControlScaleBase).ControlScale(size);
                        else
                        {
                            if (con != null && con is TabControl && objFactor.ContainsKey(con))
                            {
                                if ((con as TabControl).SizeMode == TabSizeMode.Fixed)
                                {
                                    Size s = (Size)objFactor[con];
                                    (con as TabControl).ItemSize = new Size((int)(s.Width * size.Width), (int)(s.Height * size.Height));
                                }
                            }
                            if (con != null && con is SplitContainer && objFactor.ContainsKey(con))
                            {
                                int s = (int)objFactor[con];
                                (con as SplitContainer).SplitterDistance = ((int)(s * size.Width));
                            }
                            foreach (Control con1 in con.Controls)
                            {
                                if (con1 != null && con1 is IHSControlScaleBase)
                                {
                                    (con1 as IHSControlScaleBase).ControlScale(size);
                                    if (!(con1.Controls.Count == 0 && con1.Dock == DockStyle.Fill) && !(con1.Controls.Count == 0 && con1.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top)))
                                        j += 2;
                                }
                                else if (tagFactor.ContainsKey(con1))
                                {
                                    //容器控件，尺寸置控；dock==Fill的控件，尺寸置空，并随着容器控件调整的
                                    if (!(con1.Controls.Count == 0 && con1.Dock == DockStyle.Fill))
                                    {
                                        if (!(con1.Controls.Count == 0 && con1.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top)))
                                        {
                                            // Same arithmetic as ScaleForControl. For example, a
                                            // part 400 wide at factor 1.25 with ratio 0.1 gives
                                            // Left 50, a recorded 80-pixel width becomes 100, and
                                            // a 9pt font becomes 11.25pt.
                                            con1.Left = (int)(this.Size.Width * size.Width * fac[j++]);
                                            con1.Top = (int)(this.Size.Height * size.Height * fac[j++]);
                                            con1.Width = (int)(size.Width * tagFactor[con1].Width);
                                            con1.Height = (int)(size.Height * tagFactor[con1].Height);
                                            if (fontFactor.ContainsKey(con1))
                                            {
                                                if (con1 is hsComboBox)
                                                {
                                                    ((con1 as hsComboBox).ComboBoxFont) = new System.Drawing.Font(fontFactor[con1].FontFamily, fontFactor[con1].Size * size.Width, fontFactor[con1].Style);
                                                }
                                                else if (con1 is hsLabelComboBox)
                                                {
                                                    ((con1 as hsLabelComboBox).ComboBoxFont) = new System.Drawing.Font(fontFactor[con1].FontFamily, fontFactor[con1].Size * size.Width, fontFactor[con1].Style);
                                                }
                                                else
                                                {
                                                    con1.Font = new System.Drawing.Font(fontFactor[con1].FontFamily, fontFactor[con1].Size * size.Width, fontFactor[con1].Style);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            if (con.GetType().FullName.Equals("DevExpress.XtraGrid.GridControl"))
                            {
                                //遍历控件内的属性
                                PropertyInfo propertyV = con.GetType().GetProperty("ViewCollection");
                                if (propertyV != null)
                                {
                                    CollectionBase cbase = (CollectionBase)propertyV.GetValue(con, null);
                                    foreach (var obj in cbase)
                                    {
                                        //添加支持gridcontrol自动缩放
                                        PropertyInfo stylepe = obj.GetType().GetProperties()[2];
                                        if (stylepe == null)
                                            continue;
                                        object objstyle = stylepe.GetValue(obj, null);
                                        if (objstyle == null)
                                            continue;
                                        PropertyInfo[] pes = stylepe.PropertyType.GetProperties();
                                        foreach (PropertyInfo p in pes)
                                        {
                                            object styles = p.GetValue(objstyle, null);
                                            if (styles == null)
                                                continue;
                                            PropertyInfo pe1 = p.PropertyType.GetProperty("Font");
                                            //修改字体
                                            if (pe1 != null)
                                            {
                                                System.Drawing.Font font = (System.Drawing.Font)pe1.GetValue(styles, null);
                                                // Uses the grid's font recorded in fontFactor, so a
                                                // grid that was not recorded as a child would throw
                                                // here and end in the catch below.
                                                pe1.SetValue(styles, new System.Drawing.Font(font.Name, fontFactor[con].Size * size.Width, font.Style), null);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure during scaling is reported with the part's AccessibleName instead of
                // being thrown to the caller.
                MsgBoxUtility.ShowTips(string.Format("[{0}] {1}",AccessibleName,"插件不能正常缩放，请关闭后重试！"), null, false);
            }
        }
        /// <summary>
        /// 初始化Factor，以用于控件整体缩放
        /// </summary>
        /// <param name="control">插件本地调用的该方法为插件本身，插件嵌入的插件传自己本身这个参数</param>
        private void InitFactor(Control control)
        {
            // A control without a parent is skipped. When called for the part itself, this means
            // nothing is recorded until the part is placed in a container.
            if (control == null)
                return;
            if (control.Parent == null)
                return;

            // Room for the two part dimensions plus one X/Y pair per child. Children skipped below
            // leave their trailing slots at zero.
            int count = (control.Controls.Count * 2 + 2);
            float[] fac = new float[count];
            int i = 0;
            // Every array, including those of nested containers, stores the part's size rather
            // than that container's size. OnSizeChanged relies on this when it rebases.
            fac[i++] = this.Size.Width;
            fac[i++] = this.Size.Height;
            foreach (Control c in control.Controls)
            {
                // The same test appears in both scaling methods. Leaves that fill or anchor on all
                // four sides get no ratio pair, size or font entry.
                if (!(c.Controls.Count == 0 && c.Dock == DockStyle.Fill))
                {
                    if (!(c.Controls.Count == 0 && c.Anchor == (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top)))
                    {
                        //系数相对插件本身
                        fac[i++] = (float)c.Location.X / this.Size.Width;
                        // Ratios are taken against the part's size. For example, a child at X 50
                        // in a part 200 wide stores 0.25.
                        fac[i++] = (float)c.Location.Y / this.Size.Height;
                        // The ContainsKey checks keep the first recorded value. objFactor is never
                        // cleared in this class, so tab item sizes and splitter distances stay as
                        // first seen.
                        if (!tagFactor.ContainsKey(c))
                            tagFactor.Add(c, c.Size);
                        if (!fontFactor.ContainsKey(c))
                            fontFactor.Add(c, c.Font);
                        if (c is TabControl && !objFactor.ContainsKey(c))
                            objFactor.Add(c, ((TabControl)c).ItemSize);
                        if (c is SplitContainer && !objFactor.ContainsKey(c))
                            objFactor.Add(c, ((SplitContainer)c).SplitterDistance);

                        // Recursion records nested containers before their parent, because the
                        // parent's array is added only after its loop ends.
                        if (c.Controls.Count > 0)
                            InitFactor(c);
                    }
                }
            }
            if (!dicFactor.ContainsKey(control))
                dicFactor.Add(control, fac);
        }
        /// <summary>
        /// 重新初始化缩放的Factor
        /// </summary>
        /// <param name="control"></param>
        public void ReInitFactor(Control control)
        {
            // Only works when scaling is on and the target is an AddInPartBase. It uses that
            // control's dictionaries but scales through this instance.
            if (control is AddInPartBase && AddInUtility.IsAddInScale)
            {
                //直接缩放会导致连续缩放后，字体受累积影响
                (control as AddInPartBase).tagFactor.Clear();
                (control as AddInPartBase).fontFactor.Clear();
                (control as AddInPartBase).dicFactor.Clear();
                (control as AddInPartBase).InitFactor(control);
                float addInSize = AddInUtility.ScaleSize;
                // A factor of 1 or less only records the layout and does not rescale.
                if (addInSize > 1f)
                {
                    this.ScaleAddInBase(new SizeF(addInSize, addInSize));
                }
            }
        }
        #endregion
        #region Overrides
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            //兼容插件内嵌插件的多层缩放情况
            if (this.FindForm() != null)
            {
                // Minimized or zero-sized states return early so ratios are never rebased against
                // a zero divisor. The check runs against both the enclosing form and the container
                // form.
                if (this.FindForm().WindowState == FormWindowState.Minimized || this.Size.Width == 0 || this.Size.Height == 0)
                {
                    return;
                }
            }

            //兼容插件内嵌插件的多层缩放情况
            if (this.addInContainer != null)
            {
                // This second check covers a part nested inside another part, where FindForm and
                // the container can be different forms.
                if (((Form)this.addInContainer).WindowState == FormWindowState.Minimized || this.Size.Width == 0 || this.Size.Height == 0)
                {
                    return;
                }
            }
            if (this.bsize != this.Size)
            {
                // Rebasing needs a valid earlier size and recorded factors. Otherwise only bsize
                // is updated below.
                if (this.bsize.Width > 0 && this.bsize.Height > 0 && dicFactor.Count > 0)
                {
                    // Returning to exactly the size the ratios were recorded against needs no
                    // rebasing.
                    if (((float)dicFactor[this].GetValue(0) == this.Size.Width && (float)dicFactor[this].GetValue(1) == this.Size.Height))
                        return;
                    float[] fac = null;
                    Control con = null;
                    float w = 0;
                    float h = 0;
                    Dictionary<Control, float[]> dic1 = new Dictionary<Control, float[]>();
                    foreach (KeyValuePair<Control, float[]> dics in dicFactor)
                    {
                        con = dics.Key;
                        fac = new float[dics.Value.Length];
                        w = dics.Value[0];
                        h = dics.Value[1];
                        // Steps through the X/Y pairs. With a length of 6, j takes 2 and 4, and
                        // handles indexes 2 to 5.
                        for (int j = 2; j < dics.Value.Length - 1; j++)
                        {
                            // Changes each ratio so the same pixel offset is kept against the new
                            // part size. For example, 0.25 recorded at width 200 becomes
                            // 0.25×200/400 = 0.125 at width 400, which is still 50 pixels.
                            fac[j] = dics.Value[j] * w / this.Size.Width;
                            j++;
                            fac[j] = dics.Value[j] * h / this.Size.Height;
                        }
                        fac[0] = this.Size.Width;
                        fac[1] = this.Size.Height;
                        if (!dic1.ContainsKey(con))
                            dic1.Add(con, fac);
                    }
                    // The rebuilt dictionary replaces the old one whole, and its arrays now hold
                    // the new part size in [0] and [1].
                    dicFactor = dic1;
                }
                bsize = this.Size;
            }
        }
        /// <summary>
        /// 插件基础方法
        /// </summary>
        /// <param name="e"></param>

        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so AddInPartBase_Load, with its move hook and
            // title, runs before the theme and permissions below.
            base.OnLoad(e);
            this.ParentContainer = components;
            if (Tag != null)
            {

                if (Tag is List<Object>)
                {


                    List<Object> args = this.Tag as List<Object>;
                    // In the list form of Tag, permission filtering applies only when the second
                    // element is non-blank.
                    if (args.Count >= 2 && args[1] != null && args[1].ToString().Trim() != "")
                        HSControlUtility.InitAll(this, hsTheme, InitFunctions);
                    else
                        HSControlUtility.InitAll(this, hsTheme, null);
                }
                else if (Tag is AddInArgsInfo)
                {
                    AddInArgsInfo addInInfo = Tag as AddInArgsInfo;
                    if (addInInfo != null)
                    {
                        // The field is set directly rather than through MenuID, so GetFunctions is
                        // not called and the list below comes only from FunctionID.
                        if (!string.IsNullOrWhiteSpace(addInInfo.CommandID))
                            this.menuID = addInInfo.CommandID;
                        // Empty items are dropped. For example, "25100305,,19910307" gives two
                        // IDs.
                        if (!string.IsNullOrWhiteSpace(addInInfo.FunctionID))
                            this.functions = new List<string>(addInInfo.FunctionID.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries));


                        // InitFunctions returns early on an empty list, so an AddInArgsInfo
                        // without FunctionID leaves visibility as designed.
                        HSControlUtility.InitAll(this, hsTheme, InitFunctions);
                    }
                    else
                        HSControlUtility.InitAll(this, hsTheme, null);
                }

            }
            else
            {
                HSControlUtility.InitAll(this, hsTheme, null);
            }

            // Layout is recorded only after theming, so the stored fonts and sizes are the ones
            // the skin set. The global scale is then applied if it is above 1.
            this.ReInitFactor(this);
        }
        private void AddInPartBase_Load(object sender, EventArgs e)
        {
            // With fewer than three ancestors there is no host form to hook, and the title is not
            // set here either.
            if ((this.Parent == null) || (this.Parent.Parent == null) || (this.Parent.Parent.Parent == null))
                return;
            this.moveHookForm = this.Parent.Parent.Parent.FindForm();
            // Removed again in AddInPartBase_Disposed through moveHookForm.
            this.moveHookForm.Move += new EventHandler(this.AddInPartBase_Move);
            if (this.addInContainer != null)
            {
                string caption = GetLocalizedAddInCaption();
                if (!string.IsNullOrEmpty(caption))
                    ((Form)this.addInContainer).Text = string.Format(Alnonex.Framework.UIFrame.Properties.Resources.CurrentPage,
                        ProductInfo.PRODUCT_NAME, caption);
            }
        }
        #endregion
        #region 校验执行器

        /// <summary>
        /// These wrappers forward straight to the Validater created in the constructor. Items added
        /// here are checked by DoValidate.
        /// </summary>
        public void RemoveAllValidaters()
        {
            this.validater.RemoveAllValidaters();
        }

        public void RemoveValidaters(string groupName)
        {
            this.validater.RemoveValidaters(groupName);
        }

        public void RemoveValidater(UIValidater uiValidater)
        {
            this.validater.RemoveValidater(uiValidater);
        }

        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage)
        {
            return this.validater.AddRequiredTextItem(control, requiredErrorMessage);
        }

        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage, string regex, string regexErrorMessage)
        {
            return this.validater.AddRequiredTextItem(control, requiredErrorMessage, regex, regexErrorMessage);
        }

        public UIValidater AddUnRequriedTextItem(Control control, string regex, string regexErrorMessage)
        {
            return this.validater.AddUnRequiredTextItem(control, regex, regexErrorMessage);
        }

        public UIValidater AddCustomValidator(ExecuteValidate validateExecuter)
        {
            return this.validater.AddCustomValidater(validateExecuter);
        }

        /// <summary>
        /// 对所有校验项进行校验
        /// </summary>
        /// <returns>全部校验成功时返回TURE，否则FALSE</returns>
        public bool DoValidate()
        {
            string errMessage;
            Control errorControl;
            // Validate reports a single failing control and its message, so only one error is
            // shown at a time.
            bool result = this.validater.Validate(out errMessage, out errorControl);

            if (!result)
            {
                // toolTip is passed by ref, so validater.Show can create it. The same instance is
                // later hidden by the Move handler and released on dispose.
                this.validater.Show(errorControl, ref toolTip, Properties.Resources.Tip, errMessage);
                return false;
            }
            else
            {
                // On success any earlier error tip is cleared. Before the first failure toolTip is
                // null and there is nothing to clear.
                if (this.toolTip != null)
                    this.toolTip.RemoveAll();
                return true;
            }
        }

        /// <summary>
        /// 对指定组名的校验项进行校验
        /// </summary>
        /// <param name="GroupName">组名称，多个组名用“，”隔开多个只要有不通过，返回FALSE</param>
        /// <returns>此分组全部校验成功时返回TURE，否则FALSE</returns>
        public bool DoValidate(string GroupName)
        {
            string errMessage;
            Control errorControl;
            // Same flow as DoValidate, but only the items in the named groups are checked.
            bool result = this.validater.Validate(out errMessage, out errorControl, GroupName);

            if (!result)
            {
                this.validater.Show(errorControl, ref toolTip, Properties.Resources.Tip, errMessage);
                return false;
            }
            else
            {
                if (this.toolTip != null)
                    this.toolTip.RemoveAll();
                return true;
            }
        }

        #endregion

        #region 快捷键支持

        private bool ProcessUpKey()
        {
            // Decision: an HS control without skip support always moves on Up, and any control
            // with skip support follows its IsSkipByUp. Any other control returns false and keeps
            // the key.
            bool result = false;
            Control ac = GetRealActiveControl();
            IHSControlBase ihs = ac as IHSControlBase;
            if (ihs != null)
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByUp) result = true;
                }
                else
                    result = true;
            }
            else
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByUp) result = true;
                }
                else
                    result = false;
            }

            return result;



        }
        /// <summary>
        /// 该方法会捕捉容器控件的激活控件，以递归的方法捕捉到容器控件内的激活的正确控件，例如panel1上放一panel2，把当前焦点定位到panel2内一文本框textBox1上
        /// 组件API默认的ActiveControl 属性只能捕捉到正确激活的再往上一级容器，即捕捉到panel2，而根据如上描述的场景，我们需要的是捕捉到panel2下的激活的textBox1
        /// </summary>
        /// <returns></returns>
        private Control GetRealActiveControl()
        {
            // NumericUpDown and DomainUpDown derive from ContainerControl. Stopping here keeps the
            // walk from going into their inner edit box, and composite controls are likewise
            // treated as one control.
            Control ac = this.ActiveControl;
            if ((ac is IHSComposeControl) || (ac is NumericUpDown) || (ac is DomainUpDown))
            {
                return this.ActiveControl;
            }
            ContainerControl cc = ac as ContainerControl;
            while (cc != null)
            {
                ac = cc.ActiveControl;
                // The walk stops at the first active control that is not a container, or at a
                // composite control. If a container has no active control, ac becomes null and
                // null is returned.
                if (!(ac is ContainerControl)|| (ac is IHSComposeControl))//（ac is IHSComposeControl）兼容域控件，以用于域控件内部的跳转区分
                    break;
                cc = ac as ContainerControl;
            }
            return ac;
            //实现逻辑类似 GetDefaultForwardWindow
        }

        /// <summary>
        /// Same descent as the other overload, but it also reports the last container entered, or
        /// null when no descent took place. Unlike that overload, DomainUpDown is not stopped at
        /// the top level.
        /// </summary>
        private Control GetRealActiveControl(out  Control parent)
        {
            parent = null;
            Control ac = this.ActiveControl;
            if ((ac is IHSComposeControl) || (ac is NumericUpDown))
            {
                return this.ActiveControl;
            }
            ContainerControl cc = ac as ContainerControl;
            while (cc != null)
            {
                parent = cc;
                ac = cc.ActiveControl;
                if (!(ac is ContainerControl) || (ac is IHSComposeControl))//（ac is IHSComposeControl）兼容域控件，以用于域控件内部的跳转区分
                    break;
                cc = ac as ContainerControl;
            }
            return ac;
            //实现逻辑类似 GetDefaultForwardWindow
        }
        /// <summary>
        /// 此处逻辑为 HSControl_THEME 皮肤下激活控件的Down键响应，另要结合定义成Comboxout的DownKey相应方法
        /// </summary>
        /// <returns></returns>
        private bool ProcessDownKey()
        {
            // Same decision as ProcessUpKey, read from IsSkipByDown.
            bool result = false;
            Control ac = GetRealActiveControl();
            IHSControlBase ihs = ac as IHSControlBase;
            if (ihs != null)
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByDown) result = true;
                }
                else
                    result = true;
            }
            else
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByDown) result = true;
                }
                else
                    result = false;
            }

            return result;


        }
        /// <summary>
        /// 回车响应，如果当前控件为文本框，它的键入回车是没有跳转响应的；现修改为默认响应回车跳至下一个焦点控件
        /// </summary>
        /// <returns></returns>
        private bool ProcessEnterKey()
        {
            // Same decision, read from IsSkipByEnter. A plain TextBox that is neither an HS
            // control nor skip-aware gets false and keeps Enter.
            bool result = false;
            Control ac = GetRealActiveControl();
            IHSControlBase ihs = ac as IHSControlBase;
            if (ihs != null)
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByEnter) result = true;
                }
                else
                    result = true;
            }
            else
            {
                IHSSkipSupport iss = ac as IHSSkipSupport;
                if (iss != null)
                {
                    if (iss.IsSkipByEnter) result = true;
                }
                else
                    result = false;
            }

            return result;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            // Only the bare keys are matched. Shift+Up, Ctrl+Down and similar combinations fall
            // through to base handling.
            if (keyData == Keys.Up)
            {
                if (this.ProcessUpKey())
                {
                    // SendKeys queues Shift+Tab, so focus moves to the previous tab stop.
                    // Returning true stops the arrow from also reaching the control.
                    SendKeys.Send("+{TAB}");
                    return true;
                }
            }
            else if (keyData == Keys.Down)
            {
                if (this.ProcessDownKey())
                {
                    SendKeys.Send("{TAB}");
                    return true;
                }
            }
            else if (keyData == Keys.Return)
            {
                if (this.ProcessEnterKey())
                {
                    SendKeys.Send("{TAB}");
                    return true;
                }
            }
            // When the active control does not allow skipping, the key goes through normal
            // processing, so it can still be used for editing or navigation inside that control.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        private void InitToolTip()
        {
            // In the designer the global AddInUtility settings are not applied. Outside it,
            // failures while reading or applying them are ignored and the tooltip keeps its
            // defaults.
            if (this.DesignMode)
                return;
            try
            {
                ((ToolTip)this.toolTipBase).AutoPopDelay = AddInUtility.ToolTipAutoPopDelay;
                ((ToolTip)this.toolTipBase).InitialDelay = AddInUtility.ToolTipInitialDelay;
                ((ToolTip)this.toolTipBase).ReshowDelay = AddInUtility.ToolTipReshowDelay;
                ((ToolTip)this.toolTipBase).ShowAlways = AddInUtility.ToolTipShowAlways;
            }
            catch (Exception)
            {                
            }
        }
    }

}
