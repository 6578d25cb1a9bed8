/*
 * Lets the user pick which quote columns to show and keeps the choice in a plain text file, one
 * trimmed name per line. The constructor reads the file through LoadColumns and ticks every
 * offered name found in it. ok_Click writes the ticked names back and closes with OK. LoadColumns
 * is static, so other code can read the saved list without opening the dialog.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 报价盘列设置：从可选的行情列（tradeBizUnity.getQuoteColumnName）中勾选要显示的列，
    /// 确定后按顺序写入启动目录下的 Resources/QuoteColumns.txt（一行一个列名），返回 DialogResult.OK。
    /// 打开时按该文件勾选；文件不存在时全部不勾。
    /// </summary>
    public class QuoteNameForm : Form
    {
        private readonly CheckedListBox columnList = new CheckedListBox();

        /// <summary>列设置文件</summary>
        public static string ColumnFile
        {
            // The path is rebuilt on every access from the startup folder, so the reader and the
            // writer always use the same path.
            get { return Path.Combine(Path.Combine(Application.StartupPath, "Resources"), "QuoteColumns.txt"); }
        }

        /// <summary>已保存的显示列（没有设置时为空表）</summary>
        public static List<string> LoadColumns()
        {
            List<string> columns = new List<string>();
            if (File.Exists(ColumnFile))
            {
                foreach (string line in File.ReadAllLines(ColumnFile))
                {
                    // Blank and whitespace-only lines are dropped and surrounding spaces are
                    // removed. For example, the lines " A ", "" and "B" give [A, B].
                    if (line.Trim() != "") columns.Add(line.Trim());
                }
            }
            return columns;
        }

        public QuoteNameForm()
        {
            Text = "报价盘列设置";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(240, 360);

            columnList.CheckOnClick = true;
            columnList.Location = new Point(10, 10);
            columnList.Size = new Size(220, 300);
            List<string> saved = LoadColumns();
            foreach (string name in tradeBizUnity.getQuoteColumnName())
            {
                // Saved names that are no longer offered are not shown. The list follows the
                // offered order, not the order in the file.
                columnList.Items.Add(name, saved.Contains(name));
            }
            Controls.Add(columnList);

            Button ok = new Button { Text = "确定", Location = new Point(76, 322), Size = new Size(72, 26) };
            Button cancel = new Button { Text = "取消", Location = new Point(158, 322), Size = new Size(72, 26), DialogResult = DialogResult.Cancel };
            ok.Click += new EventHandler(ok_Click);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void ok_Click(object sender, EventArgs e)
        {
            // An empty selection is refused, so this dialog never writes an empty file.
            if (columnList.CheckedItems.Count == 0)
            {
                MessageBox.Show(this, "请至少选择一列！", Text);
                return;
            }
            List<string> columns = new List<string>();
            // CheckedItems follows the list order, so the file is written in the offered order,
            // not in the order the boxes were ticked.
            foreach (object item in columnList.CheckedItems)
            {
                columns.Add(item.ToString());
            }
            // Creates the Resources folder if it is missing. WriteAllLines then replaces the whole
            // file.
            Directory.CreateDirectory(Path.GetDirectoryName(ColumnFile));
            File.WriteAllLines(ColumnFile, columns.ToArray());
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
