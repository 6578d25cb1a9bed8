/*
 * Shows a small pop-up window at the bottom-right of the primary screen's working area, animates
 * it in, and hides it after a timer interval. PopShow positions and shows the form and starts the
 * timer. Both showing and hiding pass through the VisibleChanged handler, which plays a slide-in
 * or fade-out animation. The timer pauses while the mouse is over the form and restarts when it
 * leaves. When the timer fires, the form is hidden and, if AutoDispose is true, disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Alnonex.Framework.AddIns
{
    public class PopForm : Form
    {
        /// <summary>
        /// Flag values passed to AnimateWindow, combined with bitwise OR, e.g. AW_SLIDE |
        /// AW_VER_NEGATIVE | AW_ACTIVE for the show animation.
        /// </summary>
        internal static class PopFormVFX
        {
            internal const int AW_HOR_POSITIVE = 0x00000001;
            internal const int AW_HOR_NEGATIVE = 0x00000002;
            internal const int AW_VER_POSITIVE = 0x00000004;
            internal const int AW_VER_NEGATIVE = 0x00000008;
            internal const int AW_CENTER = 0x00000010;
            internal const int AW_HIDE = 0x00010000;
            internal const int AW_ACTIVE = 0x00020000;
            internal const int AW_SLIDE = 0x00040000;
            internal const int AW_BLEND = 0x00080000;
        }

        /// <summary>
        /// Win32 user32 call that animates the window behind the handle over dwTime milliseconds;
        /// the callers here ignore its bool result.
        /// </summary>
        [DllImportAttribute("user32")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);//该函数用来产生消失，淡入的动画效果

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // PopForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 121);
            this.Name = "PopForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PopForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PopForm_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.PopForm_VisibleChanged);
            this.MouseEnter += new System.EventHandler(this.PopForm_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PopForm_MouseLeave);
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Lets callers read or change the auto-close timer; the mouse and closing handlers stop
        /// and start this same instance.
        /// </summary>
        public Timer Timer
        {
            get { return this.timer; }
        }
        
        private Timer timer;

        /// <summary>
        /// Defaults to true, so the form disposes itself once the timer has hidden it.
        /// </summary>
        private bool autoDispose = true;
        public bool AutoDispose
        {
            get { return autoDispose; }
            set { autoDispose = value; }
        }

        /// <summary>
        /// 设置是否可以拖动消息框
        /// </summary>
        public bool CanDrag
        {
            get { return this.canDrag; }
            set { this.canDrag = value; }
        }

        /// <summary>
        /// Read only in WndProc; when false, the hit-test result there is altered.
        /// </summary>
        private bool canDrag;

        /// <summary>
        /// PopForm类的拙造方法
        /// </summary>
        /// <param name="showTime">显示的时间</param>
        /// <param name="canDrag">设置是否可以拖放窗口</param>
        public PopForm(int showTime, bool canDrag)
        {
            InitializeComponent();
            this.canDrag = canDrag;
            // Interval is the display time in milliseconds; the timer is not started until PopShow
            // runs.
            this.timer = new Timer();
            this.timer.Interval = showTime;
        }

        /// <summary>
        /// Defaults to dragging allowed.
        /// </summary>
        public PopForm(int showTime) : this(showTime, true) { }

        /// <summary>
        /// Defaults to a 5000 ms display time.
        /// </summary>
        public PopForm(bool canDrag) : this(5000, canDrag) { }
        /// <summary>
        /// PopForm的拙造方法
        /// </summary>
        public PopForm() : this(5000, true)
        {

        }


        /// <summary>
        /// 以动画的形式显示posFrom窗口，从右下角开始显示，显示后Form自动关闭
        /// </summary>
        public void PopShow(uint negX,uint negY)
        {
            // A call while the form is already shown does nothing, so the position and timer are
            // left as they are.
            if (this.Visible)
            {
                return;
            }

            int x, y;
            Rectangle r = Screen.PrimaryScreen.WorkingArea;//工作区

            // The offsets move the form left and up from the bottom-right corner. Example: working
            // area right 1920, bottom 1040, size 252x121, negX 23, negY 0 gives x = 1645 and y =
            // 919. Negative results are clamped to 0.
            x = r.Right - this.Width- (int)negX;
            y = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height - (int)negY;
            if (x < 0)
                x = 0;
            if (y < 0)
                y = 0;

            this.Location = new Point(x, y);

            // Show raises VisibleChanged, which plays the slide-in animation before the countdown
            // begins.
            this.Show();
            this.Timer.Tick += new System.EventHandler(this.Timer_Tick);
            this.Timer.Start();
        }

        public void PopShow(uint negX)
        {
            PopShow(negX, 0);
        }

        public void PopShow()
        {
            // Default places the form 23 pixels left of the right edge, flush with the bottom.
            PopShow(23, 0);
        }
        private void Timer_Tick(object sender, EventArgs e)
        {
            // Stopping first makes the tick act only once per showing.
            Timer.Stop();
            Visible = false;
            if (this.AutoDispose)
            {
                this.Dispose();
            }

        }

        /// <summary>
        /// Default processing runs first. When CanDrag is false, a result of 2 for message 0x84 is
        /// then reported as 1. When CanDrag is true, every message passes through unchanged.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (!CanDrag && m.Msg == 0x84 && (int)m.Result == 2)
            {
                m.Result = (IntPtr)1;
            }
        }

        private void PopForm_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                // On show, slides in upward over 1000 ms and activates the window.
                AnimateWindow(this.Handle, 1000, (PopFormVFX.AW_SLIDE | PopFormVFX.AW_VER_NEGATIVE | PopFormVFX.AW_ACTIVE));
            }
            else
            {
                // On hide, fades out over 1000 ms.
                AnimateWindow(this.Handle, 1000, (PopFormVFX.AW_BLEND | PopFormVFX.AW_HIDE));
            }
        }

        /// <summary>
        /// Closing stops the countdown and hides the form, so the fade-out still plays.
        /// </summary>
        private void PopForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.timer.Stop();
            this.Visible = false;
        }

        private void PopForm_MouseEnter(object sender, EventArgs e)
        {
            // Hovering pauses the countdown; MouseLeave starts it again, so a full Interval runs
            // after the pointer leaves.
            this.timer.Stop();
        }

        private void PopForm_MouseLeave(object sender, EventArgs e)
        {
            this.timer.Start();
        }
    }

}
