/*
 * A WinForms dialog for choosing a hotkey. Pressing a key in the text box asks
 * AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr for that key's name and shows it. OK accepts
 * the text only if it names one of nine allowed function keys, and then sets DialogResult.OK.
 * Otherwise it warns and keeps the dialog open. Cancel sets DialogResult.Cancel. The caller reads
 * the chosen key from the public hsTextBox1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 修改快捷键界面的类，相应修改快捷key的事件
    /// </summary>
    public class functionForm : System.Windows.Forms.Form
    {
        public Alnonex.Framework.HSControls.hsLabel hsLabel1;
        public Alnonex.Framework.HSControls.hsTextBox hsTextBox1;
        private Alnonex.Framework.HSControls.hsButton hsButton1;
        private Alnonex.Framework.HSControls.hsButton hsButton2;
        public Alnonex.Framework.HSControls.hsLabel hsLabel2;
        private System.ComponentModel.IContainer components = null;

        public functionForm()
        {
            InitializeComponent();

        }

        private void hsButton1_Click(object sender, EventArgs e)
        {
            //如果快捷键是允许的则进行关闭动作，否则将进行提示

            if (!isTrueKJJ(hsTextBox1.Text))
            {
                MessageBox.Show("不支持该快捷键，请重新设置！", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Highlights the rejected text from the start so that the next key press replaces
                // it.
                hsTextBox1.Select(0, 6);
            }
            else
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        //判断快捷键是否允许
        private bool isTrueKJJ(string key)
        {
            //初始化判断信息
            bool flag = false;
            // The match is exact and case-sensitive. For example, "F5", "F10", "f2" or empty text
            // match no case, so flag stays false and OK is refused.
            switch (key)
            {
                case "F2":
                    flag = true;
                    break;
                case "F3":
                    flag = true;
                    break;
                case "F4":
                    flag = true;
                    break;
                case "F6":
                    flag = true;
                    break;
                case "F7":
                    flag = true;
                    break;
                case "F8":
                    flag = true;
                    break;
                case "F9":
                    flag = true;
                    break;
                case "F11":
                    flag = true;
                    break;
                case "F12":
                    flag = true;
                    break;

            }


            return flag;

        }

        private void hsButton2_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        //对快捷键赋值
        private void hsTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // An empty result means the key has no mapped name, so the box keeps its previous
            // text.
            string strText = AddIns_Global_View.tradeBizUnity.getInitKeyBoardStr(e.KeyCode);
            
            //若为快捷键则赋值给文本框
            if (strText != "")
            {
                // The text box is filled only from this lookup, so isTrueKJJ normally sees one of
                // the returned key names.
                hsTextBox1.Text = strText;
                hsTextBox1.Select(0, 6);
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

        private void InitializeComponent()
        {
            this.hsLabel1 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsTextBox1 = new Alnonex.Framework.HSControls.hsTextBox();
            this.hsButton1 = new Alnonex.Framework.HSControls.hsButton();
            this.hsButton2 = new Alnonex.Framework.HSControls.hsButton();
            this.hsLabel2 = new Alnonex.Framework.HSControls.hsLabel();
            this.SuspendLayout();
            //
            // hsLabel1
            //
            this.hsLabel1.Location = new System.Drawing.Point(34, 45);
            this.hsLabel1.Name = "hsLabel1";
            this.hsLabel1.Size = new System.Drawing.Size(149, 27);
            this.hsLabel1.TabIndex = 0;
            this.hsLabel1.Text = "hsLabel1";
            this.hsLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // hsTextBox1
            //
            this.hsTextBox1.Location = new System.Drawing.Point(34, 75);
            this.hsTextBox1.Name = "hsTextBox1";
            this.hsTextBox1.Size = new System.Drawing.Size(138, 21);
            this.hsTextBox1.TabIndex = 1;
            this.hsTextBox1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hsTextBox1_KeyDown);
            //
            // hsButton1
            //
            this.hsButton1.BackColor = System.Drawing.Color.Transparent;
            this.hsButton1.CustomTheme = false;
            this.hsButton1.Location = new System.Drawing.Point(32, 108);
            this.hsButton1.Name = "hsButton1";
            this.hsButton1.Size = new System.Drawing.Size(54, 23);
            this.hsButton1.TabIndex = 2;
            this.hsButton1.Text = "确定";
            this.hsButton1.UseVisualStyleBackColor = false;
            this.hsButton1.Click += new System.EventHandler(this.hsButton1_Click);
            //
            // hsButton2
            //
            this.hsButton2.BackColor = System.Drawing.Color.Transparent;
            this.hsButton2.CustomTheme = false;
            this.hsButton2.Location = new System.Drawing.Point(118, 108);
            this.hsButton2.Name = "hsButton2";
            this.hsButton2.Size = new System.Drawing.Size(54, 23);
            this.hsButton2.TabIndex = 3;
            this.hsButton2.Text = "取消";
            this.hsButton2.UseVisualStyleBackColor = false;
            this.hsButton2.Click += new System.EventHandler(this.hsButton2_Click);
            //
            // hsLabel2
            //
            this.hsLabel2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel2.Location = new System.Drawing.Point(34, 9);
            this.hsLabel2.Name = "hsLabel2";
            this.hsLabel2.Size = new System.Drawing.Size(204, 36);
            this.hsLabel2.TabIndex = 4;
            this.hsLabel2.Text = "可用快捷键为F2,F3,F4,F6,F7,F8,F9,F11,F12";
            this.hsLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // functionForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 143);
            this.Controls.Add(this.hsLabel2);
            this.Controls.Add(this.hsButton2);
            this.Controls.Add(this.hsButton1);
            this.Controls.Add(this.hsTextBox1);
            this.Controls.Add(this.hsLabel1);
            this.MaximizeBox = false;
            this.Name = "functionForm";
            this.Text = "快捷键编辑";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
