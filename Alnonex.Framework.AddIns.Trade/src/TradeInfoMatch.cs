/*
 * Builds a confirmation dialog that compares the user's order with a matching opposite order in a
 * three-column table. It returns OK or Cancel. The caller shows it and, on OK, reads priceMatch,
 * which the constructor sets to the opposite price. The layout is fixed in code, and AddRow fills
 * one table row with three centred labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// 撮合提示：把本方委托与可撮合的对手盘并列显示，用户确认（OK）后按对手价（priceMatch）下单。
    /// </summary>
    public class TradeInfoMatch : Form
    {
        /// <summary>调用方界面的宽、高（用于居中）</summary>
        public int widthAll;
        public int heightAll;

        /// <summary>确认后的成交价格（对手盘价格）</summary>
        public decimal priceMatch;

        private readonly Button btnOK;
        private readonly Button btnCancel;

        /// <param name="code">本方代码</param>
        /// <param name="direction">本方方向（买入/卖出）</param>
        /// <param name="price">本方价格</param>
        /// <param name="amount">本方数量</param>
        /// <param name="codeMatch">对手代码</param>
        /// <param name="directionMatch">对手方向</param>
        /// <param name="priceOther">对手价格</param>
        /// <param name="amountMatch">对手数量</param>
        /// <param name="remark">对手盘编号或日期</param>
        public TradeInfoMatch(string code, string direction, decimal price, decimal amount,
            string codeMatch, string directionMatch, decimal priceOther, decimal amountMatch, string remark)
        {
            // priceMatch is set first from priceOther, and nothing in the dialog changes it
            // afterwards.
            priceMatch = priceOther;
            this.Text = "撮合提示";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(400, 210);

            // The title shows the opposite price with two decimals, followed by the user's own
            // direction. For example, priceOther 10.5 appears as 10.50.
            Label lblTitle = new Label
            {
                Location = new Point(15, 10),
                Size = new Size(370, 36),
                Text = string.Format("存在可撮合的{0}委托，是否按对手价格 {1:0.00} {2}？", directionMatch, priceOther, direction)
            };
            // The table has five rows (a header plus four fields) and three columns. The 30/35/35
            // percent column widths add up to the full 370-pixel width.
            TableLayoutPanel table = new TableLayoutPanel
            {
                Location = new Point(15, 50),
                Size = new Size(370, 110),
                ColumnCount = 3,
                RowCount = 5,
                CellBorderStyle = TableLayoutPanelCellBorderStyle.Single
            };
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35f));
            AddRow(table, 0, "", "本方委托", "对手盘");
            AddRow(table, 1, "代码", code, codeMatch);
            AddRow(table, 2, "方向", direction, directionMatch);
            AddRow(table, 3, "价格", price.ToString("0.00"), priceOther.ToString("0.00"));
            // Amounts are shown with no decimals, so 100.6 displays as 101. A non-empty remark is
            // added after the opposite amount in full-width brackets.
            AddRow(table, 4, "数量", amount.ToString("0"), amountMatch.ToString("0") + (string.IsNullOrEmpty(remark) ? "" : "（" + remark + "）"));

            // Both buttons close the dialog through their DialogResult alone, with no click
            // handlers.
            btnOK = new Button { Text = "确定", Location = new Point(225, 172), Size = new Size(75, 28), DialogResult = DialogResult.OK };
            btnCancel = new Button { Text = "取消", Location = new Point(310, 172), Size = new Size(75, 28), DialogResult = DialogResult.Cancel };
            this.Controls.AddRange(new Control[] { lblTitle, table, btnOK, btnCancel });
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// Places the caption, the user's value and the opposite value in columns 0, 1 and 2 of the
        /// given row. Each label fills its cell.
        /// </summary>
        private static void AddRow(TableLayoutPanel table, int row, string caption, string mine, string other)
        {
            table.Controls.Add(new Label { Text = caption, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter }, 0, row);
            table.Controls.Add(new Label { Text = mine, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter }, 1, row);
            table.Controls.Add(new Label { Text = other, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter }, 2, row);
        }
    }
}
