/*
 * Dialog that edits a grid's row height, font size and alternating-row coloring. The constructor
 * fills the editors from the grid, then ReadSaved overrides them with values from the group's
 * .grid file. OK runs Save, which applies the values to the grid and rewrites that file, while
 * Cancel changes nothing. The file sits beside the column layout file and shares its name.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Alnonex.Framework.HSControls
{
    /// <summary>
    /// 网格设置窗体：行高、字号、隔行变色。确定后应用到目标网格并按分组保存
    /// （ColumnLayoutUtility.LayoutDirectory\&lt;分组&gt;.grid，每行"名称=值"），下次打开时读出。
    /// </summary>
    public class GridSettingsForm : Form
    {
        private readonly IGridSettingsTarget target;
        /// <summary>
        /// These ranges also bound every value loaded into the editors; setting Value outside
        /// Minimum..Maximum throws, hence the clamping below.
        /// </summary>
        private readonly NumericUpDown rowHeight = new NumericUpDown { Minimum = 12, Maximum = 80 };
        private readonly NumericUpDown fontSize = new NumericUpDown { Minimum = 6, Maximum = 30, DecimalPlaces = 1, Increment = 0.5m };
        private readonly CheckBox alternating = new CheckBox { Text = "隔行变色", AutoSize = true };

        public GridSettingsForm(IGridSettingsTarget target)
        {
            this.target = target;
            Text = "网格设置";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(260, 150);

            AddRow("行高", rowHeight, 12);
            AddRow("字号", fontSize, 44);
            alternating.Location = new Point(80, 78);
            Controls.Add(alternating);

            Button ok = new Button { Text = "确定", Location = new Point(90, 112), Size = new Size(70, 26), DialogResult = DialogResult.OK };
            Button cancel = new Button { Text = "取消", Location = new Point(170, 112), Size = new Size(70, 26), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => { Save(); Close(); };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;

            DataGridView grid = target.TargetGrid;
            // Values are clamped into range, so a grid row height of 90 shows as 80 and a 5-point
            // font shows as 6.
            rowHeight.Value = Math.Min(rowHeight.Maximum, Math.Max(rowHeight.Minimum, grid.RowTemplate.Height));
            fontSize.Value = Math.Min(fontSize.Maximum, Math.Max(fontSize.Minimum, (decimal)grid.Font.Size));
            // Alternating coloring counts as on whenever any alternating back color is set.
            alternating.Checked = !grid.AlternatingRowsDefaultCellStyle.BackColor.IsEmpty;
            // Runs last so saved values win over those read from the grid.
            ReadSaved();
        }

        private void AddRow(string caption, Control editor, int top)
        {
            Controls.Add(new Label { Text = caption, Location = new Point(12, top + 3), AutoSize = true });
            editor.Location = new Point(80, top);
            editor.Width = 100;
            Controls.Add(editor);
        }

        private string SettingsFile
        {
            // Same path as the layout file but with ".grid" instead of ".layout", for example
            // Layout\A_B.grid.
            get { return Path.ChangeExtension(ColumnLayoutUtility.GetLayoutFile(target.GroupName), ".grid"); }
        }

        private void ReadSaved()
        {
            if (!File.Exists(SettingsFile)) return;
            foreach (string line in File.ReadAllLines(SettingsFile, Encoding.UTF8))
            {
                // Splits at the first '=' only, so a value may itself contain '='. Lines without
                // '=' and unknown names are ignored.
                string[] kv = line.Split(new[] { '=' }, 2);
                if (kv.Length != 2) continue;
                decimal d;
                switch (kv[0])
                {
                    case "RowHeight": if (decimal.TryParse(kv[1], out d)) rowHeight.Value = Math.Min(rowHeight.Maximum, Math.Max(rowHeight.Minimum, d)); break;
                    // FontSize is read with the invariant culture to match how Save writes it, so
                    // "10.5" works under any culture. Saved values are clamped the same way as the
                    // grid's.
                    case "FontSize": if (decimal.TryParse(kv[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out d)) fontSize.Value = Math.Min(fontSize.Maximum, Math.Max(fontSize.Minimum, d)); break;
                    case "Alternating": alternating.Checked = kv[1] == "1"; break;
                }
            }
        }

        private void Save()
        {
            DataGridView grid = target.TargetGrid;
            // The template covers rows added later; existing rows are resized one by one because
            // changing the template does not affect them.
            grid.RowTemplate.Height = (int)rowHeight.Value;
            foreach (DataGridViewRow row in grid.Rows)
            {
                row.Height = (int)rowHeight.Value;
            }
            grid.Font = new Font(grid.Font.FontFamily, (float)fontSize.Value, grid.Font.Style);
            // Same color as ControlTheme's default Grid_AlternatingBackColor. Color.Empty turns
            // alternating coloring off, and the constructor reads that back as unchecked.
            grid.AlternatingRowsDefaultCellStyle.BackColor = alternating.Checked ? Color.FromArgb(240, 246, 252) : Color.Empty;

            Directory.CreateDirectory(ColumnLayoutUtility.LayoutDirectory);
            File.WriteAllText(SettingsFile,
                "RowHeight=" + rowHeight.Value + Environment.NewLine +
                "FontSize=" + fontSize.Value.ToString(System.Globalization.CultureInfo.InvariantCulture) + Environment.NewLine +
                "Alternating=" + (alternating.Checked ? "1" : "0") + Environment.NewLine, Encoding.UTF8);
        }
    }
}
