using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using System.Timers;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItemAttribute("Led")]
    public class LedToolStripItem : ToolStripLabel
    {
        private System.Timers.Timer timer = new System.Timers.Timer(200);//显示间隔
        private float paintX;//绘制横坐标
        private float paintY = 5;//绘制纵坐标
        private IContainer components;
        public LedToolStripItem()
        {
           
            InitializeComponent();
            this.MouseEnter += new EventHandler(LedToolStripItem_MouseEnter);
            this.MouseLeave += new EventHandler(LedToolStripItem_MouseLeave);

            // A fixed width keeps the scrolling area from resizing to the text.
            this.AutoSize = false;
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Paint += new PaintEventHandler(LedToolStripItem_Paint);

            
            // System.Timers.Timer raises Elapsed on a pool thread every 200 ms; each tick
            // reassigns the current text and repaints the item on its strip's thread.
            timer.Elapsed += delegate(object sender, ElapsedEventArgs e)
            {
                ToolStrip strip = this.Owner;
                try
                {
                    if (strip != null && strip.IsHandleCreated)
                        strip.BeginInvoke(new MethodInvoker(delegate { ShowLED(this.Text); }));
                }
                catch (InvalidOperationException) { } // the strip went away since the check
            };
            timer.Start();
        }

        private void LedToolStripItem_MouseLeave(object sender, EventArgs e)
        {
            //控件消失后重绘
            timer.Enabled = true;
        }

        private void LedToolStripItem_MouseEnter(object sender, EventArgs e)
        {
            //控件显示时不重绘
            timer.Enabled = false;
        }

        //重绘设置文本内容
        private void LedToolStripItem_Paint(object sender, PaintEventArgs e)
        {
            // While the pointer is over the item the timer is off and no custom drawing happens.
            if (!timer.Enabled)
            {
                return;
            }
            var item = sender as LedToolStripItem;
            // Mono's strip does not clip an item's drawing to the item; text past either edge stayed on the strip
            System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
            e.Graphics.SetClip(new Rectangle(0, 0, item.Width, item.Height), System.Drawing.Drawing2D.CombineMode.Intersect);
            e.Graphics.Clear(item.BackColor);
            //计算文本长度
            SizeF size = e.Graphics.MeasureString(item.Text, item.Font);
            //坐标递减
            paintX -= 10;
            //长度判断
            if (paintX <= -size.Width)
            {
                // Once the text's right end passes the left edge, drawing restarts at the right
                // edge. With width 200 and text 150 wide, X goes -10, -20 … -150, then 200.
                paintX = this.Width;
            }
            e.Graphics.DrawString(item.Text, item.Font, Brushes.Red, new PointF(paintX, paintY));
            e.Graphics.Restore(state);
        }

        private void ShowLED(string text)
        {
            // An empty text leaves the banner unchanged.
            if (string.IsNullOrEmpty(base.Text))
                return;
            base.Text = text;
            this.Invalidate();
        }
        [Browsable(false), AddInParameter]
        public new string Text { get { return base.Text; } set { base.Text = value; } }
        [Browsable(false), AddInParameter]
        public new int Width { get { return base.Width; } set { base.Width = value; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // the timer is no component: it would go on ticking for the disposed item
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ForeColor = System.Drawing.Color.Red;
        }

        #endregion
    }
}
