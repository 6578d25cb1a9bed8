using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Alnonex.Framework.AddIns;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Trade.Services.Tests
{
    /// <summary>The trading screen's 导出 button writes the grid of the left-menu entry on show.</summary>
    public class ExportTests
    {
        [Fact]
        public void AllOut_OnHoldings_WritesTheHoldingRowsToXlsx()
        {
            string file = Path.Combine(Path.GetTempPath(), "export_" + Guid.NewGuid().ToString("N") + ".xlsx");
            try
            {
                using (Harness h = new Harness())
                {
                    // the login hooks the trading screen's buttons to the view (aView.Load: initTradeDelegate)
                    Harness.Call(h.View, "initTradeDelegate");
                    h.Menu("btnLeftHold");
                    GridView hold = (GridView)Harness.Get(h.Screen("UcHold1"), "DgvHoldAmountView2");
                    Assert.True(Harness.PumpUntil(() => hold.RowCount > 0), string.Join("\n", h.Boxes));
                    int rows = hold.RowCount;

                    // the export dialog the button opens (modal) gets the file and writes it; the harness's
                    // timer, running since the harness was made, hands it over and closes it afterwards
                    bool exported = false;
                    h.OnDialog = f =>
                    {
                        ExportForm export = (ExportForm)f;
                        export.FormatIndex = 0;   // Excel (*.xlsx)
                        export.FileName = file;
                        export.ExportFile();
                        exported = true;
                        export.Close();
                    };
                    // UCTrade's 导出 button raises BtnAllOut_ClickEventHandler: the view's btnAllOut_Click
                    Harness.Call(Harness.Get(h.View, "ucTrade1"), "btnAllOut_Click", null, EventArgs.Empty);
                    Assert.True(exported, "no export dialog: " + string.Join("\n", h.Boxes));

                    using (FileStream fs = File.OpenRead(file))
                    {
                        ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                        string[] head = sheet.GetRow(0).Cells.Select(c => c.ToString()).ToArray();
                        GridColumn otcCode = hold.Columns["otc_code"];
                        int code = Array.IndexOf(head, string.IsNullOrEmpty(otcCode.Caption) ? otcCode.FieldName : otcCode.Caption);
                        Assert.True(code >= 0, string.Join(",", head));
                        Assert.Equal(rows, sheet.LastRowNum);
                        for (int r = 0; r < rows; r++)
                            Assert.Equal(hold.GetRowCellDisplayText(r, otcCode), sheet.GetRow(r + 1).GetCell(code).ToString());
                        Assert.Contains(Enumerable.Range(1, rows), r => sheet.GetRow(r).GetCell(code).ToString() == "600001");
                    }
                }
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
