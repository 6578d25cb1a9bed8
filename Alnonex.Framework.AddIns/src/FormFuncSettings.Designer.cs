using Alnonex.Framework.HSControls;

namespace Alnonex.Framework.AddIns
{
    partial class FormFuncSettings
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFuncSettings));
            this.tcFunction = new hsTabControlEx();
            this.tpSystem = new System.Windows.Forms.TabPage();
            this.hsPanel1 = new hsPanel();
            this.btnSysClose = new hsButton();
            this.hsGroupBox11 = new hsGroupBox();
            this.rdoExitNone = new hsRadioButton();
            this.rdoExitSystem = new hsRadioButton();
            this.rdoHideSystem = new hsRadioButton();
            this.hsGroupBox9 = new hsGroupBox();
            this.rbtnCloseShow = new hsRadioButton();
            this.rbtnCloseHide = new hsRadioButton();
            this.hsGroupBox10 = new hsGroupBox();
            this.rbtnIconShow = new hsRadioButton();
            this.rbtnIconHide = new hsRadioButton();
            this.hsGroupBox7 = new hsGroupBox();
            this.rbtnPopuMaxShow = new hsRadioButton();
            this.rbtnPopuMaxHide = new hsRadioButton();
            this.hsGroupBox8 = new hsGroupBox();
            this.rbtnStatusDestroy = new hsRadioButton();
            this.rbtnStatusHide = new hsRadioButton();
            this.hsGroupBox5 = new hsGroupBox();
            this.rbtnTabShow = new hsRadioButton();
            this.rbtnTabHide = new hsRadioButton();
            this.hsGroupBox6 = new hsGroupBox();
            this.rbtnStatusEdit = new hsRadioButton();
            this.rbtnStatusRun = new hsRadioButton();
            this.hsGroupBox4 = new hsGroupBox();
            this.hsNumericUpDown1 = new hsNumericUpDown();
            this.hsLabel2 = new hsLabel();
            this.hsGroupBox3 = new hsGroupBox();
            this.rbtnLanguageEnglish = new hsRadioButton();
            this.rbtnLanguageChinese = new hsRadioButton();
            this.tpMenu = new System.Windows.Forms.TabPage();
            this.btnClose = new hsButton();
            this.hsLabel1 = new hsLabel();
            this.btnButtom = new hsButton();
            this.btnTop = new hsButton();
            this.btnCancel = new hsButton();
            this.btnSelect = new hsButton();
            this.hsGroupBox2 = new hsGroupBox();
            this.lbSelect = new hsListBox();
            this.hsGroupBox1 = new hsGroupBox();
            this.lbReady = new hsListBox();
            ((System.ComponentModel.ISupportInitialize)(this.tcFunction)).BeginInit();
            this.tcFunction.SuspendLayout();
            this.tpSystem.SuspendLayout();
            this.hsPanel1.SuspendLayout();
            this.hsGroupBox11.SuspendLayout();
            this.hsGroupBox9.SuspendLayout();
            this.hsGroupBox10.SuspendLayout();
            this.hsGroupBox7.SuspendLayout();
            this.hsGroupBox8.SuspendLayout();
            this.hsGroupBox5.SuspendLayout();
            this.hsGroupBox6.SuspendLayout();
            this.hsGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsNumericUpDown1)).BeginInit();
            this.hsGroupBox3.SuspendLayout();
            this.tpMenu.SuspendLayout();
            this.hsGroupBox2.SuspendLayout();
            this.hsGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcFunction
            // 
            resources.ApplyResources(this.tcFunction, "tcFunction");
            this.tcFunction.Controls.Add(this.tpSystem);
            this.tcFunction.Controls.Add(this.tpMenu);
            this.tcFunction.Multiline = true;
            this.tcFunction.Name = "tcFunction";
            this.tcFunction.SelectedIndex = 0;
            // 
            // tpSystem
            // 
            this.tpSystem.BackColor = System.Drawing.Color.FromArgb(230, 237, 247);
            this.tpSystem.Controls.Add(this.hsPanel1);
            this.tpSystem.Controls.Add(this.hsGroupBox11);
            this.tpSystem.Controls.Add(this.hsGroupBox9);
            this.tpSystem.Controls.Add(this.hsGroupBox10);
            this.tpSystem.Controls.Add(this.hsGroupBox7);
            this.tpSystem.Controls.Add(this.hsGroupBox8);
            this.tpSystem.Controls.Add(this.hsGroupBox5);
            this.tpSystem.Controls.Add(this.hsGroupBox6);
            this.tpSystem.Controls.Add(this.hsGroupBox4);
            this.tpSystem.Controls.Add(this.hsGroupBox3);
            resources.ApplyResources(this.tpSystem, "tpSystem");
            this.tpSystem.Name = "tpSystem";
            // 
            // hsPanel1
            // 
            this.hsPanel1.Controls.Add(this.btnSysClose);
            resources.ApplyResources(this.hsPanel1, "hsPanel1");
            this.hsPanel1.Name = "hsPanel1";
            // 
            // btnSysClose
            // 
            this.btnSysClose.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnSysClose.CommandType = HSButton_CommandType.Close;
            this.btnSysClose.CustomTheme = false;
            this.btnSysClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.btnSysClose, "btnSysClose");
            this.btnSysClose.Name = "btnSysClose";
            this.btnSysClose.UseVisualStyleBackColor = true;
            // 
            // hsGroupBox11
            // 
            this.hsGroupBox11.Controls.Add(this.rdoExitNone);
            this.hsGroupBox11.Controls.Add(this.rdoExitSystem);
            this.hsGroupBox11.Controls.Add(this.rdoHideSystem);
            this.hsGroupBox11.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox11, "hsGroupBox11");
            this.hsGroupBox11.Name = "hsGroupBox11";
            this.hsGroupBox11.TabStop = false;
            // 
            // rdoExitNone
            // 
            resources.ApplyResources(this.rdoExitNone, "rdoExitNone");
            this.rdoExitNone.Checked = true;
            this.rdoExitNone.CustomTheme = false;
            this.rdoExitNone.Name = "rdoExitNone";
            this.rdoExitNone.TabStop = true;
            this.rdoExitNone.UseVisualStyleBackColor = false;
            this.rdoExitNone.Click += new System.EventHandler(this.rdoExitNone_Click);
            // 
            // rdoExitSystem
            // 
            resources.ApplyResources(this.rdoExitSystem, "rdoExitSystem");
            this.rdoExitSystem.CustomTheme = false;
            this.rdoExitSystem.Name = "rdoExitSystem";
            this.rdoExitSystem.UseVisualStyleBackColor = false;
            this.rdoExitSystem.Click += new System.EventHandler(this.rdoExitSystem_Click);
            // 
            // rdoHideSystem
            // 
            resources.ApplyResources(this.rdoHideSystem, "rdoHideSystem");
            this.rdoHideSystem.CustomTheme = false;
            this.rdoHideSystem.Name = "rdoHideSystem";
            this.rdoHideSystem.TagEx = "";
            this.rdoHideSystem.UseVisualStyleBackColor = false;
            this.rdoHideSystem.Click += new System.EventHandler(this.rdoHideSystem_Click);
            // 
            // hsGroupBox9
            // 
            this.hsGroupBox9.Controls.Add(this.rbtnCloseShow);
            this.hsGroupBox9.Controls.Add(this.rbtnCloseHide);
            this.hsGroupBox9.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox9, "hsGroupBox9");
            this.hsGroupBox9.Name = "hsGroupBox9";
            this.hsGroupBox9.TabStop = false;
            // 
            // rbtnCloseShow
            // 
            resources.ApplyResources(this.rbtnCloseShow, "rbtnCloseShow");
            this.rbtnCloseShow.Checked = true;
            this.rbtnCloseShow.CustomTheme = false;
            this.rbtnCloseShow.Name = "rbtnCloseShow";
            this.rbtnCloseShow.TabStop = true;
            this.rbtnCloseShow.UseVisualStyleBackColor = false;
            // 
            // rbtnCloseHide
            // 
            resources.ApplyResources(this.rbtnCloseHide, "rbtnCloseHide");
            this.rbtnCloseHide.CustomTheme = false;
            this.rbtnCloseHide.Name = "rbtnCloseHide";
            this.rbtnCloseHide.UseVisualStyleBackColor = false;
            this.rbtnCloseHide.CheckedChanged += new System.EventHandler(this.rbtnCloseHide_CheckedChanged);
            // 
            // hsGroupBox10
            // 
            this.hsGroupBox10.Controls.Add(this.rbtnIconShow);
            this.hsGroupBox10.Controls.Add(this.rbtnIconHide);
            this.hsGroupBox10.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox10, "hsGroupBox10");
            this.hsGroupBox10.Name = "hsGroupBox10";
            this.hsGroupBox10.TabStop = false;
            // 
            // rbtnIconShow
            // 
            resources.ApplyResources(this.rbtnIconShow, "rbtnIconShow");
            this.rbtnIconShow.CustomTheme = false;
            this.rbtnIconShow.Name = "rbtnIconShow";
            this.rbtnIconShow.UseVisualStyleBackColor = false;
            // 
            // rbtnIconHide
            // 
            resources.ApplyResources(this.rbtnIconHide, "rbtnIconHide");
            this.rbtnIconHide.Checked = true;
            this.rbtnIconHide.CustomTheme = false;
            this.rbtnIconHide.Name = "rbtnIconHide";
            this.rbtnIconHide.TabStop = true;
            this.rbtnIconHide.UseVisualStyleBackColor = false;
            this.rbtnIconHide.CheckedChanged += new System.EventHandler(this.rbtnIconHide_CheckedChanged);
            // 
            // hsGroupBox7
            // 
            this.hsGroupBox7.Controls.Add(this.rbtnPopuMaxShow);
            this.hsGroupBox7.Controls.Add(this.rbtnPopuMaxHide);
            this.hsGroupBox7.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox7, "hsGroupBox7");
            this.hsGroupBox7.Name = "hsGroupBox7";
            this.hsGroupBox7.TabStop = false;
            // 
            // rbtnPopuMaxShow
            // 
            resources.ApplyResources(this.rbtnPopuMaxShow, "rbtnPopuMaxShow");
            this.rbtnPopuMaxShow.Checked = true;
            this.rbtnPopuMaxShow.CustomTheme = false;
            this.rbtnPopuMaxShow.Name = "rbtnPopuMaxShow";
            this.rbtnPopuMaxShow.TabStop = true;
            this.rbtnPopuMaxShow.UseVisualStyleBackColor = false;
            // 
            // rbtnPopuMaxHide
            // 
            resources.ApplyResources(this.rbtnPopuMaxHide, "rbtnPopuMaxHide");
            this.rbtnPopuMaxHide.CustomTheme = false;
            this.rbtnPopuMaxHide.Name = "rbtnPopuMaxHide";
            this.rbtnPopuMaxHide.UseVisualStyleBackColor = false;
            this.rbtnPopuMaxHide.CheckedChanged += new System.EventHandler(this.rbtnPopuMaxHide_CheckedChanged);
            // 
            // hsGroupBox8
            // 
            this.hsGroupBox8.Controls.Add(this.rbtnStatusDestroy);
            this.hsGroupBox8.Controls.Add(this.rbtnStatusHide);
            this.hsGroupBox8.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox8, "hsGroupBox8");
            this.hsGroupBox8.Name = "hsGroupBox8";
            this.hsGroupBox8.TabStop = false;
            // 
            // rbtnStatusDestroy
            // 
            resources.ApplyResources(this.rbtnStatusDestroy, "rbtnStatusDestroy");
            this.rbtnStatusDestroy.CustomTheme = false;
            this.rbtnStatusDestroy.Name = "rbtnStatusDestroy";
            this.rbtnStatusDestroy.UseVisualStyleBackColor = false;
            // 
            // rbtnStatusHide
            // 
            resources.ApplyResources(this.rbtnStatusHide, "rbtnStatusHide");
            this.rbtnStatusHide.Checked = true;
            this.rbtnStatusHide.CustomTheme = false;
            this.rbtnStatusHide.Name = "rbtnStatusHide";
            this.rbtnStatusHide.TabStop = true;
            this.rbtnStatusHide.UseVisualStyleBackColor = false;
            this.rbtnStatusHide.CheckedChanged += new System.EventHandler(this.rbtnStatusHide_CheckedChanged);
            // 
            // hsGroupBox5
            // 
            this.hsGroupBox5.Controls.Add(this.rbtnTabShow);
            this.hsGroupBox5.Controls.Add(this.rbtnTabHide);
            this.hsGroupBox5.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox5, "hsGroupBox5");
            this.hsGroupBox5.Name = "hsGroupBox5";
            this.hsGroupBox5.TabStop = false;
            // 
            // rbtnTabShow
            // 
            resources.ApplyResources(this.rbtnTabShow, "rbtnTabShow");
            this.rbtnTabShow.Checked = true;
            this.rbtnTabShow.CustomTheme = false;
            this.rbtnTabShow.Name = "rbtnTabShow";
            this.rbtnTabShow.TabStop = true;
            this.rbtnTabShow.UseVisualStyleBackColor = false;
            // 
            // rbtnTabHide
            // 
            resources.ApplyResources(this.rbtnTabHide, "rbtnTabHide");
            this.rbtnTabHide.CustomTheme = false;
            this.rbtnTabHide.Name = "rbtnTabHide";
            this.rbtnTabHide.UseVisualStyleBackColor = false;
            this.rbtnTabHide.CheckedChanged += new System.EventHandler(this.rbtnTabHide_CheckedChanged);
            // 
            // hsGroupBox6
            // 
            this.hsGroupBox6.Controls.Add(this.rbtnStatusEdit);
            this.hsGroupBox6.Controls.Add(this.rbtnStatusRun);
            this.hsGroupBox6.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox6, "hsGroupBox6");
            this.hsGroupBox6.Name = "hsGroupBox6";
            this.hsGroupBox6.TabStop = false;
            // 
            // rbtnStatusEdit
            // 
            resources.ApplyResources(this.rbtnStatusEdit, "rbtnStatusEdit");
            this.rbtnStatusEdit.Checked = true;
            this.rbtnStatusEdit.CustomTheme = false;
            this.rbtnStatusEdit.Name = "rbtnStatusEdit";
            this.rbtnStatusEdit.TabStop = true;
            this.rbtnStatusEdit.UseVisualStyleBackColor = false;
            // 
            // rbtnStatusRun
            // 
            resources.ApplyResources(this.rbtnStatusRun, "rbtnStatusRun");
            this.rbtnStatusRun.CustomTheme = false;
            this.rbtnStatusRun.Name = "rbtnStatusRun";
            this.rbtnStatusRun.UseVisualStyleBackColor = false;
            this.rbtnStatusRun.CheckedChanged += new System.EventHandler(this.rbtnStatusRun_CheckedChanged);
            // 
            // hsGroupBox4
            // 
            this.hsGroupBox4.Controls.Add(this.hsNumericUpDown1);
            this.hsGroupBox4.Controls.Add(this.hsLabel2);
            this.hsGroupBox4.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox4, "hsGroupBox4");
            this.hsGroupBox4.Name = "hsGroupBox4";
            this.hsGroupBox4.TabStop = false;
            // 
            // hsNumericUpDown1
            // 
            resources.ApplyResources(this.hsNumericUpDown1, "hsNumericUpDown1");
            this.hsNumericUpDown1.Maximum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.hsNumericUpDown1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.hsNumericUpDown1.Name = "hsNumericUpDown1";
            this.hsNumericUpDown1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // hsLabel2
            // 
            resources.ApplyResources(this.hsLabel2, "hsLabel2");
            this.hsLabel2.CustomTheme = false;
            this.hsLabel2.Name = "hsLabel2";
            // 
            // hsGroupBox3
            // 
            this.hsGroupBox3.Controls.Add(this.rbtnLanguageEnglish);
            this.hsGroupBox3.Controls.Add(this.rbtnLanguageChinese);
            this.hsGroupBox3.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox3, "hsGroupBox3");
            this.hsGroupBox3.Name = "hsGroupBox3";
            this.hsGroupBox3.TabStop = false;
            // 
            // rbtnLanguageEnglish
            // 
            resources.ApplyResources(this.rbtnLanguageEnglish, "rbtnLanguageEnglish");
            this.rbtnLanguageEnglish.CustomTheme = false;
            this.rbtnLanguageEnglish.Name = "rbtnLanguageEnglish";
            this.rbtnLanguageEnglish.UseVisualStyleBackColor = true;
            // 
            // rbtnLanguageChinese
            // 
            resources.ApplyResources(this.rbtnLanguageChinese, "rbtnLanguageChinese");
            this.rbtnLanguageChinese.Checked = true;
            this.rbtnLanguageChinese.CustomTheme = false;
            this.rbtnLanguageChinese.Name = "rbtnLanguageChinese";
            this.rbtnLanguageChinese.TabStop = true;
            this.rbtnLanguageChinese.UseVisualStyleBackColor = true;
            this.rbtnLanguageChinese.CheckedChanged += new System.EventHandler(this.rbtnLanguageChinese_CheckedChanged);
            // 
            // tpMenu
            // 
            this.tpMenu.BackColor = System.Drawing.Color.FromArgb(230, 237, 247);
            this.tpMenu.Controls.Add(this.btnClose);
            this.tpMenu.Controls.Add(this.hsLabel1);
            this.tpMenu.Controls.Add(this.btnButtom);
            this.tpMenu.Controls.Add(this.btnTop);
            this.tpMenu.Controls.Add(this.btnCancel);
            this.tpMenu.Controls.Add(this.btnSelect);
            this.tpMenu.Controls.Add(this.hsGroupBox2);
            this.tpMenu.Controls.Add(this.hsGroupBox1);
            resources.ApplyResources(this.tpMenu, "tpMenu");
            this.tpMenu.Name = "tpMenu";
            // 
            // btnClose
            // 
            this.btnClose.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnClose.CommandType = HSButton_CommandType.Close;
            this.btnClose.CustomTheme = false;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // hsLabel1
            // 
            resources.ApplyResources(this.hsLabel1, "hsLabel1");
            this.hsLabel1.CustomTheme = false;
            this.hsLabel1.Name = "hsLabel1";
            // 
            // btnButtom
            // 
            this.btnButtom.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnButtom.CommandType = HSButton_CommandType.MoveDown;
            this.btnButtom.CustomTheme = false;
            resources.ApplyResources(this.btnButtom, "btnButtom");
            this.btnButtom.Name = "btnButtom";
            this.btnButtom.UseVisualStyleBackColor = true;
            this.btnButtom.Click += new System.EventHandler(this.btnButtom_Click);
            // 
            // btnTop
            // 
            this.btnTop.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnTop.CommandType = HSButton_CommandType.MoveUp;
            this.btnTop.CustomTheme = false;
            resources.ApplyResources(this.btnTop, "btnTop");
            this.btnTop.Name = "btnTop";
            this.btnTop.UseVisualStyleBackColor = true;
            this.btnTop.Click += new System.EventHandler(this.btnTop_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnCancel.CommandType = HSButton_CommandType.MoveLeft;
            this.btnCancel.CustomTheme = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSelect
            // 
            this.btnSelect.BackColor = System.Drawing.Color.FromArgb(234, 247, 254);
            this.btnSelect.CommandType = HSButton_CommandType.MoveRight;
            this.btnSelect.CustomTheme = false;
            resources.ApplyResources(this.btnSelect, "btnSelect");
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // hsGroupBox2
            // 
            this.hsGroupBox2.Controls.Add(this.lbSelect);
            this.hsGroupBox2.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox2, "hsGroupBox2");
            this.hsGroupBox2.Name = "hsGroupBox2";
            this.hsGroupBox2.TabStop = false;
            // 
            // lbSelect
            // 
            this.lbSelect.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbSelect, "lbSelect");
            this.lbSelect.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbSelect.FormattingEnabled = true;
            this.lbSelect.Name = "lbSelect";
            this.lbSelect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbSelect_MouseDoubleClick);
            // 
            // hsGroupBox1
            // 
            this.hsGroupBox1.Controls.Add(this.lbReady);
            this.hsGroupBox1.CustomTheme = false;
            resources.ApplyResources(this.hsGroupBox1, "hsGroupBox1");
            this.hsGroupBox1.Name = "hsGroupBox1";
            this.hsGroupBox1.TabStop = false;
            // 
            // lbReady
            // 
            this.lbReady.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.lbReady, "lbReady");
            this.lbReady.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.lbReady.FormattingEnabled = true;
            this.lbReady.Name = "lbReady";
            this.lbReady.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lbReady_MouseDoubleClick);
            // 
            // FormFuncSettings
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ColorTable.Back = System.Drawing.Color.WhiteSmoke;
            this.ColorTable.Border = System.Drawing.Color.FromArgb(55, 126, 168);
            this.ColorTable.CaptionActive = System.Drawing.Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionDeactive = System.Drawing.Color.FromArgb(98, 167, 233);
            this.ColorTable.CaptionText = System.Drawing.Color.FromArgb(40, 111, 152);
            this.ColorTable.ControlBoxActive = System.Drawing.Color.FromArgb(51, 136, 204);
            this.ColorTable.ControlBoxDeactive = System.Drawing.Color.FromArgb(88, 172, 218);
            this.ColorTable.ControlBoxHover = System.Drawing.Color.FromArgb(37, 107, 151);
            this.ColorTable.ControlBoxInnerBorder = System.Drawing.Color.FromArgb(128, 250, 250, 250);
            this.ColorTable.ControlBoxPressed = System.Drawing.Color.FromArgb(27, 76, 111);
            this.ColorTable.ControlCloseBoxHover = System.Drawing.Color.FromArgb(213, 66, 22);
            this.ColorTable.ControlCloseBoxPressed = System.Drawing.Color.FromArgb(171, 53, 17);
            this.ColorTable.InnerBorder = System.Drawing.Color.FromArgb(200, 250, 250, 250);
            this.Controls.Add(this.tcFunction);
            this.Name = "FormFuncSettings";
            this.ParentContainer = this.components;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormFuncSettings_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.tcFunction)).EndInit();
            this.tcFunction.ResumeLayout(false);
            this.tpSystem.ResumeLayout(false);
            this.hsPanel1.ResumeLayout(false);
            this.hsGroupBox11.ResumeLayout(false);
            this.hsGroupBox11.PerformLayout();
            this.hsGroupBox9.ResumeLayout(false);
            this.hsGroupBox9.PerformLayout();
            this.hsGroupBox10.ResumeLayout(false);
            this.hsGroupBox10.PerformLayout();
            this.hsGroupBox7.ResumeLayout(false);
            this.hsGroupBox7.PerformLayout();
            this.hsGroupBox8.ResumeLayout(false);
            this.hsGroupBox8.PerformLayout();
            this.hsGroupBox5.ResumeLayout(false);
            this.hsGroupBox5.PerformLayout();
            this.hsGroupBox6.ResumeLayout(false);
            this.hsGroupBox6.PerformLayout();
            this.hsGroupBox4.ResumeLayout(false);
            this.hsGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hsNumericUpDown1)).EndInit();
            this.hsGroupBox3.ResumeLayout(false);
            this.hsGroupBox3.PerformLayout();
            this.tpMenu.ResumeLayout(false);
            this.tpMenu.PerformLayout();
            this.hsGroupBox2.ResumeLayout(false);
            this.hsGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private hsTabControlEx tcFunction;
        private System.Windows.Forms.TabPage tpMenu;
        private hsButton btnCancel;
        private hsButton btnSelect;
        private hsGroupBox hsGroupBox2;
        private hsGroupBox hsGroupBox1;
        private hsButton btnButtom;
        private hsButton btnTop;
        private hsListBox lbSelect;
        private hsListBox lbReady;
        private hsLabel hsLabel1;
        private hsButton btnClose;
        private System.Windows.Forms.TabPage tpSystem;
        private hsButton btnSysClose;
        private hsGroupBox hsGroupBox9;
        private hsGroupBox hsGroupBox10;
        private hsGroupBox hsGroupBox7;
        private hsRadioButton rbtnPopuMaxShow;
        private hsRadioButton rbtnPopuMaxHide;
        private hsGroupBox hsGroupBox8;
        private hsRadioButton rbtnStatusDestroy;
        private hsRadioButton rbtnStatusHide;
        private hsGroupBox hsGroupBox5;
        private hsRadioButton rbtnTabShow;
        private hsRadioButton rbtnTabHide;
        private hsGroupBox hsGroupBox6;
        private hsRadioButton rbtnStatusEdit;
        private hsRadioButton rbtnStatusRun;
        private hsGroupBox hsGroupBox4;
        private hsNumericUpDown hsNumericUpDown1;
        private hsLabel hsLabel2;
        private hsGroupBox hsGroupBox3;
        private hsRadioButton rbtnLanguageEnglish;
        private hsRadioButton rbtnLanguageChinese;
        private hsRadioButton rbtnCloseShow;
        private hsRadioButton rbtnCloseHide;
        private hsRadioButton rbtnIconShow;
        private hsRadioButton rbtnIconHide;
        private hsGroupBox hsGroupBox11;
        private hsRadioButton rdoExitSystem;
        private hsRadioButton rdoHideSystem;
        private hsRadioButton rdoExitNone;
        private hsPanel hsPanel1;
    }
}
