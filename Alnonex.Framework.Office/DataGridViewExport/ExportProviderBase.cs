using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnonex.Framework.Office.DataGridViewExport
{
    /// <summary>
    /// 导出提供者基类：子类在构造函数中设置 fileBuilder，Export 按顺序驱动生成器
    /// </summary>
    public abstract class ExportProviderBase : IExportProvider
    {
        /// <summary>
        /// 文件生成器，由子类设置
        /// </summary>
        protected IFileBuilder fileBuilder;
        protected DataGridView dgv;
        protected string fileName;
        protected List<Header> headers;
        protected List<Footer> footers;

        protected ExportProviderBase(DataGridView dgv, string fileName, List<Header> headers, List<Footer> footers)
        {
            if (dgv == null)
            {
                throw new ArgumentNullException("dgv");
            }
            if (string.IsNullOrEmpty(fileName))
            {
                throw new ArgumentNullException("fileName");
            }
            this.dgv = dgv;
            this.fileName = fileName;
            this.headers = headers ?? new List<Header>();
            this.footers = footers ?? new List<Footer>();
        }

        /// <summary>
        /// 导出的目标文件
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }

        /// <summary>
        /// 统计行（列名 - 值），为空时不输出统计行
        /// </summary>
        public IDictionary<string, object> StatRow { get; set; }

        /// <summary>
        /// 导出：表头、列头（按列集合的顺序，与生成器 Init 读取的顺序一致）、数据行、统计行、表尾，最后保存
        /// </summary>
        public virtual void Export()
        {
            if (this.fileBuilder == null)
            {
                throw new InvalidOperationException("No file builder.");
            }
            this.fileBuilder.Init();
            for (int i = 0; i < this.headers.Count; i++)
            {
                this.fileBuilder.BuildHeader(this.headers[i], i);
            }
            foreach (DataGridViewColumn column in this.dgv.Columns)
            {
                this.fileBuilder.BuildColumnHeader(column);
            }
            foreach (DataGridViewRow row in this.dgv.Rows)
            {
                // The grid's blank new-row line holds no data.
                if (row.IsNewRow)
                {
                    continue;
                }
                this.fileBuilder.BuildDataRow(row);
            }
            if (this.StatRow != null && this.StatRow.Count > 0)
            {
                this.fileBuilder.BuildStatRow(this.StatRow);
            }
            for (int i = 0; i < this.footers.Count; i++)
            {
                this.fileBuilder.BuildFooter(this.footers[i], i);
            }
            this.fileBuilder.Save(this.fileName);
        }
    }
}
