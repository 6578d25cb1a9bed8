/*
 * Runs a floating drawing toolbar whose image panels act as tool buttons: a click stores a
 * BrushState in the shared GlobalData.brushState, then SetPanelBackgroundImage puts every other
 * tool back to its plain image, while hover and leave handlers swap in highlighted images for
 * tools that are not current. The constructor subscribes the form to five GlobalData events, so
 * other code can enable or disable buttons through SetToolPanel, SetParallel and SetClear, refresh
 * the highlights, or close the toolbar. panelClose_Click removes those subscriptions before
 * closing. The pen color, the list cleared by the clear button and the open flag all live in
 * GlobalData, so the form's own state is only the drag offset and flag. A rounded window region is
 * rebuilt on each paint, and dragging the left strip or the form body moves the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIns.Properties;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// A fixed 623 by 46 client area holds a single row of 32 by 34 image panels, with the left
    /// strip used as a drag handle.
    /// </summary>
    public class DrawToolbar : System.Windows.Forms.Form
    {

        /// <summary>
        /// Holds the negated client coordinates of the point where the left button went down;
        /// adding it to the screen cursor position gives the window's new Location while dragging.
        /// </summary>
        Point mouseOff;
        /// <summary>
        /// True from a left-button press on the form or the left strip until the release; MouseMove
        /// moves the window only while it is set.
        /// </summary>
        bool leftFlag;

        private System.Windows.Forms.Panel panelLeft;
        private System.Windows.Forms.Panel panelClose;
        private System.Windows.Forms.Label labelColor;
        private System.Windows.Forms.Panel panelColor;
        private System.Windows.Forms.Panel panelHand;
        /// <summary>
        /// Public, unlike the other tool panels, so code outside the form can reach the clear
        /// button directly.
        /// </summary>
        public System.Windows.Forms.Panel panelClear;
        private System.Windows.Forms.Panel panelArrow;
        private System.Windows.Forms.Panel panelArrowDown;
        private System.Windows.Forms.Panel panelArrowUp;
        private System.Windows.Forms.Panel panelArc;
        private System.Windows.Forms.Panel panelText;
        private System.Windows.Forms.Panel panelRectangle;
        private System.Windows.Forms.Panel panelEllipse;
        private System.Windows.Forms.Panel panelSlash;
        private System.Windows.Forms.Panel panelParallel;
        private System.Windows.Forms.Panel panelLineSegment;
        private System.Windows.Forms.Panel panelBeenLine;
        /// <summary>
        /// One instance is reused for every pick, so after a successful choice it reopens on the
        /// last chosen color.
        /// </summary>
        private System.Windows.Forms.ColorDialog colorDialog;
        /// <summary>
        /// panel1 and panel2 only show separator images; no handlers are attached to them.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// n is passed straight to SetToolPanel and decides which buttons start enabled; see
        /// SetToolPanel for the values.
        /// </summary>
        public DrawToolbar(int n)
        {
            // Must run first, because every panel the following lines touch is created here.
            InitializeComponent();
            // Shows the shared pen's current color in the swatch, so the swatch matches what will
            // be drawn before any pick is made.
            this.panelColor.BackColor = GlobalData.penLine.Color;
            SetToolPanel(n);
            // SetToolPanel has already set this flag. It stays true until panelClose_Click clears
            // it.
            GlobalData.isFormOpen = true;
            // Each handler is removed before it is added, so this instance holds one subscription
            // per event even if the same handler was added before. Removing a delegate that is not
            // present does nothing, and an equal delegate (same method on the same form) is what
            // gets removed.
            GlobalData.CloseDrawBar -= new CloseTool(panelClose_Click);
            GlobalData.CloseDrawBar += new CloseTool(panelClose_Click);
            GlobalData.ChangeBrushState -= new ChangeBrush(SetPanelBackgroundImage);
            GlobalData.ChangeBrushState += new ChangeBrush(SetPanelBackgroundImage);
            GlobalData.SetParallelEnabled -= new SetParallel(SetParallel);
            GlobalData.SetParallelEnabled += new SetParallel(SetParallel);
            GlobalData.SetClearEnable -= new SetClear(SetClear);
            GlobalData.SetClearEnable += new SetClear(SetClear);
            GlobalData.SetToolButtonEnable -= new SetToolButton(SetToolPanel);
            GlobalData.SetToolButtonEnable += new SetToolButton(SetToolPanel);
            // Runs after InitializeComponent, so the looked-up caption replaces the designer text
            // on the color label.
            initLableText();
        }

        private void initLableText()
        {
            // The caption comes from tradeBizUnity.manyLangDic under the key
            // LangeChange.DrawToolbar_Form_ys_h, so the label follows whatever language that
            // dictionary holds.
            labelColor.Text = tradeBizUnity.manyLangDic[LangeChange.DrawToolbar_Form_ys_h];
        }


        /// <summary>
        /// Handles GlobalData.SetParallelEnabled. An n of 0 disables the parallel button and shows
        /// its greyed image; any other value enables it with its plain image.
        /// </summary>
        public void SetParallel(int n)
        {
            if (n == 0)
            {
                // Changes are made only when the state actually flips. Repeating an enable while
                // the button is already enabled leaves its current image alone, so a highlighted
                // parallel button keeps its highlight.
                if (this.panelParallel.Enabled == true)
                {
                    this.panelParallel.Enabled = false;
                    this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel2;
                }
            }
            else
            {
                if (this.panelParallel.Enabled == false)
                {
                    this.panelParallel.Enabled = true;
                    this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel;
                }
            }
        }

        /// <summary>
        /// Handles GlobalData.SetClearEnable. It follows the same rule as SetParallel: 0 disables
        /// and greys the clear button, and any other value enables it, touching the image only when
        /// Enabled changes.
        /// </summary>
        public void SetClear(int n)
        {
            if (n == 0)
            {
                if (this.panelClear.Enabled == true)
                {
                    this.panelClear.Enabled = false;
                    this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear2;
                }
            }
            else
            {
                if (this.panelClear.Enabled == false)
                {
                    this.panelClear.Enabled = true;
                    this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear;
                }
            }
        }

        /// <summary>
        /// 按钮不同状态
        /// </summary>
        /// <param name="n">0禁用1横线2压力3没用4没用5没用6没用</param>
        public void SetToolPanel(int n)
        {
            // Also reachable through GlobalData.SetToolButtonEnable, so every call, from the
            // constructor or from outside, marks the toolbar as open again.
            GlobalData.isFormOpen = true;
            // An n of 0 disables all thirteen tool buttons; 1 enables all but clear and parallel;
            // 2 enables all but parallel. Any other value, negative ones included, enables all
            // thirteen. The color swatch is never touched, and GlobalData.brushState is not
            // changed, so even the current tool's image is reset here.
            if (n == 0)
            {
                //禁用画线工具栏
                this.panelHand.Enabled = false;
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand2;
                this.panelClear.Enabled = false;
                this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear2;
                this.panelArrow.Enabled = false;
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow2;
                this.panelArrowDown.Enabled = false;
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown2;
                this.panelArrowUp.Enabled = false;
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp2;
                this.panelArc.Enabled = false;
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc2;
                this.panelText.Enabled = false;
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text2;
                this.panelRectangle.Enabled = false;
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle2;
                this.panelEllipse.Enabled = false;
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse2;
                this.panelSlash.Enabled = false;
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash2;
                this.panelParallel.Enabled = false;
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel2;
                this.panelLineSegment.Enabled = false;
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment2;
                this.panelBeenLine.Enabled = false;
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine2;

            }
            else if (n == 1)
            {
                //横线
                this.panelHand.Enabled = true;
                // In every enabling branch the hand gets its highlighted image, whatever
                // brushState holds. SetPanelBackgroundImage swaps it back to the plain image
                // unless brushState is ChangeColor.
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand1;
                this.panelClear.Enabled = false;
                this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear2;
                this.panelArrow.Enabled = true;
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
                this.panelArrowDown.Enabled = true;
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
                this.panelArrowUp.Enabled = true;
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
                this.panelArc.Enabled = true;
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
                this.panelText.Enabled = true;
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
                this.panelRectangle.Enabled = true;
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
                this.panelEllipse.Enabled = true;
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
                this.panelSlash.Enabled = true;
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
                // Parallel stays disabled in this branch and in the next, so only SetParallel or a
                // call with a value of 3 or more turns it on.
                this.panelParallel.Enabled = false;
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel2;
                this.panelLineSegment.Enabled = true;
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
                this.panelBeenLine.Enabled = true;
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;

            }
            else if (n == 2)
            {
                //压力
                this.panelHand.Enabled = true;
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand1;
                // This branch differs from n == 1 only in enabling the clear button.
                this.panelClear.Enabled = true;
                this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear;
                this.panelArrow.Enabled = true;
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
                this.panelArrowDown.Enabled = true;
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
                this.panelArrowUp.Enabled = true;
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
                this.panelArc.Enabled = true;
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
                this.panelText.Enabled = true;
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
                this.panelRectangle.Enabled = true;
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
                this.panelEllipse.Enabled = true;
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
                this.panelSlash.Enabled = true;
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
                this.panelParallel.Enabled = false;
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel2;
                this.panelLineSegment.Enabled = true;
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
                this.panelBeenLine.Enabled = true;
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;
            }
            else 
            {
                //正常启用
                this.panelHand.Enabled = true;
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand1;
                // The fallback branch enables everything, including parallel, so an unexpected n
                // leaves the toolbar fully usable.
                this.panelClear.Enabled = true;
                this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear;
                this.panelArrow.Enabled = true;
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
                this.panelArrowDown.Enabled = true;
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
                this.panelArrowUp.Enabled = true;
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
                this.panelArc.Enabled = true;
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
                this.panelText.Enabled = true;
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
                this.panelRectangle.Enabled = true;
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
                this.panelEllipse.Enabled = true;
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
                this.panelSlash.Enabled = true;
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
                this.panelParallel.Enabled = true;
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel;
                this.panelLineSegment.Enabled = true;
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
                this.panelBeenLine.Enabled = true;
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;
            }
        }

        /// <summary>
        /// Clips the window to a rounded outline built from its current size. For example, for a
        /// 629 by 52 window the rectangle is (-1, -1, 630, 52), so Right is 629 and Bottom is 51.
        /// </summary>
        private void SetWindowRegion()
        {
            System.Drawing.Drawing2D.GraphicsPath FormPath = new System.Drawing.Drawing2D.GraphicsPath();
            // Starting one pixel above and to the left of the origin with width Width + 1 puts the
            // right edge at exactly Width and the bottom edge at Height - 1.
            System.Drawing.Rectangle rect = new Rectangle(-1, -1, this.Width + 1, this.Height);
            FormPath = GetRoundedRectPath(rect, 15);
            // Assigning a new Region replaces the previous one on every call.
            this.Region = new System.Drawing.Region(FormPath);
        }

        /// <summary>
        /// Builds one closed figure from four 90-degree arcs in the corners of rect. GraphicsPath
        /// joins each arc to the end of the previous one with a straight line, which forms the
        /// sides. radius is used directly as the arc box size, so 15 gives 15 by 15 boxes.
        /// </summary>
        private System.Drawing.Drawing2D.GraphicsPath GetRoundedRectPath(System.Drawing.Rectangle rect, int radius)
        {
            int diameter = radius;
            // The box starts at the top-left corner and is moved one corner at a time. Each move
            // builds on the previous one, so the order of the arcs matters.
            System.Drawing.Rectangle arcRect = new System.Drawing.Rectangle(rect.Location, new System.Drawing.Size(diameter, diameter));
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();

            //   左上角  
            path.AddArc(arcRect, 185, 90);

            //   右上角  
            arcRect.X = rect.Right - diameter;
            // In the 629 by 52 example this box sits at X = 629 - 15 = 614, Y = -1.
            path.AddArc(arcRect, 275, 90);

            //   右下角  
            arcRect.Y = rect.Bottom - diameter;
            // This moves the box down to Y = 51 - 15 = 36, the bottom-right corner in that
            // example.
            path.AddArc(arcRect, 356, 90);

            //   左下角  
            arcRect.X = rect.Left;
            // The bottom-left box is enlarged to 17 by 17 at X = -1, Y = 36, so that corner's
            // curve is slightly larger than the other three.
            arcRect.Width += 2;
            arcRect.Height += 2;
            path.AddArc(arcRect, 90, 90);

            // Closes the figure with a straight edge from the end of the bottom-left arc back to
            // the start of the top-left arc.
            path.CloseFigure();
            return path;
        }

        /// <summary>
        /// Rebuilds the region on every paint, so the outline follows any size change without a
        /// separate resize handler.
        /// </summary>
        private void DrawToolbar_Paint(object sender, PaintEventArgs e)
        {
            SetWindowRegion();
        }

        /// <summary>
        /// Wired to both the form and panelLeft. panelLeft is docked at client (0, 0), so e.X and
        /// e.Y describe the same point in either case. Only the left button starts a drag.
        /// </summary>
        private void DrawToolbar_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // For example, pressing at (10, 5) stores (-10, -5); a later cursor at screen
                // (300, 200) then moves the window to (290, 195), keeping it in step with the
                // cursor.
                mouseOff = new Point(-e.X, -e.Y);
                leftFlag = true;                 
            }
        }

        private void DrawToolbar_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Control.MousePosition is in screen coordinates, which is what Location uses for
                // a top-level form.
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);
                Location = mouseSet;
            }
        }

        /// <summary>
        /// Clearing the flag stops later mouse moves without a pressed button from moving the
        /// window.
        /// </summary>
        private void DrawToolbar_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                leftFlag = false;
            }
        }

        #region 工具栏按钮事件

        /// <summary>
        /// Wired to the close panel's Click and also subscribed to GlobalData.CloseDrawBar, so both
        /// routes close the form through the same steps. sender and e are not read.
        /// </summary>
        public void panelClose_Click(object sender, EventArgs e)
        {
            //窗体关闭时，最好能够取消注释事件
            GlobalData.CloseDrawBar -= new CloseTool(panelClose_Click);
            // Each removal uses a delegate equal to the one added in the constructor, so this form
            // stops receiving these events. Left attached, the GlobalData events would keep
            // calling into the closed form.
            GlobalData.ChangeBrushState -= new ChangeBrush(SetPanelBackgroundImage);
            GlobalData.SetParallelEnabled -= new SetParallel(SetParallel);
            GlobalData.SetClearEnable -= new SetClear(SetClear);
            GlobalData.SetToolButtonEnable -= new SetToolButton(SetToolPanel);
            // Cleared before ChangeBgpic is called, so anything that reads isFormOpen during that
            // call already sees false.
            GlobalData.isFormOpen = false;
            //关闭画笔按钮时改变工具栏
            GlobalData.ChangeBgpic();
            
            // Close comes last, after the shared state has been updated.
            this.Close();
        }

        /// <summary>
        /// 鼠标悬浮按钮，图片改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelClose_MouseHover(object sender, EventArgs e)
        {
            this.panelClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.closeT1;
        }

        private void panelClose_MouseLeave(object sender, EventArgs e)
        {
            this.panelClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.closeT;
        }

        /// <summary>
        /// 当工具被选择后，其他工具图片恢复，选中工具高亮
        /// </summary>
        public void SetPanelBackgroundImage()
        {
            // Called directly by each tool click and also through GlobalData.ChangeBrushState. It
            // resets each tool other than the current one to its plain image, but sets no image
            // for the current tool, except the hand. The current tool keeps the hover image it
            // showed when clicked, because its MouseLeave handler skips the reset while it is
            // current.
            if (!GlobalData.brushState.Equals(BrushState.Line))
            {
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;
            }
            if (!GlobalData.brushState.Equals(BrushState.VerticalLine))
            {
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
            }
            if (!GlobalData.brushState.Equals(BrushState.Arrow))
            {
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
            }
            if (!GlobalData.brushState.Equals(BrushState.HorizonLine))
            {
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
            }

            // The parallel button is reset only while it is enabled, so the greyed image set by
            // SetParallel or SetToolPanel is not replaced with the plain one.
            if (this.panelParallel.Enabled)
            {
                if (!GlobalData.brushState.Equals(BrushState.ParallelLine))
                {
                    this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel;
                }
            }

            if (!GlobalData.brushState.Equals(BrushState.Rectangle))
            {
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
            }
            if (!GlobalData.brushState.Equals(BrushState.Ellipse))
            {
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
            }
            if (!GlobalData.brushState.Equals(BrushState.Spline))
            {
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
            }             
            if (!GlobalData.brushState.Equals(BrushState.String))
            {
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
            }              
            if (!GlobalData.brushState.Equals(BrushState.ArrowUp))
            {
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
            }
            if (!GlobalData.brushState.Equals(BrushState.ArrowDown))
            {
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
            }
            // The hand is the one tool set in both directions here, so it also gets its
            // highlighted image when ChangeColor is chosen from outside the form. The clear button
            // is not a tool and is left as it is.
            if (!GlobalData.brushState.Equals(BrushState.ChangeColor))
            {
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand;
            }
            if (GlobalData.brushState.Equals(BrushState.ChangeColor))
            {
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand1;
            }
        }

        /// <summary>
        /// Each tool click takes the same two steps: store the tool's BrushState, then refresh the
        /// images. The refresh must come second because it reads brushState.
        /// </summary>
        private void panelHand_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.ChangeColor;
            this.SetPanelBackgroundImage();
        }

        /// <summary>
        /// Hover and leave swap between the highlighted and plain images only while this tool is
        /// not current. For the current tool both do nothing, and that is what keeps it
        /// highlighted.
        /// </summary>
        private void panelHand_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ChangeColor))
            {
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand1;
            }
        }

        private void panelHand_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ChangeColor))
            {
                this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand;
            }
        }

        /// <summary>
        /// 画线按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panelBeenLine_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.Line;
            this.SetPanelBackgroundImage();
        }

        private void panelBeenLine_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Line))
            {
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine1;
            }
        }

        private void panelBeenLine_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Line))
            {
                this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;
            }
        }

        /// <summary>
        /// Panel and state names differ: panelLineSegment selects VerticalLine, panelSlash selects
        /// HorizonLine, panelArc selects Spline, panelText selects String, and panelHand selects
        /// ChangeColor.
        /// </summary>
        private void panelLineSegment_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.VerticalLine;
            this.SetPanelBackgroundImage();
        }

        private void panelLineSegment_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.VerticalLine))
            {
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment1;
            }
        }

        private void panelLineSegment_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.VerticalLine))
            {
                this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
            }
        }

        private void panelSlash_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.HorizonLine;
            this.SetPanelBackgroundImage();
        }

        private void panelSlash_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.HorizonLine))
            {
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash1;
            }
        }

        private void panelSlash_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.HorizonLine))
            {
                this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
            }
        }

        /// <summary>
        /// Reachable only while the panel is enabled, since a disabled WinForms control raises no
        /// Click.
        /// </summary>
        private void panelParallel_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.ParallelLine;
            this.SetPanelBackgroundImage();
        }

        private void panelParallel_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ParallelLine))
            {
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel1;
            }
        }

        private void panelParallel_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ParallelLine))
            {
                this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel;
            }
        }

        private void panelArrow_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.Arrow;
            this.SetPanelBackgroundImage();
        }

        private void panelArrow_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Arrow))
            {
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow1;
            }
        }

        private void panelArrow_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Arrow))
            {
                this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
            }
        }

        private void panelRectangle_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.Rectangle;
            this.SetPanelBackgroundImage();
        }

        private void panelRectangle_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Rectangle))
            {
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle1;
            }
        }

        private void panelRectangle_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Rectangle))
            {
                this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
            }
        }

        private void panelEllipse_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.Ellipse;
            this.SetPanelBackgroundImage();
        }

        private void panelEllipse_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Ellipse))
            {
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse1;
            }
        }

        private void panelEllipse_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Ellipse))
            {
                this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
            }
        }

        private void panelArc_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.Spline;
            this.SetPanelBackgroundImage();
        }

        private void panelArc_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Spline))
            {
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc1;
            }
        }

        private void panelArc_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.Spline))
            {
                this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
            }
        }

        private void panelArrowUp_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.ArrowUp;
            this.SetPanelBackgroundImage();
        }

        private void panelArrowUp_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ArrowUp))
            {
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp1;
            }
        }

        private void panelArrowUp_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ArrowUp))
            {
                this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
            }
        }

        private void panelArrowDown_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.ArrowDown;
            this.SetPanelBackgroundImage();
        }

        private void panelArrowDown_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ArrowDown))
            {
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown1;
            }
        }

        private void panelArrowDown_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.ArrowDown))
            {
                this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
            }
        }

        private void panelText_Click(object sender, EventArgs e)
        {
            GlobalData.brushState = BrushState.String;
            this.SetPanelBackgroundImage();
        }

        private void panelText_MouseHover(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.String))
            {
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text1;
            }
        }

        private void panelText_MouseLeave(object sender, EventArgs e)
        {
            if (!GlobalData.brushState.Equals(BrushState.String))
            {
                this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
            }
        }

        /// <summary>
        /// Clear is an action, not a tool, so its hover and leave images change without checking
        /// brushState.
        /// </summary>
        private void panelClear_MouseHover(object sender, EventArgs e)
        {
            this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear1;
        }

        private void panelClear_MouseLeave(object sender, EventArgs e)
        {
            this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear;
        }

        /// <summary>
        /// Cancelling the dialog returns early and leaves both the swatch and the shared pen
        /// unchanged.
        /// </summary>
        private void panelColor_Click(object sender, EventArgs e)
        {
            if (colorDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.panelColor.BackColor = colorDialog.Color;
            // The pen takes its color from the swatch just set, so the swatch and
            // GlobalData.penLine stay equal.
            GlobalData.penLine.Color = this.panelColor.BackColor;
        }

        private void panelClear_Click(object sender, EventArgs e)
        {
            // Only asks GlobalData to clear its list; brushState and the button images stay as
            // they are.
            GlobalData.ClearGraphList();
        }

        #endregion

        /// <summary>
        /// Standard form disposal: components is released only on an explicit dispose, then the
        /// base class disposes the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panelLeft = new System.Windows.Forms.Panel();
            this.panelClose = new System.Windows.Forms.Panel();
            this.labelColor = new System.Windows.Forms.Label();
            this.panelColor = new System.Windows.Forms.Panel();
            this.panelHand = new System.Windows.Forms.Panel();
            this.panelClear = new System.Windows.Forms.Panel();
            this.panelArrow = new System.Windows.Forms.Panel();
            this.panelArrowDown = new System.Windows.Forms.Panel();
            this.panelArrowUp = new System.Windows.Forms.Panel();
            this.panelArc = new System.Windows.Forms.Panel();
            this.panelText = new System.Windows.Forms.Panel();
            this.panelRectangle = new System.Windows.Forms.Panel();
            this.panelEllipse = new System.Windows.Forms.Panel();
            this.panelSlash = new System.Windows.Forms.Panel();
            this.panelParallel = new System.Windows.Forms.Panel();
            this.panelLineSegment = new System.Windows.Forms.Panel();
            this.panelBeenLine = new System.Windows.Forms.Panel();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();

            this.panelLeft.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.closebg;
            this.panelLeft.Controls.Add(this.panelClose);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Padding = new System.Windows.Forms.Padding(1);
            this.panelLeft.Size = new System.Drawing.Size(25, 46);
            this.panelLeft.TabIndex = 0;
            this.panelLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseDown);
            this.panelLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseMove);
            this.panelLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseUp);

            this.panelClose.BackColor = System.Drawing.Color.Transparent;
            this.panelClose.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.closeT;
            this.panelClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelClose.Location = new System.Drawing.Point(6, 5);
            this.panelClose.Margin = new System.Windows.Forms.Padding(0);
            this.panelClose.Name = "panelClose";
            this.panelClose.Size = new System.Drawing.Size(13, 13);
            this.panelClose.TabIndex = 23;
            this.panelClose.Click += new System.EventHandler(this.panelClose_Click);
            this.panelClose.MouseLeave += new System.EventHandler(this.panelClose_MouseLeave);
            this.panelClose.MouseHover += new System.EventHandler(this.panelClose_MouseHover);

            this.labelColor.AutoSize = true;
            this.labelColor.Enabled = false;
            this.labelColor.Font = new System.Drawing.Font("宋体", 11F);
            this.labelColor.ForeColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.labelColor.Location = new System.Drawing.Point(539, 21);
            this.labelColor.Name = "labelColor";
            this.labelColor.Size = new System.Drawing.Size(37, 15);
            this.labelColor.TabIndex = 46;
            this.labelColor.Text = "颜色";
            this.labelColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

            this.panelColor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelColor.Location = new System.Drawing.Point(578, 6);
            this.panelColor.Margin = new System.Windows.Forms.Padding(0);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(32, 34);
            this.panelColor.TabIndex = 45;
            this.panelColor.Click += new System.EventHandler(this.panelColor_Click);

            this.panelHand.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.hand;
            this.panelHand.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelHand.Location = new System.Drawing.Point(50, 6);
            this.panelHand.Margin = new System.Windows.Forms.Padding(0);
            this.panelHand.Name = "panelHand";
            this.panelHand.Size = new System.Drawing.Size(32, 34);
            this.panelHand.TabIndex = 44;
            this.panelHand.Click += new System.EventHandler(this.panelHand_Click);
            this.panelHand.MouseLeave += new System.EventHandler(this.panelHand_MouseLeave);
            this.panelHand.MouseHover += new System.EventHandler(this.panelHand_MouseHover);

            this.panelClear.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.clear;
            this.panelClear.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelClear.Location = new System.Drawing.Point(494, 6);
            this.panelClear.Margin = new System.Windows.Forms.Padding(0);
            this.panelClear.Name = "panelClear";
            this.panelClear.Size = new System.Drawing.Size(32, 34);
            this.panelClear.TabIndex = 43;
            this.panelClear.Click += new System.EventHandler(this.panelClear_Click);
            this.panelClear.MouseLeave += new System.EventHandler(this.panelClear_MouseLeave);
            this.panelClear.MouseHover += new System.EventHandler(this.panelClear_MouseHover);

            this.panelArrow.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrow;
            this.panelArrow.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelArrow.Location = new System.Drawing.Point(235, 6);
            this.panelArrow.Margin = new System.Windows.Forms.Padding(0);
            this.panelArrow.Name = "panelArrow";
            this.panelArrow.Size = new System.Drawing.Size(32, 34);
            this.panelArrow.TabIndex = 42;
            this.panelArrow.Click += new System.EventHandler(this.panelArrow_Click);
            this.panelArrow.MouseLeave += new System.EventHandler(this.panelArrow_MouseLeave);
            this.panelArrow.MouseHover += new System.EventHandler(this.panelArrow_MouseHover);

            this.panelArrowDown.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowDown;
            this.panelArrowDown.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelArrowDown.Location = new System.Drawing.Point(420, 6);
            this.panelArrowDown.Margin = new System.Windows.Forms.Padding(0);
            this.panelArrowDown.Name = "panelArrowDown";
            this.panelArrowDown.Size = new System.Drawing.Size(32, 34);
            this.panelArrowDown.TabIndex = 41;
            this.panelArrowDown.Click += new System.EventHandler(this.panelArrowDown_Click);
            this.panelArrowDown.MouseLeave += new System.EventHandler(this.panelArrowDown_MouseLeave);
            this.panelArrowDown.MouseHover += new System.EventHandler(this.panelArrowDown_MouseHover);

            this.panelArrowUp.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arrowUp;
            this.panelArrowUp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelArrowUp.Location = new System.Drawing.Point(383, 6);
            this.panelArrowUp.Margin = new System.Windows.Forms.Padding(0);
            this.panelArrowUp.Name = "panelArrowUp";
            this.panelArrowUp.Size = new System.Drawing.Size(32, 34);
            this.panelArrowUp.TabIndex = 40;
            this.panelArrowUp.Click += new System.EventHandler(this.panelArrowUp_Click);
            this.panelArrowUp.MouseLeave += new System.EventHandler(this.panelArrowUp_MouseLeave);
            this.panelArrowUp.MouseHover += new System.EventHandler(this.panelArrowUp_MouseHover);

            this.panelArc.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.arc;
            this.panelArc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelArc.Location = new System.Drawing.Point(346, 6);
            this.panelArc.Margin = new System.Windows.Forms.Padding(0);
            this.panelArc.Name = "panelArc";
            this.panelArc.Size = new System.Drawing.Size(32, 34);
            this.panelArc.TabIndex = 39;
            this.panelArc.Click += new System.EventHandler(this.panelArc_Click);
            this.panelArc.MouseLeave += new System.EventHandler(this.panelArc_MouseLeave);
            this.panelArc.MouseHover += new System.EventHandler(this.panelArc_MouseHover);

            this.panelText.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.text;
            this.panelText.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelText.Location = new System.Drawing.Point(457, 6);
            this.panelText.Margin = new System.Windows.Forms.Padding(0);
            this.panelText.Name = "panelText";
            this.panelText.Size = new System.Drawing.Size(32, 34);
            this.panelText.TabIndex = 38;
            this.panelText.Click += new System.EventHandler(this.panelText_Click);
            this.panelText.MouseLeave += new System.EventHandler(this.panelText_MouseLeave);
            this.panelText.MouseHover += new System.EventHandler(this.panelText_MouseHover);

            this.panelRectangle.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.rectangle;
            this.panelRectangle.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelRectangle.Location = new System.Drawing.Point(272, 6);
            this.panelRectangle.Margin = new System.Windows.Forms.Padding(0);
            this.panelRectangle.Name = "panelRectangle";
            this.panelRectangle.Size = new System.Drawing.Size(32, 34);
            this.panelRectangle.TabIndex = 37;
            this.panelRectangle.Click += new System.EventHandler(this.panelRectangle_Click);
            this.panelRectangle.MouseLeave += new System.EventHandler(this.panelRectangle_MouseLeave);
            this.panelRectangle.MouseHover += new System.EventHandler(this.panelRectangle_MouseHover);

            this.panelEllipse.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.ellipse;
            this.panelEllipse.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelEllipse.Location = new System.Drawing.Point(309, 6);
            this.panelEllipse.Margin = new System.Windows.Forms.Padding(0);
            this.panelEllipse.Name = "panelEllipse";
            this.panelEllipse.Size = new System.Drawing.Size(32, 34);
            this.panelEllipse.TabIndex = 36;
            this.panelEllipse.Click += new System.EventHandler(this.panelEllipse_Click);
            this.panelEllipse.MouseLeave += new System.EventHandler(this.panelEllipse_MouseLeave);
            this.panelEllipse.MouseHover += new System.EventHandler(this.panelEllipse_MouseHover);

            this.panelSlash.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.slash;
            this.panelSlash.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelSlash.Location = new System.Drawing.Point(161, 6);
            this.panelSlash.Margin = new System.Windows.Forms.Padding(0);
            this.panelSlash.Name = "panelSlash";
            this.panelSlash.Size = new System.Drawing.Size(32, 34);
            this.panelSlash.TabIndex = 34;
            this.panelSlash.Click += new System.EventHandler(this.panelSlash_Click);
            this.panelSlash.MouseLeave += new System.EventHandler(this.panelSlash_MouseLeave);
            this.panelSlash.MouseHover += new System.EventHandler(this.panelSlash_MouseHover);

            this.panelParallel.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.parallel;
            this.panelParallel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelParallel.Location = new System.Drawing.Point(198, 6);
            this.panelParallel.Margin = new System.Windows.Forms.Padding(0);
            this.panelParallel.Name = "panelParallel";
            this.panelParallel.Size = new System.Drawing.Size(32, 34);
            this.panelParallel.TabIndex = 35;
            this.panelParallel.Click += new System.EventHandler(this.panelParallel_Click);
            this.panelParallel.MouseLeave += new System.EventHandler(this.panelParallel_MouseLeave);
            this.panelParallel.MouseHover += new System.EventHandler(this.panelParallel_MouseHover);

            this.panelLineSegment.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.lineSegment;
            this.panelLineSegment.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelLineSegment.Location = new System.Drawing.Point(124, 6);
            this.panelLineSegment.Margin = new System.Windows.Forms.Padding(0);
            this.panelLineSegment.Name = "panelLineSegment";
            this.panelLineSegment.Size = new System.Drawing.Size(32, 34);
            this.panelLineSegment.TabIndex = 33;
            this.panelLineSegment.Click += new System.EventHandler(this.panelLineSegment_Click);
            this.panelLineSegment.MouseLeave += new System.EventHandler(this.panelLineSegment_MouseLeave);
            this.panelLineSegment.MouseHover += new System.EventHandler(this.panelLineSegment_MouseHover);

            this.panelBeenLine.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.beenLine;
            this.panelBeenLine.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panelBeenLine.Location = new System.Drawing.Point(87, 6);
            this.panelBeenLine.Margin = new System.Windows.Forms.Padding(0);
            this.panelBeenLine.Name = "panelBeenLine";
            this.panelBeenLine.Size = new System.Drawing.Size(32, 34);
            this.panelBeenLine.TabIndex = 32;
            this.panelBeenLine.Click += new System.EventHandler(this.panelBeenLine_Click);
            this.panelBeenLine.MouseLeave += new System.EventHandler(this.panelBeenLine_MouseLeave);
            this.panelBeenLine.MouseHover += new System.EventHandler(this.panelBeenLine_MouseHover);

            this.panel1.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.dashed;
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel1.Location = new System.Drawing.Point(35, 10);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(5, 26);
            this.panel1.TabIndex = 45;

            this.panel2.BackgroundImage = global::Alnonex.Framework.AddIns.Properties.Resources.line;
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.panel2.Location = new System.Drawing.Point(532, 14);
            this.panel2.Margin = new System.Windows.Forms.Padding(0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(4, 22);
            this.panel2.TabIndex = 50;

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(623, 46);
            this.ControlBox = false;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.panelHand);
            this.Controls.Add(this.labelColor);
            this.Controls.Add(this.panelBeenLine);
            this.Controls.Add(this.panelLeft);
            this.Controls.Add(this.panelColor);
            this.Controls.Add(this.panelArc);
            this.Controls.Add(this.panelLineSegment);
            this.Controls.Add(this.panelText);
            this.Controls.Add(this.panelParallel);
            this.Controls.Add(this.panelArrowUp);
            this.Controls.Add(this.panelClear);
            this.Controls.Add(this.panelRectangle);
            this.Controls.Add(this.panelSlash);
            this.Controls.Add(this.panelArrowDown);
            this.Controls.Add(this.panelArrow);
            this.Controls.Add(this.panelEllipse);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DrawToolbar";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawToolbar_MouseUp);
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
