/*
 * A dockable window that hosts one plugin control. The window fills itself with the control, takes
 * its name and tab caption from the control, and reads the close-button visibility from
 * AddInUtility. It turns off font-driven auto scaling on every nested container, and it lets a
 * plugin that implements IAddInPart veto closing.
 */
using System;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace Alnonex.Framework.AddIn.WinForms
{
    /// <summary>
    /// 承载一个插件 (控件) 的可停靠窗体。页签文字取插件的 AccessibleName (没有时用 Name)。
    /// AddPart 按插件的实际类型调用 (AccessibleName、ScaleAddInBase 等)。
    /// </summary>
    public class AddInContent : DockContent, IAddInContent, Alnonex.Framework.AddIn.WinForms.Docking.IDockContent
    {
        private readonly Control addPart;

        /// <summary>
        /// A null control throws before anything else. SuspendLayout and ResumeLayout(false) batch
        /// the setup, so no layout pass runs halfway through.
        /// </summary>
        public AddInContent(Control addPart)
        {
            if (addPart == null) throw new ArgumentNullException("addPart");
            this.addPart = addPart;
            SuspendLayout();
            addPart.Dock = DockStyle.Fill;
            Controls.Add(addPart);
            Name = addPart.Name;
            // For example, Name "quote1" with an empty AccessibleName gives the caption "quote1".
            Text = string.IsNullOrEmpty(addPart.AccessibleName) ? addPart.Name : addPart.AccessibleName;
            TabText = Text;
            // This is read once here, so changing the setting later does not update windows that
            // are already open.
            CloseButtonVisible = AddInUtility.IsShowDocumentCloseIcon;
            NoFontAutoScale(addPart);
            ResumeLayout(false);
        }

        /// <summary>
        /// 插件的缩放 (ScaleAddInBase) 自己设定控件的大小和字体。Mono 在 ContainerControl (AutoScaleMode.Font)
        /// 的字体改变时还把它连同自身大小按字体比例再缩放一次，缩回 100% 时布局就比原来小；所以插件中的容器不随字体自动缩放。
        /// </summary>
        private static void NoFontAutoScale(Control control)
        {
            ContainerControl container = control as ContainerControl;
            if (container != null) container.AutoScaleMode = AutoScaleMode.None;
            // This is a depth-first walk that covers the control itself and every descendant,
            // however deeply nested.
            foreach (Control child in control.Controls) NoFontAutoScale(child);
        }

        /// <summary>
        /// 承载的插件。
        /// </summary>
        public dynamic AddPart
        {
            // The property is typed dynamic, so members of the control's runtime type bind at run
            // time.
            get { return addPart; }
        }

        /// <summary>
        /// 插件实现 IAddInPart 时先询问 CloseAddInPart，返回 false 则不关闭。
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            IAddInPart part = addPart as IAddInPart;
            // If the close was already cancelled, the plugin is not asked. Setting Cancel before
            // base.OnFormClosing lets FormClosing subscribers see the veto.
            if (part != null && !e.Cancel && !part.CloseAddInPart())
                e.Cancel = true;
            base.OnFormClosing(e);
        }
    }
}
