/*
 * Shows static text telling the user where to find transfer records, and opens an external bank
 * address when one label is clicked. The address is read at click time from the shared
 * GlobalData.OutSideZhuanZhangLiuShui string, so the host can change it at any point before the
 * click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AddIns_Global_View;
using Alnonex.Framework.HSControls;


namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// <para>文件名: UCURLBank.cs</para>
    /// <para>版　本: v1.0</para>
    /// <para>日　期: 2014年11月21日</para>
    /// <para>描　述: 外置银行跳转-公共UC</para>
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public class UCURLBank : UserControl
    {
        #region 构造函数及成员变量
        /// <summary>
        /// 构造函数
        /// </summary>
        public UCURLBank()
        {
            InitializeComponent();
        }
        #endregion

        #region 事件处理相关
        #region private void hsLabel198_Click(object sender, EventArgs e)
        /// <summary>
        /// 专属银行网址
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hsLabel198_Click(object sender, EventArgs e)
        {
            //链接没有取到则不执行
            if (GlobalData.OutSideZhuanZhangLiuShui != "")
            {
                // Process.Start on a URL string asks the shell to open it with the default
                // handler. The empty-string guard above skips the call when no address has been
                // loaded; any launch failure is not caught here.
                System.Diagnostics.Process.Start(GlobalData.OutSideZhuanZhangLiuShui);
            }
        }
        #endregion
        #endregion

        #region 组件设计器生成的代码         
        private Alnonex.Framework.HSControls.hsPanel hsPanelURLBank;
        private Alnonex.Framework.HSControls.hsPanel hsPanel85;
        private Alnonex.Framework.HSControls.hsLabel hsLabel200;
        private Alnonex.Framework.HSControls.hsLabel hsLabel199;
        /// <summary>
        /// The only label with a Click handler, making it the clickable link text.
        /// </summary>
        private Alnonex.Framework.HSControls.hsLabel hsLabel198;
        private Alnonex.Framework.HSControls.hsLabel hsLabel46;

        /// <summary>
        /// 组件设计器成员变量
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 组件设计器生成的代码
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only when disposing is true.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设置控件属性
        /// </summary>
        private void InitializeComponent()
        {
            this.hsPanelURLBank = new Alnonex.Framework.HSControls.hsPanel();
            this.hsPanel85 = new Alnonex.Framework.HSControls.hsPanel();
            this.hsLabel200 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel199 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel198 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsLabel46 = new Alnonex.Framework.HSControls.hsLabel();
            this.hsPanelURLBank.SuspendLayout();
            this.hsPanel85.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsPanelURLBank
            // 
            this.hsPanelURLBank.Controls.Add(this.hsPanel85);
            this.hsPanelURLBank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanelURLBank.Location = new System.Drawing.Point(0, 0);
            this.hsPanelURLBank.Name = "hsPanelURLBank";
            this.hsPanelURLBank.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelURLBank.TabIndex = 32;
            // 
            // hsPanel85
            // 
            this.hsPanel85.Controls.Add(this.hsLabel200);
            this.hsPanel85.Controls.Add(this.hsLabel199);
            this.hsPanel85.Controls.Add(this.hsLabel198);
            this.hsPanel85.Controls.Add(this.hsLabel46);
            this.hsPanel85.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsPanel85.Location = new System.Drawing.Point(0, 0);
            this.hsPanel85.Name = "hsPanel85";
            this.hsPanel85.Size = new System.Drawing.Size(1325, 227);
            this.hsPanel85.TabIndex = 3;
            // 
            // hsLabel200
            // 
            this.hsLabel200.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel200.Location = new System.Drawing.Point(15, 99);
            this.hsLabel200.Name = "hsLabel200";
            this.hsLabel200.Size = new System.Drawing.Size(394, 23);
            this.hsLabel200.TabIndex = 3;
            this.hsLabel200.Text = "您的账户，在“业务中心—资金明细”当中查询。";
            this.hsLabel200.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // hsLabel199
            // 
            this.hsLabel199.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel199.Location = new System.Drawing.Point(502, 72);
            this.hsLabel199.Name = "hsLabel199";
            this.hsLabel199.Size = new System.Drawing.Size(43, 23);
            this.hsLabel199.TabIndex = 2;
            this.hsLabel199.Text = "登录";
            this.hsLabel199.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // hsLabel198
            // 
            this.hsLabel198.AutoSize = true;
            this.hsLabel198.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel198.Location = new System.Drawing.Point(284, 72);
            this.hsLabel198.Name = "hsLabel198";
            this.hsLabel198.Size = new System.Drawing.Size(218, 21);
            this.hsLabel198.TabIndex = 1;
            this.hsLabel198.Text = "您的转账流水，请点击链接（";
            this.hsLabel198.Click += new System.EventHandler(this.hsLabel198_Click);
            // 
            // hsLabel46
            // 
            this.hsLabel46.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.hsLabel46.Location = new System.Drawing.Point(47, 72);
            this.hsLabel46.Name = "hsLabel46";
            this.hsLabel46.Size = new System.Drawing.Size(235, 23);
            this.hsLabel46.TabIndex = 0;
            this.hsLabel46.Text = "您的转账流水，请点击链接";
            this.hsLabel46.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // UCURLBank
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.hsPanelURLBank);
            this.Name = "UCURLBank";
            this.Size = new System.Drawing.Size(1325, 227);
            this.hsPanelURLBank.ResumeLayout(false);
            this.hsPanel85.ResumeLayout(false);
            this.hsPanel85.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
