/*
 * Status bar label with a transparent background whose text and spring flag can be set as add-in
 * parameters.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

using Alnonex.Framework.AddIn;
using Alnonex.Framework.Communication;
using Alnonex.Framework.IoC;

namespace Alnonex.Framework.AddIns
{
    [AddInToolStripItem("StatusLabel")]
    public class StatusToolStripItem : ToolStripStatusLabel
    {
        #region 属性
        /// <summary>
        /// 通讯
        /// </summary>
        private ICommunication communication;

        /// <summary>
        /// 通讯
        /// </summary>
        [Dependency]
        public ICommunication Communication
        {
            set { communication = value; }
        }
        #endregion


        #region 设计器生成代码区

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.BackColor = Color.Transparent;
        }

        // 必需的设计器变量。
        private System.ComponentModel.IContainer components;
        #endregion

        #region 构造函数
        public StatusToolStripItem()
        {
            InitializeComponent();
        }
        #endregion

        #region 菜单上下文

        /// <summary>
        /// 设置或者获取状态栏对象的弹性属性
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public new bool Spring
        {
            // When true, the label takes the leftover width of its strip; Spring only has this
            // effect when the owner is a StatusStrip.
            get { return base.Spring; }
            set { base.Spring = value; }
        }

        /// <summary>
        /// 文本属性
        /// </summary>
        [Browsable(false)]
        [AddInParameter]
        public new string Text
        {
            // Hides the inherited Text only to attach the add-in attributes; reads and writes go
            // straight to the base label.
            get { return base.Text; }
            set { base.Text = value; }
        }
        #endregion
    }
}
