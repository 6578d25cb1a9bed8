/*
 * Right-aligned, transparent text label that shows the current date and time. A timer started in
 * the constructor refreshes the text every second, using DateTime.ToString in the current
 * culture's default format.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alnonex.Framework.AddIn;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("DateTime")]
    public class DateTimeToolStripItem : ToolStripLabel
    {
        private IContainer components;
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
            this.Alignment = ToolStripItemAlignment.Right;
            this.BackColor = Color.Transparent;
            this.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(71)))), ((int)(((byte)(100)))), ((int)(((byte)(148)))));
        }
        /// <summary>
        /// With only System.Windows.Forms imported, this is the Windows Forms timer, so Tick runs
        /// on the UI thread and can set Text directly.
        /// </summary>
        private Timer timer = new Timer();
        public DateTimeToolStripItem()
        {
            InitializeComponent();
            this.TextAlign = ContentAlignment.MiddleCenter;
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            // Sets the text at once so the label is not blank during the first second before the
            // timer ticks.
            this.Text = DateTime.Now.ToString();
            timer.Enabled = true;
        }

        void timer_Tick(object sender, EventArgs e)
        {
            this.Text = DateTime.Now.ToString();
        }

        /// <summary>
        /// Does nothing when the item has no owner, marshals to the owner's thread through Invoke
        /// when needed, and swallows any exception.
        /// </summary>
        private void ShowTime(DateTime time)
        {
            try
            {
                if (this.Owner != null)
                {
                    if (this.Owner.InvokeRequired)
                    {
                        this.Owner.Invoke(new Action<DateTime>(ShowTime), time);
                    }
                    else
                    {
                        this.Text = time.ToString();
                    }

                }
            }
            catch
            {
            }
        }

        protected override void OnOwnerChanged(EventArgs e)
        {
            base.OnOwnerChanged(e);
        }
    }
}
