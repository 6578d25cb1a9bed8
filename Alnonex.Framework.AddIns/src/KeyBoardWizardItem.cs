/*
 * Text box that routes whatever is typed into a separate keyboard wizard form. Clicking or typing
 * creates the form through the add-in work item when none exists or the last one was disposed. It
 * then shows the form and focuses its match box. Typed text is moved into that box and the strip's
 * box is cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 键盘精灵
    /// </summary>
    [AddInToolStripItem("KeyBoardWizerd")]
    public class KeyBoardWizardItem : ToolStripTextBox
    {
        private IContainer components;
        private KeyBoardWizardForm kbwForm;

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            // Mono lays a ToolStripTextBox out at its preferred width, 0 for an empty box; keep the default width.
            this.Control.MinimumSize = new System.Drawing.Size(this.Width, 0);
        }

        public KeyBoardWizardItem()
        {
            InitializeComponent();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);

            // A form that was closed after Show is disposed, so a new one is created and linked
            // back to this item.
            if (this.kbwForm == null || this.kbwForm.IsDisposed)
            {
                kbwForm = AddInController.AddInWorkItem.Items.AddNew<KeyBoardWizardForm>();
                kbwForm.ParentKBWI = this;
            }
            kbwForm.Show();
            kbwForm.TxtMatch.Focus();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            if(this.Text != string.Empty)
            {
                if (this.kbwForm == null || this.kbwForm.IsDisposed)
                {
                    kbwForm = AddInController.AddInWorkItem.Items.AddNew<KeyBoardWizardForm>();
                    kbwForm.ParentKBWI = this;
                }

                kbwForm.Show();
                kbwForm.TxtMatch.Text = this.Text;
                kbwForm.TxtMatch.Focus();
                // The caret goes to the end so further keystrokes in the form append to the
                // forwarded text.
                kbwForm.TxtMatch.SelectionStart = kbwForm.TxtMatch.Text.Length;
            }

            // Clearing raises TextChanged again. That nested call sees empty text and skips the
            // form, so the typed text ends up only in the form.
            this.Text = string.Empty;
        }
    }
}
