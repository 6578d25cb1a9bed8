/*
 * Shows whether the data connection from the injected communication service is up, as an icon plus
 * a status string. Injecting Communication fetches the data handler from its DBFactory, subscribes
 * to its register and close events, and sets the initial icon and string. The events may arrive on
 * another thread, so each handler marshals onto the parent strip's thread before touching the
 * item. Each handler does nothing while the item has no parent. The string appears as the label
 * text while the mouse is over the item, or after a register or close event until the mouse
 * leaves.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.IoC;
using Alnonex.Framework.AddIns.Properties;


namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 连接状态标签
    /// </summary>
    [AddInToolStripItem("ConnetStatus")]
    public class ConnetStatusToolStripItem : ToolStripLabel
    {
        #region 设计器生成代码区
        private IContainer components;
        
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
            this.ForeColor = Color.FromArgb(71, 100, 148);
        }

        #endregion

        #region 属性
        /// <summary>
        /// 连接状态图片
        /// </summary>
        private string connectState;
        /// <summary>
        /// 连接状态图片
        /// </summary>
        public string ConnectState
        {
            // Holds the status string; Text only shows it on hover or right after a connection
            // event.
            get { return connectState; }
            set { connectState = value; }
        }

        /// <summary>
        /// 数据生长端
        /// </summary>
        IT2DataHandler t2;

        /// <summary>
        /// 通讯
        /// </summary>
        ICommunication communication;
        /// <summary>
        /// 通讯
        /// </summary>
        [Dependency]
        public ICommunication Communication
        {
            set
            {
                communication = value;
                // Initial must run after t2 is assigned, because it reads t2's Connected flag and
                // ServerAddress.
                t2 = communication.DBFactory.GetT2Data();
                t2.OnRegister += new OnRegisterEventHandler(t2_OnRegister);
                t2.OnClose += new OnCloseEventHandler(t2_OnClose);
                
                //初始化
                Initial();
            }
        }

        #endregion

        #region 构造函数
        public ConnetStatusToolStripItem()
        {
            InitializeComponent();
            this.MouseEnter += new EventHandler(ConnetStatusToolStripItem_MouseEnter);
            this.MouseLeave += new EventHandler(ConnetStatusToolStripItem_MouseLeave);
        }
        #endregion

        #region 公共方法

        /// <summary>
        /// 初始化
        /// </summary>
        private void Initial()
        {
            // Sets the icon and ConnectState but not Text, so the string first appears on hover.
            // When connected, the string is the ConnectOK resource followed by the server address
            // in square brackets.
            if (t2.Connected)
            {
                Image = Resources.Connect;
               
                ConnectState = Resources.ConnectOK + "[" + t2.ServerAddress + "]";
            }
            else
            {
                Image = Resources.UnConnect;
                
                ConnectState = Resources.ConnectFail;
            }
        }
        #endregion

        #region 事件处理
        private void t2_OnRegister(object sender, EventArgs e)
        {
            // A register event without a sender carries no server address and is ignored.
            if (sender == null)
            {
                return;
            }
            //如果没有父窗体，不进行操作。
            if (Parent == null) { return; }

            if (Parent.InvokeRequired)
            {
                // Invoke blocks the raising thread until OnRegisterHandler has run on the strip's
                // thread.
                Parent.Invoke(new EventHandler(OnRegisterHandler), new object[] { sender, e });
            }
            else
            {
                OnRegisterHandler(sender,e);
            }
        }

        private void OnRegisterHandler(object sender, EventArgs e)
        {
            // The sender is read as the data handler so the label shows the address it reports at
            // registration.
            var val = sender as IT2DataHandler;
            

            Image = Resources.Connect;
            ConnectState = Resources.ConnectOK + "[" + val.ServerAddress + "] ";
            // Text is set directly so the change shows without hovering; MouseLeave clears it
            // again.
            this.Text = ConnectState;
        }

        private void t2_OnClose(object sender, EventArgs e)
        {
            //如果没有父窗体，不进行操作。
            if (Parent == null) { return; }

            if (this.Parent.InvokeRequired)
            {
                // MethodInvoker fits the parameterless OnCloseHandler, so no arguments are passed
                // across.
                this.Parent.Invoke(new MethodInvoker(OnCloseHandler));
            }
            else
            {
                OnCloseHandler();
            }
        }

        private void OnCloseHandler()
        {
            Image = Resources.UnConnect;
            
            ConnectState = Resources.ConnectFail;
            this.Text = ConnectState;
        }

        private void ConnetStatusToolStripItem_MouseEnter(object sender, EventArgs e)
        {
            this.Text = ConnectState;
        }

        private void ConnetStatusToolStripItem_MouseLeave(object sender, EventArgs e)
        {
            // Leaving the item hides the status string, while ConnectState keeps it for the next
            // hover.
            this.Text = "";
        }


        #endregion
    }
}
