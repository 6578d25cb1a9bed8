/*
 * Shows a filtered suggestion list under a TextBox inside a ToolStripDropDown that hosts a
 * headerless ListView. The owner calls Show with the full candidate list on each edit and passes
 * key presses to ProcessKey. Enter or a mouse click commits the selected row: the menu closes,
 * then Selected is raised with the AutoCompleteItem kept in the row's Tag. After opening, Show
 * gives focus back to the text box so typing continues there.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls.AutoCompleteMenu
{
    /// <summary>
    /// 文本框下方的自动完成菜单：列出显示文本包含输入内容（或拼音首字母以输入开头）的项，
    /// 上下键移动，回车或单击选中。
    /// </summary>
    public class AutoCompleteDropDown : IDisposable
    {
        private readonly TextBox owner;
        private readonly ToolStripDropDown dropDown;
        private readonly ListView list;
        private readonly ToolStripControlHost host;

        public AutoCompleteDropDown(TextBox owner)
        {
            this.owner = owner;
            list = new ListView();
            list.View = View.Details;
            list.HeaderStyle = ColumnHeaderStyle.None;
            list.FullRowSelect = true;
            list.MultiSelect = false;
            // Keeps the highlighted row visible even though keyboard focus stays in the text box.
            list.HideSelection = false;
            list.BorderStyle = BorderStyle.FixedSingle;
            // A single headerless column, so rows look like a plain menu. Show sets its width.
            list.Columns.Add("", 100);
            list.MouseClick += (s, e) => Commit();
            // AutoSize is off so the host keeps the size Show calculates instead of resizing
            // itself.
            host = new ToolStripControlHost(list) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoClose = true };
            dropDown.Items.Add(host);
            MaximumSize = new Size(200, 200);
        }

        /// <summary>选中一项时触发</summary>
        public event EventHandler<AutoCompleteSelectedEventArgs> Selected;

        public Size MaximumSize { get; set; }
        public ImageList ImageList { get { return list.SmallImageList; } set { list.SmallImageList = value; } }
        public bool IsOpen { get { return dropDown.Visible; } }
        public int VisibleItemCount { get { return list.Items.Count; } }

        /// <summary>按输入筛选候选项；有匹配时打开菜单，否则关闭</summary>
        public void Show(IEnumerable<AutoCompleteItem> items, string typed)
        {
            // The update brackets stop the list repainting while it is rebuilt.
            list.BeginUpdate();
            list.Items.Clear();
            // Trimmed, so whitespace-only input counts as empty and closes the menu.
            string t = (typed ?? string.Empty).Trim();
            foreach (AutoCompleteItem item in items)
            {
                if (Matches(item, t))
                {
                    ListViewItem lvi = new ListViewItem(item.Text, item.ImageIndex) { Tag = item };
                    list.Items.Add(lvi);
                }
            }
            list.EndUpdate();
            // Matches accepts every item when the input is empty, so the empty case is closed
            // here. A text box with no window handle also cannot own the dropdown.
            if (list.Items.Count == 0 || t.Length == 0 || !owner.IsHandleCreated)
            {
                Close();
                return;
            }
            // The first match is preselected, so Enter commits it without any arrow key.
            list.Items[0].Selected = true;
            // Example: font height 12 gives max(16, 18) = 18 per row. 5 items give 5*18+4 = 94,
            // and 20 items give 364, which is capped at 200. A text box 80 wide gives min(120,
            // 200) = 120, and one 300 wide gives 200.
            int rowHeight = Math.Max(owner.Font.Height + 4, 18);
            int height = Math.Min(MaximumSize.Height, list.Items.Count * rowHeight + 4);
            int width = Math.Min(Math.Max(owner.Width, 120), Math.Max(MaximumSize.Width, 120));
            list.Columns[0].Width = width - 6;
            list.Size = new Size(width, height);
            host.Size = list.Size;
            // Shown only when hidden. An open menu is just resized in place.
            if (!dropDown.Visible)
            {
                dropDown.Show(owner, new Point(0, owner.Height));
                owner.Focus();
            }
        }

        /// <summary>
        /// An item matches when its text contains the input, ignoring case. Otherwise it matches
        /// when the string from PinYinUtility.GetFirstPY for that text starts with the input.
        /// </summary>
        internal static bool Matches(AutoCompleteItem item, string typed)
        {
            if (typed.Length == 0) return true;
            if (item.Text != null && item.Text.IndexOf(typed, StringComparison.OrdinalIgnoreCase) >= 0) return true;
            return PinYinUtility.GetFirstPY(item.Text, false).StartsWith(typed, StringComparison.OrdinalIgnoreCase);
        }

        public void Close()
        {
            if (dropDown.Visible)
            {
                dropDown.Close();
            }
        }

        /// <summary>处理文本框的按键：上下移动选中项，回车确认，Esc 关闭；处理了返回 true</summary>
        public bool ProcessKey(Keys key)
        {
            // Returns false when closed or empty, so the text box handles the key as usual.
            if (!IsOpen || list.Items.Count == 0) return false;
            int index = list.SelectedIndices.Count > 0 ? list.SelectedIndices[0] : -1;
            switch (key)
            {
                case Keys.Down:
                    // With nothing selected the index is -1, so Down goes to row 0. Up also clamps
                    // to row 0, and Down on the last row stays there.
                    Select(Math.Min(index + 1, list.Items.Count - 1));
                    return true;
                case Keys.Up:
                    Select(Math.Max(index - 1, 0));
                    return true;
                case Keys.Enter:
                    Commit();
                    return true;
                case Keys.Escape:
                    Close();
                    return true;
            }
            return false;
        }

        private void Select(int index)
        {
            if (index < 0) return;
            // MultiSelect is off, so selecting this row clears the previous selection.
            // EnsureVisible scrolls it into view.
            list.Items[index].Selected = true;
            list.Items[index].EnsureVisible();
        }

        private void Commit()
        {
            if (list.SelectedItems.Count > 0)
            {
                AutoCompleteItem item = (AutoCompleteItem)list.SelectedItems[0].Tag;
                // Closes before raising Selected, so a handler that changes the text and calls
                // Show again starts from a closed menu. With no selection, nothing happens.
                Close();
                if (Selected != null) Selected(this, new AutoCompleteSelectedEventArgs(item));
            }
        }

        public void Dispose()
        {
            dropDown.Dispose();
        }
    }

    public class AutoCompleteSelectedEventArgs : EventArgs
    {
        public AutoCompleteSelectedEventArgs(AutoCompleteItem item)
        {
            Item = item;
        }

        public AutoCompleteItem Item { get; private set; }
    }
}
