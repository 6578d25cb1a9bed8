/*
 * Shows a small fixed-size dialog where the user picks an export format and a target file for a
 * DataGridView, then writes the file through the provider that the chosen format creates. The
 * constructor fills the format list and works out a starting path. Changing the format or browsing
 * rewrites the file box. The export button runs ExportFile, shows either the error or the written
 * path, and closes with OK only when the export succeeded.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Alnonex.Framework.Office.DataGridViewExport;
using Alnonex.Framework.Office.Excel.NPOI.DataGridViewExport;
using Alnonex.Framework.Office.PDF.ITextSharp.DataGridViewExport;
using Alnonex.Framework.Office.Microsoft.DataGridViewExport;

namespace Alnonex.Framework.UIFrame
{
    /// <summary>
    /// 表格导出窗体：选择格式和文件，由对应的导出提供者写出文件，完成后提示。
    /// fileNames 为预设的文件名（取第一个非空的），topMost 为 true 时窗体置顶。
    /// </summary>
    public class DataGridViewExportForm : Form
    {
        /// <summary>
        /// 一种导出格式：显示名、扩展名、创建提供者
        /// </summary>
        private sealed class ExportFormat
        {
            public string Name;
            public string Extension;
            /// <summary>
            /// Receives the grid and the final file path. Every entry below passes null for the
            /// provider's other two constructor arguments.
            /// </summary>
            public Func<DataGridView, string, IExportProvider> Create;
            /// <summary>
            /// The combo box shows items through ToString, so Name is the text the user sees.
            /// </summary>
            public override string ToString() { return Name; }
        }

        /// <summary>
        /// Array order is the combo order, so FormatIndex 0 is the first entry. Two entries share
        /// ".xlsx" and two share ".pdf", so switching between the entries in such a pair leaves the
        /// file name unchanged.
        /// </summary>
        private static readonly ExportFormat[] formats = new ExportFormat[]
        {
            new ExportFormat { Name = "Excel (*.xlsx)", Extension = ".xlsx", Create = (g, f) => new NPOIXLSXExcelExportProvider(g, f, null, null) },
            new ExportFormat { Name = "PDF (*.pdf)", Extension = ".pdf", Create = (g, f) => new TextSharpPDFExportProvider(g, f, null, null) },
            new ExportFormat { Name = "Word (*.doc)", Extension = ".doc", Create = (g, f) => new WordExportProvider(g, f, null, null) },
            new ExportFormat { Name = "Office Excel (*.xlsx)", Extension = ".xlsx", Create = (g, f) => new XLSXExcelExportProvider(g, f, null, null) },
            new ExportFormat { Name = "Office PDF (*.pdf)", Extension = ".pdf", Create = (g, f) => new PDFExportProvider(g, f, null, null) },
        };

        private readonly DataGridView grid;
        /// <summary>
        /// DropDownList stops typed text, so SelectedItem is always one of the formats entries.
        /// </summary>
        private readonly ComboBox formatBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly TextBox fileBox = new TextBox();

        public DataGridViewExportForm(DataGridView grid, string[] fileNames, bool topMost)
        {
            if (grid == null)
            {
                throw new ArgumentNullException("grid");
            }
            this.grid = grid;
            Text = Properties.Resources.GridExport;
            TopMost = topMost;
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            ClientSize = new Size(420, 118);

            Controls.Add(new Label { Text = "格式", Location = new Point(12, 15), AutoSize = true });
            formatBox.Location = new Point(60, 12);
            formatBox.Width = 200;
            formatBox.Items.AddRange(formats);
            // The index is set before the change handler is attached, so no handler runs while
            // fileBox is still empty.
            formatBox.SelectedIndex = 0;
            // Keeps the extension in step with the format. For example, "C:\Docs\Orders.xlsx"
            // becomes "C:\Docs\Orders.pdf" when a PDF entry is chosen.
            formatBox.SelectedIndexChanged += (s, e) => fileBox.Text = Path.ChangeExtension(fileBox.Text, SelectedFormat.Extension);
            Controls.Add(formatBox);

            Controls.Add(new Label { Text = "文件", Location = new Point(12, 48), AutoSize = true });
            fileBox.Location = new Point(60, 45);
            fileBox.Width = 270;
            Controls.Add(fileBox);
            Button browse = new Button { Text = "...", Location = new Point(336, 44), Size = new Size(72, 24) };
            browse.Click += (s, e) => Browse();
            Controls.Add(browse);

            Button ok = new Button { Text = Properties.Resources.GridExport, Location = new Point(256, 82), Size = new Size(72, 26) };
            // Its DialogResult closes the form as Cancel without any handler, and it also answers
            // the Esc key through CancelButton.
            Button cancel = new Button { Text = "取消", Location = new Point(336, 82), Size = new Size(72, 26), DialogResult = DialogResult.Cancel };
            ok.Click += (s, e) => OnExportClick();
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter runs the export, the same as a click.
            AcceptButton = ok;
            CancelButton = cancel;

            // The start name is the first non-empty entry of fileNames, else the grid's Name, else
            // "Export". A relative name is placed under My Documents, so a grid named "Orders"
            // gives "<My Documents>\Orders.xlsx".
            string name = null;
            if (fileNames != null)
            {
                foreach (string f in fileNames)
                {
                    if (!string.IsNullOrEmpty(f)) { name = f; break; }
                }
            }
            if (string.IsNullOrEmpty(name))
            {
                name = string.IsNullOrEmpty(grid.Name) ? "Export" : grid.Name;
            }
            if (!Path.IsPathRooted(name))
            {
                name = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), name);
            }
            fileBox.Text = Path.ChangeExtension(name, SelectedFormat.Extension);
        }

        private ExportFormat SelectedFormat
        {
            get { return (ExportFormat)formatBox.SelectedItem; }
        }

        /// <summary>
        /// 导出格式的下标（见格式下拉框）
        /// </summary>
        public int FormatIndex
        {
            get { return formatBox.SelectedIndex; }
            // Setting this raises SelectedIndexChanged, which also rewrites the extension in the
            // file box.
            set { formatBox.SelectedIndex = value; }
        }

        /// <summary>
        /// 导出的目标文件
        /// </summary>
        public string FileName
        {
            get { return fileBox.Text; }
            // No extension check happens here; ExportFile corrects a mismatch at export time.
            set { fileBox.Text = value; }
        }

        /// <summary>
        /// 按选定的格式把表格写到 FileName，返回写出的文件
        /// </summary>
        public string ExportFile()
        {
            string file = fileBox.Text.Trim();
            if (file.Length == 0)
            {
                // OnExportClick catches this and shows the message, so the form stays open.
                throw new InvalidOperationException("文件名不能为空，请重新输入！");
            }
            // The comparison ignores case, and a mismatch appends the extension rather than
            // replacing it. For example, "REPORT.XLSX" stays as it is, while "report.txt" with PDF
            // becomes "report.txt.pdf".
            if (!string.Equals(Path.GetExtension(file), SelectedFormat.Extension, StringComparison.OrdinalIgnoreCase))
            {
                file += SelectedFormat.Extension;
            }
            // GetFullPath resolves a relative name against the current directory. CreateDirectory
            // does nothing when the folder already exists.
            string dir = Path.GetDirectoryName(Path.GetFullPath(file));
            Directory.CreateDirectory(dir);
            IExportProvider provider = SelectedFormat.Create(grid, file);
            provider.Export();
            // Returns the name the provider reports, and that name is what the success tip shows.
            return provider.FileName;
        }

        private void Browse()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The filter offers only the selected format, so the dialog suggests the matching
                // extension.
                dlg.Filter = SelectedFormat.Name + "|*" + SelectedFormat.Extension;
                dlg.FileName = Path.GetFileName(fileBox.Text);
                // Opens in the folder of the current path when it exists; otherwise the dialog
                // picks its own start folder.
                string dir = Path.GetDirectoryName(fileBox.Text);
                if (!string.IsNullOrEmpty(dir) && Directory.Exists(dir))
                {
                    dlg.InitialDirectory = dir;
                }
                if (dlg.ShowDialog(this) == DialogResult.OK)
                {
                    fileBox.Text = dlg.FileName;
                }
            }
        }

        private void OnExportClick()
        {
            string file;
            try
            {
                // The finally block restores the cursor on every path, including the early return
                // from the catch. The error box is shown before that happens.
                Cursor = Cursors.WaitCursor;
                file = ExportFile();
            }
            catch (Exception ex)
            {
                // Any failure, whether validation, directory creation or the provider, ends here
                // with the form still open so the user can change the input.
                MsgBoxUtility.ShowError(ex.Message, this, TopMost);
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            MsgBoxUtility.ShowTips(file, this, TopMost);
            // The caller of ShowDialog sees OK only after a successful export.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
