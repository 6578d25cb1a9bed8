/*
 * Add-in toolbar that creates, switches and closes custom workspaces and lists the open tabs of
 * the "addInWorkspace" workspace. The toolbar starts with three fixed items: the tab drop-down,
 * the new-workspace split button and a separator. Each new workspace adds a split button after
 * them, tagged with the document id that AddInContainer returns. index counts the workspace
 * buttons on the bar and caps them at five, while no keeps growing so names are not reused.
 * Selecting a workspace or tab shows its panel and updates bold fonts and check marks to mark the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.MVP.SmartParts;
using Alnonex.Framework.UIFrame;

namespace Alnonex.Framework.AddIns
{
    [AddInPart("工作区管理", "Tools", "Alnonex", "1.0", "管理自定义工作区")]
    public class ToolView : AddInPartBase
    {
        /// <summary>
        /// Number of workspace buttons now on the toolbar, also used as the insert offset.
        /// tsmiClose_Click resets it and item_Click decrements it.
        /// </summary>
        private int index;
        /// <summary>
        /// Naming counter that is never decremented, so a closed workspace's number is not handed
        /// out again.
        /// </summary>
        private int no;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip;
        private Alnonex.Framework.HSControls.hsToolStripSplitButton tsbNewWorkSpace;
        private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiSave;
        private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiClose;
        private Alnonex.Framework.HSControls.hsToolStripMenuItem tsmiOpen;
        private System.Windows.Forms.ToolStripSeparator tssWorkSpace;
        private Alnonex.Framework.HSControls.hsToolStripDropDownButton tsddbWorkSpace;

        public ToolView()
        {
            InitializeComponent();
            // Attaches the designer-created items to their handlers here instead of in
            // InitializeComponent.
            tsbNewWorkSpace.ButtonClick += new EventHandler(tsbNewWorkSpace_ButtonClick);
            tsmiOpen.Click += new EventHandler(tsmiOpen_Click);
            tsmiSave.Click += new EventHandler(tsmiSave_Click);
            tsmiClose.Click += new EventHandler(tsmiClose_Click);
        }

        #region Events

        /// <summary>
        /// Subscribed in OnLoad; it takes no action.
        /// </summary>
        private void ToolView_SmartPartClosing(object sender, WorkspaceCancelEventArgs e)
        {

        }

        private void ToolView_SmartPartActivated(object sender, WorkspaceEventArgs e)
        {
            
        }

        #endregion

        public override void ScaleAddInBase(SizeF size)
        {
            
        }

        void tsmiOpen_Click(object sender, EventArgs e)
        {
            // Loads from the same "WorkSpace" folder name that tsmiSave_Click saves to.
            AddInContainer.LoadDocumentByFolder("WorkSpace");
        }

        void tsmiClose_Click(object sender, EventArgs e)
        {
            AddInContainer.CloseDocument();
            // Removes every item after the three fixed ones, going from the end so RemoveAt does
            // not shift indexes still to be visited. With 6 items, it removes indexes 5, 4 and 3.
            for(int i=toolStrip.Items.Count-1;i>2;i--)
            {
                toolStrip.Items.RemoveAt(i);
            }
            // Only index is reset; no keeps counting, so the next workspace continues the
            // numbering.
            index = 0;
        }

        void tsmiSave_Click(object sender, EventArgs e)
        {
            AddInContainer.SaveDocument("WorkSpace");
        }

        //新建工作区
        void tsbNewWorkSpace_ButtonClick(object sender, EventArgs e)
        {
            //根据选择工作区，加载插件到工作区
            if (this.index > 4)
            {
                // Reached when five workspace buttons already exist (index 5), so a sixth is
                // refused.
                MessageUtility.ShowTips("自定义工作区不能超过5个！");
                return;
            }
            // Both counters rise before the document is created, so the first workspace is named
            // with no = 1.
            this.index++;
            no++;
            string resultid = AddInContainer.NewBlackDocument("工作区" + no);
            NewWorkSpace(resultid);
        }
        /// <summary>
        /// Puts every workspace split button except the new-workspace button and the selected one
        /// back to a copy of the base font. It then bolds the selected button using the same base
        /// font.
        /// </summary>
        void SetSelectedToolItemStyle(hsToolStripSplitButton selectedButton)
        {
            foreach (ToolStripItem item in this.toolStrip.Items)
            {
                if(item is hsToolStripSplitButton)
                    if (!item.Equals(tsbNewWorkSpace) && !item.Equals(selectedButton))
                    {
                        item.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
                    }
            }            
            selectedButton.Font = new Font(this.tsbNewWorkSpace.Font, FontStyle.Bold);
        }
        void NewWorkSpace(string id)
        {
            if (string.IsNullOrWhiteSpace(id))
            {
                return;
            }
            // The Tag holds the document id, which button_ButtonClick and item_Click use to look
            // up the matching AddInPanel.
            hsToolStripSplitButton tb = new hsToolStripSplitButton();
            tb.Text = "工作区"+no;
            tb.Tag = id;
            tb.ButtonClick += button_ButtonClick;
            // Runs before insertion: the loop resets fonts on existing buttons, and the new button
            // is bolded directly.
            SetSelectedToolItemStyle(tb);
            hsToolStripMenuItem tsi = new hsToolStripMenuItem();
            tsi.Text = "关闭";
            tsi.Tag = id;
            tsi.Click += item_Click;
            tb.DropDownItems.AddRange(new ToolStripItem[] { tsi });
            // index has already been incremented, so the first workspace goes at position 3, right
            // after the separator, and later ones follow it.
            this.toolStrip.Items.Insert(2+this.index,tb);
        }

        void LoadWorkSpace()
        {
            // Rebuilt each time the list drops down (DropDownOpening, before it opens) so the list matches the tabs open right now.
            this.tsddbWorkSpace.DropDownItems.Clear();
            //菜单
            hsToolStripMenuItem miItem = null;
            hsToolStripMenuItem ciItem = null;
            foreach (object obj in AddInController.WorkItem.Workspaces["addInWorkspace"].SmartParts)
            {
                if (obj is AddInPanel)//主窗口所有页签
                {
                    AddInPanel panel = obj as AddInPanel;
                    // Tabs whose name contains the workspace prefix already have toolbar buttons,
                    // so they are left out of this list.
                    if (panel.Name.Contains("工作区"))//只取工作区页签
                        continue;
                    miItem = new hsToolStripMenuItem();
                    miItem.Text = panel.Name;
                    miItem.Click += new EventHandler(mitem_Click);
                    miItem.Tag = obj;                    
                    this.tsddbWorkSpace.DropDownItems.AddRange(new ToolStripItem[] { miItem });
                    // Checks the entry for the tab that is currently active.
                    if (obj.Equals(AddInController.WorkItem.Workspaces["addInWorkspace"].ActiveSmartPart))
                    {
                        miItem.Checked = true;
                    }
                    //页签所有菜单项 
                    foreach (Alnonex.Framework.AddIn.WinForms.Docking.IDockContent content in panel.Contents)//页签下的所有插件
                    {
                        // Each content is cast straight to AddInContent, and its part's
                        // AccessibleName becomes the submenu text.
                        AddInContent tcontent = (AddInContent)content;
                        ciItem = new hsToolStripMenuItem();
                        ciItem.Text = tcontent.AddPart.AccessibleName;
                        ciItem.Click += new EventHandler(citem_Click);
                        ciItem.Tag = tcontent;
                        miItem.DropDownItems.AddRange(new ToolStripItem[] { ciItem });
                    }
                }
            }
        }

        void citem_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            hsToolStripMenuItem item=sender as hsToolStripMenuItem;
            // The text passed is the AccessibleName that LoadWorkSpace put on the submenu item.
            AddInContainer.AddNewPart(item.Text);
        }

        void mitem_Click(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            hsToolStripMenuItem item = sender as hsToolStripMenuItem;
            if (item == null)
            {
                return;
            }
            // Here the Tag holds the AddInPanel object itself, set in LoadWorkSpace, not an id.
            AddInPanel ap = item.Tag as AddInPanel;
            if (ap == null)
            {
                return;
            }
            AddInController.WorkItem.Workspaces["addInWorkspace"].Show(ap);
            //改变新增工作区按钮的素颜
            foreach (ToolStripItem tsItem in this.toolStrip.Items)
            {
                if (tsItem is hsToolStripSplitButton)
                {
                    // Every split button, including the new-workspace button, goes back to the
                    // base font, because a regular tab rather than a workspace is now selected.
                    tsItem.Font = this.tsbNewWorkSpace.Font.Clone() as Font;
                }
            }
            //消除原页面上的选中按钮
            foreach (hsToolStripMenuItem mi in this.tsddbWorkSpace.DropDownItems)
            {
                // All entries are cleared before the clicked one is checked, so only one stays
                // checked.
                mi.Checked = false;
            }
            item.Checked = true;
        }

        /// <summary>
        /// Wired to DropDownOpening, so the list is rebuilt each time before it shows.
        /// </summary>
        void tsddbWorkSpace_Click(object sender, EventArgs e)
        {
            LoadWorkSpace();
        }

        void item_Click(object sender, EventArgs e)
        {
            // With no workspace buttons, there is nothing to close.
            if (this.index < 1)
            {
                return;
            }
            if (sender == null)
            {
                return;
            }
            hsToolStripMenuItem tsi = sender as hsToolStripMenuItem;
            if (tsi.Tag == null)
            {
                return;
            }
            // The Tag is the document id string, used as the key to find the panel among the
            // WorkItem's items.
            AddInPanel ap = AddInController.WorkItem.Items.Get<AddInPanel>(tsi.Tag.ToString());
            if (ap == null)
            {
                return;
            }
            AddInController.WorkItem.Workspaces["addInWorkspace"].Close(ap);
            // OwnerItem is the workspace split button this Close entry belongs to, so the whole
            // button is removed.
            this.toolStrip.Items.Remove(tsi.OwnerItem);
            this.index--;
        }

        void button_ButtonClick(object sender, EventArgs e)
        {
            if (sender == null)
            {
                return;
            }
            hsToolStripSplitButton tsi = sender as hsToolStripSplitButton;
            if (tsi.Tag == null)
            {
                return;
            }
            AddInPanel ap = AddInController.WorkItem.Items.Get<AddInPanel>(tsi.Tag.ToString());
            if (ap == null)
            {
                return;
            }
            // Shows the workspace panel, clears the tab check marks and bolds this button.
            AddInController.WorkItem.Workspaces["addInWorkspace"].Show(ap);
            //消除原页面上的选中按钮
            foreach (hsToolStripMenuItem mi in this.tsddbWorkSpace.DropDownItems)
            {
                mi.Checked = false;
            }
            SetSelectedToolItemStyle(tsi);
        }

        protected override void OnLoad(System.EventArgs e)
        {
            base.OnLoad(e);
            // Hooks into the same "addInWorkspace" workspace that the other handlers use.
            AddInController.WorkItem.Workspaces["addInWorkspace"].SmartPartActivated += new System.EventHandler<Alnonex.Framework.MVP.SmartParts.WorkspaceEventArgs>(ToolView_SmartPartActivated);
            AddInController.WorkItem.Workspaces["addInWorkspace"].SmartPartClosing += new System.EventHandler<Alnonex.Framework.MVP.SmartParts.WorkspaceCancelEventArgs>(ToolView_SmartPartClosing);
        }

        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            // In System render mode, painting is clipped 3 pixels short of the bottom edge.
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                Rectangle area = new Rectangle(0, 0, toolStrip.Width, toolStrip.Height - 3);
                e.Graphics.SetClip(area);
            }
        }

        //加载工作区
        public void tsb_Click(object sender, EventArgs e)
        {
            ToolStripButton tsb = sender as ToolStripButton;
            if (tsb != null)
            {
                // Expects Tag to be a List<object> whose second element is a comma-separated id
                // string. For example, "a,b" becomes the list ["a","b"], which is passed to
                // LoadDocument.
                string[] ids = (tsb.Tag as List<object>)[1].ToString().Split(',');
                AddInContainer.LoadDocument(new List<object>(ids));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ToolView));
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.tsddbWorkSpace = new Alnonex.Framework.HSControls.hsToolStripDropDownButton();
            this.tsbNewWorkSpace = new Alnonex.Framework.HSControls.hsToolStripSplitButton();
            this.tsmiOpen = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiSave = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tsmiClose = new Alnonex.Framework.HSControls.hsToolStripMenuItem();
            this.tssWorkSpace = new System.Windows.Forms.ToolStripSeparator();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip
            // 
            resources.ApplyResources(this.toolStrip, "toolStrip");
            this.toolStrip.BackColor = System.Drawing.Color.Transparent;
            this.toolStrip.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbWorkSpace,
            this.tsbNewWorkSpace,
            this.tssWorkSpace});
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip.Paint += new System.Windows.Forms.PaintEventHandler(this.toolStrip_Paint);
            // 
            // tsddbWorkSpace
            // 
            this.tsddbWorkSpace.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.WorkSpace;
            resources.ApplyResources(this.tsddbWorkSpace, "tsddbWorkSpace");
            this.tsddbWorkSpace.Name = "tsddbWorkSpace";
            this.tsddbWorkSpace.DropDownOpening += new System.EventHandler(this.tsddbWorkSpace_Click);
            // 
            // tsbNewWorkSpace
            // 
            this.tsbNewWorkSpace.BackColor = System.Drawing.Color.Transparent;
            this.tsbNewWorkSpace.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.None;
            this.tsbNewWorkSpace.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOpen,
            this.tsmiSave,
            this.tsmiClose});
            resources.ApplyResources(this.tsbNewWorkSpace, "tsbNewWorkSpace");
            this.tsbNewWorkSpace.Name = "tsbNewWorkSpace";
            // 
            // tsmiOpen
            // 
            this.tsmiOpen.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.Open;
            resources.ApplyResources(this.tsmiOpen, "tsmiOpen");
            this.tsmiOpen.Name = "tsmiOpen";
            // 
            // tsmiSave
            // 
            this.tsmiSave.BackColor = System.Drawing.SystemColors.Control;
            this.tsmiSave.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.Save;
            resources.ApplyResources(this.tsmiSave, "tsmiSave");
            this.tsmiSave.Name = "tsmiSave";
            // 
            // tsmiClose
            // 
            this.tsmiClose.CommandType = Alnonex.Framework.HSControls.HSButton_CommandType.Close;
            resources.ApplyResources(this.tsmiClose, "tsmiClose");
            this.tsmiClose.Name = "tsmiClose";
            // 
            // tssWorkSpace
            // 
            this.tssWorkSpace.Name = "tssWorkSpace";
            resources.ApplyResources(this.tssWorkSpace, "tssWorkSpace");
            // 
            // ToolView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.toolStrip);
            this.Name = "ToolView";
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
