/*
 * A notification form that slides up into the bottom-right corner of the primary screen's working
 * area, shows one message in a label and closes itself when a Windows Forms timer fires. Hovering
 * over the form or the label stops the timer, and leaving starts it again, so the countdown
 * restarts with the full interval. Closing fades the window out through the Win32 AnimateWindow
 * call.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 系统消息弹出框
    /// </summary>
    public class PopWindow : System.Windows.Forms.Form
    {
        #region 局部变量
        /// <summary>
        /// Flag bits for AnimateWindow, combined with OR; only SLIDE, ACTIVE, VER_NEGATIVE, BLEND
        /// and HIDE are used here.
        /// </summary>
        private const int AW_HOR_POSITIVE = 0X00000001;
        private const int AW_HOR_NEGATIVE = 0X00000002;
        private const int AW_VER_POSITIVE = 0X00000004;
        private const int AW_VER_NEGATIVE = 0X00000008;
        private const int AW_CENTER = 0X00000010;
        private const int AW_HIDE = 0X00010000;
        private const int AW_ACTIVE = 0x00020000;
        private const int AW_SLIDE = 0X00040000;
        private const int AW_BLEND = 0X00080000;

        private Timer timer;
        [DllImport("user32")]
        private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);
        #endregion 局部变量

        #region 构造
        /// <summary>
        /// 构造弹出消息窗体
        /// </summary>
        public PopWindow()
            : this("", 5000)
        {
        }
        /// <summary>
        /// 构造弹出消息窗体
        /// </summary>
        /// <param name="info">消息内容</param>
        public PopWindow(string info, int tick) 
            : this( "", info, tick )
        {
        }


        /// <summary>
        /// 构造弹出消息窗体
        /// </summary>
        /// <param name="title">title</param>
        /// <param name="info">消息内容</param>
        public PopWindow(string title,string info,int tick)
        {
            // InitializeComponent must run first because it creates lblInfo, which the next line
            // fills.
            this.InitializeComponent();
            this.Text = title;
            lblInfo.Text = info;
            timer = new Timer();
            // The interval is in milliseconds; the parameterless constructor passes 5000, so the
            // popup stays five seconds unless the mouse is over it.
            timer.Interval = tick;
            timer.Tick += new EventHandler(TimerTick);
            timer.Start();
        }
        #endregion

        #region 事件
        /// <summary>
        /// 定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerTick(object sender, EventArgs e)
        {
            // Stops the timer and closes the popup.
            timer.Stop();
            this.Close();
        }
        /// <summary>
        /// 消息处理
        /// </summary>
        /// <param name="m"></param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // 0x84 is WM_NCHITTEST; turning a caption hit (2) into a client hit (1) after the
            // default handling keeps the title bar from acting as a drag handle.
            if (m.Msg == 0x84 && (IntPtr)2 == m.Result)
            {
                m.Result = (IntPtr)1;
            }
        }
        /// <summary>
        /// 弹出窗口窗口动态特效
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Form_Load(object sender, EventArgs e)
        {
            int x, y;
            Rectangle r = Screen.PrimaryScreen.WorkingArea;
            // Example: a working area of 1920 by 1040 and a 258 by 120 form give a location of
            // (1662, 920), flush with the bottom-right corner.
            x = r.Right - this.Width;
            y = Screen.PrimaryScreen.WorkingArea.Bottom - this.Height;
            this.Location = new Point(x, y);
            // Slides in from bottom to top over 1000 ms and activates the window.
            AnimateWindow(this.Handle, 1000, AW_SLIDE | AW_ACTIVE | AW_VER_NEGATIVE);
        }
        /// <summary>
        /// 窗体关闭动态效果
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Fades the window out over 1000 ms as it closes.
            AnimateWindow(this.Handle, 1000, AW_BLEND | AW_HIDE);
        }
        /// <summary>
        /// 经过控件时，定时器终止
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopWindow_MouseEnter(object sender, EventArgs e)
        {
            timer.Stop();
        }
        /// <summary>
        /// 离开时，启动定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PopWindow_MouseLeave(object sender, EventArgs e)
        {
            timer.Start();
        }
        #endregion

        #region 控件生成

        private IContainer components = null;
        private Label lblInfo;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PopWindow));
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.BackColor = System.Drawing.Color.Transparent;
            this.lblInfo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblInfo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblInfo.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lblInfo.Location = new System.Drawing.Point(12, 9);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(226, 69);
            this.lblInfo.TabIndex = 0;
            this.lblInfo.Text = "label1";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblInfo.MouseEnter += new System.EventHandler(this.PopWindow_MouseEnter);
            this.lblInfo.MouseLeave += new System.EventHandler(this.PopWindow_MouseLeave);
            // 
            // PopWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(250, 94);
            this.Controls.Add(this.lblInfo);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(258, 120);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(258, 120);
            this.Name = "PopWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PopWindow_FormClosing);
            this.Load += new System.EventHandler(this.Form_Load);
            this.MouseEnter += new System.EventHandler(this.PopWindow_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.PopWindow_MouseLeave);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
