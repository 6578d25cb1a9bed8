/*
 * Dialog that collects a code and a delivery quantity, checks the quantity against limits supplied
 * from outside, and hands the result back through public fields. Once the code reaches six
 * characters, the form raises codeSend with the code as sender, looks up a name and moves focus to
 * the amount box. codeInfoAmount and codeInfoAmountMin take their values as the sender argument,
 * so they can be wired to EventHandler events; they fill maxAmount, minAmount and unitAmount,
 * which must be set before commit can succeed. The form has no border and is moved by three mouse
 * handlers that share mouseOff and leftFlag.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.HSControls;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Borderless dialog that returns code and amount with DialogResult.OK only after every
    /// quantity check passes.
    /// </summary>
    public class DeliveryForm : Form
    {
        #region 变量

        /// <summary>
        /// code and amount are written only by btnCommit_Click after every check passes, so the
        /// caller should read them only after ShowDialog returns OK.
        /// </summary>
        public string code = null;
        public decimal amount = 0m;
        /// <summary>
        /// Overwritten by each lookup in textBox1_TextChanged, whether or not the dialog later ends
        /// with OK.
        /// </summary>
        public string name = null;
        /// <summary>
        /// Raised with the entered code as sender and null event args, the same shape the two
        /// codeInfo handlers accept.
        /// </summary>
        public event EventHandler codeSend;

        #endregion

        #region 构造函数

        /// <summary>
        /// InitializeComponent builds the controls and wires every handler below; the designer
        /// maximum it sets on numericUpDown1 is replaced in OnLoad.
        /// </summary>
        public DeliveryForm()
        {
            InitializeComponent();
        }

        #endregion

        #region 方法

        
        #endregion

        #region 事件

        protected override void OnLoad(EventArgs e)
        {
            // Replaces the designer maximum so typed amounts are not clamped; the real upper bound
            // is checked against maxAmount on commit.
            numericUpDown1.Maximum = decimal.MaxValue;
            // Runs after the maximum is raised, so Load subscribers already see the wider range.
            base.OnLoad(e);
        }

        /// <summary>
        /// 设置最大可用数量
        /// </summary>
        /// <param name="sender">结果集</param>
        /// <param name="e"></param>
        public void codeInfoAmount(object sender, EventArgs e)
        {
            // The value arrives as the sender argument, not in EventArgs; anything other than a
            // non-empty string is ignored and the earlier maximum stays.
            if (sender is string)
            {
                string amount =sender as string;
                if (amount != "")
                {
                    // Convert.ToDecimal parses with the current culture and throws FormatException
                    // on non-numeric text; "1200" sets maxAmount to 1200 and the label shows the
                    // text as received.
                    maxAmount = Convert.ToDecimal(amount);
                    this.hsLabel3.Text = amount;
                }
            }
        }

        /// <summary>
        /// These limits keep their last values across calls and are read only in btnCommit_Click;
        /// at their starting 0, minAmount accepts any amount while a zero unitAmount blocks every
        /// commit.
        /// </summary>
        public decimal maxAmount = 0m;
        public decimal minAmount = 0m;
        public decimal unitAmount = 0m;

        /// <summary>
        /// 设置最小提货数量和最小提货单位
        /// </summary>
        /// <param name="sender">结果集</param>
        /// <param name="e"></param>
        public void codeInfoAmountMin(object sender, EventArgs e)
        {
            if (sender is string)
            {
                string amount = sender as string;
                if (amount != "")
                {
                    // Expects "min,unit". With one field only minAmount is set and unitAmount
                    // keeps its earlier value; a field that is not a number makes
                    // Convert.ToDecimal throw.
                    string[] aryAmount = amount.Split(',');
                    if (aryAmount.Length >= 1)
                    {
                        minAmount = Convert.ToDecimal(aryAmount[0]);
                        this.hsLabel7.Text = minAmount + "包";
                    }
                    if (aryAmount.Length >= 2)
                    {
                        unitAmount = Convert.ToDecimal(aryAmount[1]);
                        this.hsLabel9.Text = unitAmount + "包";
                    }
                }
            }
        }

        private void btnCommit_Click(object sender, EventArgs e)
        {
            // The checks run in a fixed order and stop at the first failure, so the user sees one
            // warning at a time and code and amount stay unset until all pass.
            if (this.textBox1.Text == "")
            {
                MessageBox.Show("提货代码不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Runs before the length check, so a short code with a zero amount shows the amount
            // warning first.
            if (this.numericUpDown1.Value == 0m)
            {
                MessageBox.Show("提货数量不能为空！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (this.textBox1.Text.Length < 6)
            {
                MessageBox.Show("提货代码格式不正确！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // maxAmount starts at 0, so until codeInfoAmount has supplied a value every nonzero
            // amount is rejected here.
            if (this.numericUpDown1.Value > maxAmount)
            {
                MessageBox.Show("提货数量大于最大可用数量！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Worked case with max 100, min 10 and unit 5: amount 105 fails the maximum, 3 fails
            // the minimum, 12 fails the multiple check and 15 passes.
            if (this.numericUpDown1.Value < minAmount)
            {
                MessageBox.Show("提货数量小于最小提货数量！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // This guard must stay before the modulo below; a zero unitAmount would throw
            // DivideByZeroException there.
            if (unitAmount == 0)
            {
                MessageBox.Show("最小提货单位为不能为0。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Decimal remainder, so fractional units work: with unit 2.5, amount 7.5 passes and 8
            // fails.
            if (this.numericUpDown1.Value % unitAmount != 0)
            {
                MessageBox.Show("提货数量必须是最小提货单位的整数倍！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            code = textBox1.Text;
            amount = numericUpDown1.Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Cancel leaves code and amount unchanged, so on a fresh form they stay null and 0.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (this.textBox1.Text.Length >= 6)
            {
                // codeSend is raised on every edit once the text reaches six characters, so each
                // further keystroke fires it again. With no subscriber it is null and this call
                // throws.
                codeSend(textBox1.Text, null);
                // hsLabel2 shows the looked-up name beside the code.
                name = tradeBizUnity.getOtcName(textBox1.Text);
                hsLabel2.Text = name;
                // Moving focus fires numericUpDown1_Enter, so the next digits typed replace the
                // current amount; later keystrokes go to the amount box rather than the code.
                numericUpDown1.Focus();
            }
        }

        /// <summary>
        /// Shared by the three mouse handlers below; only presses on the form's own surface start a
        /// drag, because child controls receive their own mouse events.
        /// </summary>
        System.Drawing.Point mouseOff;//鼠标移动位置变量
        bool leftFlag;//标签是否为左键

        private void DeliveryForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Stores the negated click point inside the form, so adding it to the screen
                // cursor position keeps that same point under the cursor while dragging.
                mouseOff = new System.Drawing.Point(-e.X, -e.Y); //得到变量的值
                leftFlag = true;                  //点击左键按下时标注为true;
            }
        }

        private void DeliveryForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Control.MousePosition is in screen coordinates; a press at (40,10) stores
                // (-40,-10), and with the cursor at (500,300) the form moves to (460,290).
                Point mouseSet = Control.MousePosition;
                mouseSet.Offset(mouseOff.X, mouseOff.Y);  //设置移动后的位置
                Location = mouseSet;                    //直接赋值
            }
        }

        private void DeliveryForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (leftFlag)
            {
                // Clearing the flag stops MouseMove from repositioning the form until the next
                // left press.
                leftFlag = false;//释放鼠标后标注为false;
            }
        }

        private void numericUpDown1_KeyDown(object sender, KeyEventArgs e)
        {
            //判断是否为回车键  

            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the amount box runs the same checks as the submit button; the null
                // arguments are never read there.
                this.btnCommit_Click(null,null);
            }
        }

        private void numericUpDown1_Enter(object sender, EventArgs e)
        {
            // Selects the first six characters so typing replaces the current value.
            numericUpDown1.Select(0, 6);
        }
        #endregion

        #region 设计器

        /// <summary>
        /// Holds designer components so that Dispose can release them along with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components.Dispose runs only on an explicit dispose, not from a finalizer; base.Dispose
        /// still runs in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates each control, sets its layout and wires the click, text, key, focus and mouse
        /// handlers the code above relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsLabel39 = new hsLabel();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.hsLabel1 = new hsLabel();
            this.hsLabel2 = new hsLabel();
            this.hsLabel3 = new hsLabel();
            this.hsLabel4 = new hsLabel();
            this.hsLabel5 = new hsLabel();
            this.hsLabel6 = new hsLabel();
            this.hsLabel7 = new hsLabel();
            this.hsLabel8 = new hsLabel();
            this.btnCommit = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.hsLabel9 = new hsLabel();
            this.hsLabel10 = new hsLabel();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.SuspendLayout();
            // 
            // hsLabel39
            // 
            this.hsLabel39.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel39.Location = new System.Drawing.Point(12, 25);
            this.hsLabel39.Name = "hsLabel39";
            this.hsLabel39.Size = new System.Drawing.Size(72, 27);
            this.hsLabel39.TabIndex = 79;
            this.hsLabel39.Text = "藏品代码:";
            this.hsLabel39.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(90, 27);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(134, 21);
            this.textBox1.TabIndex = 80;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // hsLabel1
            // 
            this.hsLabel1.CustomTheme = false;
            this.hsLabel1.ForeColor = System.Drawing.Color.Red;
            this.hsLabel1.Location = new System.Drawing.Point(15, 70);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(69, 23);
            this.hsLabel1.TabIndex = 81;
            this.hsLabel1.Text = "藏品名称:";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel2
            // 
            this.hsLabel2.CustomTheme = false;
            this.hsLabel2.ForeColor = System.Drawing.Color.Red;
            this.hsLabel2.Location = new System.Drawing.Point(79, 70);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(104, 23);
            this.hsLabel2.TabIndex = 82;
            this.hsLabel2.Text = "名称";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel3
            // 
            this.hsLabel3.CustomTheme = false;
            this.hsLabel3.ForeColor = System.Drawing.Color.Red;
            this.hsLabel3.Location = new System.Drawing.Point(231, 70);
            this.hsLabel3.Name = "hsLabel3";
            this.hsLabel3.Size = new System.Drawing.Size(72, 23);
            this.hsLabel3.TabIndex = 84;
            this.hsLabel3.Text = "名称";
            this.hsLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel4
            // 
            this.hsLabel4.CustomTheme = false;
            this.hsLabel4.ForeColor = System.Drawing.Color.Red;
            this.hsLabel4.Location = new System.Drawing.Point(189, 70);
            this.hsLabel4.Name = "hsLabel4";
            this.hsLabel4.Size = new System.Drawing.Size(36, 23);
            this.hsLabel4.TabIndex = 83;
            this.hsLabel4.Text = "可用:";
            this.hsLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel5
            // 
            this.hsLabel5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel5.Location = new System.Drawing.Point(14, 110);
            this.hsLabel5.Name = "hsLabel5";
            this.hsLabel5.Size = new System.Drawing.Size(72, 27);
            this.hsLabel5.TabIndex = 85;
            this.hsLabel5.Text = "提货数量:";
            this.hsLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel6
            // 
            this.hsLabel6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel6.Location = new System.Drawing.Point(206, 110);
            this.hsLabel6.Name = "hsLabel6";
            this.hsLabel6.Size = new System.Drawing.Size(72, 27);
            this.hsLabel6.TabIndex = 87;
            this.hsLabel6.Text = "包";
            this.hsLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel7
            // 
            this.hsLabel7.CustomTheme = false;
            this.hsLabel7.ForeColor = System.Drawing.Color.Red;
            this.hsLabel7.Location = new System.Drawing.Point(116, 150);
            this.hsLabel7.Name = "hsLabel7";
            this.hsLabel7.Size = new System.Drawing.Size(72, 23);
            this.hsLabel7.TabIndex = 89;
            this.hsLabel7.Text = "名称";
            this.hsLabel7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel8
            // 
            this.hsLabel8.CustomTheme = false;
            this.hsLabel8.ForeColor = System.Drawing.Color.Red;
            this.hsLabel8.Location = new System.Drawing.Point(15, 150);
            this.hsLabel8.Name = "hsLabel8";
            this.hsLabel8.Size = new System.Drawing.Size(93, 23);
            this.hsLabel8.TabIndex = 88;
            this.hsLabel8.Text = "最小提货数量:";
            this.hsLabel8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCommit
            // 
            this.btnCommit.Location = new System.Drawing.Point(61, 211);
            this.btnCommit.Name = "btnCommit";
            this.btnCommit.Size = new System.Drawing.Size(75, 23);
            this.btnCommit.TabIndex = 90;
            this.btnCommit.Text = "提交";
            this.btnCommit.UseVisualStyleBackColor = true;
            this.btnCommit.Click += new System.EventHandler(this.btnCommit_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(166, 211);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 91;
            this.btnClose.Text = "关闭";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(82, 114);
            this.numericUpDown1.Maximum = new decimal(new int[] {
            1215752192,
            23,
            0,
            0});
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(120, 21);
            this.numericUpDown1.TabIndex = 92;
            this.numericUpDown1.Enter += new System.EventHandler(this.numericUpDown1_Enter);
            this.numericUpDown1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.numericUpDown1_KeyDown);
            // 
            // hsLabel9
            // 
            this.hsLabel9.CustomTheme = false;
            this.hsLabel9.ForeColor = System.Drawing.Color.Red;
            this.hsLabel9.Location = new System.Drawing.Point(116, 179);
            this.hsLabel9.Name = "hsLabel9";
            this.hsLabel9.Size = new System.Drawing.Size(72, 23);
            this.hsLabel9.TabIndex = 94;
            this.hsLabel9.Text = "名称";
            this.hsLabel9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // hsLabel10
            // 
            this.hsLabel10.CustomTheme = false;
            this.hsLabel10.ForeColor = System.Drawing.Color.Red;
            this.hsLabel10.Location = new System.Drawing.Point(15, 179);
            this.hsLabel10.Name = "hsLabel10";
            this.hsLabel10.Size = new System.Drawing.Size(93, 23);
            this.hsLabel10.TabIndex = 93;
            this.hsLabel10.Text = "最小提货单位:";
            this.hsLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // DeliveryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(319, 255);
            this.Controls.Add(this.hsLabel9);
            this.Controls.Add(this.hsLabel10);
            this.Controls.Add(this.numericUpDown1);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.btnCommit);
            this.Controls.Add(this.hsLabel7);
            this.Controls.Add(this.hsLabel8);
            this.Controls.Add(this.hsLabel6);
            this.Controls.Add(this.hsLabel5);
            this.Controls.Add(this.hsLabel3);
            this.Controls.Add(this.hsLabel4);
            this.Controls.Add(this.hsLabel2);
            this.Controls.Add(this.hsLabel1);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.hsLabel39);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DeliveryForm";
            this.Text = "DeliveryForm";
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DeliveryForm_MouseDown);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DeliveryForm_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DeliveryForm_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// hsLabel2, hsLabel3, hsLabel7 and hsLabel9 are updated at run time with the name,
        /// maximum, minimum and unit; the other labels keep their designer text.
        /// </summary>
        private hsLabel hsLabel39;
        private System.Windows.Forms.TextBox textBox1;
        private hsLabel hsLabel1;
        private hsLabel hsLabel2;
        private hsLabel hsLabel3;
        private hsLabel hsLabel4;
        private hsLabel hsLabel5;
        private hsLabel hsLabel6;
        private hsLabel hsLabel7;
        private hsLabel hsLabel8;
        private System.Windows.Forms.Button btnCommit;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private hsLabel hsLabel9;
        private hsLabel hsLabel10;

        #endregion
    }
}
