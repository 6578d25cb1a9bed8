/*
 * Stores and restores column order, visibility and width per group name in a text file, and
 * applies them to the target grid. LoadColumnLayout applies the saved layout at once and hooks
 * DataBindingComplete so the layout is applied again after binding creates columns.
 * SaveColumnLayout writes the file and then re-reads it, so the file is always what gets applied.
 * Columns the target names as hidden are forced invisible and never take part in a layout.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>一列的布局：列名、显示顺序、是否显示、宽度</summary>
    public class ColumnLayoutItem
    {
        public string Name { get; set; }
        public string HeaderText { get; set; }
        public int DisplayIndex { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(HeaderText) ? Name : HeaderText;
        }
    }

    /// <summary>
    /// 列布局的保存和应用。每个分组（目标的 GroupName，即功能号）一个文件：
    /// LayoutDirectory\&lt;分组&gt;.layout，每行"列名|顺序|显示|宽度"。
    /// 网格还没有列时（数据稍后绑定），在第一次 DataBindingComplete 时再应用。
    /// </summary>
    public static class ColumnLayoutUtility
    {
        private static string layoutDirectory;
        /// <summary>
        /// Weakly keyed by grid, so an entry does not keep a grid alive. It also marks which grids
        /// already have the DataBindingComplete handler attached.
        /// </summary>
        private static readonly ConditionalWeakTable<DataGridView, IColumnLayoutTarget> pending = new ConditionalWeakTable<DataGridView, IColumnLayoutTarget>();

        /// <summary>布局文件所在目录，默认为程序目录下的 Layout</summary>
        public static string LayoutDirectory
        {
            get { return layoutDirectory ?? Path.Combine(Application.StartupPath, "Layout"); }
            set { layoutDirectory = value; }
        }

        public static string GetLayoutFile(string groupName)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                // Each invalid file-name character becomes '_', so "A/B" gives "A_B.layout".
                // Groups that differ only in such characters share a file.
                groupName = groupName.Replace(c, '_');
            }
            return Path.Combine(LayoutDirectory, groupName + ".layout");
        }

        /// <summary>隐藏列（逗号或分号分隔的列名）</summary>
        public static HashSet<string> GetHiddenColumns(IColumnLayoutTarget target)
        {
            string hidden = target.TargetGridHiddenColumns ?? string.Empty;
            // Names are trimmed, empty pieces are dropped and matching ignores case, so "Code,
            // name;;ID" gives Code, name and ID.
            return new HashSet<string>(hidden.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()), StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>给目标网格应用隐藏列和保存过的布局</summary>
        public static void LoadColumnLayout(IColumnLayoutTarget target)
        {
            if (target == null || target.TargetGrid == null || string.IsNullOrWhiteSpace(target.GroupName))
            {
                return;
            }
            DataGridView grid = target.TargetGrid;
            IColumnLayoutTarget existing;
            // Only the first target registered for a grid is kept. A later call with another
            // target for the same grid still applies once now, but the handler keeps using the
            // first target.
            if (!pending.TryGetValue(grid, out existing))
            {
                pending.Add(grid, target);
                grid.DataBindingComplete += (s, e) =>
                {
                    IColumnLayoutTarget t;
                    // This runs on every DataBindingComplete, not just the first, and re-reads the
                    // file each time; nothing removes the grid from pending.
                    if (pending.TryGetValue((DataGridView)s, out t))
                    {
                        Apply(t, ReadLayout(t.GroupName));
                    }
                };
            }
            // Also applied now for columns that already exist; with no columns yet, this call has
            // no effect.
            Apply(target, ReadLayout(target.GroupName));
        }

        /// <summary>网格当前的布局（不含隐藏列），按显示顺序</summary>
        public static List<ColumnLayoutItem> GetCurrentLayout(IColumnLayoutTarget target)
        {
            HashSet<string> hidden = GetHiddenColumns(target);
            return target.TargetGrid.Columns.Cast<DataGridViewColumn>()
                .Where(c => !hidden.Contains(c.Name))
                .OrderBy(c => c.DisplayIndex)
                .Select(c => new ColumnLayoutItem { Name = c.Name, HeaderText = c.HeaderText, DisplayIndex = c.DisplayIndex, Visible = c.Visible, Width = c.Width })
                .ToList();
        }

        /// <summary>保存布局并立即应用</summary>
        public static void SaveColumnLayout(IColumnLayoutTarget target, IList<ColumnLayoutItem> layout)
        {
            Directory.CreateDirectory(LayoutDirectory);
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < layout.Count; i++)
            {
                ColumnLayoutItem item = layout[i];
                // The order written is the item's position in the list, not its DisplayIndex,
                // giving lines such as "Amount|2|0|120".
                sb.AppendLine(string.Join("|", item.Name, i, item.Visible ? "1" : "0", item.Width));
            }
            File.WriteAllText(GetLayoutFile(target.GroupName), sb.ToString(), Encoding.UTF8);
            Apply(target, ReadLayout(target.GroupName));
        }

        public static List<ColumnLayoutItem> ReadLayout(string groupName)
        {
            List<ColumnLayoutItem> items = new List<ColumnLayoutItem>();
            string file = GetLayoutFile(groupName);
            if (!File.Exists(file))
            {
                return items;
            }
            foreach (string line in File.ReadAllLines(file, Encoding.UTF8))
            {
                string[] parts = line.Split('|');
                int order, width;
                // Lines with fewer than four fields, or with a non-integer order or width, are
                // skipped; extra fields are ignored. HeaderText is not stored, so it stays null.
                if (parts.Length < 4 || !int.TryParse(parts[1], out order) || !int.TryParse(parts[3], out width))
                {
                    continue;
                }
                items.Add(new ColumnLayoutItem { Name = parts[0], DisplayIndex = order, Visible = parts[2] == "1", Width = width });
            }
            return items;
        }

        private static void Apply(IColumnLayoutTarget target, List<ColumnLayoutItem> layout)
        {
            DataGridView grid = target.TargetGrid;
            HashSet<string> hidden = GetHiddenColumns(target);
            foreach (DataGridViewColumn column in grid.Columns)
            {
                if (hidden.Contains(column.Name))
                {
                    column.Visible = false;
                }
            }
            int next = 0;
            foreach (ColumnLayoutItem item in layout.OrderBy(i => i.DisplayIndex))
            {
                // Entries for hidden columns or for columns the grid lacks are skipped without
                // using a slot. For example, A(0), X(1), B(2) on a grid with only A and B places A
                // at 0 and B at 1.
                if (hidden.Contains(item.Name) || !grid.Columns.Contains(item.Name))
                {
                    continue;
                }
                DataGridViewColumn column = grid.Columns[item.Name];
                column.Visible = item.Visible;
                // A width of zero or less keeps the column's current width.
                if (item.Width > 0)
                {
                    column.Width = item.Width;
                }
                // Keeps each assigned DisplayIndex below the column count; columns not named in
                // the layout keep whatever positions the grid leaves them.
                if (next < grid.Columns.Count)
                {
                    column.DisplayIndex = next++;
                }
            }
        }
    }
}
