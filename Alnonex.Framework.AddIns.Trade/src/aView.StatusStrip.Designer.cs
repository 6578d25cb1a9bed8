using System;
using System.Collections.Generic;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : Alnonex.Framework.UIFrame.AddInPartBase
    {
        void InitializeComponentPart6()
        {
            this.toolStripLabelConnect.Click += new System.EventHandler(toolStripLabelConnect_Click);
            //
            // toolStripLabelInfo
            //
            this.toolStripLabelInfo.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabelInfo.AutoSize = false;
            this.toolStripLabelInfo.ForeColor = System.Drawing.Color.Red;
            this.toolStripLabelInfo.Name = "toolStripLabelInfo";
            this.toolStripLabelInfo.Size = new System.Drawing.Size(300, 20);

            // 
            // hsPanel20
            // 
            this.hsPanel20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.hsPanel20.Controls.Add(this.hsToolStrip1);
            this.hsPanel20.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel20.Location = new System.Drawing.Point(0, 604);
            this.hsPanel20.Name = "hsPanel20";
            this.hsPanel20.Size = new System.Drawing.Size(1473, 29);
            this.hsPanel20.TabIndex = 53;
            // 
            // hsToolStrip1
            // 
            this.hsToolStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(31)))), ((int)(((byte)(32)))));
            this.hsToolStrip1.CanOverflow = false;
            this.hsToolStrip1.CustomTheme = false;
            this.hsToolStrip1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsToolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLabel1,
            this.toolStripLabelIndex,
            this.toolStripIndexAll,
            this.toolStripLabelge1,
            this.toolStripIndexup,
            this.toolStripLabelge2,
            this.toolStripIndexpre,
            toolStripLabelge3,
            toolStripLabelBalance,
            toolStripLabelAmount,
            toolStripLabel3,
            toolStripLabel4,
            toolStripLabel7,
            toolStripLabel5,
            toolStripLabel9,
            toolStripLabel6,
            toolStripLabel11,
            toolStripLabel10,
            toolStripLabel8,
            toolStripLabel12,
            toolStripLabelInfo,
            toolStripLabelnull});
            this.hsToolStrip1.Location = new System.Drawing.Point(0, 0);
            this.hsToolStrip1.Name = "hsToolStrip1";
            this.hsToolStrip1.Size = new System.Drawing.Size(1471, 27);
            this.hsToolStrip1.TabIndex = 1;
            this.hsToolStrip1.Text = "hsToolStrip1";
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel1.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabelIndex
            // 
            this.toolStripLabelIndex.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelIndex.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelIndex.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelIndex.Name = "toolStripLabelIndex";
            this.toolStripLabelIndex.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripIndexAll
            // 
            this.toolStripIndexAll.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripIndexAll.AutoSize = false;
            this.toolStripIndexAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toolStripIndexAll.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripIndexAll.ForeColor = System.Drawing.Color.White;
            this.toolStripIndexAll.Name = "toolStripIndexAll";
            this.toolStripIndexAll.Size = new System.Drawing.Size(65, 23);
            this.toolStripIndexAll.MouseLeave += new System.EventHandler(this.toolStripIndexAll_MouseLeave);
            this.toolStripIndexAll.MouseHover += new System.EventHandler(this.toolStripIndexAll_MouseHover);
            // 
            // toolStripLabelge1
            // 
            this.toolStripLabelge1.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelge1.AutoSize = false;
            this.toolStripLabelge1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelge1.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelge1.Name = "toolStripLabelge1";
            this.toolStripLabelge1.Size = new System.Drawing.Size(1, 23);
            // 
            // toolStripIndexup
            // 
            this.toolStripIndexup.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripIndexup.AutoSize = false;
            this.toolStripIndexup.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toolStripIndexup.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripIndexup.ForeColor = System.Drawing.Color.White;
            this.toolStripIndexup.Name = "toolStripIndexup";
            this.toolStripIndexup.Size = new System.Drawing.Size(65, 23);
            this.toolStripIndexup.MouseLeave += new System.EventHandler(this.toolStripIndexup_MouseLeave);
            this.toolStripIndexup.MouseHover += new System.EventHandler(this.toolStripIndexup_MouseHover);
            // 
            // toolStripLabelge2
            // 
            this.toolStripLabelge2.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelge2.AutoSize = false;
            this.toolStripLabelge2.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelge2.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelge2.Name = "toolStripLabelge2";
            this.toolStripLabelge2.Size = new System.Drawing.Size(1, 23);
            // 
            // toolStripIndexpre
            // 
            this.toolStripIndexpre.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripIndexpre.AutoSize = false;
            this.toolStripIndexpre.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toolStripIndexpre.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripIndexpre.ForeColor = System.Drawing.Color.White;
            this.toolStripIndexpre.Name = "toolStripIndexpre";
            this.toolStripIndexpre.Size = new System.Drawing.Size(65, 23);
            this.toolStripIndexpre.MouseLeave += new System.EventHandler(this.toolStripIndexpre_MouseLeave);
            this.toolStripIndexpre.MouseHover += new System.EventHandler(this.toolStripIndexpre_MouseHover);
            // 
            // toolStripLabelge3
            // 
            this.toolStripLabelge3.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelge3.AutoSize = false;
            this.toolStripLabelge3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelge3.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelge3.Name = "toolStripLabelge3";
            this.toolStripLabelge3.Size = new System.Drawing.Size(1, 23);
            // 
            // toolStripLabelBalance
            // 
            this.toolStripLabelBalance.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelBalance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toolStripLabelBalance.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelBalance.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelBalance.Name = "toolStripLabelBalance";
            this.toolStripLabelBalance.Size = new System.Drawing.Size(0, 24);
            this.toolStripLabelBalance.MouseLeave += new System.EventHandler(this.toolStripLabelBalance_MouseLeave);
            this.toolStripLabelBalance.MouseHover += new System.EventHandler(this.toolStripLabelBalance_MouseHover);
            // 
            // toolStripLabelAmount
            // 
            this.toolStripLabelAmount.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelAmount.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(18)))), ((int)(((byte)(18)))), ((int)(((byte)(18)))));
            this.toolStripLabelAmount.Font = new System.Drawing.Font("微软雅黑", 9.2F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelAmount.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelAmount.Name = "toolStripLabelAmount";
            this.toolStripLabelAmount.Size = new System.Drawing.Size(0, 24);
            this.toolStripLabelAmount.MouseLeave += new System.EventHandler(this.toolStripLabelAmount_MouseLeave);
            this.toolStripLabelAmount.MouseHover += new System.EventHandler(this.toolStripLabelAmount_MouseHover);
            // 
            // toolStripLabel3
            // 
            this.toolStripLabel3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold);
            this.toolStripLabel3.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel3.Name = "toolStripLabel3";
            this.toolStripLabel3.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabel4
            // 
            this.toolStripLabel4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel4.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel4.Name = "toolStripLabel4";
            this.toolStripLabel4.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabel7
            // 
            this.toolStripLabel7.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel7.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel7.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel7.Name = "toolStripLabel7";
            this.toolStripLabel7.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabel5
            // 
            this.toolStripLabel5.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel5.AutoSize = false;
            this.toolStripLabel5.BackColor = System.Drawing.Color.Transparent;
            this.toolStripLabel5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripLabel5.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel5.Image = global::Alnonex.Framework.AddIns.Properties.Resources.lianjie1;
            this.toolStripLabel5.Name = "toolStripLabel5";
            this.toolStripLabel5.Size = new System.Drawing.Size(25, 20);
            this.toolStripLabel5.Text = "      ";
            this.toolStripLabel5.Click += new System.EventHandler(this.toolStripLabel5_Click);
            this.toolStripLabel5.MouseLeave += new System.EventHandler(this.toolStripLabel5_MouseLeave);
            this.toolStripLabel5.MouseHover += new System.EventHandler(this.toolStripLabel5_MouseHover);
            // 
            // toolStripLabel9
            // 
            this.toolStripLabel9.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel9.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel9.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel9.Name = "toolStripLabel9";
            this.toolStripLabel9.Size = new System.Drawing.Size(68, 24);
            this.toolStripLabel9.Text = "连接状态：";
            this.toolStripLabel9.Visible = false;
            // 
            // toolStripLabel6
            // 
            this.toolStripLabel6.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel6.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel6.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel6.Name = "toolStripLabel6";
            this.toolStripLabel6.Size = new System.Drawing.Size(104, 24);
            this.toolStripLabel6.Text = "账户状态：正常   ";
            // 
            // toolStripLabel11
            // 
            this.toolStripLabel11.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel11.AutoSize = false;
            this.toolStripLabel11.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel11.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel11.Name = "toolStripLabel11";
            this.toolStripLabel11.Size = new System.Drawing.Size(10, 29);
            this.toolStripLabel11.Text = "  ";
            // 
            // toolStripLabel10
            // 
            this.toolStripLabel10.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel10.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel10.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel10.Name = "toolStripLabel10";
            this.toolStripLabel10.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabel8
            // 
            this.toolStripLabel8.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel8.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabel8.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel8.Name = "toolStripLabel8";
            this.toolStripLabel8.Size = new System.Drawing.Size(68, 24);
            this.toolStripLabel8.Text = "系统状态：";
            // 
            // toolStripLabel12
            // 
            this.toolStripLabel12.ForeColor = System.Drawing.Color.White;
            this.toolStripLabel12.Name = "toolStripLabel12";
            this.toolStripLabel12.Size = new System.Drawing.Size(0, 24);
            // 
            // toolStripLabelnull
            // 
            this.toolStripLabelnull.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.toolStripLabelnull.AutoSize = false;
            this.toolStripLabelnull.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.toolStripLabelnull.ForeColor = System.Drawing.Color.White;
            this.toolStripLabelnull.Name = "toolStripLabelnull";
            this.toolStripLabelnull.Size = new System.Drawing.Size(200, 29);
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // alertControl1
            // 
            this.alertControl1.AutoFormDelay = 3000;
            // 
            // ucMenu1
            // 
            this.ucMenu1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucMenu1.Location = new System.Drawing.Point(0, 0);
            this.ucMenu1.Name = "ucMenu1";
            this.ucMenu1.Size = new System.Drawing.Size(1473, 87);
            this.ucMenu1.TabIndex = 54;
            // 
            // aView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.hsSplitContainer2);
            this.Controls.Add(this.ucMenu1);
            this.Controls.Add(this.hsPanel20);
            this.Name = "aView";
            this.Size = new System.Drawing.Size(1473, 633);
            this.SizeChanged += new System.EventHandler(this.aView_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.view_KeyDown);
            this.hsPanel3.ResumeLayout(false);
            this.hsPanel2.ResumeLayout(false);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel12.ResumeLayout(false);
            this.hsPanel73.ResumeLayout(false);
            this.hsFlowLayoutPanel20.ResumeLayout(false);
            this.hsPanel76.ResumeLayout(false);
            this.hsPanel10.ResumeLayout(false);
            this.hsPanel58.ResumeLayout(false);
            this.hsPanel61.ResumeLayout(false);
            this.hsPanel61.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbAccount)).EndInit();
            this.hsPanel33.ResumeLayout(false);
            this.hsTableLayoutPanel7.ResumeLayout(false);
            this.hsPanel5.ResumeLayout(false);
            this.hsPanel7.ResumeLayout(false);
            this.hsPanel9.ResumeLayout(false);
            this.hsPanelInvestorBuy.ResumeLayout(false);
            this.hsPanel23Third.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount4)).EndInit();
            this.hsPanel23Second.ResumeLayout(false);
            this.hsPanel23Second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorBuyPrice)).EndInit();
            this.hsPanelInvestorSell.ResumeLayout(false);
            this.hsPanel24Third.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvHoldAmount5)).EndInit();
            this.hsPanel24Second.ResumeLayout(false);
            this.hsPanel24Second.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudInvestorSellPrice)).EndInit();
            this.hsPanelUnVisibleBtn.ResumeLayout(false);
            this.hsPanel23Fourth.ResumeLayout(false);
            this.hsPanel15First.ResumeLayout(false);
            this.hsFlowLayoutPanel4.ResumeLayout(false);
            this.hsPanel17First.ResumeLayout(false);
            this.hsFlowLayoutPanel6.ResumeLayout(false);
            this.hsPanel20First.ResumeLayout(false);
            this.hsFlowLayoutPanel7.ResumeLayout(false);
            this.hsPanel14First.ResumeLayout(false);
            this.hsFlowLayoutPanel8.ResumeLayout(false);
            this.hsFlowLayoutPanel9.ResumeLayout(false);
            this.hsFlowLayoutPanel10.ResumeLayout(false);
            this.hsFlowLayoutPanel11.ResumeLayout(false);
            this.hsFlowLayoutPanel5.ResumeLayout(false);
            this.hsPanel16First.ResumeLayout(false);
            this.hsFlowLayoutPanel3.ResumeLayout(false);
            this.hsPanel6.ResumeLayout(false);
            this.hsPanel11.ResumeLayout(false);
            this.hsPanelLeftTop.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.navBarControl1)).EndInit();
            this.hsContextMenuStrip3.ResumeLayout(false);
            this.hsContextMenuStrip1.ResumeLayout(false);
            this.hsContextMenuStrip2.ResumeLayout(false);
            this.hsSplitContainer2.Panel1.ResumeLayout(false);
            this.hsSplitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hsSplitContainer2)).EndInit();
            this.hsSplitContainer2.ResumeLayout(false);
            this.hsPanel20.ResumeLayout(false);
            this.hsPanel20.PerformLayout();
            this.hsToolStrip1.ResumeLayout(false);
            this.hsToolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
