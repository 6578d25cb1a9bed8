/*
 * Builds a combined menu and tool bar for the host window and switches it between two layouts. In
 * the expanded layout the menu sits in menuStrip and the tool buttons show images only. In the
 * collapsed layout lblMenu stands in for the menu and pops the same items up in contextMenuStrip,
 * while the buttons show image and text. The menu items are moved, not copied, between the two
 * strips whenever a layout needs them. The tool bar holds one button per registered add-in part
 * ahead of the settings button, and it is rebuilt whenever the system reports an add-in part
 * change.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Alnonex.Framework.AddIn;
using static Alnonex.Framework.AddIn.Utilities;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.AddIns.Properties;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using Alnonex.Framework.HSControls.Strip;
using Alnonex.Framework.IoC;
using System.Drawing.Drawing2D;

namespace Alnonex.Framework.AddIns
{
    [AddInPart("组合工具条", "Tools", "Alnonex", "1.0", "组合工具条管理")]
    public partial class ToolStripView : AddInPartBase
    {
        #region 私有变量
        private static Get<Navigation> navigationGetter;
        private static Get<ToolStripObject> toolStripObjectGetter;
        #endregion

        #region 构造函数
        public ToolStripView()
        {
            InitializeComponent();
            this.toolStrip.Paint += new PaintEventHandler(toolStrip_Paint);
            this.Disposed += new EventHandler(ToolStripView_Disposed);
            // SystemPropertyChanged is static, so it would keep this view reachable after
            // disposal; the Disposed handler removes the subscription.
            AddInUtility.SystemPropertyChanged += AddInUtility_SystemPropertyChanged;
        }
        void ToolStripView_Disposed(object sender, EventArgs e)
        {
            AddInUtility.SystemPropertyChanged -= AddInUtility_SystemPropertyChanged;
        }
        private void AddInUtility_SystemPropertyChanged(SystemPropertyChangedEventArgs args)
        {
            // Events that arrive before the handle exists or after disposal are ignored, so the
            // tool strip is not rebuilt on a control that cannot show it.
            if (!this.IsHandleCreated || IsDisposed) return;

            switch (args.SystemPropertyType)
            {
                case SystemPropertyType.AddInPart:
                    RefreshToolStrip();
                    break;
            }
        }
        #endregion

        #region 私有方法
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LoadMenu();

            // Runs the splitter toggle once after the menu is loaded: if lblMenu is visible from
            // the resources the view opens expanded, if menuStrip is visible it opens collapsed,
            // and otherwise nothing changes.
            lblSplitter_Click(null, null);
        }
        private void LoadMenu()
        {
            // Cleared first so reloading does not append a second copy of the menu.
            this.menuStrip.Items.Clear();
            //1,加载菜单
            base.AddInController.CreateMenu(
                () => VersionUtility.Deserialize<Navigation>("MainMenuStrip"),
                (menu) =>
                {
                    try
                    {
                        // Layout is suspended while the tool strip items are loaded into the new
                        // menu, and the finally block resumes it even if loading throws.
                        menu.SuspendLayout();

                        //2,加载工具条按钮
                        base.AddInController.LoadToolStrip(
                            () => VersionUtility.Deserialize<ToolStripObject>("MenuStripObject"),
                            menu,
                            null);
                    }
                    finally
                    {
                        menu.ResumeLayout(false);
                    }
                },
                menuStrip,
                tsi_Click,
                (persistString) => base.AddInController.LoadToolStripItem(persistString, false, false),
                null);

            RefreshToolStrip();
        }

        private void tsi_Click(object sender, EventArgs e)
        {
            AddInArgsInfo addInArgInfo = (sender as System.Windows.Forms.ToolStripItem).Tag as AddInArgsInfo;
            // Items without an AddInArgsInfo tag do nothing.
            if (addInArgInfo == null) return;

            // A tag carrying only a part name, with no command ID and no tab index, opens the part
            // by name. Any other combination passes the whole info.
            if (!string.IsNullOrEmpty(addInArgInfo.AddInPartName) && string.IsNullOrEmpty(addInArgInfo.CommandID) && string.IsNullOrEmpty(addInArgInfo.TabIndex))
                base.AddInContainer.AddNewPart(addInArgInfo.AddInPartName);
            else
                base.AddInContainer.AddNewPart(addInArgInfo);
            this.Text = string.Format(Resources.CurrentPage, ProductInfo.PRODUCT_NAME, addInArgInfo.AddInPartName);
        }

        #endregion

        private void toolStrip_Paint(object sender, PaintEventArgs e)
        {
            if ((sender as ToolStrip).RenderMode == ToolStripRenderMode.System)
            {
                // In System render mode the clip is narrowed to leave out the bottom three pixel
                // rows for the rest of this paint pass.
                Rectangle rect = new Rectangle(0, 0, this.toolStrip.Width, this.toolStrip.Height - 3);
                e.Graphics.SetClip(rect);
            }
        }

        private void lblSplitter_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                if (this.lblMenu.Visible)
                {
                    // Menu items start in whichever strip was filled. Adding an item to another
                    // strip takes it out of its old owner, so the items are copied into an array
                    // first; adding while indexing contextMenuStrip.Items directly would shift the
                    // indices. Every item must be a ToolStripMenuItem, or the cast throws.
                    if (this.menuStrip.Items.Count == 0 && this.contextMenuStrip.Items.Count != 0)
                    {
                        int n = contextMenuStrip.Items.Count;
                        ToolStripMenuItem[] mitems = new ToolStripMenuItem[n];
                        for (int i = 0; i < n; i++)
                        {
                            mitems[i] = (ToolStripMenuItem)this.contextMenuStrip.Items[i];
                            mitems[i].ForeColor = Theme.MenuStrip_Text_DefaultColor;
                        }
                        menuStrip.Items.AddRange(mitems);
                    }
                    else
                    {
                        foreach (ToolStripItem tsi in this.menuStrip.Items)
                        {
                            tsi.ForeColor = Theme.MenuStrip_Text_DefaultColor;
                        }
                    }

                    this.lblMenu.Visible = false;
                    this.menuStrip.Visible = true;
                    // The expanded layout shows the tool buttons as images only, and
                    // SetDisplayStyle(true) in the other branch restores their text.
                    SetDisplayStyle(false);
                    this.lblSplitter.Image = Resources.Left;

                    {
                        ToolStripColorTable colorTable = new ToolStripColorTable();
                        colorTable.Base = Color.Transparent;
                        colorTable.Fore = Theme.MenuStrip_Text_DefaultColor;
                        // A fresh renderer is built on each expand so the menu picks up the
                        // current theme's text color on a transparent base.
                        this.menuStrip.Renderer = new ProfessionalToolStripRendererEx(colorTable);
                    }

                }
                else if (menuStrip.Visible)
                {
                    this.menuStrip.Visible = false;
                    this.lblMenu.Visible = true;
                    SetDisplayStyle(true);
                    this.lblSplitter.Image = Resources.Right;
                }
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }
        /// <summary>
        /// Applies to every item on the tool bar, the settings button included.
        /// </summary>
        private void SetDisplayStyle(bool showText)
        {
            foreach (ToolStripItem tsi in toolStrip.Items)
            {
                if (showText)
                {
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    tsi.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }
            }
        }
        private void btnMenu_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // Moves the menu items out of menuStrip the first time the popup is needed. Later
                // opens reuse them until an expand moves them back.
                if (contextMenuStrip.Items.Count == 0)
                {
                    int n = menuStrip.Items.Count;
                    ToolStripMenuItem[] mitems = new ToolStripMenuItem[n];
                    for (int i = 0; i < n; i++)
                    {
                        menuStrip.Items[i].ForeColor = this.Theme.MenuStrip_Text_DefaultColor;
                        mitems[i] = (ToolStripMenuItem)menuStrip.Items[i];
                        mitems[i].ForeColor = Theme.MenuStrip_Text_DefaultColor;
                    }
                    contextMenuStrip.Items.AddRange(mitems);
                }
                ToolStripColorTable colorTable = new ToolStripColorTable();
                colorTable.Base = Color.Transparent;
                colorTable.Fore = Theme.MenuStrip_Text_DefaultColor;
                this.contextMenuStrip.Renderer = new ProfessionalToolStripRendererEx(colorTable);

                // The point is in lblMenu client coordinates, so the popup opens just below the
                // label's left edge.
                this.contextMenuStrip.Show(this.lblMenu, new Point(this.lblMenu.ClientRectangle.X, this.lblMenu.ClientRectangle.Y + this.lblMenu.Height));



            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }


        }
        private void lblSplitter_MouseEnter(object sender, EventArgs e)
        {
            // Shows the hover variant of whichever arrow the current layout uses; MouseLeave
            // restores the plain one.
            if (menuStrip.Visible)
                this.lblSplitter.Image = Resources.LeftEnter;
            else if (lblMenu.Visible)
                this.lblSplitter.Image = Resources.RightEnter;
        }

        private void lblSplitter_MouseLeave(object sender, EventArgs e)
        {
            if (menuStrip.Visible)
                this.lblSplitter.Image = Resources.Left;
            else if (lblMenu.Visible)
                this.lblSplitter.Image = Resources.Right;
        }

        private void tsbSettings_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FormFuncSettings ffs = new FormFuncSettings();
                ffs.ShowDialog();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }


        private string GetCaption(AddInObjectInfo<AddInPartAttributeEx> addin)
        {
            // Any language name containing "zh" gets the Chinese caption; every other language
            // gets the English one.
            if (this.AddInContainer.Language.ToString().Contains("zh"))
                return addin.Attribute.ZhCaption;

            return addin.Attribute.EnCaption;
        }
        private void RefreshToolStrip()
        {
            int count = toolStrip.Items.Count;
            // Removes every item except the last, which is the settings button because new buttons
            // are always inserted at index 0. Trace with 4 items: indices 2, 1 and 0 are removed,
            // then i reaches -1 and the loop breaks. With 1 or 0 items, i starts below zero and
            // nothing is removed.
            for (int i = count - 2; i < count - 1; count--, i--)
            {
                if (i < 0)
                    break;
                toolStrip.Items.RemoveAt(i);
            }

            List<AddInObjectInfo<AddInPartAttributeEx>> adds = AddInUtility.AddInPartList;

            foreach (AddInObjectInfo<AddInPartAttributeEx> aoi in adds)
            {
                hsToolStripButton tsb = new hsToolStripButton();
                tsb.Click += button_Click;

                tsb.Text = GetCaption(aoi);
                // The Tag holds the part name that button_Click later opens.
                tsb.Tag = aoi.Attribute.Name;
                tsb.ToolTipText = GetCaption(aoi);
                tsb.CommandType = HSButton_CommandType.ToolStripItem_Workspaceview_LaunchAddIn;
                // The new button follows the current layout, matching what SetDisplayStyle set for
                // the existing buttons.
                if (this.lblMenu.Visible)
                {
                    tsb.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                }
                else
                {
                    tsb.DisplayStyle = ToolStripItemDisplayStyle.Image;
                }

                // Each insert at index 0 puts the buttons in reverse order of AddInPartList, and
                // the settings button stays last.
                this.toolStrip.Items.Insert(0, tsb);
            }
        }
        private void button_Click(object sender, EventArgs e)
        {
            string addInName = ((hsToolStripButton)sender).Tag.ToString();
            base.AddInContainer.AddNewPart(addInName);
        }

        private void lblMenu_MouseEnter(object sender, EventArgs e)
        {
            // A hover on lblMenu shows bold text and a sunken border, and MouseLeave restores
            // regular text with no border.
            lblMenu.Font = new Font(lblMenu.Font, FontStyle.Bold);
            lblMenu.BorderStyle = BorderStyle.Fixed3D;
        }

        private void lblMenu_MouseLeave(object sender, EventArgs e)
        {
            lblMenu.Font = new Font(lblMenu.Font, FontStyle.Regular);
            lblMenu.BorderStyle = BorderStyle.None;
        }

        public override void SetTheme(BaseTheme theme)
        {
            base.SetTheme(theme);
        }

        public override void ScaleAddInBase(SizeF size)
        {
            // Scaling is skipped while only the workspace is being scaled.
            if (AddInUtility.IsJustWorkSpaceScale) return;

            base.ScaleAddInBase(size);
        }
    }
}
