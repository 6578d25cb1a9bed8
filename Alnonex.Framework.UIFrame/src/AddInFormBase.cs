/*
 * Base form for add-in windows: it gathers the communication and data services, applies a skin
 * theme, hides components that the current menu's function list does not grant, scales itself and
 * its child controls by a configured factor, validates input, and turns arrow and Enter keys into
 * focus moves. The constructors take the services either from the caller or from the add-in work
 * item's service container, and each one builds the validator and applies the tooltip delays. On
 * load the form sets the thread culture and lets the Load handler pick up the global theme. It
 * then runs HSControlUtility.InitAll with the stored theme and, when a MenuID can be read from
 * Tag, passes InitFunctions as the permission callback. When scaling is on and the factor exceeds
 * 1, InitFactor first records each control's original size, font and position ratios in four
 * dictionaries keyed by control, and ScaleAddInBase then rebuilds the layout from those baselines.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.HSControls.Skin;
using System.Reflection;
using System.Threading;
using System.Globalization;
using Alnonex.Framework.Entity;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 框架窗口基类
    /// </summary>
    public class AddInFormBase : SkinForm, IValidate, IAddInScale
    {
        #region 变量定义

        /// <summary>
        /// Released in Dispose when not null; OnLoad also hands this same reference to
        /// ParentContainer.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Created in InitializeComponent; InitToolTip copies the delay settings from AddInUtility
        /// onto it, so the constructors must run InitializeComponent first.
        /// </summary>
        protected hsToolTip toolTipBase;
        /// <summary>
        /// Built from this form in every constructor, so it is set before any validator method
        /// below can be called; all of those methods forward to it.
        /// </summary>
        protected Validater validater;
        /// <summary>
        /// Not created in this class: DoValidate passes it by ref to Validater.Show, which may fill
        /// it. It is hidden on Move, cleared after a passing validation and disposed on
        /// FormClosing.
        /// </summary>
        private ToolTip toolTip;
        /// <summary>
        /// Last theme applied by either SetTheme overload. OnLoad passes it to
        /// HSControlUtility.InitAll, and it keeps the enum's default value if SetTheme never ran.
        /// </summary>
        private HSControl_THEME hsTheme;
        /// <summary>
        /// Unscaled caption height and caption font, captured in OnLoad after base.OnLoad.
        /// ScaleAddInBase multiplies these baselines rather than the current caption values, so
        /// scaling never compounds on the caption.
        /// </summary>
        private int formHeight;
        private Font formFont;
        /// <summary>
        /// Set from BaseTheme.Theme in the Load handler or through the Theme property. Both
        /// SetTheme overloads call its SetTheme, so it must be non-null before either one runs.
        /// </summary>
        private ControlTheme theme;
        private IContainer parentContainer;
        /// <summary>
        /// Service handles filled by the constructors. Any of them stays null when the chosen
        /// constructor, or the work item, does not supply it.
        /// </summary>
        private ICommunication communication;
        private IT2DataHandler t2;
        private IH5Adapter h5;
        private IIdentity identity;
        /// <summary>
        /// Granted function IDs read by InitFunctions; replaced by the result of GetFunctions each
        /// time MenuID is set.
        /// </summary>
        private List<string> functions;
        private string menuID;

        #endregion

        /// <summary>
        /// 重写Dispose方法
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose (disposing true), while the base
            // call always runs so the form's own resources are freed.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            
            base.Dispose(disposing);
        }


        #region 设计器代码

        /// <summary>
        /// Designer setup: a non-resizable 800x500 skin form, centred on screen, with no icon, no
        /// taskbar button and no maximise or minimise boxes. It also wires the FormClosing, Load
        /// and Move handlers defined below.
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
            // AddInFormBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderWidth = 2;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(800, 500);
            this.ColorTable.Back = System.Drawing.Color.WhiteSmoke;
            this.ColorTable.Border = System.Drawing.Color.FromArgb(((int)(((byte)(55)))), ((int)(((byte)(126)))), ((int)(((byte)(168)))));
            this.ColorTable.CaptionActive = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(167)))), ((int)(((byte)(233)))));
            this.ColorTable.CaptionDeactive = System.Drawing.Color.FromArgb(((int)(((byte)(98)))), ((int)(((byte)(167)))), ((int)(((byte)(233)))));
            this.ColorTable.CaptionText = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(111)))), ((int)(((byte)(152)))));
            this.ColorTable.ControlBoxActive = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(136)))), ((int)(((byte)(204)))));
            this.ColorTable.ControlBoxDeactive = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(172)))), ((int)(((byte)(218)))));
            this.ColorTable.ControlBoxHover = System.Drawing.Color.FromArgb(((int)(((byte)(37)))), ((int)(((byte)(107)))), ((int)(((byte)(151)))));
            this.ColorTable.ControlBoxInnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ColorTable.ControlBoxPressed = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(76)))), ((int)(((byte)(111)))));
            this.ColorTable.ControlCloseBoxHover = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(66)))), ((int)(((byte)(22)))));
            this.ColorTable.ControlCloseBoxPressed = System.Drawing.Color.FromArgb(((int)(((byte)(171)))), ((int)(((byte)(53)))), ((int)(((byte)(17)))));
            this.ColorTable.InnerBorder = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddInFormBase";
            this.Radius = 4;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AddInFormBase";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddInFormBase_FormClosing);
            this.Load += new System.EventHandler(this.AddInFormBase_Load);
            this.Move += new System.EventHandler(this.AddInFormBase_Move);
            this.ResumeLayout(false);

        }

        #endregion

        #region 构造方法
        /// <summary>
        /// Per container, [0] and [1] hold the form width and height at InitFactor time. They are
        /// followed by one (X ratio, Y ratio) pair for each child that passes the docking filter,
        /// in Controls order; slots left over for skipped children stay 0 at the end of the array.
        /// </summary>
        private Dictionary<Control, float[]> dicFactor = new Dictionary<Control, float[]>();    //存储控件的长宽系数
        /// <summary>
        /// Original size of each measured control. It is added only once, so later scaling always
        /// starts from the first recorded size.
        /// </summary>
        private Dictionary<Control, Size> tagFactor = new Dictionary<Control, Size>();            //存储控件Tag属性的长和宽（初始值）
        /// <summary>
        /// Original font of each measured control, also added only once; each scaled font is built
        /// from its family, size and style.
        /// </summary>
        private Dictionary<Control, Font> fontFactor = new Dictionary<Control, Font>();            //存储控件的字体属性
        /// <summary>
        /// Holds the original TabControl.ItemSize (a Size) or SplitContainer.SplitterDistance (an
        /// int). Readers cast the value back according to the control's type.
        /// </summary>
        private Dictionary<Control, object> objFactor = new Dictionary<Control, object>();        //存储TabControl的项Size属性

        /// <summary>
        /// 默认构造方法
        /// 如果AddIn界面只有界面和界面逻辑，则直接继承这个类
        /// </summary>
        public AddInFormBase()
        {
            this.InitializeComponent();
            this.validater = new Validater(this);

            // Without a work item, or when the work item offers no ICommunication, the service
            // handles stay null and only the UI features of the form work.
            if (AddInController.AddInWorkItem != null)
            {
                this.communication = AddInController.AddInWorkItem.Services.Get<ICommunication>();
                if (this.communication != null)
                {
                    this.t2 = this.communication.DBFactory.GetT2Data();
                    this.h5 = this.communication.DBFactory.GetH5Data();
                    this.identity = this.communication.DBFactory.Identity;
                }
            }

            InitToolTip();
        }

        /// <summary>
        /// 构造Form，如果AddIn界面里存在和t2及h5的逻辑
        /// </summary>
        /// <param name="communication"></param>
        public AddInFormBase(ICommunication communication)
        {
            // communication must not be null: its DBFactory is read directly, so a null argument
            // throws NullReferenceException before the tooltip is set up.
            this.InitializeComponent();
            this.validater = new Validater(this);
            this.communication = communication;
            this.t2 = communication.DBFactory.GetT2Data();
            this.h5 = communication.DBFactory.GetH5Data();
            this.identity = communication.DBFactory.Identity;

            InitToolTip();
        }

        /// <summary>
        /// 构造Form，如果AddIn界面只有t2逻辑
        /// </summary>
        /// <param name="t2"></param>
        /// <param name="identity"></param>
        public AddInFormBase(IT2DataHandler t2, IIdentity identity)
        {
            this.InitializeComponent();
            this.validater = new Validater(this);
            // With this overload communication and h5 stay null, so the Communication and H5
            // properties return null.
            this.t2 = t2;
            this.identity = identity;

            InitToolTip();
        }

        /// <summary>
        /// 构造Form，如果AddIn界面只有h5逻辑
        /// </summary>
        /// <param name="h5"></param>
        /// <param name="identity"></param>
        public AddInFormBase(IH5Adapter h5, IIdentity identity)
        {
            this.InitializeComponent();
            this.validater = new Validater(this);
            // With this overload communication and t2 stay null.
            this.h5 = h5;
            this.identity = identity;

            InitToolTip();
        }

        /// <summary>
        /// 构造Form，如果AddIn界面里存在t2和h5的逻辑
        /// </summary>
        /// <param name="t2"></param>
        /// <param name="h5"></param>
        /// <param name="identity"></param>
        public AddInFormBase(IT2DataHandler t2, IH5Adapter h5, IIdentity identity)
        {
            this.InitializeComponent();
            this.validater = new Validater(this);
            // Only communication stays null with this overload; the caller supplies all three
            // handles.
            this.t2 = t2;
            this.h5 = h5;
            this.identity = identity;

            InitToolTip();
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 皮肤设置
        /// </summary>
        [Browsable(false)]
        public ControlTheme Theme
        {
            get { return theme; }
            set { theme = value; }
        }

        /// <summary>
        /// AddIn容器
        /// </summary>
        [Browsable(false)]
        public IAddInContainer AddInContainer
        {
            get
            {
                // Looked up in the work item's services on every read, so it reflects the current
                // registration. It returns null whenever there is no work item.
                if (AddInController.AddInWorkItem == null)
                {
                    return null;
                }
                else
                {
                    IAddInContainer container = AddInController.AddInWorkItem.Services.Get<IAddInContainer>();
                    return container;
                }
            }
        }

        /// <summary>
        /// AddIn父容器
        /// </summary>
        [Browsable(false)]
        public IContainer ParentContainer
        {
            get { return parentContainer; }
            set { parentContainer = value; }
        }

        /// <summary>
        /// 通讯服务
        /// </summary>
        [Browsable(false)]
        public ICommunication Communication
        {
            get { return communication; }
        }

        /// <summary>
        /// 处理T2数据
        /// </summary>
        [Browsable(false)]
        public IT2DataHandler T2
        {
            get { return t2; }
        }

        /// <summary>
        /// 处理H5数据
        /// </summary>
        [Browsable(false)]
        public IH5Adapter H5
        {
            get { return h5; }
        }

        /// <summary>
        /// 用户信息
        /// </summary>
        [Browsable(false)]
        public IIdentity Identity
        {
            get { return identity; }
        }

        /// <summary>
        /// 功能权限
        /// </summary>
        [Browsable(false)]
        public List<string> Functions
        {
            get
            {
                return functions;
            }
            set { functions = value; }
        }

        /// <summary>
        /// 功能权限注册使用
        /// </summary>
        [Browsable(false)]
        public string MenuID
        {
            get
            {
                return menuID;
            }
            set
            {
                // Setting MenuID at once replaces Functions with the result of the virtual
                // GetFunctions, so a Functions value assigned earlier is lost. To override the
                // list, assign Functions after MenuID.
                menuID = value;
                Functions = GetFunctions(menuID);
            }
        }

        #endregion

        #region 界面相关处理

        #region 皮肤设置

        /// <summary>
        /// 设置AddIn界面的皮肤，会设置当前界面以及子界面的皮肤
        /// </summary>
        /// <param name="theme"></param>
        public virtual void SetTheme(BaseTheme theme)
        {     
            // Maps the theme's name to the control theme enum and stores it for OnLoad's InitAll.
            // It then copies the theme into this.theme and re-skins the form and every child
            // through InitAll, without a permission callback.
            HSControl_THEME hsControlTheme = ControlTheme.Adapter(theme.Name);
            this.hsTheme = hsControlTheme;
            this.theme.SetTheme(hsControlTheme);
            this.theme.Name = theme.Name;
            // The argument must actually be a ControlTheme; otherwise the as-cast gives null and
            // reading Form_BackColor throws.
            this.BackColor = (theme as ControlTheme).Form_BackColor;
            HSControlUtility.InitAll(this, hsControlTheme, null);
        }

        /// <summary>
        /// 设置AddIn界面的皮肤，会设置当前界面以及子界面的皮肤
        /// </summary>
        /// <param name="theme"></param>
        public virtual void SetTheme(int theme)
        {
            // Enum.ToObject does not check that the number is a defined member, so any int is
            // accepted. Unlike the BaseTheme overload, this one leaves theme.Name and BackColor
            // unchanged.
            HSControl_THEME hsControlTheme = (HSControl_THEME)Enum.ToObject(typeof(HSControl_THEME), theme);
            this.hsTheme = hsControlTheme;

            this.theme.SetTheme(hsControlTheme);
         
            HSControlUtility.InitAll(this, hsControlTheme, null);
        }
        #endregion

        #region 权限控制
        /// <summary>
        /// 权限控制
        /// </summary>
        /// <param name="component"></param>
        public virtual void InitFunctions(Component component)
        {
            // A null or empty function list leaves every component exactly as it is, so nothing is
            // hidden when no permissions were loaded.
            if (this.Functions == null || Functions.Count == 0)
            {
                return;
            }

            // Only components implementing IFunction are affected; any other component passes
            // through untouched.
            if (component is IFunction)
            {
                IFunction control = component as IFunction;
                if (control.FunctionID == "" || control.FunctionID == null)
                {
                    // 如果设置为空，则显示
                    HSControlUtility.SetProperty(component, "Visible", true);
                    return;
                }

                // Visibility follows list membership under the default string comparison, which is
                // case-sensitive. For example, with Functions {"A01","A02"} an ID "A02" is shown,
                // while "A03" or "a02" is hidden.
                if (this.Functions.Contains(control.FunctionID))
                {
                    HSControlUtility.SetProperty(component, "Visible", true);
                }
                else
                {
                    HSControlUtility.SetProperty(component, "Visible", false);
                }
            }
        }

        /// <summary>
        /// 获取菜单的功能权限
        /// </summary>
        /// <param name="menuID">菜单ID</param>
        /// <returns>返回权限串</returns>
        public virtual List<string> GetFunctions(string menuID)
        {
            List<string> _functions = new List<string>() { "1", "2" };
            return _functions;
        }

        #endregion
        #region  DPI适配

        /// <summary>
        /// Records baseline data for control and, recursively, for each child container, so that
        /// ScaleAddInBase and ScaleForControl can recompute the layout from the originals. A null
        /// control is ignored.
        /// </summary>
        private void InitFactor(Control control)
        {
            if (control == null)
            {
                return;
            }

            // Two slots for the form size plus two per child. For example, a panel with 3 children
            // gets 8 slots, and if one child is a fill-docked leaf only slots 2 to 5 are written.
            int controlNumber = control.Controls.Count * 2 + 2;
            float[] factors = new float[controlNumber];
            int index = 0;
            factors[index++] = this.Size.Width;
            factors[index++] = this.Size.Height;
            foreach (Control item in control.Controls)
            {
                //Dock:FILL和Anchor:全方位的控件不需要设置缩放参数
                if (item.Controls.Count > 0 || item.Dock != DockStyle.Fill)
                {
                    if (item.Controls.Count > 0 || item.Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right))
                    {
                        // Positions are stored as fractions of the form size, not of the parent's
                        // size; for example, a child at X 200 on an 800-wide form stores 0.25.
                        factors[index++] = ((float)item.Location.X) / ((float)this.Size.Width);
                        factors[index++] = ((float)item.Location.Y) / ((float)this.Size.Height);
                        // The ContainsKey guards make a second InitFactor call keep the first
                        // baselines instead of throwing on a duplicate key.
                        if (!tagFactor.ContainsKey(item))
                        {
                            tagFactor.Add(item, item.Size);
                        }
                        if (!fontFactor.ContainsKey(item))
                        {
                            fontFactor.Add(item, item.Font);
                        }
                        if (item is TabControl && !objFactor.ContainsKey(item))
                        {
                            objFactor.Add(item, ((TabControl)item).ItemSize);
                        }
                        if (item is SplitContainer && !objFactor.ContainsKey(item))
                        {
                            objFactor.Add(item, ((SplitContainer)item).SplitterDistance);
                        }
                        if (item.Controls.Count > 0)
                        {
                            // The recursion runs before this container's own entry is added, so
                            // nested containers enter dicFactor ahead of their parents.
                            InitFactor(item);
                        }
                    }
                }
            }

            if (!dicFactor.ContainsKey(control))
            {
                dicFactor.Add(control, factors);
            }
        }

        /// <summary>
        /// 设置当前控件为父控件的控件缩放比例[子控件全部缩放(比例大于1的时候)]
        /// </summary>
        /// <param name="control">当前父亲控件</param>
        /// <param name="size">父控件缩放比例</param>
        public void ScaleForControl(Control control, SizeF size)
        {
            //判断是否进行了适配，如果没进行则不用执行DPI代码(适用于偶尔进行操作的DPI功能)
            if (AddInUtility.IsAddInScale)
            {
                // The whole method does nothing unless AddInUtility.IsAddInScale is set. A null
                // control, or one missing from the size or font baselines, returns without any
                // change.
                if (control == null)
                {
                    return;
                }

                if (tagFactor == null || tagFactor.Count == 0 || !tagFactor.ContainsKey(control))
                {
                    return;
                }

                if (fontFactor == null || fontFactor.Count == 0 || !fontFactor.ContainsKey(control))
                {
                    return;
                }

                //叶子控件不需要进行递归
                if (control.Controls.Count == 0)
                {
                    // A leaf gets only its font rescaled from the stored font; for example, 9pt at
                    // size.Width 1.25 becomes 11.25pt. Its position and size are handled by its
                    // parent's pass.
                    control.Font = new Font(fontFactor[control].FontFamily, (float)fontFactor[control].Size * size.Width, fontFactor[control].Style);
                    return;
                }

                // A container that InitFactor never recorded stops here, before anything has been
                // resized.
                if (dicFactor == null || dicFactor.Count == 0 || !dicFactor.ContainsKey(control))
                {
                    return;
                }

                // The size is read from tagFactor, so the result is the original size times the
                // factor, not the current size times the factor. Calling twice with 1.25 therefore
                // still yields 1.25 times the original.
                float[] factors = dicFactor[control];
                // Starting at 2 skips the two form-size slots at the head of factors.
                int index = 2;

                //改变控件的大小
                control.Width = (int)(size.Width * tagFactor[control].Width);
                control.Height = (int)(size.Height * tagFactor[control].Height);

                if (control is IHSControlScaleBase)
                {
                    (control as IHSControlScaleBase).ControlScale(size);
                }

                // The tab item size is rescaled, from the stored original ItemSize, only when the
                // size mode is Fixed.
                if (control != null && control is TabControl && objFactor.ContainsKey(control) && ((TabControl)control).SizeMode == TabSizeMode.Fixed)
                {
                    Size tabSize = ((Size)objFactor[control]);
                    ((TabControl)control).ItemSize = new Size((int)(tabSize.Width * size.Width), (int)(tabSize.Height * size.Height));
                }

                // The splitter distance is scaled by the width factor alone, whatever the split
                // orientation.
                if (control != null && control is SplitContainer && objFactor.ContainsKey(control))
                {
                    int tabSize = ((int)objFactor[control]);
                    ((SplitContainer)control).SplitterDistance = (int)(tabSize * size.Width);
                }

                //改变控件的大小之后并且执行该方法(即缩放子控件)
                foreach (Control item in control.Controls)
                {
                    // Children that scale themselves still use up their pair of factor slots when
                    // they passed InitFactor's filter. This keeps index aligned with the order in
                    // which InitFactor wrote the pairs.
                    if (item != null && item is IHSControlScaleBase)
                    {
                        (item as IHSControlScaleBase).ControlScale(size);
                        if ((item.Controls.Count > 0 || item.Dock != DockStyle.Fill) && (item.Controls.Count > 0 || item.Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)))
                        {
                            index += 2;
                        }
                    }
                    else if (tagFactor.ContainsKey(item))
                    {
                        //Dock:FILL和Anchor:全方位的控件不需要设置缩放参数
                        if (item.Controls.Count > 0 || item.Dock != DockStyle.Fill)
                        {
                            if (item.Controls.Count > 0 || item.Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right))
                            {
                                // Left and Top are rebuilt from the stored ratios against the form
                                // size times the factor. With an 800x500 form, ratios 0.25 and 0.2
                                // and factor 1.25, the child moves to 250, 125.
                                item.Left = (int)(this.Size.Width * size.Width * factors[index++]);
                                item.Top = (int)(this.Size.Height * size.Height * factors[index++]);
                                // The size again comes from the baseline, so a 100x20 child
                                // becomes 125x25 at factor 1.25.
                                item.Width = (int)(size.Width * tagFactor[item].Width);
                                item.Height = (int)(size.Height * tagFactor[item].Height);
                                if (fontFactor.ContainsKey(item))
                                {
                                    // Combo boxes receive the scaled font through ComboBoxFont
                                    // rather than Font; every other measured child gets Font
                                    // replaced.
                                    if (item is hsComboBox)
                                    {
                                        (item as hsComboBox).ComboBoxFont = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                    }
                                    else if (item is hsLabelComboBox)
                                    {
                                        (item as hsLabelComboBox).ComboBoxFont = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                    }
                                    else
                                    {
                                        item.Font = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                    }
                                }
                            }
                        }
                    }
                }

                #region 缩放Grid列宽度（反射实现）

                // The grid is matched by its runtime full type name, and its views are reached
                // only through reflection. Each view that exposes Font gets a font sized from the
                // grid's own stored baseline.
                if (control.GetType().FullName.Equals("DevExpress.XtraGrid.GridControl"))
                {
                    PropertyInfo viewCollectionProperty = control.GetType().GetProperty("ViewCollection");
                    if (viewCollectionProperty == null)
                    {
                        // Returning here skips only the grid font step, which is the last step of
                        // this method.
                        return;
                    }

                    CollectionBase viewCollection = (CollectionBase)viewCollectionProperty.GetValue(control, null);
                    foreach (object collectionObj in viewCollection)
                    {
                        // Reads the third property in GetProperties order on each view-collection
                        // item; items where that property's value is null are skipped.
                        PropertyInfo layoutViewInfoProperty = collectionObj.GetType().GetProperties()[2];
                        if (layoutViewInfoProperty == null)
                        {
                            continue;
                        }

                        object layoutViewInfoObj = layoutViewInfoProperty.GetValue(collectionObj, null);
                        if (layoutViewInfoObj == null)
                        {
                            continue;
                        }

                        // Every property of that value's declared type is read from the runtime
                        // object; those with a non-null value whose type exposes Font get a new
                        // font.
                        PropertyInfo[] layoutViewProperties = layoutViewInfoProperty.PropertyType.GetProperties();
                        foreach (PropertyInfo layoutviewProperty in layoutViewProperties)
                        {
                            object layoutView = layoutviewProperty.GetValue(layoutViewInfoObj, null);
                            if (layoutView == null)
                            {
                                continue;
                            }

                            PropertyInfo fontProperty = layoutviewProperty.PropertyType.GetProperty("Font");
                            if (fontProperty != null)
                            {
                                Font viewFont = (Font)fontProperty.GetValue(layoutView, null);
                                // The name and style come from the view's current font, and the
                                // size from the grid control's stored baseline; for example, a 9pt
                                // baseline at 1.25 gives 11.25pt for every view.
                                fontProperty.SetValue(layoutView, new Font(viewFont.Name, (float)fontFactor[control].Size * size.Width, viewFont.Style), null);
                            }
                        }
                    }
                }

                #endregion
            }
        }

        /// <summary>
        /// 缩放容器内空间的大小和位置[子控件全部缩放(比例大于1的时候)]
        /// </summary>
        /// <param name="size"></param>
        public virtual void ScaleAddInBase(SizeF size)
        {
            try
            {
                // The caption is rescaled from the baselines OnLoad captured, so formHeight and
                // formFont must already be set; a null formFont throws and ends up in the catch
                // below.
                this.CaptionHeight = (int)(formHeight * size.Width);
                this.CaptionFont = new Font(formFont.FontFamily, (float)formFont.Size * size.Width, formFont.Style);
                // Only the form's own record is checked for a zero size. If entries exist but
                // InitFactor(this) never ran, dicFactor[this] throws KeyNotFoundException, which
                // the catch turns into the same tip.
                if (dicFactor != null && dicFactor.Count > 0)
                {
                    // A zero width or height recorded for the form makes every stored ratio
                    // infinite or NaN (float division by zero), so scaling stops with a tip.
                    if (dicFactor[this][0] == 0 || dicFactor[this][1] == 0)
                    {
                        MsgBoxUtility.ShowTips("当前窗口不能正常缩放，请关闭后重试！", null, false);
                        return;
                    }

                    float[] factors = null;
                    Control cns = null;
                    // Keys and Values of one dictionary enumerate in the same order, so position i
                    // in both arrays belongs to the same container.
                    Array dicValue = dicFactor.Values.ToArray<float[]>();
                    Array dicKey = dicFactor.Keys.ToArray<Control>();

                    // Each container is handled like the container step of ScaleForControl, except
                    // that its own size is not set here. It is resized when its parent's loop
                    // reaches it as a child, and the form itself is resized at the end.
                    for (int i = dicFactor.Count - 1; i >= 0; i--)
                    {
                        factors = dicValue.GetValue(i) as float[];
                        cns = dicKey.GetValue(i) as Control;
                        int index = 2;
                        // A container that scales itself gets only its ControlScale call; its
                        // children are not repositioned from the stored factors.
                        if (cns != null && cns is IHSControlScaleBase)
                        {
                            (cns as IHSControlScaleBase).ControlScale(size);
                        }
                        else
                        {
                            if (cns != null && cns is TabControl && objFactor.ContainsKey(cns) && ((TabControl)cns).SizeMode == TabSizeMode.Fixed)
                            {
                                Size tabSize = ((Size)objFactor[cns]);
                                ((TabControl)cns).ItemSize = new Size((int)(tabSize.Width * size.Width), (int)(tabSize.Height * size.Height));
                            }

                            if (cns != null && cns is SplitContainer && objFactor.ContainsKey(cns))
                            {
                                int tabSize = ((int)objFactor[cns]);
                                ((SplitContainer)cns).SplitterDistance = (int)(tabSize * size.Width);
                            }

                            // Same slot walk as ScaleForControl: index starts after the two
                            // form-size slots and advances by two for each child that InitFactor
                            // measured.
                            foreach (Control item in cns.Controls)
                            {
                                if (item != null && item is IHSControlScaleBase)
                                {
                                    (item as IHSControlScaleBase).ControlScale(size);
                                    if ((item.Controls.Count > 0 || item.Dock != DockStyle.Fill) && (item.Controls.Count > 0 || item.Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right)))
                                    {
                                        index += 2;
                                    }
                                }
                                else if (tagFactor.ContainsKey(item))
                                {
                                    //Dock:FILL和Anchor:全方位的控件不需要设置缩放参数
                                    if (item.Controls.Count > 0 || item.Dock != DockStyle.Fill)
                                    {
                                        if (item.Controls.Count > 0 || item.Anchor != (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right))
                                        {
                                            // In OnLoad this runs straight after InitFactor and
                                            // before the form is resized below, so the ratios are
                                            // applied to the same form size they were taken from;
                                            // for example, 800 x 1.25 x 0.25 = 250.
                                            item.Left = (int)(this.Size.Width * size.Width * factors[index++]);
                                            item.Top = (int)(this.Size.Height * size.Height * factors[index++]);
                                            item.Width = (int)(size.Width * tagFactor[item].Width);
                                            item.Height = (int)(size.Height * tagFactor[item].Height);
                                            if (fontFactor.ContainsKey(item))
                                            {
                                                if (item is hsComboBox)
                                                {
                                                    (item as hsComboBox).ComboBoxFont = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                                }
                                                else if (item is hsLabelComboBox)
                                                {
                                                    (item as hsLabelComboBox).ComboBoxFont = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                                }
                                                else
                                                {
                                                    item.Font = new Font(fontFactor[item].FontFamily, (float)fontFactor[item].Size * size.Width, fontFactor[item].Style);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            #region 缩放Grid列宽度

                            // A grid without a ViewCollection only moves the loop on to the next
                            // recorded container.
                            if (cns.GetType().FullName.Equals("DevExpress.XtraGrid.GridControl"))
                            {
                                PropertyInfo viewCollectionProperty = cns.GetType().GetProperty("ViewCollection");
                                if (viewCollectionProperty == null)
                                {
                                    continue;
                                }

                                CollectionBase viewCollection = (CollectionBase)viewCollectionProperty.GetValue(cns, null);
                                foreach (object collectionObj in viewCollection)
                                {
                                    PropertyInfo layoutViewInfoProperty = collectionObj.GetType().GetProperties()[2];
                                    if (layoutViewInfoProperty == null)
                                    {
                                        continue;
                                    }

                                    object layoutViewInfoObj = layoutViewInfoProperty.GetValue(collectionObj, null);
                                    if (layoutViewInfoObj == null)
                                    {
                                        continue;
                                    }

                                    PropertyInfo[] layoutViewProperties = layoutViewInfoProperty.PropertyType.GetProperties();
                                    foreach (PropertyInfo layoutviewProperty in layoutViewProperties)
                                    {
                                        object layoutView = layoutviewProperty.GetValue(layoutViewInfoObj, null);
                                        if (layoutView == null)
                                        {
                                            continue;
                                        }

                                        PropertyInfo fontProperty = layoutviewProperty.PropertyType.GetProperty("Font");
                                        if (fontProperty != null)
                                        {
                                            Font viewFont = (Font)fontProperty.GetValue(layoutView, null);
                                            // As in ScaleForControl, the view font keeps its name
                                            // and style and takes its size from this container's
                                            // stored baseline times the factor.
                                            fontProperty.SetValue(layoutView, new Font(viewFont.Name, (float)fontFactor[cns].Size * size.Width, viewFont.Style), null);
                                        }
                                    }
                                }
                            }

                            #endregion
                        }
                    }
                }

                // The form grows about its centre by shifting left by half the added width; for
                // example, an 800-wide form at factor 1.25 moves 100 pixels left and becomes 1000
                // wide. Negative coordinates are clamped to 0.
                Point location = this.Location;

                # region 最后更改界面的大小和位置（重绘界面的大小）

                // 最后位置进行重绘。
                int x = location.X - (int)((size.Width - 1) * this.Width / 2);
                int y = this.Location.Y - (int)((size.Width - 1) * this.Height / 2);
                if (x < 0)
                {
                    x = 0;
                }
                if (y < 0)
                {
                    y = 0;
                }
                this.Location = new Point(x, y);
                // The form's width and height change last, after every child has been placed from
                // the unscaled form size.
                this.Width = (int)(this.Width * size.Width);
                this.Height = (int)(this.Height * size.Width);
                #endregion
            }
            catch
            {
                // Any exception during scaling shows the same tip and leaves whatever had already
                // been resized as it is.
                MsgBoxUtility.ShowTips("当前窗口不能正常缩放，请关闭后重试！", null, false);
            }
        }

        #endregion
        #endregion

        #region 事件处理

        protected override void OnLoad(EventArgs e)
        {
            // The culture is set before base.OnLoad so the Load handlers already run under the
            // container's language. The Language value's string must be a valid culture name, or
            // CultureInfo throws.
            if (AddInContainer != null)
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo(AddInContainer.Language.ToString());
            }

            // base.OnLoad raises Load, whose handler below may apply the global theme and so set
            // hsTheme before InitAll reads it.
            base.OnLoad(e);

            this.ParentContainer = components;
            // The caption baselines are captured before any scaling, so ScaleAddInBase can
            // multiply the originals.
            formHeight = this.CaptionHeight;
            formFont = this.CaptionFont;


            // Only a Tag that is a List<object> or an AddInArgsInfo is read. A non-null Tag of any
            // other type skips InitAll altogether.
            if (this.Tag != null)
            {
                #region 处理Tag传参不规范，临时出现的
                if (this.Tag is List<object>)
                {
                    List<object> paraList = this.Tag as List<object>;

                    //权限试用菜单编号作为ID
                    if (paraList.Count >= 2 && paraList[1] != null && paraList[1].ToString().Trim() != "")
                    {
                        // List item 1, when it is not blank, becomes MenuID, which loads Functions
                        // before InitAll applies InitFunctions. For example, a list {form, "M100"}
                        // sets MenuID to "M100".
                        this.MenuID = paraList[1].ToString();
                        //根据权限控制界面显示
                        HSControlUtility.InitAll(this, hsTheme, InitFunctions);
                    }
                    else
                    {
                        HSControlUtility.InitAll(this, hsTheme, null);
                    }
                }
                else if (this.Tag is AddInArgsInfo)
                {
                    AddInArgsInfo addInFormInfo = this.Tag as AddInArgsInfo;
                    // A non-empty CommandID plays the same role as list item 1; without one,
                    // InitAll runs without permission filtering.
                    if (addInFormInfo != null && !string.IsNullOrEmpty(addInFormInfo.CommandID))
                    {
                        //权限试用菜单编号作为ID
                        this.MenuID = addInFormInfo.CommandID;
                        //根据权限控制界面显示
                        HSControlUtility.InitAll(this, hsTheme, InitFunctions);
                    }
                    else
                    {
                        HSControlUtility.InitAll(this, hsTheme, null);
                    }
                }
                #endregion
            }
            else
            {
                HSControlUtility.InitAll(this, hsTheme, null);
            }

            // Scaling runs only when it is enabled and the factor exceeds 1, so a factor of 1 or
            // less leaves the layout untouched. InitFactor must come before ScaleAddInBase, which
            // reads the recorded baselines, and both directions use the same factor.
            if (AddInUtility.IsAddInScale)
            {
                float size = AddInUtility.ScaleSize;
                if (size > 1)
                {
                    InitFactor(this);
                    ScaleAddInBase(new SizeF(size, size));
                }
            }
        }


        private void AddInFormBase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Disposes the validation tooltip when the form closes; nothing happens if validation
            // never created it.
            if (toolTip != null)
            {
                toolTip.Dispose();
            }
        }

        private void AddInFormBase_Move(object sender, EventArgs e)
        {
            // Hides this form's validation tip whenever the form moves; nothing happens while
            // toolTip is still null.
            if (toolTip == null)
            {
                return;
            }
            toolTip.Hide(this);

        }


        private Control topControl
        {
            get
            {
                Control curParent = this;
                while (curParent != null)
                {
                    if (curParent is IAddInPart ||
                        curParent is Form)
                        break;

                    curParent = curParent.Parent;
                }
                return curParent;
            }

        }

        private void AddInFormBase_Load(object sender, EventArgs e)
        {
            // The global theme is applied only when an add-in work item exists. A BaseTheme.Theme
            // value that is not a ControlTheme becomes null and is ignored.
            if (AddInController.AddInWorkItem != null)
            {
                this.theme = BaseTheme.Theme as ControlTheme;
                if (this.theme != null)
                {
                    this.SetTheme(this.theme);
                }
            }
        }

        #region 验证器方法

        /// <summary>
        /// 移除所有控件验证项
        /// </summary>
        public void RemoveAllValidaters()
        {
            // Validator registrations live in the Validater built in the constructor; all of these
            // methods only forward to it.
            this.validater.RemoveAllValidaters();
        }

        /// <summary>
        /// 移除某组控件验证参数
        /// </summary>
        /// <param name="groupName">验证控件的组名</param>
        public void RemoveValidaters(string groupName)
        {
            this.validater.RemoveValidaters(groupName);
        }

        /// <summary>
        /// 移除单个控件验证参数
        /// </summary>
        /// <param name="uiValidater"></param>
        public void RemoveValidater(UIValidater uiValidater)
        {
            this.validater.RemoveValidater(uiValidater);
        }

        /// <summary>
        /// 添加非空控件验证项
        /// </summary>
        /// <param name="control">验证的文本类空间</param>
        /// <param name="requiredErrorMessage">出错提示信息</param>
        /// <returns>UIValidater验证器对象</returns>
        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage)
        {
            return this.validater.AddRequiredTextItem(control, requiredErrorMessage);
        }

        /// <summary>
        /// 添加控件非空验证，并且按照正则表达式进行验证
        /// </summary>
        /// <param name="control">验证的文本类空间</param>
        /// <param name="requiredErrorMessage">出错提示信息</param>
        /// <param name="regex">正则表达式</param>
        /// <param name="regexErrorMessage">不匹配正则表达式的出错提示</param>
        /// <returns>UIValidater验证器对象</returns>
        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage, string regex, string regexErrorMessage)
        {
            return this.validater.AddRequiredTextItem(control, requiredErrorMessage, regex, regexErrorMessage);
        }

        /// <summary>
        /// 添加控件允许为空验证，如果不为空则按照正则表达式验证
        /// </summary>
        /// <param name="control">验证的文本类空间</param>
        /// <param name="regex">正则表达式</param>
        /// <param name="regexErrorMessage">出错提示信息</param>
        /// <returns>UIValidater验证器对象</returns>
        public UIValidater AddUnRequriedTextItem(Control control, string regex, string regexErrorMessage)
        {
            return this.validater.AddUnRequiredTextItem(control, regex, regexErrorMessage);
        }

        /// <summary>
        /// 自定义验证验证器
        /// </summary>
        /// <param name="validateExecuter">自定义验证委托方法</param>
        /// <returns>UIValidater验证器对象</returns>
        public UIValidater AddCustomValidator(ExecuteValidate validateExecuter)
        {
            return this.validater.AddCustomValidater(validateExecuter);
        }

		/// <summary>
		/// 验证控件输入是否合法
		/// </summary>
        /// <returns>验证是否通过</returns>
        public bool DoValidate()
        {
            // On failure the Validater reports the failing control and its message, and Show
            // displays that message at the control through the shared toolTip, which it may create
            // via the ref argument. On success every tip is removed.
            string errorMsg = string.Empty;
            Control errorCtrl = null;
            if (!this.validater.Validate(out errorMsg, out errorCtrl))
            {
                this.validater.Show(errorCtrl, ref toolTip, Properties.Resources.Tip, errorMsg);//显示提示信息
                return false;
            }
            else
            {
                if (toolTip != null)
                    toolTip.RemoveAll();
                return true;
            }
        }

        /// <summary>
        /// 验证GroupName分组内的控件输入是否合法
        /// </summary>
        /// <returns>验证是否通过</returns>
        public bool DoValidate(string GroupName)
        {
            string errorMsg = string.Empty;
            Control errorCtrl = null;
            // Same flow, limited to the controls registered under GroupName.
            if (!this.validater.Validate(out errorMsg, out errorCtrl, GroupName))
            {
                this.validater.Show(errorCtrl, ref toolTip, Properties.Resources.Tip, errorMsg);//显示提示信息
                return false;
            }
            else
            {
                if (toolTip != null)
                    toolTip.RemoveAll();
                return true;
            }
        }
        #endregion

        #region 键盘相关事件

        /// <summary>
        /// 处理上键按下事件
        /// </summary>
        private bool ProcessUpKey()
        {
            // Decides whether Up moves focus backwards. An IHSControlBase moves unless it
            // implements IHSSkipSupport with IsSkipByUp false; any other control moves only when
            // it implements IHSSkipSupport with IsSkipByUp true, and a null active control returns
            // false.
            bool isSkip = false;
            Control control = GetRealActiveControl();
            IHSControlBase control1 = control as IHSControlBase;
            if (control1 != null)
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByUp)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = true;
                }
            }
            else
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByUp)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = false;
                }
            }

            return isSkip;
        }

        /// <summary>
        /// 处理按键获取真实的活动控件，因为活动控件如果为复合类型，则需要获取其子控件的活动控件
        /// </summary>
        /// <returns>真实的活动控件</returns>
        private Control GetRealActiveControl()
        {
            // Composite controls and the up-down boxes are returned as they are, so the key logic
            // sees the whole control rather than its inner edit box.
            Control activeControl = this.ActiveControl;

            if (activeControl is IHSComposeControl ||
                activeControl is NumericUpDown ||
                activeControl is DomainUpDown)
            {
                return this.ActiveControl;
            }

            ContainerControl activeContainerControl = activeControl as ContainerControl;
            // Descends through nested container controls via their ActiveControl until it reaches
            // a non-container or a composite control. The result can be null when a container has
            // no active child.
            while (activeContainerControl != null)
            {
                activeControl = activeContainerControl.ActiveControl;
                if (!(activeControl is ContainerControl) || activeControl is IHSComposeControl)
                {
                    break;
                }
                activeContainerControl = activeControl as ContainerControl;
            }

            return activeControl;
        }

        /// <summary>
        /// 处理下键按下事件
        /// </summary>
        private bool ProcessDownKey()
        {
            // Same rules as ProcessUpKey, applied to IsSkipByDown.
            bool isSkip = false;
            Control control = GetRealActiveControl();
            IHSControlBase control1 = control as IHSControlBase;
            if (control1 != null)
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByDown)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = true;
                }
            }
            else
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByDown)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = false;
                }
            }

            return isSkip;
        }

        /// <summary>
        /// 处理回车键按下事件
        /// </summary>
        private bool ProcessEnterKey()
        {
            // Same rules as ProcessUpKey, applied to IsSkipByEnter.
            bool isSkip = false;
            Control control = GetRealActiveControl();
            IHSControlBase control1 = control as IHSControlBase;
            if (control1 != null)
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByEnter)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = true;
                }
            }
            else
            {
                IHSSkipSupport skipControl = control as IHSSkipSupport;
                if (skipControl != null)
                {
                    if (skipControl.IsSkipByEnter)
                    {
                        isSkip = true;
                    }
                }
                else
                {
                    isSkip = false;
                }
            }
            return isSkip;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifiers, so only bare Up, Down and Enter match, and Shift+Enter,
            // for example, falls through to the base. When a move is chosen, SendKeys queues
            // Shift+Tab or Tab, and returning true stops the original key from reaching the
            // control.
            if (keyData == Keys.Up)
            {
                if (ProcessUpKey())
                {
                    SendKeys.Send("+{TAB}");
                    return true;
                }
            }
            else if (keyData == Keys.Down)
            {
                if (ProcessDownKey())
                {
                    SendKeys.Send("{TAB}");
                    return true;
                }
            }
            else if (keyData == Keys.Enter)
            {
                if (ProcessEnterKey())
                {
                    SendKeys.Send("{TAB}");
                    return true;
                }
            }

            // Keys that are not turned into a focus move keep their normal handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #endregion

        #region tooltip

        private void InitToolTip()
        {
            if (DesignMode)
            {
                return;
            }

            // Any exception while reading AddInUtility's settings is swallowed, and the tooltip
            // keeps whatever delay values were already set.
            try
            {
                this.toolTipBase.AutoPopDelay = AddInUtility.ToolTipAutoPopDelay;
                this.toolTipBase.InitialDelay = AddInUtility.ToolTipInitialDelay;
                this.toolTipBase.ReshowDelay = AddInUtility.ToolTipReshowDelay;
                this.toolTipBase.ShowAlways = AddInUtility.ToolTipShowAlways;
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
