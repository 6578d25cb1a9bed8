/*
 * Turns grid layout descriptions into DevExpress grid columns and rolls up trade rows into one
 * summary row per group. addLayoutToView rebuilds a GridView's columns from a MyGrid column list
 * and hands columns flagged for sums or averages to addSummary or avgSummary, which attach both a
 * total footer and a group footer summary. getGatherDT and getGatherDealDT each build an empty
 * result table with a fixed schema, group the input rows in a dictionary keyed on code plus
 * operation, and add the date to the key unless the flag is "code". Within each group they sum
 * amounts and balances and recompute the average price, then write one output row per key. The two
 * gather methods differ in the source column names they read, and in whether the balance is
 * computed from the price or read directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using System.Data;
using AddIns_Global_View;

namespace Alnonex.Framework.AddIns
{
    /// <summary>
    /// Stateless helpers: every member is static and shares no fields, so calls can come in any
    /// order.
    /// </summary>
    class CommonFunction
    {
        /// <summary>
        /// Returns 0 for null arguments or any exception, and 1 when the column counts already
        /// match, in which case it changes nothing. Otherwise it returns the sum of the explicit
        /// column widths. Every generated column is read-only and uses its Name as the bound
        /// FieldName.
        /// </summary>
        public static int addLayoutToView(GridView gridView,MyGrid myGrid)
        {
            try
            {
                if (gridView == null || myGrid == null)
                {
                    return 0;
                }
                // Only the counts are compared, not the names, so a view with the same number of
                // different columns is left as it is.
                if (myGrid.ColumnList.Count == gridView.Columns.Count)
                {
                    return 1;
                }
                // The old columns are cleared only when the view has more than one column. With 3
                // existing columns and 5 descriptions, the view ends with those 5. With 0 or
                // exactly 1 existing column, nothing is cleared and the new columns are added
                // after it.
                if (gridView.Columns.Count > 0 && myGrid.ColumnList.Count != gridView.Columns.Count && gridView.Columns.Count != 1)
                {
                    gridView.Columns.Clear();
                }
                // Counts only columns with a nonzero width. For widths 80, 0 and 120 this returns
                // 200, and the 0-width column keeps the grid's default width.
                int totalWidth = 0;
                for (int j = 0; j < myGrid.ColumnList.Count; j++)
                {
                    GridColumn column = new GridColumn();
                    column.Name = myGrid.ColumnList[j].Name;
                    column.Caption = myGrid.ColumnList[j].HeaderText;
                    column.FieldName = myGrid.ColumnList[j].Name;
                    column.OptionsColumn.AllowEdit = false;
                    column.Visible = myGrid.ColumnList[j].Visible;
                    // UseTextOptions must be on for the HAlignment values set below to take effect
                    // on cells and headers.
                    column.AppearanceCell.Options.UseTextOptions = true;
                    column.AppearanceHeader.Options.UseTextOptions = true;
                    column.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    // The match is case-sensitive: only the exact strings "left" and "right" map
                    // to Near and Far, and any other value becomes Center. A null value throws
                    // here, the catch returns 0, and the columns already added stay in the view.
                    string alignment = myGrid.ColumnList[j].Halignment;
                    if (alignment.Equals("left"))
                    {
                        column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                    }
                    else if (alignment.Equals("right"))
                    {
                        column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
                    }
                    else
                    {
                        column.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
                    }
                    if (myGrid.ColumnList[j].Width != 0)
                    {
                        column.Width = myGrid.ColumnList[j].Width;
                        totalWidth += myGrid.ColumnList[j].Width;
                    }
                    gridView.Columns.Add(column);
                    // SummaryType 1 means sum and 2 means average. Any other value adds no
                    // summary. The column is already in the view at this point, so the summary
                    // helpers can refer to it.
                    if (myGrid.ColumnList[j].SummaryType == 1)
                    {
                        string format = myGrid.ColumnList[j].SummaryDispalyFormat;
                        addSummary(gridView, column,format);
                    }
                    else if (myGrid.ColumnList[j].SummaryType == 2)
                    {
                        string format = myGrid.ColumnList[j].SummaryDispalyFormat;
                        avgSummary(gridView, column,format);
                    }
                }
                return totalWidth;
            }
            catch
            {
                // Exceptions are swallowed, so a partly rebuilt view and a return of 0 are all the
                // caller sees.
                return 0;
            }
        }

        /// <summary>
        /// Sets the column's total-footer summary to Sum and adds a matching group summary shown
        /// under the same column's group footer, both using the caller's display format.
        /// </summary>
        private static void addSummary(GridView gridView, GridColumn column,string format)
        {
            column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            column.SummaryItem.DisplayFormat = format;
            GridGroupSummaryItem summaryItem = new GridGroupSummaryItem();
            summaryItem.FieldName = column.Name;
            summaryItem.SummaryType = DevExpress.Data.SummaryItemType.Sum;
            summaryItem.DisplayFormat = format;
            summaryItem.ShowInGroupColumnFooter = column;
            gridView.GroupSummary.Add(summaryItem);
        }

        /// <summary>
        /// Same as addSummary except both summaries use Average instead of Sum.
        /// </summary>
        private static void avgSummary(GridView gridView, GridColumn column,string format)
        {
            column.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            column.SummaryItem.DisplayFormat = format;
            GridGroupSummaryItem summaryItem = new GridGroupSummaryItem();
            summaryItem.FieldName = column.Name;
            summaryItem.SummaryType = DevExpress.Data.SummaryItemType.Average;
            summaryItem.DisplayFormat = format;
            summaryItem.ShowInGroupColumnFooter = column;
            gridView.GroupSummary.Add(summaryItem);
        }

        /// <summary>
        /// 增加统计列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="flage">"code"有某个股票统计，date当天统计</param>
        /// <returns></returns>
        public static DataTable getGatherDT(DataTable dt,String flage)
        {
            /* 成交统计 */
            DataTable dtDeal = new DataTable();
            // The schema is built before the input check, so a null or empty input still returns
            // an empty table with these columns.
            DataColumn dcBusinessDateDeal = new DataColumn();
            dcBusinessDateDeal.DataType = System.Type.GetType("System.String");
            dcBusinessDateDeal.ColumnName = "business_date";
            dtDeal.Columns.Add(dcBusinessDateDeal);

            DataColumn dcPro_codeDeal = new DataColumn();
            dcPro_codeDeal.DataType = System.Type.GetType("System.String");
            dcPro_codeDeal.ColumnName = "pro_code";
            dtDeal.Columns.Add(dcPro_codeDeal);

            DataColumn dcPro_nameDeal = new DataColumn();
            dcPro_nameDeal.DataType = System.Type.GetType("System.String");
            dcPro_nameDeal.ColumnName = "pro_name";
            dtDeal.Columns.Add(dcPro_nameDeal);

            DataColumn dcOperateDeal = new DataColumn();
            dcOperateDeal.DataType = System.Type.GetType("System.String");
            dcOperateDeal.ColumnName = "operate";
            dtDeal.Columns.Add(dcOperateDeal);

            DataColumn dcEntrust_amountDeal = new DataColumn();
            // Amounts are accumulated as decimal but stored in Int32 columns, so the DataRow
            // converts each value when it is assigned.
            dcEntrust_amountDeal.DataType = System.Type.GetType("System.Int32");
            dcEntrust_amountDeal.ColumnName = "entrust_amount";
            dtDeal.Columns.Add(dcEntrust_amountDeal);

            DataColumn dcBusiness_amountDeal = new DataColumn();
            dcBusiness_amountDeal.DataType = System.Type.GetType("System.Int32");
            dcBusiness_amountDeal.ColumnName = "business_amount";
            dtDeal.Columns.Add(dcBusiness_amountDeal);

            DataColumn dcBusiness_avgDeal = new DataColumn();
            dcBusiness_avgDeal.DataType = System.Type.GetType("System.Double");
            dcBusiness_avgDeal.ColumnName = "business_avg";
            dtDeal.Columns.Add(dcBusiness_avgDeal);

            DataColumn dcBusiness_balanceDeal = new DataColumn();
            dcBusiness_balanceDeal.DataType = System.Type.GetType("System.Double");
            dcBusiness_balanceDeal.ColumnName = "business_balance";        //成交金额
            dtDeal.Columns.Add(dcBusiness_balanceDeal);
            /* 成交统计 */

            if (dt == null || dt.Rows.Count == 0) return dtDeal;
            // The dictionary holds one running total per group key. The first row seen for a key
            // sets that group's code, name, date and operation.
            gatherInfo gi = null;
            Dictionary<String, gatherInfo> dict = new Dictionary<string, gatherInfo>();//记录某个股票统计状况
            int iCount = dt.Rows.Count;
            String key = "";
            decimal entrust_amount = 0;//委托数量
            decimal business_amount = 0;
            decimal business_price = 0;
            decimal business_balance = 0;

            DataRow rowDeal = null;
            for (int i = 0; i < iCount; i++)/* 依次处理每一行 */
            {
                // In "code" mode rows from different dates fall into one group, and the kept
                // business_date is the first row's entrust_date. Any other flag value adds the
                // date to the key. A null flag throws, and this method has no catch.
                if (flage.Equals("code"))
                {
                    key = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["otc_prop"].ToString();
                }
                else
                {
                    key = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["otc_prop"].ToString()+ dt.Rows[i]["entrust_date"].ToString();
                }
                // Convert.ToDecimal throws on a DBNull cell, so every row needs values in
                // business_amount, entrust_amount and business_price.
                business_amount = Convert.ToDecimal(dt.Rows[i]["business_amount"]);/* 统计成交数量 */
                entrust_amount = Convert.ToDecimal(dt.Rows[i]["entrust_amount"]);/* 统计委托数量 */
                business_price = Convert.ToDecimal(dt.Rows[i]["business_price"]);/* 成交价格 */
                // The balance is computed from amount times price. For example, 100 at 10.5 gives
                // 1050.
                business_balance =business_amount * business_price;/* 统计成交金额 */
                if (dict.ContainsKey(key))
                {
                    gi = dict[key]; /* 读取数据 */
                    gi.business_amount = gi.business_amount + business_amount;
                    gi.entrust_amount = gi.entrust_amount + entrust_amount;
                    gi.business_balance = gi.business_balance + business_balance;
                    // The average is the running balance divided by the running amount, not a mean
                    // of row prices. Rows of 100 at 10.5 and 200 at 11 give 3250 / 300 ≈ 10.8333.
                    // A zero total amount gives 0, which avoids the DivideByZeroException that
                    // decimal division would raise.
                    if (gi.business_amount == 0)
                    {
                        gi.business_avg = 0;
                    }
                    else
                    {
                        gi.business_avg = Convert.ToDecimal(gi.business_balance / gi.business_amount);
                    }
                    // The group is written back under its key after the running totals are
                    // updated.
                    dict[key] = gi;/* 更新统计数据 */
                    gi = null;
                }
                else
                {
                    // A new key starts its totals from this row alone. Its average follows the
                    // same zero-amount rule.
                    gi = new gatherInfo();
                    gi.pro_code = dt.Rows[i]["otc_code"].ToString();
                    gi.pro_name = dt.Rows[i]["otc_name"].ToString();
                    gi.business_date = dt.Rows[i]["entrust_date"].ToString();
                    gi.operate = dt.Rows[i]["otc_prop"].ToString();
                    gi.business_amount = business_amount;
                    gi.entrust_amount = entrust_amount;
                    gi.business_balance = business_balance;
                    if (gi.business_amount == 0)
                    {
                        gi.business_avg =0;
                    }
                    else
                    {
                        gi.business_avg = Convert.ToDecimal(gi.business_balance/ gi.business_amount);
                    }
                    dict.Add(key, gi);
                    gi = null;
                }
            }

            /*遍历字典，加统计记录*/
           rowDeal = null;
             
            // Output rows come out in the dictionary's enumeration order. The code applies no
            // sort, so callers that need an order must sort the table themselves.
            foreach (KeyValuePair<String, gatherInfo> kvp in dict)
            {
                // Each group's totals and descriptive fields are copied into a new row of the
                // result table.
                rowDeal = dtDeal.NewRow();
                gi = kvp.Value;
                rowDeal["business_date"] = gi.business_date;
                rowDeal["pro_code"] = gi.pro_code;
                rowDeal["pro_name"] = gi.pro_name;
                rowDeal["operate"] = gi.operate;
                rowDeal["business_amount"] = gi.business_amount;
                rowDeal["entrust_amount"] = gi.entrust_amount;
                rowDeal["business_balance"] = gi.business_balance;
                rowDeal["business_avg"] = gi.business_avg;
                dtDeal.Rows.Add(rowDeal);
                gi = null;
                rowDeal = null;
            }
            return dtDeal;
        }



        /// <summary>
        /// 增加统计列
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="flage">"code"有某个股票统计，date当天统计</param>
        /// <returns></returns>
        public static DataTable getGatherDealDT(DataTable dt, String flage)
        {
            /* 成交统计 */
            DataTable dtDeal = new DataTable();
            // Same schema as getGatherDT but without entrust_amount, and again returned empty for
            // null or empty input.
            DataColumn dcBusinessDateDeal = new DataColumn();
            dcBusinessDateDeal.DataType = System.Type.GetType("System.String");
            dcBusinessDateDeal.ColumnName = "business_date";
            dtDeal.Columns.Add(dcBusinessDateDeal);

            DataColumn dcPro_codeDeal = new DataColumn();
            dcPro_codeDeal.DataType = System.Type.GetType("System.String");
            dcPro_codeDeal.ColumnName = "pro_code";
            dtDeal.Columns.Add(dcPro_codeDeal);

            DataColumn dcPro_nameDeal = new DataColumn();
            dcPro_nameDeal.DataType = System.Type.GetType("System.String");
            dcPro_nameDeal.ColumnName = "pro_name";
            dtDeal.Columns.Add(dcPro_nameDeal);

            DataColumn dcOperateDeal = new DataColumn();
            dcOperateDeal.DataType = System.Type.GetType("System.String");
            dcOperateDeal.ColumnName = "operate";
            dtDeal.Columns.Add(dcOperateDeal);

            DataColumn dcBusiness_amountDeal = new DataColumn();
            dcBusiness_amountDeal.DataType = System.Type.GetType("System.Int32");
            dcBusiness_amountDeal.ColumnName = "business_amount";
            dtDeal.Columns.Add(dcBusiness_amountDeal);

            DataColumn dcBusiness_avgDeal = new DataColumn();
            dcBusiness_avgDeal.DataType = System.Type.GetType("System.Double");
            dcBusiness_avgDeal.ColumnName = "business_avg";
            dtDeal.Columns.Add(dcBusiness_avgDeal);

            DataColumn dcBusiness_balanceDeal = new DataColumn();
            dcBusiness_balanceDeal.DataType = System.Type.GetType("System.Double");
            dcBusiness_balanceDeal.ColumnName = "business_balance";        //成交金额
            dtDeal.Columns.Add(dcBusiness_balanceDeal);
            /* 成交统计 */

            if (dt == null || dt.Rows.Count == 0) return dtDeal;
            gatherInfo gi = null;
            Dictionary<String, gatherInfo> dict = new Dictionary<string, gatherInfo>();//记录某个股票统计状况
            int iCount = dt.Rows.Count;
            String key = "";
            decimal business_amount = 0;
            decimal business_balance = 0;


            DataRow rowDeal = null;
            for (int i = 0; i < iCount; i++)/* 依次处理每一行 */
            {
                // Groups by otc_code plus business_name, and in non-"code" mode adds init_date.
                // The first row's init_date becomes the group's business_date.
                if (flage.Equals("code"))
                {
                    key = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["business_name"].ToString();
                }
                else
                {
                    key = dt.Rows[i]["otc_code"].ToString() + dt.Rows[i]["business_name"].ToString()+ dt.Rows[i]["init_date"].ToString();
                }
                business_amount = Convert.ToDecimal(dt.Rows[i]["business_amount"]);/* 统计成交数量 */
                // The balance is taken directly from the row's business_balance, not from amount
                // times price as in getGatherDT.
                business_balance = Convert.ToDecimal(dt.Rows[i]["business_balance"]);/* 统计成交金额 */

                if (dict.ContainsKey(key))
                {
                    gi = dict[key]; /* 读取数据 */
                    gi.business_amount = gi.business_amount + business_amount;
                    gi.business_balance = gi.business_balance + business_balance;
                    // The average is recomputed after every row as total balance divided by total
                    // amount, and set to 0 when the amount sums to zero. For example, balances
                    // 1000 and 2000 over amounts 100 and 100 give 15.
                    if (gi.business_amount == 0)
                    {
                        gi.business_avg = 0;
                    }
                    else
                    {
                        gi.business_avg = Convert.ToDecimal(gi.business_balance / gi.business_amount);
                    }
                    dict[key] = gi;/* 更新统计数据 */
                    gi = null;
                }
                else
                {
                    // The first row for a key sets the group's code, name, date and operation.
                    // Later rows with the same key only add to the amount and balance.
                    gi = new gatherInfo();
                    gi.pro_code = dt.Rows[i]["otc_code"].ToString();
                    gi.pro_name = dt.Rows[i]["otc_name"].ToString();
                    gi.business_date = dt.Rows[i]["init_date"].ToString();
                    gi.operate =dt.Rows[i]["business_name"].ToString();
                    gi.business_amount = business_amount;
                    gi.business_balance = business_balance;
                    if (gi.business_amount == 0)
                    {
                        gi.business_avg = 0;
                    }
                    else
                    {
                        gi.business_avg = Convert.ToDecimal(gi.business_balance / gi.business_amount);
                    }
                    dict.Add(key, gi);
                    gi = null;
                }
            }

            /*遍历字典，加统计记录*/
            rowDeal = null;
            // Writes one row per group in enumeration order. Unlike getGatherDT, there is no
            // entrust_amount to copy.
            foreach (KeyValuePair<String, gatherInfo> kvp in dict)
            {
                rowDeal = dtDeal.NewRow();
                gi = kvp.Value;
                rowDeal["business_date"] = gi.business_date;
                rowDeal["pro_code"] = gi.pro_code;
                rowDeal["pro_name"] = gi.pro_name;
                rowDeal["operate"] = gi.operate;
                rowDeal["business_amount"] = gi.business_amount;
                rowDeal["business_balance"] = gi.business_balance;
                rowDeal["business_avg"] = gi.business_avg;
                dtDeal.Rows.Add(rowDeal);
                gi = null;
                rowDeal = null;
            }
            return dtDeal;
        }
    }
}
