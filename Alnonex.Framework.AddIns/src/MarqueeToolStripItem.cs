/*
 * Ticker that scrolls a list of messages from right to left, one at a time, driven by a WinForms
 * timer. Injecting the communication service obtains a T2 data handler and fills the list, which
 * also starts the timer. Each tick moves the label one pixel left and, once it has fully left the
 * control, switches to the next message. Hovering over the label pauses the scroll, and clicking
 * it shows the current message in a message box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 跑马灯
    /// </summary>
    [AddInPart("跑马灯", "Alnonex", "dev-author", "1.0", "跑马灯")]
    public class MarqueeToolStripItem : UserControl, IAddInScale
    {
        private System.ComponentModel.IContainer components = null;
        private readonly List<Object> items = new List<Object>();
        private Label lblTip;
        private Timer timer;
        private IT2DataHandler t2 = null;
        private int offset;
        private int index;
        private bool firstRun = true;
        private ICommunication communication = null;
        private IAddInContainer addInContainer = null;

        public MarqueeToolStripItem()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 缩放工作区时跑马灯保持原来的大小。
        /// </summary>
        public void ScaleAddInBase(System.Drawing.SizeF size)
        {
        }

        [Dependency]
        public ICommunication Communication
        {
            set
            {
                communication = value;

                // Setting this property is what starts the ticker, because InitItems runs here;
                // each injection appends the two welcome messages to the list.
                t2 = communication.DBFactory.GetT2Data();
                InitItems();
            }
        }

        [Dependency]
        public IAddInContainer AddInContainer
        {
            set
            {
                addInContainer = value;
            }
        }

        public void callback_ReceivedCallBackHandler(IT2ESBMessage esbmsg)
        {
            if (esbmsg == null)
            {
                return;
            }
            IT2UnPacker root = new T2UnPacker(esbmsg.MsgBody);

            var result = new List<List<string>>();
            // Unpacks each row of the message body into a list of column strings, ending a row
            // early at the first column that contains 10000.
            while (!root.IsEOF())
            {
                List<string> list = new List<string>();
                for (int i = 0; i < root.GetColCount(); i++)
                {
                    if (root.GetStrByIndex(i).Contains("10000"))
                        break;
                    list.Add(root.GetStrByIndex(i));
                }
                root.Next();
                result.Add(list);
            }
            root = null;
        }
        private void lbl_MouseClick(object sender, MouseEventArgs e)
        {
            MessageBox.Show(items[index].ToString());
        }

        public void InitItems()
        {
            items.Add("欢迎使用" + ProductInfo.PRODUCT_NAME);
            items.Add("您好，欢迎使用本系统");
            
            Speed = 1;
            timer.Start();
        }

        [Browsable(false)]
        public int Speed
        {
            get
            {
                // Speed is stored as the timer interval in steps of 20 ms: Speed 1 gives 20 ms per
                // tick, Speed 3 gives 60 ms.
                return timer.Interval / 20;
            }
            set
            {
                // Values outside 1 to 10 are ignored and leave the current interval unchanged.
                if (value < 1 || value > 10)
                {
                    return;
                }

                timer.Stop();
                timer.Interval = ((value) * 20);
                timer.Start();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblTip = new System.Windows.Forms.Label();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
            this.lblTip.Location = new System.Drawing.Point(3, 5);
            this.lblTip.Name = "lblTip";
            this.lblTip.Size = new System.Drawing.Size(14, 14);
            this.lblTip.TabIndex = 0;
            this.lblTip.Text = "*";
            this.lblTip.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseClick);
            this.lblTip.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            this.lblTip.MouseHover += new System.EventHandler(this.lbl_MouseHover);
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // MarqueeToolStripItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.lblTip);
            this.Name = "MarqueeToolStripItem";
            this.Size = new System.Drawing.Size(258, 25);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void timer_Tick(object sender, EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }

            if (firstRun)
            {
                lblTip.Text = items.Count > 0 ? items[0].ToString() : "";
                firstRun = false;
            }

            offset += 1;
            // The label's left edge is the control width minus the ticks so far, so it enters at
            // the right edge and moves one pixel per tick.
            int left = this.Width - offset;
            lblTip.Left = left;
            if (lblTip.Text.Length > 0)
            {
                lblTip.Visible = true;
            }
            lblTip.Invalidate();
            // Once the label is entirely past the left edge, the next message starts, wrapping to
            // the first. Offset -2 becomes -1 on the next tick, which places the label just beyond
            // the right edge. For example, with a width of 258 and a 100-pixel label, the switch
            // happens when offset reaches 359, about 7 seconds at Speed 1.
            if (left + lblTip.Width < 0)
            {
                offset = -2;
                index += 1;
                if (index >= items.Count)
                {
                    index = 0;
                }
                lblTip.Text = items[index].ToString();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            // Keeps the label vertically centred, shifted 2 pixels down, whenever the control is
            // resized.
            lblTip.Top = (this.ClientSize.Height - lblTip.Height) / 2 + 2;
            base.OnResize(e);
        }

        private void lbl_MouseHover(object sender, EventArgs e)
        {
            timer.Stop();
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            timer.Start();
        }
    }
}
