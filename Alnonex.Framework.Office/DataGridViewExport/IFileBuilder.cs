using System.Collections.Generic;
using System.Windows.Forms;

namespace Alnonex.Framework.Office.DataGridViewExport
{
    /// <summary>
    /// 文件生成器：由导出提供者按 Init、表头、列头、数据行、统计行、表尾、Save 的顺序调用
    /// </summary>
    public interface IFileBuilder
    {
        /// <summary>
        /// 初始化（读取表格的可见列）
        /// </summary>
        void Init();

        /// <summary>
        /// 生成表头
        /// </summary>
        /// <param name="header">表头</param>
        /// <param name="index">表头的序号（从0开始）</param>
        void BuildHeader(Header header, int index);

        /// <summary>
        /// 生成表尾
        /// </summary>
        /// <param name="footer">表尾</param>
        /// <param name="index">表尾的序号（从0开始）</param>
        void BuildFooter(Footer footer, int index);

        /// <summary>
        /// 生成列头
        /// </summary>
        void BuildColumnHeader(DataGridViewColumn column);

        /// <summary>
        /// 生成数据行
        /// </summary>
        void BuildDataRow(DataGridViewRow row);

        /// <summary>
        /// 生成统计行，键为列名
        /// </summary>
        void BuildStatRow(IDictionary<string, object> statRow);

        /// <summary>
        /// 保存文件
        /// </summary>
        void Save(string fileName);
    }
}
