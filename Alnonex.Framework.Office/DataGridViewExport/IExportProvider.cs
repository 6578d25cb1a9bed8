namespace Alnonex.Framework.Office.DataGridViewExport
{
    /// <summary>
    /// 表格导出提供者
    /// </summary>
    public interface IExportProvider
    {
        /// <summary>
        /// 导出的目标文件
        /// </summary>
        string FileName { get; }

        /// <summary>
        /// 导出
        /// </summary>
        void Export();
    }
}
