/*
 * Themed WinForms buttons and tool strip controls. Every class keeps its HSTheme in a field and
 * applies it through ThemeHelper.Apply as soon as it is set. HSTheme is hidden from the designer
 * and not serialized, so themes are set in code at run time. hsButton can check its nearest
 * IValidate ancestor before raising Click. The tool strip items turn CommandType into an icon
 * through CommandImages. The Function variants add the FunctionID string that IFunction requires.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 按钮：CommandType 记录命令类型；EnableAutoValidate 为 true 时，单击先校验所在的
    /// IValidate 容器（窗体或插件），触发 AfterAutoValidate，校验不通过时不触发 Click。
    /// </summary>
    public class hsButton : Button, IHSControlBase, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;

        /// <summary>
        /// Defaults to true and is only stored in this class.
        /// </summary>
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        [DefaultValue(HSButton_CommandType.None)]
        public HSButton_CommandType CommandType { get; set; }

        [DefaultValue(false)]
        public bool EnableAutoValidate { get; set; }

        public event EventHandler<AutoValidateResultEventArgs> AfterAutoValidate;

        protected override void OnClick(EventArgs e)
        {
            if (EnableAutoValidate)
            {
                IValidate container = FindValidateContainer();
                // A button with no IValidate ancestor counts as valid, so Click still fires.
                bool result = container == null || container.DoValidate();
                if (AfterAutoValidate != null)
                {
                    // Raised for both outcomes, before Click, with the validation result.
                    AfterAutoValidate(this, new AutoValidateResultEventArgs(result));
                }
                if (!result)
                {
                    // Returning here skips base.OnClick, so Click handlers do not run when
                    // validation fails.
                    return;
                }
            }
            base.OnClick(e);
        }

        private IValidate FindValidateContainer()
        {
            // The search starts from Parent, so the button itself is never checked. Example: a
            // button in a panel on a form that implements IValidate checks the panel, then the
            // form, and calls the form's DoValidate.
            for (Control c = Parent; c != null; c = c.Parent)
            {
                if (c is IValidate)
                {
                    return (IValidate)c;
                }
            }
            return null;
        }
    }

    /// <summary>带功能号的按钮（权限控制按 FunctionID 显示/隐藏）</summary>
    public class hsFunctionButton : hsButton, IFunction
    {
        [DefaultValue(null)]
        public virtual string FunctionID { get; set; }
    }

    /// <summary>工具栏按钮：设置 CommandType 时换成该命令的图标</summary>
    public class hsToolStripButton : ToolStripButton, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private HSButton_CommandType commandType;

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        [DefaultValue(HSButton_CommandType.None)]
        public HSButton_CommandType CommandType
        {
            get { return commandType; }
            // The command is always stored, but the image changes only when CommandImages returns
            // one. None or an unmapped command keeps the current image.
            set { commandType = value; Image image = GetImage(value); if (image != null) Image = image; }
        }

        /// <summary>
        /// Protected and non-virtual, so subclasses can use the lookup but cannot change it.
        /// </summary>
        protected Image GetImage(HSButton_CommandType type)
        {
            return CommandImages.GetImage(type);
        }
    }

    public class hsFunctionToolStripButton : hsToolStripButton, IFunction
    {
        [DefaultValue(null)]
        public virtual string FunctionID { get; set; }
    }

    public class hsToolStripMenuItem : ToolStripMenuItem, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private HSButton_CommandType commandType;

        /// <summary>
        /// Both constructors only forward to ToolStripMenuItem. The string overload sets the item's
        /// text.
        /// </summary>
        public hsToolStripMenuItem()
        {
        }

        public hsToolStripMenuItem(string text) : base(text)
        {
        }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        [DefaultValue(HSButton_CommandType.None)]
        public HSButton_CommandType CommandType
        {
            get { return commandType; }
            // Same rule as hsToolStripButton: only a non-null image from CommandImages replaces
            // the current one.
            set { commandType = value; Image image = GetImage(value); if (image != null) Image = image; }
        }

        protected Image GetImage(HSButton_CommandType type)
        {
            return CommandImages.GetImage(type);
        }
    }

    public class hsToolStripSplitButton : ToolStripSplitButton, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private HSButton_CommandType commandType;

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        [DefaultValue(HSButton_CommandType.None)]
        public HSButton_CommandType CommandType
        {
            get { return commandType; }
            // A non-null image replaces the split button's image, and the drop-down part is
            // unaffected.
            set { commandType = value; Image image = GetImage(value); if (image != null) Image = image; }
        }

        protected Image GetImage(HSButton_CommandType type)
        {
            return CommandImages.GetImage(type);
        }
    }

    public class hsToolStripDropDownButton : ToolStripDropDownButton, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        private HSButton_CommandType commandType;

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }

        [DefaultValue(HSButton_CommandType.None)]
        public HSButton_CommandType CommandType
        {
            get { return commandType; }
            // Same image rule for the drop-down button.
            set { commandType = value; Image image = GetImage(value); if (image != null) Image = image; }
        }

        protected Image GetImage(HSButton_CommandType type)
        {
            return CommandImages.GetImage(type);
        }
    }

    /// <summary>
    /// Only adds theme storage and applying. Items keep their own themes.
    /// </summary>
    public class hsToolStrip : ToolStrip, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;
        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }

    public class hsContextMenuStrip : ContextMenuStrip, IHSControlSkinBase
    {
        private HSControl_THEME hsTheme;

        public hsContextMenuStrip()
        {
        }

        /// <summary>
        /// With this constructor the component container owns the menu and disposes it with the
        /// form.
        /// </summary>
        public hsContextMenuStrip(IContainer container) : base(container)
        {
        }

        [DefaultValue(true)] public bool CustomTheme { get; set; } = true;
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public HSControl_THEME HSTheme { get { return hsTheme; } set { hsTheme = value; ThemeHelper.Apply(this, value); } }
    }
}
