/*
 * Dialog that lists a grid's non-hidden columns in display order and lets the user check which to
 * show and reorder them. On OK it writes the new order and visibility through
 * ColumnLayoutUtility.SaveColumnLayout, which also applies them to the grid. Cancel closes without
 * saving.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 列布局设置窗体：勾选要显示的列，上移/下移调整顺序，确定后保存到目标的分组并应用到网格
    /// </summary>
    public class ColumnLayoutForm : Form
    {
        private readonly IColumnLayoutTarget target;
        private readonly CheckedListBox list = new CheckedListBox();

        public ColumnLayoutForm(IColumnLayoutTarget target)
        {
            this.target = target;
            Text = "列布局设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(300, 320);

            list.Location = new Point(10, 10);
            list.Size = new Size(200, 300);
            list.CheckOnClick = true;
            Controls.Add(list);

            Button up = NewButton("上移", 20, (s, e) => Move(-1));
            Button down = NewButton("下移", 55, (s, e) => Move(1));
            Button ok = NewButton("确定", 230, (s, e) => Save());
            Button cancel = NewButton("取消", 265, (s, e) => Close());
            ok.DialogResult = DialogResult.OK;
            cancel.DialogResult = DialogResult.Cancel;
            AcceptButton = ok;
            CancelButton = cancel;

            // The list entries are the ColumnLayoutItem objects themselves, shown through their
            // ToString. Each is checked when its column is currently visible.
            foreach (ColumnLayoutItem item in ColumnLayoutUtility.GetCurrentLayout(target))
            {
                list.Items.Add(item, item.Visible);
            }
        }

        private Button NewButton(string text, int top, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(220, top), Size = new Size(70, 26) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void Move(int step)
        {
            int index = list.SelectedIndex;
            int to = index + step;
            // Nothing happens when no row is selected or the move would pass either end, such as
            // step -1 on the first row.
            if (index < 0 || to < 0 || to >= list.Items.Count)
            {
                return;
            }
            object item = list.Items[index];
            bool isChecked = list.GetItemChecked(index);
            // Removing an item drops its check state, so the state is read first and restored at
            // the new index.
            list.Items.RemoveAt(index);
            list.Items.Insert(to, item);
            list.SetItemChecked(to, isChecked);
            list.SelectedIndex = to;
        }

        private void Save()
        {
            List<ColumnLayoutItem> layout = new List<ColumnLayoutItem>();
            for (int i = 0; i < list.Items.Count; i++)
            {
                ColumnLayoutItem item = (ColumnLayoutItem)list.Items[i];
                // Each item's position in the list becomes its DisplayIndex, so the third row gets
                // 2. Width keeps the value read when the dialog opened.
                item.Visible = list.GetItemChecked(i);
                item.DisplayIndex = i;
                layout.Add(item);
            }
            ColumnLayoutUtility.SaveColumnLayout(target, layout);
            Close();
        }
    }
}
