/*
 * A slider add-in that sets a zoom factor for the add-ins in the active panel. The trackbar value
 * v maps to 1 + v / 200, so 200 gives 2. ValueChanged passes that factor to every content of the
 * active AddInPanel in "addInWorkspace" through IAddInScale and saves it in
 * AddInUtility.ScaleFactor. The constructor moves the slider to the saved factor, and the mouse
 * handlers move the thumb to the pointer's x coordinate while a button is held.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.IoC;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    [AddInPart("缩放比例", "Alnonex",
        "dev", "1.0", "缩放比例显示")]
    public class TrackScaleToolStripItem : AddInPartBase
    {
        #region 局部变量

        /// <summary>
        /// Empty means no drag is in progress; MouseDown sets it and MouseUp clears it.
        /// </summary>
        private Point _lastPoint = Point.Empty;

        /// <summary>
        /// The last factor applied; starting at 0 makes the first real change always go through.
        /// </summary>
        private float _floatValue;

        #endregion 局部变量

        #region 构造

        /// <summary>
        /// 构造函数
        /// </summary>
        public TrackScaleToolStripItem()
            : base()
        {
            InitializeComponent();

            //注册缩放事件
            tbScale.ValueChanged += new EventHandler(this.tbScale_ValueChanged);

            //默认按照配置文件设置
            float scaleValue = AddInUtility.ScaleFactor;

            // Setting Value fires ValueChanged, which was attached above, so the saved scale is
            // applied again at start. Example: a factor of 1.5 gives (1.5 - 1) × 200 = 100. A
            // factor of 1 or less leaves the slider where it is.
            if (scaleValue > 1)
            {
                tbScale.Value = (int)((scaleValue - 1) * tbScale.Maximum);
            }
        }

        #endregion 构造

        #region 事件

        private void tbScale_MouseDown(object sender, MouseEventArgs e)
        {
            _lastPoint.X = e.X;
            _lastPoint.Y = e.Y;

            // The pointer's x in pixels is used directly as the value and clamped to the range: x
            // = 150 gives 150 (factor 1.75), and x = 250 gives Maximum.
            if (e.X > tbScale.Minimum && e.X < tbScale.Maximum)
            {
                tbScale.Value = e.X;
            }
            else if (e.X >= tbScale.Maximum)
            {
                tbScale.Value = tbScale.Maximum;
            }
            else
            {
                tbScale.Value = tbScale.Minimum;
            }
        }

        private void tbScale_MouseUp(object sender, System.EventArgs e)
        {
            _lastPoint = Point.Empty;

            int scaleValue = tbScale.Value;
        }

        private void tbScale_MouseMove(object sender, MouseEventArgs e)
        {
            // Only follows the pointer while a press is recorded.
            if (!_lastPoint.IsEmpty)
            {
                if (e.X > tbScale.Minimum && e.X < tbScale.Maximum)
                {
                    tbScale.Value = e.X;
                }
                else if (e.X >= tbScale.Maximum)
                {
                    tbScale.Value = tbScale.Maximum;
                }
                else
                {
                    tbScale.Value = tbScale.Minimum;
                }
            }
        }

        private void tbScale_ValueChanged(object sender, System.EventArgs e)
        {
            int scaleValue = tbScale.Value;
            // Divides as double so that 100 gives 1.5 rather than the integer result 0.
            float floatNum = 1 + (float)((double)scaleValue / (double)tbScale.Maximum);

            // Skips rescaling when the factor matches the last one applied.
            if (_floatValue == floatNum)
            {
                return;
            }

            SizeF size = new SizeF(floatNum, floatNum);

            this.TrackScale(size);

            // Saves the factor so that a new instance restores it in the constructor.
            AddInUtility.ScaleFactor = floatNum;

            _floatValue = floatNum;
        }

        #endregion 事件

        #region 缩放实现

        /// <summary>
        /// 插件缩放
        /// </summary>
        /// <param name="size">比例</param>
        public override void ScaleAddInBase(SizeF size)
        {
        }

        /// <summary>
        /// 将所有Addin控件按照比例进行缩放
        /// </summary>
        /// <param name="size">缩放比例</param>
        private void TrackScale(SizeF size)
        {
            // Returns quietly when there is no controller, no active smart part, or the active one
            // is not an AddInPanel.
            if (null == AddInController)
            {
                return;
            }

            object activeSmartPartInfo
                = AddInController.WorkItem.Workspaces["addInWorkspace"].ActiveSmartPart;

            if (null == activeSmartPartInfo)
            {
                return;
            }

            AddInPanel panel = activeSmartPartInfo as AddInPanel;

            if (null == panel)
            {
                return;
            }

            foreach (var item in panel.Contents)
            {
                // Each content's AddPart must implement IAddInScale; the cast throws otherwise.
                AddInContent content = (AddInContent)item;
                ((IAddInScale)content.AddPart).ScaleAddInBase(size);
            }
        }

        #endregion 缩放实现

        #region 控件生成

        private IContainer components = null;

        private hsTrackBar tbScale;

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
            this.components = new System.ComponentModel.Container();
            this.tbScale = new Alnonex.Framework.HSControls.hsTrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.tbScale)).BeginInit();
            this.SuspendLayout();
            // 
            // tbScale
            // 
            this.tbScale.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbScale.LargeChange = 20;
            this.tbScale.Location = new System.Drawing.Point(0, 0);
            this.tbScale.Margin = new System.Windows.Forms.Padding(0);
            this.tbScale.Maximum = 200;
            this.tbScale.Name = "tbScale";
            this.tbScale.Size = new System.Drawing.Size(210, 25);
            this.tbScale.SmallChange = 20;
            this.tbScale.TabIndex = 0;
            this.tbScale.TickFrequency = 20;
            // 
            // TrackScaleToolStripItem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.tbScale);
            this.Name = "TrackScaleToolStripItem";
            this.ParentContainer = this.components;
            this.Size = new System.Drawing.Size(210, 25);
            ((System.ComponentModel.ISupportInitialize)(this.tbScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion 控件生成
    }
}
