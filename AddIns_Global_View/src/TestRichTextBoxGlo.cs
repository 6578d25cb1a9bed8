/*
 * Shows rich text without a visible insertion caret. The control calls the user32 HideCaret
 * function on its window after gaining focus, after a mouse press and after every window message
 * it handles. It also sets the plain default cursor.
 */
using System;
using System.Windows.Forms;

namespace AddIns_Global_View
{
    public class TestRichTextBoxGlo : RichTextBox
    {
        [System.Runtime.InteropServices.DllImport("user32", EntryPoint = "HideCaret")]
        private static extern bool HideCaret(IntPtr hWnd);

        private System.ComponentModel.IContainer components = null;

        private const int WM_SETFOCUS = 0X07;
        private const int WM_LBUTTONDOWN = 0X0201;
        private const int WM_LBUTTONUP = 0X0202;
        private const int WM_LBUTTONDBLCLK = 0X0203;
        private const int WM_RBUTTONDOWN = 0X0204;
        private const int WM_RBUTTONUP = 0X0205;
        private const int WM_RBUTTONDBLCLK = 0X0206;
        private const int WM_KEYDOWN = 0x0100;
        private const int WM_KEYUP = 0x0101;

        public TestRichTextBoxGlo()
        {
            this.Cursor = Cursors.Default;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            try
            {
                // Reading Handle creates a window for a control that has none and throws once the
                // control is disposed, so both are checked first. Any failure from the native call
                // is ignored.
                if ((this.IsHandleCreated) && (!this.IsDisposed))
                {
                    HideCaret(this.Handle);
                }
            }
            catch { }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            try
            {
                if ((this.IsHandleCreated) && (!this.IsDisposed))
                {
                    HideCaret(this.Handle);
                }
            }
            catch
            {
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Base handling runs first, so the caret is hidden after whatever each message did.
            base.WndProc(ref m);

            try
            {
                if ((this.IsHandleCreated) && (!this.IsDisposed))
                {
                    HideCaret(this.Handle);
                }
            }
            catch
            {

            }
        }

        protected override void Dispose(bool disposing)
        {
            // Only the components container is disposed here; the base class releases the window.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
