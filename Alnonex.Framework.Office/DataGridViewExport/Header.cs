using System;
using System.Drawing;

namespace Alnonex.Framework.Office.DataGridViewExport
{
    /// <summary>
    /// 导出文件的表头（标题行）
    /// </summary>
    public class Header
    {
        public Header()
            : this(String.Empty)
        {
        }

        public Header(string text)
        {
            this.Text = text;
            this.Font = new Font("Arial", 12F, FontStyle.Bold);
            this.Color = Color.Black;
            this.Align = Alignment.Center;
        }

        /// <summary>
        /// 文字
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// 字体
        /// </summary>
        public Font Font { get; set; }

        /// <summary>
        /// 颜色
        /// </summary>
        public Color Color { get; set; }

        /// <summary>
        /// 对齐方式
        /// </summary>
        public Alignment Align { get; set; }
    }
}
