/*
 * Builds a drop-down menu of document commands for the injected add-in container and keeps its
 * items in step with the container's edit status. Each menu click forwards to one container
 * method. The status item toggles between Editable and Viewable and then redraws. The item listens
 * to the static AddInUtility.SystemPropertyChanged event and redraws on status changes. It also
 * redraws when it is placed on an owner, so the container must be injected before the item is
 * added to a strip or any status event arrives.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;

using Alnonex.Framework.IoC;
using Alnonex.Framework.Entity;
using system = System;
using System.Collections.Generic;
using Alnonex.Framework.Communication;
using Microsoft.Win32;
using Alnonex.Framework.AddIns.Properties;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 模块工具栏
    /// </summary>
    [AddInToolStripItem("AddInToolStripItem")]
    public class AddInToolStripItem : ToolStripMenuItem
    {
        #region 属性
        /// <summary>
        /// 装配环境
        /// </summary>
        private IAddInContainer addInContainer;
        /// <summary>
        /// 装配容器
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            // Set by dependency injection; Draw and every menu handler read this field without a
            // null check.
            set { addInContainer = value; }
        }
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

        #region 构造函数
        public AddInToolStripItem()
        {
            InitializeComponent();

            // The event is static, so it keeps a reference to this item until the Disposed handler
            // removes the subscription.
            AddInUtility.SystemPropertyChanged += AddInUtility_SystemPropertyChanged;

            Disposed += new EventHandler(AddInToolStripItem_Disposed);
            // Any status other than Editable switches to Editable. Draw is called right after the
            // change to update the check mark and the visible items.
            miStatus.Click += (sender, e) =>
            {
                if (addInContainer.Status == AddInStatus.Editable)
                {
                    addInContainer.Status = AddInStatus.Viewable;
                }
                else
                {
                    addInContainer.Status = AddInStatus.Editable;
                }

                Draw();
            };
            // Each of these forwards straight to the container. Hidden items cannot be clicked, so
            // in Viewable mode only Load and the status toggle are reachable.
            miNew.Click += (sender, e) => addInContainer.NewDocument();
            miLoad.Click += (sender, e) => addInContainer.LoadDocument();
            miSave.Click += (sender, e) => addInContainer.SaveDocument();
            miClose.Click += (sender, e) => addInContainer.CloseDocument();
            miAdd.Click += (sender, e) => addInContainer.AddNewPart();
            // The inline note marks false as the global linkage case.
            miLinkage.Click += (sender, e) => addInContainer.BuildLinkageHandler(false/*全局联动*/);
        }

        #endregion

        #region 事件
        private void AddInToolStripItem_Disposed(object sender, EventArgs e)
        {
            AddInUtility.SystemPropertyChanged -= AddInUtility_SystemPropertyChanged;
        }

        /// <summary>
        /// 装配单元属性改变事件处理函数
        /// </summary>
        /// <param name="e">装配单元属性改变事件参数</param>
        void AddInUtility_SystemPropertyChanged(SystemPropertyChangedEventArgs e)
        {
            // Notifications can still arrive through the static event after disposal; they are
            // ignored here.
            if (IsDisposed) { return; }
            //根据装配单元当前状态重画控件
            if (e.SystemPropertyType != SystemPropertyType.Status) return;
            Draw();
        }

        protected override void OnOwnerChanged(EventArgs e)
        {
            base.OnOwnerChanged(e);

            // An owner change is the first point at which the item sits on a strip, so the menu is
            // drawn to match the current status here.
            Draw();
        }
        #endregion

        /// <summary>
        /// 重画控件
        /// </summary>
        private void Draw()
        {
            // Only Editable counts as editable. In Viewable mode the status item is unchecked and
            // New, Edit (with its Add and Linkage sub-items), Save and Close are hidden, which
            // leaves Load visible.
            bool bEditable = addInContainer.Status == AddInStatus.Editable;

            miStatus.Checked = bEditable;

            miNew.Visible = bEditable;
            miEdit.Visible = bEditable;
            miSave.Visible = bEditable;
            miClose.Visible = bEditable;
        }

        #region 组件设计器生成的代码
        private IContainer components;
        private ToolStripMenuItem miStatus;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem miLoad;
        private ToolStripMenuItem miNew;
        private ToolStripMenuItem miEdit;
        private ToolStripMenuItem miSave;
        private ToolStripMenuItem miClose;
        private ToolStripMenuItem miAdd;
        private ToolStripMenuItem miLinkage;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(AddInToolStripItem));
            this.miStatus = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.miLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.miNew = new System.Windows.Forms.ToolStripMenuItem();
            this.miEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.miAdd = new System.Windows.Forms.ToolStripMenuItem();
            this.miLinkage = new System.Windows.Forms.ToolStripMenuItem();
            this.miSave = new System.Windows.Forms.ToolStripMenuItem();
            this.miClose = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // miStatus
            // 
            resources.ApplyResources(this.miStatus, "miStatus");
            this.miStatus.Name = "miStatus";
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // miLoad
            // 
            resources.ApplyResources(this.miLoad, "miLoad");
            this.miLoad.Name = "miLoad";
            // 
            // miNew
            // 
            resources.ApplyResources(this.miNew, "miNew");
            this.miNew.Name = "miNew";
            // 
            // miEdit
            // 
            resources.ApplyResources(this.miEdit, "miEdit");
            this.miEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miAdd,
            this.miLinkage});
            this.miEdit.Name = "miEdit";
            // 
            // miAdd
            // 
            resources.ApplyResources(this.miAdd, "miAdd");
            this.miAdd.Name = "miAdd";
            // 
            // miLinkage
            // 
            resources.ApplyResources(this.miLinkage, "miLinkage");
            this.miLinkage.Name = "miLinkage";
            // 
            // miSave
            // 
            resources.ApplyResources(this.miSave, "miSave");
            this.miSave.Name = "miSave";
            // 
            // miClose
            // 
            resources.ApplyResources(this.miClose, "miClose");
            this.miClose.Name = "miClose";
            // 
            // AddInToolStripItem
            // 
            resources.ApplyResources(this, "$this");
            this.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miStatus,
            this.toolStripSeparator1,
            this.miNew,
            this.miLoad,
            this.miEdit,
            this.miSave,
            this.miClose});

        }

        #endregion

    }
}
