using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.IoC;
using Alnonex.Framework.MVP;
using Alnonex.Framework.Quote;
using Alnonex.Framework.UIFrame;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 行情买卖View
    /// </summary>
    public partial class aView : AddInPartBase
    {
        #region 组件方法
        /// <summary>
        /// 初始化组件
        /// </summary>
        private void InitializeComponentPart2()
        {
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard7, 6, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard8, 7, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard9, 8, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard10, 9, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard11, 10, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard12, 11, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard13, 12, 0);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard17, 3, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard18, 4, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard19, 5, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard20, 6, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard21, 7, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard22, 8, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard23, 9, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard24, 10, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard25, 11, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard26, 12, 1);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton48, 0, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard27, 1, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard28, 2, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard29, 3, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard30, 4, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard31, 5, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard32, 6, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard33, 7, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard34, 8, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard35, 9, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard36, 10, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard37, 11, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton59, 12, 2);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard38, 0, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard40, 2, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard39, 1, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard41, 3, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard42, 4, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard43, 5, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard44, 6, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard45, 7, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard46, 8, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.btnSoftKeyBoard47, 9, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton62, 10, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton65, 11, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton68, 12, 3);
            this.hsTableLayoutPanel7.Controls.Add(this.hsButton80, 11, 4);
            this.hsTableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsTableLayoutPanel7.Location = new System.Drawing.Point(0, 0);
            this.hsTableLayoutPanel7.Name = "hsTableLayoutPanel7";
            this.hsTableLayoutPanel7.RowCount = 5;
            this.hsTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.hsTableLayoutPanel7.Size = new System.Drawing.Size(76, 149);
            this.hsTableLayoutPanel7.TabIndex = 0;
            // 
            // hsButton85
            // 
            this.hsButton85.BackColor = System.Drawing.Color.Transparent;
            this.hsButton85.CustomTheme = false;
            this.hsButton85.Location = new System.Drawing.Point(213, 123);
            this.hsButton85.Name = "hsButton85";
            this.hsButton85.Size = new System.Drawing.Size(20, 19);
            this.hsButton85.TabIndex = 86;
            this.hsButton85.Text = "软键盘";
            this.hsButton85.UseVisualStyleBackColor = false;
            this.hsButton85.Visible = false;
            // 
            // hsButton84
            // 
            this.hsButton84.BackColor = System.Drawing.Color.Transparent;
            this.hsButton84.CustomTheme = false;
            this.hsButton84.Location = new System.Drawing.Point(153, 123);
            this.hsButton84.Name = "hsButton84";
            this.hsButton84.Size = new System.Drawing.Size(20, 19);
            this.hsButton84.TabIndex = 85;
            this.hsButton84.Text = "软键盘";
            this.hsButton84.UseVisualStyleBackColor = false;
            this.hsButton84.Visible = false;
            // 
            // hsButton83
            // 
            this.hsButton83.BackColor = System.Drawing.Color.Transparent;
            this.hsButton83.CustomTheme = false;
            this.hsButton83.Location = new System.Drawing.Point(123, 123);
            this.hsButton83.Name = "hsButton83";
            this.hsButton83.Size = new System.Drawing.Size(20, 19);
            this.hsButton83.TabIndex = 84;
            this.hsButton83.Text = "软键盘";
            this.hsButton83.UseVisualStyleBackColor = false;
            this.hsButton83.Visible = false;
            // 
            // hsButton82
            // 
            this.hsButton82.BackColor = System.Drawing.Color.Transparent;
            this.hsButton82.CustomTheme = false;
            this.hsButton82.Location = new System.Drawing.Point(93, 123);
            this.hsButton82.Name = "hsButton82";
            this.hsButton82.Size = new System.Drawing.Size(20, 19);
            this.hsButton82.TabIndex = 83;
            this.hsButton82.Text = "软键盘";
            this.hsButton82.UseVisualStyleBackColor = false;
            this.hsButton82.Visible = false;
            // 
            // hsButton81
            // 
            this.hsButton81.BackColor = System.Drawing.Color.Transparent;
            this.hsButton81.CustomTheme = false;
            this.hsButton81.Location = new System.Drawing.Point(183, 123);
            this.hsButton81.Name = "hsButton81";
            this.hsButton81.Size = new System.Drawing.Size(20, 19);
            this.hsButton81.TabIndex = 82;
            this.hsButton81.Text = "软键盘";
            this.hsButton81.UseVisualStyleBackColor = false;
            this.hsButton81.Visible = false;
            // 
            // hsButton74
            // 
            this.hsButton74.BackColor = System.Drawing.Color.Transparent;
            this.hsTableLayoutPanel7.SetColumnSpan(this.hsButton74, 2);
            this.hsButton74.CustomTheme = false;
            this.hsButton74.Location = new System.Drawing.Point(273, 123);
            this.hsButton74.Name = "hsButton74";
            this.hsButton74.Size = new System.Drawing.Size(54, 24);
            this.hsButton74.TabIndex = 75;
            this.hsButton74.Text = "退格";
            this.hsButton74.UseVisualStyleBackColor = false;
            this.hsButton74.Click += new System.EventHandler(this.hsButton74_Click);
            // 
            // hsButton73
            // 
            this.hsButton73.BackColor = System.Drawing.Color.Transparent;
            this.hsButton73.CustomTheme = false;
            this.hsButton73.Location = new System.Drawing.Point(243, 123);
            this.hsButton73.Name = "hsButton73";
            this.hsButton73.Size = new System.Drawing.Size(20, 19);
            this.hsButton73.TabIndex = 74;
            this.hsButton73.Text = "软键盘";
            this.hsButton73.UseVisualStyleBackColor = false;
            this.hsButton73.Visible = false;
            // 
            // btnSoftKeyBoard14
            // 
            this.btnSoftKeyBoard14.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard14.CustomTheme = false;
            this.btnSoftKeyBoard14.Location = new System.Drawing.Point(3, 33);
            this.btnSoftKeyBoard14.Name = "btnSoftKeyBoard14";
            this.btnSoftKeyBoard14.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard14.TabIndex = 25;
            this.btnSoftKeyBoard14.Text = "\\";
            this.btnSoftKeyBoard14.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard14.Click += new System.EventHandler(this.btnSoftKeyBoard14_Click);
            // 
            // btnSoftKeyBoard15
            // 
            this.btnSoftKeyBoard15.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard15.CustomTheme = false;
            this.btnSoftKeyBoard15.Location = new System.Drawing.Point(33, 33);
            this.btnSoftKeyBoard15.Name = "btnSoftKeyBoard15";
            this.btnSoftKeyBoard15.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard15.TabIndex = 24;
            this.btnSoftKeyBoard15.Text = "[";
            this.btnSoftKeyBoard15.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard15.Click += new System.EventHandler(this.btnSoftKeyBoard15_Click);
            // 
            // btnSoftKeyBoard16
            // 
            this.btnSoftKeyBoard16.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard16.CustomTheme = false;
            this.btnSoftKeyBoard16.Location = new System.Drawing.Point(63, 33);
            this.btnSoftKeyBoard16.Name = "btnSoftKeyBoard16";
            this.btnSoftKeyBoard16.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard16.TabIndex = 23;
            this.btnSoftKeyBoard16.Text = "=";
            this.btnSoftKeyBoard16.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard16.Click += new System.EventHandler(this.btnSoftKeyBoard16_Click);
            // 
            // btnSoftKeyBoard2
            // 
            this.btnSoftKeyBoard2.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard2.CustomTheme = false;
            this.btnSoftKeyBoard2.Location = new System.Drawing.Point(33, 3);
            this.btnSoftKeyBoard2.Name = "btnSoftKeyBoard2";
            this.btnSoftKeyBoard2.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard2.TabIndex = 26;
            this.btnSoftKeyBoard2.Text = "q";
            this.btnSoftKeyBoard2.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard2.Click += new System.EventHandler(this.btnSoftKeyBoard2_Click);
            // 
            // btnSoftKeyBoard1
            // 
            this.btnSoftKeyBoard1.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard1.CustomTheme = false;
            this.btnSoftKeyBoard1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSoftKeyBoard1.Location = new System.Drawing.Point(3, 3);
            this.btnSoftKeyBoard1.Name = "btnSoftKeyBoard1";
            this.btnSoftKeyBoard1.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard1.TabIndex = 27;
            this.btnSoftKeyBoard1.Text = "p";
            this.btnSoftKeyBoard1.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard1.Click += new System.EventHandler(this.btnSoftKeyBoard1_Click);
            // 
            // btnSoftKeyBoard3
            // 
            this.btnSoftKeyBoard3.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard3.CustomTheme = false;
            this.btnSoftKeyBoard3.Location = new System.Drawing.Point(63, 3);
            this.btnSoftKeyBoard3.Name = "btnSoftKeyBoard3";
            this.btnSoftKeyBoard3.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard3.TabIndex = 29;
            this.btnSoftKeyBoard3.Text = "r";
            this.btnSoftKeyBoard3.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard3.Click += new System.EventHandler(this.btnSoftKeyBoard3_Click);
            // 
            // btnSoftKeyBoard4
            // 
            this.btnSoftKeyBoard4.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard4.CustomTheme = false;
            this.btnSoftKeyBoard4.Location = new System.Drawing.Point(93, 3);
            this.btnSoftKeyBoard4.Name = "btnSoftKeyBoard4";
            this.btnSoftKeyBoard4.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard4.TabIndex = 30;
            this.btnSoftKeyBoard4.Text = "s";
            this.btnSoftKeyBoard4.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard4.Click += new System.EventHandler(this.btnSoftKeyBoard4_Click);
            // 
            // btnSoftKeyBoard5
            // 
            this.btnSoftKeyBoard5.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard5.CustomTheme = false;
            this.btnSoftKeyBoard5.Location = new System.Drawing.Point(123, 3);
            this.btnSoftKeyBoard5.Name = "btnSoftKeyBoard5";
            this.btnSoftKeyBoard5.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard5.TabIndex = 41;
            this.btnSoftKeyBoard5.Text = "t";
            this.btnSoftKeyBoard5.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard5.Click += new System.EventHandler(this.btnSoftKeyBoard5_Click);
            // 
            // btnSoftKeyBoard6
            // 
            this.btnSoftKeyBoard6.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard6.CustomTheme = false;
            this.btnSoftKeyBoard6.Location = new System.Drawing.Point(153, 3);
            this.btnSoftKeyBoard6.Name = "btnSoftKeyBoard6";
            this.btnSoftKeyBoard6.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard6.TabIndex = 37;
            this.btnSoftKeyBoard6.Text = "u";
            this.btnSoftKeyBoard6.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard6.Click += new System.EventHandler(this.btnSoftKeyBoard6_Click);
            // 
            // btnSoftKeyBoard7
            // 
            this.btnSoftKeyBoard7.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard7.CustomTheme = false;
            this.btnSoftKeyBoard7.Location = new System.Drawing.Point(183, 3);
            this.btnSoftKeyBoard7.Name = "btnSoftKeyBoard7";
            this.btnSoftKeyBoard7.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard7.TabIndex = 36;
            this.btnSoftKeyBoard7.Text = "v";
            this.btnSoftKeyBoard7.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard7.Click += new System.EventHandler(this.btnSoftKeyBoard7_Click);
            // 
            // btnSoftKeyBoard8
            // 
            this.btnSoftKeyBoard8.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard8.CustomTheme = false;
            this.btnSoftKeyBoard8.Location = new System.Drawing.Point(213, 3);
            this.btnSoftKeyBoard8.Name = "btnSoftKeyBoard8";
            this.btnSoftKeyBoard8.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard8.TabIndex = 40;
            this.btnSoftKeyBoard8.Text = "w";
            this.btnSoftKeyBoard8.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard8.Click += new System.EventHandler(this.btnSoftKeyBoard8_Click);
            // 
            // btnSoftKeyBoard9
            // 
            this.btnSoftKeyBoard9.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard9.CustomTheme = false;
            this.btnSoftKeyBoard9.Location = new System.Drawing.Point(243, 3);
            this.btnSoftKeyBoard9.Name = "btnSoftKeyBoard9";
            this.btnSoftKeyBoard9.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard9.TabIndex = 33;
            this.btnSoftKeyBoard9.Text = "x";
            this.btnSoftKeyBoard9.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard9.Click += new System.EventHandler(this.btnSoftKeyBoard9_Click);
            // 
            // btnSoftKeyBoard10
            // 
            this.btnSoftKeyBoard10.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard10.CustomTheme = false;
            this.btnSoftKeyBoard10.Location = new System.Drawing.Point(273, 3);
            this.btnSoftKeyBoard10.Name = "btnSoftKeyBoard10";
            this.btnSoftKeyBoard10.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard10.TabIndex = 34;
            this.btnSoftKeyBoard10.Text = "y";
            this.btnSoftKeyBoard10.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard10.Click += new System.EventHandler(this.btnSoftKeyBoard10_Click);
            // 
            // btnSoftKeyBoard11
            // 
            this.btnSoftKeyBoard11.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard11.CustomTheme = false;
            this.btnSoftKeyBoard11.Location = new System.Drawing.Point(303, 3);
            this.btnSoftKeyBoard11.Name = "btnSoftKeyBoard11";
            this.btnSoftKeyBoard11.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard11.TabIndex = 35;
            this.btnSoftKeyBoard11.Text = "z";
            this.btnSoftKeyBoard11.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard11.Click += new System.EventHandler(this.btnSoftKeyBoard11_Click);
            // 
            // btnSoftKeyBoard12
            // 
            this.btnSoftKeyBoard12.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard12.CustomTheme = false;
            this.btnSoftKeyBoard12.Location = new System.Drawing.Point(333, 3);
            this.btnSoftKeyBoard12.Name = "btnSoftKeyBoard12";
            this.btnSoftKeyBoard12.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard12.TabIndex = 32;
            this.btnSoftKeyBoard12.Text = "`";
            this.btnSoftKeyBoard12.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard12.Click += new System.EventHandler(this.btnSoftKeyBoard12_Click);
            // 
            // btnSoftKeyBoard13
            // 
            this.btnSoftKeyBoard13.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard13.CustomTheme = false;
            this.btnSoftKeyBoard13.Location = new System.Drawing.Point(363, 3);
            this.btnSoftKeyBoard13.Name = "btnSoftKeyBoard13";
            this.btnSoftKeyBoard13.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard13.TabIndex = 38;
            this.btnSoftKeyBoard13.Text = "-";
            this.btnSoftKeyBoard13.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard13.Click += new System.EventHandler(this.btnSoftKeyBoard13_Click);
            // 
            // btnSoftKeyBoard17
            // 
            this.btnSoftKeyBoard17.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard17.CustomTheme = false;
            this.btnSoftKeyBoard17.Location = new System.Drawing.Point(93, 33);
            this.btnSoftKeyBoard17.Name = "btnSoftKeyBoard17";
            this.btnSoftKeyBoard17.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard17.TabIndex = 31;
            this.btnSoftKeyBoard17.Text = "]";
            this.btnSoftKeyBoard17.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard17.Click += new System.EventHandler(this.btnSoftKeyBoard17_Click);
            // 
            // btnSoftKeyBoard18
            // 
            this.btnSoftKeyBoard18.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard18.CustomTheme = false;
            this.btnSoftKeyBoard18.Location = new System.Drawing.Point(123, 33);
            this.btnSoftKeyBoard18.Name = "btnSoftKeyBoard18";
            this.btnSoftKeyBoard18.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard18.TabIndex = 39;
            this.btnSoftKeyBoard18.Text = ";";
            this.btnSoftKeyBoard18.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard18.Click += new System.EventHandler(this.btnSoftKeyBoard18_Click);
            // 
            // btnSoftKeyBoard19
            // 
            this.btnSoftKeyBoard19.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard19.CustomTheme = false;
            this.btnSoftKeyBoard19.Location = new System.Drawing.Point(153, 33);
            this.btnSoftKeyBoard19.Name = "btnSoftKeyBoard19";
            this.btnSoftKeyBoard19.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard19.TabIndex = 42;
            this.btnSoftKeyBoard19.Text = "\'";
            this.btnSoftKeyBoard19.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard19.Click += new System.EventHandler(this.btnSoftKeyBoard19_Click);
            // 
            // btnSoftKeyBoard20
            // 
            this.btnSoftKeyBoard20.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard20.CustomTheme = false;
            this.btnSoftKeyBoard20.Location = new System.Drawing.Point(183, 33);
            this.btnSoftKeyBoard20.Name = "btnSoftKeyBoard20";
            this.btnSoftKeyBoard20.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard20.TabIndex = 22;
            this.btnSoftKeyBoard20.Text = ",";
            this.btnSoftKeyBoard20.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard20.Click += new System.EventHandler(this.btnSoftKeyBoard20_Click);
            // 
            // btnSoftKeyBoard21
            // 
            this.btnSoftKeyBoard21.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard21.CustomTheme = false;
            this.btnSoftKeyBoard21.Location = new System.Drawing.Point(213, 33);
            this.btnSoftKeyBoard21.Name = "btnSoftKeyBoard21";
            this.btnSoftKeyBoard21.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard21.TabIndex = 28;
            this.btnSoftKeyBoard21.Text = ".";
            this.btnSoftKeyBoard21.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard21.Click += new System.EventHandler(this.btnSoftKeyBoard21_Click);
            // 
            // btnSoftKeyBoard22
            // 
            this.btnSoftKeyBoard22.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard22.CustomTheme = false;
            this.btnSoftKeyBoard22.Location = new System.Drawing.Point(243, 33);
            this.btnSoftKeyBoard22.Name = "btnSoftKeyBoard22";
            this.btnSoftKeyBoard22.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard22.TabIndex = 50;
            this.btnSoftKeyBoard22.Text = "/";
            this.btnSoftKeyBoard22.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard22.Click += new System.EventHandler(this.btnSoftKeyBoard22_Click);
            // 
            // btnSoftKeyBoard23
            // 
            this.btnSoftKeyBoard23.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard23.CustomTheme = false;
            this.btnSoftKeyBoard23.Location = new System.Drawing.Point(273, 33);
            this.btnSoftKeyBoard23.Name = "btnSoftKeyBoard23";
            this.btnSoftKeyBoard23.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard23.TabIndex = 51;
            this.btnSoftKeyBoard23.Text = "1";
            this.btnSoftKeyBoard23.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard23.Click += new System.EventHandler(this.btnSoftKeyBoard23_Click);
            // 
            // btnSoftKeyBoard24
            // 
            this.btnSoftKeyBoard24.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard24.CustomTheme = false;
            this.btnSoftKeyBoard24.Location = new System.Drawing.Point(303, 33);
            this.btnSoftKeyBoard24.Name = "btnSoftKeyBoard24";
            this.btnSoftKeyBoard24.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard24.TabIndex = 43;
            this.btnSoftKeyBoard24.Text = "2";
            this.btnSoftKeyBoard24.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard24.Click += new System.EventHandler(this.btnSoftKeyBoard24_Click);
            // 
            // btnSoftKeyBoard25
            // 
            this.btnSoftKeyBoard25.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard25.CustomTheme = false;
            this.btnSoftKeyBoard25.Location = new System.Drawing.Point(333, 33);
            this.btnSoftKeyBoard25.Name = "btnSoftKeyBoard25";
            this.btnSoftKeyBoard25.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard25.TabIndex = 44;
            this.btnSoftKeyBoard25.Text = "3";
            this.btnSoftKeyBoard25.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard25.Click += new System.EventHandler(this.btnSoftKeyBoard25_Click);
            // 
            // btnSoftKeyBoard26
            // 
            this.btnSoftKeyBoard26.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard26.CustomTheme = false;
            this.btnSoftKeyBoard26.Location = new System.Drawing.Point(363, 33);
            this.btnSoftKeyBoard26.Name = "btnSoftKeyBoard26";
            this.btnSoftKeyBoard26.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard26.TabIndex = 45;
            this.btnSoftKeyBoard26.Text = "4";
            this.btnSoftKeyBoard26.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard26.Click += new System.EventHandler(this.btnSoftKeyBoard26_Click);
            // 
            // hsButton48
            // 
            this.hsButton48.BackColor = System.Drawing.Color.Transparent;
            this.hsTableLayoutPanel7.SetColumnSpan(this.hsButton48, 2);
            this.hsButton48.CustomTheme = false;
            this.hsButton48.Location = new System.Drawing.Point(3, 63);
            this.hsButton48.Name = "hsButton48";
            this.hsButton48.Size = new System.Drawing.Size(54, 24);
            this.hsButton48.TabIndex = 49;
            this.hsButton48.Text = "大写";
            this.hsButton48.UseVisualStyleBackColor = false;
            this.hsButton48.Click += new System.EventHandler(this.hsButton48_Click);
            // 
            // btnSoftKeyBoard27
            // 
            this.btnSoftKeyBoard27.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard27.CustomTheme = false;
            this.btnSoftKeyBoard27.Location = new System.Drawing.Point(63, 63);
            this.btnSoftKeyBoard27.Name = "btnSoftKeyBoard27";
            this.btnSoftKeyBoard27.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard27.TabIndex = 53;
            this.btnSoftKeyBoard27.Text = "5";
            this.btnSoftKeyBoard27.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard27.Click += new System.EventHandler(this.btnSoftKeyBoard27_Click);
            // 
            // btnSoftKeyBoard28
            // 
            this.btnSoftKeyBoard28.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard28.CustomTheme = false;
            this.btnSoftKeyBoard28.Location = new System.Drawing.Point(93, 63);
            this.btnSoftKeyBoard28.Name = "btnSoftKeyBoard28";
            this.btnSoftKeyBoard28.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard28.TabIndex = 46;
            this.btnSoftKeyBoard28.Text = "6";
            this.btnSoftKeyBoard28.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard28.Click += new System.EventHandler(this.btnSoftKeyBoard28_Click);
            // 
            // btnSoftKeyBoard29
            // 
            this.btnSoftKeyBoard29.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard29.CustomTheme = false;
            this.btnSoftKeyBoard29.Location = new System.Drawing.Point(123, 63);
            this.btnSoftKeyBoard29.Name = "btnSoftKeyBoard29";
            this.btnSoftKeyBoard29.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard29.TabIndex = 47;
            this.btnSoftKeyBoard29.Text = "7";
            this.btnSoftKeyBoard29.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard29.Click += new System.EventHandler(this.btnSoftKeyBoard29_Click);
            // 
            // btnSoftKeyBoard30
            // 
            this.btnSoftKeyBoard30.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard30.CustomTheme = false;
            this.btnSoftKeyBoard30.Location = new System.Drawing.Point(153, 63);
            this.btnSoftKeyBoard30.Name = "btnSoftKeyBoard30";
            this.btnSoftKeyBoard30.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard30.TabIndex = 48;
            this.btnSoftKeyBoard30.Text = "8";
            this.btnSoftKeyBoard30.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard30.Click += new System.EventHandler(this.btnSoftKeyBoard30_Click);
            // 
            // btnSoftKeyBoard31
            // 
            this.btnSoftKeyBoard31.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard31.CustomTheme = false;
            this.btnSoftKeyBoard31.Location = new System.Drawing.Point(183, 63);
            this.btnSoftKeyBoard31.Name = "btnSoftKeyBoard31";
            this.btnSoftKeyBoard31.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard31.TabIndex = 52;
            this.btnSoftKeyBoard31.Text = "9";
            this.btnSoftKeyBoard31.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard31.Click += new System.EventHandler(this.btnSoftKeyBoard31_Click);
            // 
            // btnSoftKeyBoard32
            // 
            this.btnSoftKeyBoard32.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard32.CustomTheme = false;
            this.btnSoftKeyBoard32.Location = new System.Drawing.Point(213, 63);
            this.btnSoftKeyBoard32.Name = "btnSoftKeyBoard32";
            this.btnSoftKeyBoard32.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard32.TabIndex = 58;
            this.btnSoftKeyBoard32.Text = "0";
            this.btnSoftKeyBoard32.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard32.Click += new System.EventHandler(this.btnSoftKeyBoard32_Click);
            // 
            // btnSoftKeyBoard33
            // 
            this.btnSoftKeyBoard33.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard33.CustomTheme = false;
            this.btnSoftKeyBoard33.Location = new System.Drawing.Point(243, 63);
            this.btnSoftKeyBoard33.Name = "btnSoftKeyBoard33";
            this.btnSoftKeyBoard33.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard33.TabIndex = 59;
            this.btnSoftKeyBoard33.Text = "a";
            this.btnSoftKeyBoard33.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard33.Click += new System.EventHandler(this.btnSoftKeyBoard33_Click);
            // 
            // btnSoftKeyBoard34
            // 
            this.btnSoftKeyBoard34.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard34.CustomTheme = false;
            this.btnSoftKeyBoard34.Location = new System.Drawing.Point(273, 63);
            this.btnSoftKeyBoard34.Name = "btnSoftKeyBoard34";
            this.btnSoftKeyBoard34.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard34.TabIndex = 57;
            this.btnSoftKeyBoard34.Text = "b";
            this.btnSoftKeyBoard34.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard34.Click += new System.EventHandler(this.btnSoftKeyBoard34_Click);
            // 
            // btnSoftKeyBoard35
            // 
            this.btnSoftKeyBoard35.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard35.CustomTheme = false;
            this.btnSoftKeyBoard35.Location = new System.Drawing.Point(303, 63);
            this.btnSoftKeyBoard35.Name = "btnSoftKeyBoard35";
            this.btnSoftKeyBoard35.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard35.TabIndex = 54;
            this.btnSoftKeyBoard35.Text = "c";
            this.btnSoftKeyBoard35.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard35.Click += new System.EventHandler(this.btnSoftKeyBoard35_Click);
            // 
            // btnSoftKeyBoard36
            // 
            this.btnSoftKeyBoard36.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard36.CustomTheme = false;
            this.btnSoftKeyBoard36.Location = new System.Drawing.Point(333, 63);
            this.btnSoftKeyBoard36.Name = "btnSoftKeyBoard36";
            this.btnSoftKeyBoard36.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard36.TabIndex = 55;
            this.btnSoftKeyBoard36.Text = "d";
            this.btnSoftKeyBoard36.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard36.Click += new System.EventHandler(this.btnSoftKeyBoard36_Click);
            // 
            // btnSoftKeyBoard37
            // 
            this.btnSoftKeyBoard37.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard37.CustomTheme = false;
            this.btnSoftKeyBoard37.Location = new System.Drawing.Point(363, 63);
            this.btnSoftKeyBoard37.Name = "btnSoftKeyBoard37";
            this.btnSoftKeyBoard37.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard37.TabIndex = 56;
            this.btnSoftKeyBoard37.Text = "e";
            this.btnSoftKeyBoard37.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard37.Click += new System.EventHandler(this.btnSoftKeyBoard37_Click);
            // 
            // hsButton59
            // 
            this.hsButton59.BackColor = System.Drawing.Color.Transparent;
            this.hsTableLayoutPanel7.SetColumnSpan(this.hsButton59, 3);
            this.hsButton59.CustomTheme = false;
            this.hsButton59.Location = new System.Drawing.Point(3, 93);
            this.hsButton59.Name = "hsButton59";
            this.hsButton59.Size = new System.Drawing.Size(84, 24);
            this.hsButton59.TabIndex = 60;
            this.hsButton59.Text = "shift";
            this.hsButton59.UseVisualStyleBackColor = false;
            this.hsButton59.Click += new System.EventHandler(this.hsButton59_Click);
            // 
            // btnSoftKeyBoard38
            // 
            this.btnSoftKeyBoard38.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard38.CustomTheme = false;
            this.btnSoftKeyBoard38.Location = new System.Drawing.Point(93, 93);
            this.btnSoftKeyBoard38.Name = "btnSoftKeyBoard38";
            this.btnSoftKeyBoard38.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard38.TabIndex = 70;
            this.btnSoftKeyBoard38.Text = "f";
            this.btnSoftKeyBoard38.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard38.Click += new System.EventHandler(this.btnSoftKeyBoard38_Click);
            // 
            // btnSoftKeyBoard40
            // 
            this.btnSoftKeyBoard40.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard40.CustomTheme = false;
            this.btnSoftKeyBoard40.Location = new System.Drawing.Point(153, 93);
            this.btnSoftKeyBoard40.Name = "btnSoftKeyBoard40";
            this.btnSoftKeyBoard40.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard40.TabIndex = 67;
            this.btnSoftKeyBoard40.Text = "h";
            this.btnSoftKeyBoard40.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard40.Click += new System.EventHandler(this.btnSoftKeyBoard40_Click);
            // 
            // btnSoftKeyBoard39
            // 
            this.btnSoftKeyBoard39.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard39.CustomTheme = false;
            this.btnSoftKeyBoard39.Location = new System.Drawing.Point(123, 93);
            this.btnSoftKeyBoard39.Name = "btnSoftKeyBoard39";
            this.btnSoftKeyBoard39.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard39.TabIndex = 68;
            this.btnSoftKeyBoard39.Text = "g";
            this.btnSoftKeyBoard39.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard39.Click += new System.EventHandler(this.btnSoftKeyBoard39_Click);
            // 
            // btnSoftKeyBoard41
            // 
            this.btnSoftKeyBoard41.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard41.CustomTheme = false;
            this.btnSoftKeyBoard41.Location = new System.Drawing.Point(183, 93);
            this.btnSoftKeyBoard41.Name = "btnSoftKeyBoard41";
            this.btnSoftKeyBoard41.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard41.TabIndex = 73;
            this.btnSoftKeyBoard41.Text = "i";
            this.btnSoftKeyBoard41.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard41.Click += new System.EventHandler(this.btnSoftKeyBoard41_Click);
            // 
            // btnSoftKeyBoard42
            // 
            this.btnSoftKeyBoard42.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard42.CustomTheme = false;
            this.btnSoftKeyBoard42.Location = new System.Drawing.Point(213, 93);
            this.btnSoftKeyBoard42.Name = "btnSoftKeyBoard42";
            this.btnSoftKeyBoard42.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard42.TabIndex = 72;
            this.btnSoftKeyBoard42.Text = "j";
            this.btnSoftKeyBoard42.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard42.Click += new System.EventHandler(this.btnSoftKeyBoard42_Click);
            // 
            // btnSoftKeyBoard43
            // 
            this.btnSoftKeyBoard43.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard43.CustomTheme = false;
            this.btnSoftKeyBoard43.Location = new System.Drawing.Point(243, 93);
            this.btnSoftKeyBoard43.Name = "btnSoftKeyBoard43";
            this.btnSoftKeyBoard43.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard43.TabIndex = 71;
            this.btnSoftKeyBoard43.Text = "k";
            this.btnSoftKeyBoard43.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard43.Click += new System.EventHandler(this.btnSoftKeyBoard43_Click);
            // 
            // btnSoftKeyBoard44
            // 
            this.btnSoftKeyBoard44.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard44.CustomTheme = false;
            this.btnSoftKeyBoard44.Location = new System.Drawing.Point(273, 93);
            this.btnSoftKeyBoard44.Name = "btnSoftKeyBoard44";
            this.btnSoftKeyBoard44.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard44.TabIndex = 64;
            this.btnSoftKeyBoard44.Text = "l";
            this.btnSoftKeyBoard44.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard44.Click += new System.EventHandler(this.btnSoftKeyBoard44_Click);
            // 
            // btnSoftKeyBoard45
            // 
            this.btnSoftKeyBoard45.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard45.CustomTheme = false;
            this.btnSoftKeyBoard45.Location = new System.Drawing.Point(303, 93);
            this.btnSoftKeyBoard45.Name = "btnSoftKeyBoard45";
            this.btnSoftKeyBoard45.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard45.TabIndex = 61;
            this.btnSoftKeyBoard45.Text = "m";
            this.btnSoftKeyBoard45.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard45.Click += new System.EventHandler(this.btnSoftKeyBoard45_Click);
            // 
            // btnSoftKeyBoard46
            // 
            this.btnSoftKeyBoard46.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard46.CustomTheme = false;
            this.btnSoftKeyBoard46.Location = new System.Drawing.Point(333, 93);
            this.btnSoftKeyBoard46.Name = "btnSoftKeyBoard46";
            this.btnSoftKeyBoard46.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard46.TabIndex = 62;
            this.btnSoftKeyBoard46.Text = "n";
            this.btnSoftKeyBoard46.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard46.Click += new System.EventHandler(this.btnSoftKeyBoard46_Click);
            // 
            // btnSoftKeyBoard47
            // 
            this.btnSoftKeyBoard47.BackColor = System.Drawing.Color.Transparent;
            this.btnSoftKeyBoard47.CustomTheme = false;
            this.btnSoftKeyBoard47.Location = new System.Drawing.Point(363, 93);
            this.btnSoftKeyBoard47.Name = "btnSoftKeyBoard47";
            this.btnSoftKeyBoard47.Size = new System.Drawing.Size(24, 24);
            this.btnSoftKeyBoard47.TabIndex = 65;
            this.btnSoftKeyBoard47.Text = "o";
            this.btnSoftKeyBoard47.UseVisualStyleBackColor = false;
            this.btnSoftKeyBoard47.Click += new System.EventHandler(this.btnSoftKeyBoard47_Click);
            // 
            // hsButton62
            // 
            this.hsButton62.BackColor = System.Drawing.Color.Transparent;
            this.hsButton62.CustomTheme = false;
            this.hsButton62.Location = new System.Drawing.Point(3, 123);
            this.hsButton62.Name = "hsButton62";
            this.hsButton62.Size = new System.Drawing.Size(20, 19);
            this.hsButton62.TabIndex = 63;
            this.hsButton62.Text = "软键盘";
            this.hsButton62.UseVisualStyleBackColor = false;
            this.hsButton62.Visible = false;
            // 
            // hsButton65
            // 
            this.hsButton65.BackColor = System.Drawing.Color.Transparent;
            this.hsButton65.CustomTheme = false;
            this.hsButton65.Location = new System.Drawing.Point(33, 123);
            this.hsButton65.Name = "hsButton65";
            this.hsButton65.Size = new System.Drawing.Size(20, 19);
            this.hsButton65.TabIndex = 66;
            this.hsButton65.Text = "软键盘";
            this.hsButton65.UseVisualStyleBackColor = false;
            this.hsButton65.Visible = false;
            // 
            // hsButton68
            // 
            this.hsButton68.BackColor = System.Drawing.Color.Transparent;
            this.hsButton68.CustomTheme = false;
            this.hsButton68.Location = new System.Drawing.Point(63, 123);
            this.hsButton68.Name = "hsButton68";
            this.hsButton68.Size = new System.Drawing.Size(20, 19);
            this.hsButton68.TabIndex = 69;
            this.hsButton68.Text = "软键盘";
            this.hsButton68.UseVisualStyleBackColor = false;
            this.hsButton68.Visible = false;
            // 
            // hsButton80
            // 
            this.hsButton80.BackColor = System.Drawing.Color.Transparent;
            this.hsTableLayoutPanel7.SetColumnSpan(this.hsButton80, 2);
            this.hsButton80.CustomTheme = false;
            this.hsButton80.Location = new System.Drawing.Point(333, 123);
            this.hsButton80.Name = "hsButton80";
            this.hsButton80.Size = new System.Drawing.Size(54, 24);
            this.hsButton80.TabIndex = 81;
            this.hsButton80.Text = "关闭";
            this.hsButton80.UseVisualStyleBackColor = false;
            this.hsButton80.Click += new System.EventHandler(this.hsButton80_Click);
            // 
            // lbLoginPassword
            // 
            this.lbLoginPassword.Image = global::Alnonex.Framework.AddIns.Properties.Resources.KeyBoardLeave;
            this.lbLoginPassword.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbLoginPassword.Location = new System.Drawing.Point(1329, 130);
            this.lbLoginPassword.Name = "lbLoginPassword";
            this.lbLoginPassword.Size = new System.Drawing.Size(34, 22);
            this.lbLoginPassword.TabIndex = 19;
            this.lbLoginPassword.Visible = false;
            this.lbLoginPassword.Click += new System.EventHandler(this.lbLoginPassword_Click);
            // 
            // hsPanel5
            // 
            this.hsPanel5.Controls.Add(this.ucTrade1);
            this.hsPanel5.Controls.Add(this.hsPanel7);
            this.hsPanel5.Controls.Add(this.hsPanel6);
            this.hsPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel5.Location = new System.Drawing.Point(0, 0);
            this.hsPanel5.Name = "hsPanel5";
            this.hsPanel5.Size = new System.Drawing.Size(1473, 263);
            this.hsPanel5.TabIndex = 8;
            // 
            // ucTrade1
            // 
            this.ucTrade1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucTrade1.Location = new System.Drawing.Point(148, 0);
            this.ucTrade1.Name = "ucTrade1";
            this.ucTrade1.Size = new System.Drawing.Size(1325, 263);
            this.ucTrade1.TabIndex = 15;
            // 
            // hsPanel7
            // 
            this.hsPanel7.Controls.Add(this.hsPanel9);
            this.hsPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel7.Location = new System.Drawing.Point(148, 0);
            this.hsPanel7.Name = "hsPanel7";
            this.hsPanel7.Size = new System.Drawing.Size(1325, 263);
            this.hsPanel7.TabIndex = 2;
            this.hsPanel7.Visible = false;
            // 
            // hsPanel9
            // 
            this.hsPanel9.AutoScroll = true;
            this.hsPanel9.Controls.Add(this.hsPanelInvestorBuy);
            this.hsPanel9.Controls.Add(this.hsPanelInvestorSell);
            this.hsPanel9.Controls.Add(this.hsPanelUnVisibleBtn);
            this.hsPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel9.Location = new System.Drawing.Point(0, 0);
            this.hsPanel9.Name = "hsPanel9";
            this.hsPanel9.Size = new System.Drawing.Size(1325, 263);
            this.hsPanel9.TabIndex = 1;
            // 
            // hsPanelInvestorBuy
            // 
            this.hsPanelInvestorBuy.Controls.Add(this.hsPanel23Third);
            this.hsPanelInvestorBuy.Controls.Add(this.hsPanel23First);
        }
        #endregion
    }
}
