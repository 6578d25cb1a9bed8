/*
 * Checks form input in a fixed order and reports the first failure. Each check is a UIValidater,
 * which is either a built-in rule (a required field and/or a regular expression on one control) or
 * a custom delegate. Validater keeps the checks in a list, runs them in the order they were added,
 * and can limit a run to named groups. Show then focuses the failing control and displays the
 * error message in a balloon tip.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 自定义校验：返回 false 时给出出错信息和出错控件
    /// </summary>
    public delegate bool ExecuteValidate(out string errorMessage, out Control errorControl);

    /// <summary>
    /// 一个校验项：必填、正则或自定义；GroupName 用来分组校验/移除
    /// </summary>
    public class UIValidater
    {
        /// <summary>
        /// Built-in rule. Every check starts enabled, and it can be switched off later through
        /// Enabled without being removed.
        /// </summary>
        internal UIValidater(Control control, bool required, string requiredErrorMessage, string regex, string regexErrorMessage)
        {
            Control = control;
            Required = required;
            RequiredErrorMessage = requiredErrorMessage;
            Regex = regex;
            RegexErrorMessage = regexErrorMessage;
            Enabled = true;
        }

        /// <summary>
        /// Custom rule. No control is stored; the delegate reports which control failed.
        /// </summary>
        internal UIValidater(ExecuteValidate executer)
        {
            Executer = executer;
            Enabled = true;
        }

        public Control Control { get; private set; }
        public bool Required { get; private set; }
        public string RequiredErrorMessage { get; set; }
        public string Regex { get; set; }
        public string RegexErrorMessage { get; set; }
        public ExecuteValidate Executer { get; private set; }
        /// <summary>分组名；DoValidate(groupName)/RemoveValidaters(groupName) 按它挑选</summary>
        public string GroupName { get; set; }
        /// <summary>为 false 时跳过此项</summary>
        public bool Enabled { get; set; }

        /// <summary>执行本项校验；不可用（Enabled=false）的控件不校验</summary>
        public bool Validate(out string errorMessage, out Control errorControl)
        {
            // Outputs are reset first, so a passing or skipped check always reports an empty
            // message and a null control.
            errorMessage = string.Empty;
            errorControl = null;
            if (!Enabled)
            {
                return true;
            }
            if (Executer != null)
            {
                // A custom delegate runs even when no control is set, disabled or disposed; those
                // checks below only guard the built-in rules.
                return Executer(out errorMessage, out errorControl);
            }
            if (Control == null || Control.IsDisposed || !Control.Enabled)
            {
                return true;
            }
            string text = GetText(Control);
            // Whitespace-only input counts as empty. For example, "  " fails a required check with
            // RequiredErrorMessage, but passes an optional check without the pattern being tried.
            if (string.IsNullOrWhiteSpace(text))
            {
                if (Required)
                {
                    errorMessage = RequiredErrorMessage;
                    errorControl = Control;
                    return false;
                }
                return true;
            }
            // IsMatch succeeds when any part of the text matches. For example, the pattern \d+
            // accepts "a1", so a pattern must be anchored with ^ and $ to check the whole input.
            if (!string.IsNullOrEmpty(Regex) && !System.Text.RegularExpressions.Regex.IsMatch(text, Regex))
            {
                errorMessage = RegexErrorMessage;
                errorControl = Control;
                return false;
            }
            return true;
        }

        /// <summary>控件的输入值：组合控件取 Value，其余取 Text</summary>
        internal static string GetText(Control control)
        {
            // The composite hs controls are read through their Value property rather than Text, so
            // checks see the key value, not the displayed caption.
            if (control is hsLabelTextBox) return ((hsLabelTextBox)control).Value;
            if (control is hsComboBox) return ((hsComboBox)control).Value;
            if (control is hsLabelComboBox) return ((hsLabelComboBox)control).Value;
            return control.Text;
        }
    }

    /// <summary>
    /// 界面校验器：收集校验项，按加入顺序校验，报告第一个不通过的项，并用气泡提示显示出错信息
    /// </summary>
    public class Validater
    {
        /// <summary>
        /// Owner is used by Show as the fallback target when no failing control is given.
        /// </summary>
        private readonly Control owner;
        private readonly List<UIValidater> items = new List<UIValidater>();

        public Validater(Control owner)
        {
            this.owner = owner;
        }

        public Control Owner { get { return owner; } }

        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage)
        {
            // Required, with no pattern check.
            return Add(new UIValidater(control, true, requiredErrorMessage, null, null));
        }

        public UIValidater AddRequiredTextItem(Control control, string requiredErrorMessage, string regex, string regexErrorMessage)
        {
            return Add(new UIValidater(control, true, requiredErrorMessage, regex, regexErrorMessage));
        }

        /// <summary>允许为空，不为空时按正则校验</summary>
        public UIValidater AddUnRequiredTextItem(Control control, string regex, string regexErrorMessage)
        {
            return Add(new UIValidater(control, false, null, regex, regexErrorMessage));
        }

        public UIValidater AddCustomValidater(ExecuteValidate validateExecuter)
        {
            if (validateExecuter == null) throw new ArgumentNullException("validateExecuter");
            return Add(new UIValidater(validateExecuter));
        }

        private UIValidater Add(UIValidater item)
        {
            items.Add(item);
            return item;
        }

        public void RemoveAllValidaters()
        {
            items.Clear();
        }

        public void RemoveValidaters(string groupName)
        {
            // Equality on GroupName, so passing null removes every check that has no group.
            items.RemoveAll(i => i.GroupName == groupName);
        }

        public void RemoveValidater(UIValidater uiValidater)
        {
            items.Remove(uiValidater);
        }

        public int Count { get { return items.Count; } }

        /// <summary>校验全部项</summary>
        public bool Validate(out string errorMessage, out Control errorControl)
        {
            return Validate(out errorMessage, out errorControl, null);
        }

        /// <summary>
        /// 校验指定分组的项；groupNames 可写多个组名（逗号分隔），为空时校验全部
        /// </summary>
        public bool Validate(out string errorMessage, out Control errorControl, string groupNames)
        {
            errorMessage = string.Empty;
            errorControl = null;
            HashSet<string> groups = null;
            if (!string.IsNullOrEmpty(groupNames))
            {
                // Group names are split on ASCII and full-width commas, and empty entries are
                // dropped. For example, "a,,b" selects groups a and b. Spaces are not trimmed, so
                // "a, b" looks for a group named " b".
                groups = new HashSet<string>(groupNames.Split(new[] { ',', '，' }, StringSplitOptions.RemoveEmptyEntries));
            }
            // The loop walks a copy of the list, so a custom delegate that adds or removes checks
            // during the run does not break the enumeration.
            foreach (UIValidater item in items.ToArray())
            {
                // When groups are given, a check with no GroupName is always skipped.
                if (groups != null && (item.GroupName == null || !groups.Contains(item.GroupName)))
                {
                    continue;
                }
                if (!item.Validate(out errorMessage, out errorControl))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 在出错控件下方显示气泡提示并把焦点移到它上面；toolTip 为空时创建一个，供以后复用
        /// </summary>
        public void Show(Control errorControl, ref ToolTip toolTip, string title, string message)
        {
            // The caller's ToolTip is created here on first use and handed back through ref, so
            // later calls reuse the same balloon instead of making a new one each time.
            if (toolTip == null)
            {
                toolTip = new ToolTip();
                toolTip.IsBalloon = true;
                toolTip.ToolTipIcon = ToolTipIcon.Warning;
            }
            toolTip.ToolTipTitle = title ?? string.Empty;
            Control target = errorControl ?? owner;
            if (target == null)
            {
                return;
            }
            // The control is focused before the balloon is shown, so the user lands on the failing
            // field.
            if (target.CanFocus)
            {
                target.Focus();
            }
            if (target.IsHandleCreated && target.Visible)
            {
                // The balloon is placed at the target's bottom-left corner (x 0, y = Height), just
                // below the control, and disappears after 3000 ms.
                toolTip.Show(message ?? string.Empty, target, 0, target.Height, 3000);
            }
            else
            {
                // Without a handle or while hidden, a balloon cannot be placed, so the message is
                // attached as an ordinary hover tip instead.
                toolTip.SetToolTip(target, message ?? string.Empty);
            }
        }
    }
}
