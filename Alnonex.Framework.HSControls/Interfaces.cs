/*
 * Declares the shared contracts for the hs* controls and their container forms: skinning,
 * focus-skip markers and per-key skip answers, scaling and after-initialization hooks, validation
 * registration, and grid layout or settings targets. It also holds the theme enum and two
 * event-argument classes. In the shown controls, the HSTheme setter stores the value and applies
 * it through ThemeHelper.Apply straight away. Focus movement asks IHSSkipSupport per key;
 * hsTextBox is the implementation shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 控件皮肤：HSControlUtility.InitAll 只给 CustomTheme 为 true 的控件设置 HSTheme
    /// </summary>
    public interface IHSControlSkinBase
    {
        bool CustomTheme { get; set; }
        /// <summary>
        /// In the shown controls, setting this applies the colours at once, so assigning the same
        /// theme again re-applies them.
        /// </summary>
        HSControl_THEME HSTheme { get; set; }
    }

    /// <summary>
    /// 框架控件的标记：上下键/回车在窗体内跳转焦点
    /// </summary>
    public interface IHSControlBase
    {
    }

    /// <summary>
    /// 复合控件（标签+输入框等），焦点跳转时作为一个整体
    /// </summary>
    public interface IHSComposeControl
    {
    }

    /// <summary>
    /// 控件自己决定上/下/回车键是否跳到下一个控件
    /// </summary>
    public interface IHSSkipSupport
    {
        /// <summary>
        /// hsTextBox answers false for Up and Down when it is multiline. It answers false for Enter
        /// only when it is multiline and AcceptsReturn is set, so those keys keep their editing
        /// role.
        /// </summary>
        bool IsSkipByUp { get; }
        bool IsSkipByDown { get; }
        bool IsSkipByEnter { get; }
    }

    /// <summary>
    /// 缩放时控件自行调整内部元素（字体、标签宽度）
    /// </summary>
    public interface IHSControlScaleBase
    {
        void ControlScale(SizeF size);
    }

    /// <summary>
    /// 皮肤设置完成后由 InitAll 调用
    /// </summary>
    public interface IHSSupportInitialize
    {
        void OnInitialized();
    }

    /// <summary>
    /// 支持界面校验的容器（AddInFormBase、AddInPartBase）
    /// </summary>
    public interface IValidate
    {
        bool DoValidate();
        bool DoValidate(string GroupName);
        void RemoveAllValidaters();
        void RemoveValidaters(string groupName);
        void RemoveValidater(UIValidater uiValidater);
        /// <summary>
        /// Each Add* method returns a UIValidater, which is the same type RemoveValidater accepts.
        /// </summary>
        UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage);
        UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage, string regex, string regexErrorMessage);
        UIValidater AddUnRequriedTextItem(Control control, string regex, string regexErrorMessage);
        UIValidater AddCustomValidator(ExecuteValidate validateExecuter);
    }

    /// <summary>
    /// 列布局设置的目标（菜单项/按钮），GroupName 为保存布局的键
    /// </summary>
    public interface IColumnLayoutTarget
    {
        hsDataGridView TargetGrid { get; set; }
        /// <summary>
        /// This is getter-only in the contract, so the implementing item fixes the key.
        /// </summary>
        string GroupName { get; }
        string TargetGridHiddenColumns { get; set; }
    }

    /// <summary>
    /// 网格设置的目标（菜单项/按钮），GroupName 为保存设置的键
    /// </summary>
    public interface IGridSettingsTarget
    {
        hsDataGridView TargetGrid { get; set; }
        string GroupName { get; }
    }

    /// <summary>
    /// 控件皮肤枚举，与 Style.xml 中的主题对应
    /// </summary>
    public enum HSControl_THEME
    {
        /// <summary>
        /// The values are explicit integers 0 to 6, so a stored number maps to the same theme
        /// regardless of member order.
        /// </summary>
        Default = 0,
        Romantic = 1,
        Brown = 2,
        Blue = 3,
        Green = 4,
        Violet = 5,
        White = 6
    }

    public enum ComboBoxDropDown
    {
        DropDown,
        DropDownList
    }

    public delegate void InitCustomStyleDele(object data, ListViewItem item);

    public class ComboBoxValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Private setters mean the values are fixed here, so handlers receive an unchanging
        /// snapshot of old value, new value and selected item.
        /// </summary>
        public ComboBoxValueChangedEventArgs(string oldValue, string newValue, object selectedItem)
        {
            OldValue = oldValue;
            NewValue = newValue;
            SelectedItem = selectedItem;
        }

        public string OldValue { get; private set; }
        public string NewValue { get; private set; }
        public object SelectedItem { get; private set; }
    }

    public class AutoValidateResultEventArgs : EventArgs
    {
        /// <summary>
        /// Result is set once at construction and cannot be changed by handlers.
        /// </summary>
        public AutoValidateResultEventArgs(bool result)
        {
            Result = result;
        }

        public bool Result { get; private set; }
    }
}
