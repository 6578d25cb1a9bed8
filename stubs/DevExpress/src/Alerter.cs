// Stand-in for DevExpress.XtraBars.Alerter.AlertControl: shows a caption, a text and an image in a small pop-up
// window at the bottom right of the screen, which closes itself after AutoFormDelay milliseconds or when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Alerter
{
    public class AlertControl : Component
    {
        private readonly List<Form> _open = new List<Form>();

        public AlertControl()
        {
            AutoFormDelay = 7000;
        }

        public AlertControl(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        /// <summary>How long (ms) a pop-up stays open.</summary>
        public int AutoFormDelay { get; set; }

        /// <summary>Opens a pop-up above the ones already open, on the owner's screen.</summary>
        public void Show(Form owner, string caption, string text, Image image)
        {
            if (owner != null && owner.InvokeRequired)
            {
                owner.BeginInvoke(new MethodInvoker(delegate { Show(owner, caption, text, image); }));
                return;
            }
            // Unlike DevExpress, whose alert window fades or slides in and carries close and pin
            // buttons, this stub shows a plain pop-up at once and closes it on any click.
            AlertForm form = new AlertForm(caption, text, image);
            Rectangle area = owner != null ? Screen.FromControl(owner).WorkingArea : Screen.PrimaryScreen.WorkingArea;
            int stacked = 0;
            foreach (Form f in _open) stacked += f.Height + 4;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8 - stacked);
            form.FormClosed += delegate { _open.Remove(form); };
            _open.Add(form);
            Timer timer = new Timer { Interval = Math.Max(1, AutoFormDelay) };
            timer.Tick += delegate { timer.Stop(); timer.Dispose(); if (!form.IsDisposed) form.Close(); };
            form.FormClosed += delegate { timer.Stop(); };
            if (owner != null && !owner.IsDisposed) form.Show(owner);
            else form.Show();
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Form f in _open.ToArray()) f.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>The pop-up window.</summary>
        private class AlertForm : Form
        {
            private readonly string _caption, _text;
            private readonly Image _image;

            public AlertForm(string caption, string text, Image image)
            {
                _caption = caption ?? string.Empty;
                _text = text ?? string.Empty;
                _image = image;
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                ShowInTaskbar = false;
                TopMost = true;
                BackColor = Color.FromArgb(250, 250, 250);
                Size = new Size(260, 90);
                DoubleBuffered = true;
                Click += delegate { Close(); };
            }

            protected override bool ShowWithoutActivation { get { return true; } }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                Graphics g = e.Graphics;
                using (Pen p = new Pen(Color.FromArgb(160, 160, 160))) g.DrawRectangle(p, 0, 0, Width - 1, Height - 1);
                int left = 10;
                if (_image != null)
                {
                    g.DrawImage(_image, new Rectangle(10, 14, 32, 32));
                    left = 50;
                }
                using (Font bold = new Font(Font, FontStyle.Bold))
                {
                    TextRenderer.DrawText(g, _caption, bold, new Rectangle(left, 8, Width - left - 8, 20), Color.Black, TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                }
                TextRenderer.DrawText(g, _text, Font, new Rectangle(left, 30, Width - left - 8, Height - 38), Color.FromArgb(60, 60, 60), TextFormatFlags.Left | TextFormatFlags.WordBreak);
            }
        }
    }
}
