/*
 * Builds the paged tables for the tick-by-tick trade view and the price-breakdown view from a
 * synchronous tick request. getFenBiDT calls getTickDirection, which downloads the trades in
 * batches and turns each into a TickDirection. As a side effect it rebuilds tickDirectionFenJiaDic
 * and allAmountAdd, and getFenJiaDT later reads that shared state instead of fetching, so the
 * breakdown always reflects the last getFenBiDT call. Both page builders size a page from
 * quoteHeight and isFullOrNormal and split it into column-sized DataTables cloned from a lazily
 * built schema. Where a page has more than one column, the columns come back last-first, and page
 * and item counts are published through static fields.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;

using Alnonex.Framework.Communication;
using Alnonex.H5.SDK;

namespace AddIns_Global_View
{
    public partial class GlobalData
    {
		/// <summary>
		/// 获取逐笔成交的数据信息
		/// </summary>
		/// <param name="code"></param>
		/// <param name="index"></param>
		public static List<DataTable> getFenBiDT(string code, int index)
		{
			// Reloads the whole trade list for code on every call, so each page turn repeats the
			// request. The market string is passed to getTickDirection as its type code, and the
			// count of 15000 selects its backward request that sets no data count.
			string market_code = getStrMarket(getMarketType(code));
			if (tickDirectionList != null && tickDirectionList.Count > 0)
			{
				tickDirectionList.Clear();
			}
			tickDirectionList = getTickDirection(code, market_code, sharesPerHandAmount, 15000);
			// An empty or failed load also clears the price breakdown and zeroes both counts.
			// getTickDirection can return null before it resets the breakdown, and without this
			// clear getFenJiaDT would still show the previous stock's prices.
			if (tickDirectionList == null || tickDirectionList.Count <= 0)
			{
				if (tickDirectionFenJiaDic != null && tickDirectionFenJiaDic.Count > 0)
				{
					tickDirectionFenJiaDic.Clear();
				}
				dataCunt = 0;
				pageCount = 0;
				return null;
			}
			// The schema is built once and kept in the static fenBiDT, and each page works on
			// clones, so the template never holds rows. Every column is a string, so the volume
			// and flags are stored as text.
			if (fenBiDT == null)
			{
				fenBiDT = new DataTable();
				DataColumn column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "time";
				fenBiDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "price";
				fenBiDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "xiaosanjiao";
				fenBiDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "direction";
				fenBiDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "amount";
				fenBiDT.Columns.Add(column);
			}

			// Collects one DataTable per screen column of the requested page, filled right to left
			// below.
			List<DataTable> list = new List<DataTable>();
			//各个股票的成交笔数
			dataCunt = tickDirectionList.Count;
			//一列能显示的最大行数

			int rowCountOfOneCol = (quoteHeight - 58) / 23;
			// Rows per column come from the quote panel height: 58 is taken off and every 23 makes
			// one row, so a height of 500 gives (500 - 58) / 23 = 19 rows. A panel too short for
			// one row returns null, and pageCount keeps its value from the previous call.
			if (rowCountOfOneCol <= 0)
			{
				return null;
			}

			//当前页码可显示的数据的个数
			int dataCountOfCurrentPageIndex = 0;

			// An isFullOrNormal of 0 shows four columns per page and any other value two, so with
			// 19 rows a page holds 76 or 38 trades.
			if (isFullOrNormal == 0)
			{
				dataCountOfCurrentPageIndex = rowCountOfOneCol * 4;
			}
			else
			{
				dataCountOfCurrentPageIndex = rowCountOfOneCol * 2;
			}

			//当前页码数（总页数）
			pageCount = (dataCunt + dataCountOfCurrentPageIndex - 1) / dataCountOfCurrentPageIndex;

			//防止页码超出范围
			if (index == -1)
			{
				// An index of -1 selects the last page. pageCount rounds up, so 100 trades at 76
				// per page give (100 + 75) / 76 = 2 pages, and -1 becomes page 1. Other indexes
				// are used as given.
				index = pageCount - 1;
			}
			// From here on, index is the position of the page's first trade in tickDirectionList.
			// For example, page 1 at 76 per page starts at trade 76.
			index = index * dataCountOfCurrentPageIndex;

			// One clone per screen column: dt1 takes the first rowCountOfOneCol trades of the page
			// and dt4 the last.
			DataTable dt1 = fenBiDT.Clone();
			DataTable dt2 = fenBiDT.Clone();
			DataTable dt3 = fenBiDT.Clone();
			DataTable dt4 = fenBiDT.Clone();

			// The four-column branches test how far the data reaches past the page start, and at
			// most one of them matches. Each fills the columns from the rightmost down to dt1 and
			// adds them in that order, so list[0] is the last non-empty column. Continuing the
			// example, offset 76 with 100 trades falls in the third branch: dt2 gets trades 95 to
			// 99, dt1 gets trades 76 to 94, and the list is [dt2, dt1].
			if (isFullOrNormal == 0)
			{
				//此处考虑每页从数据源中的哪几行开始
				// index+0 开始，则index应该为0；index+一列个数（index——选中的页码）开始，则index应该为1；以此类推，此为逻辑分析
				//dataCunt-index-3*rowCountOfOneCol，表示从index后多出来的总行数
				if (dataCunt > 3 * rowCountOfOneCol + index)
				{
					DataRow row = null;

					//如果多出来的总行数过多，就只加载前面四列
					int caculateDataCunt = dataCunt;
					// Only dt4 can be partial here. Its end is clipped at four columns past the
					// offset so that trades of the next page are not drawn, while dt3, dt2 and dt1
					// are always full.
					if (dataCunt > 4 * rowCountOfOneCol + index)
					{
						caculateDataCunt = 4 * rowCountOfOneCol + index;
					}

					for (int i = 3 * rowCountOfOneCol + index; i < caculateDataCunt; i++)
					{
						row = dt4.NewRow();
						// Each row copies the trade's time, its price with two decimals, its
						// volume and its B/S flag. The tick's red or green mark becomes an up or
						// down arrow, and any other mark an empty cell.
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt4.Rows.Add(row);
						row = null;
					}
					list.Add(dt4);
					row = null;

					//以此类推
					for (int i = 2 * rowCountOfOneCol + index; i < 3 * rowCountOfOneCol + index; i++)
					{
						row = dt3.NewRow();

						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt3.Rows.Add(row);
						row = null;
					}
					list.Add(dt3);
					row = null;
					for (int i = rowCountOfOneCol + index; i < 2 * rowCountOfOneCol + index; i++)
					{
						row = dt2.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt2.Rows.Add(row);
						row = null;
					}
					list.Add(dt2);
					row = null;
					for (int i = index; i < rowCountOfOneCol + index; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;


						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}

				// Here the data ends inside the third column, so dt3 runs to the last trade, dt2
				// and dt1 are full, and no dt4 is added.
				if (dataCunt > 2 * rowCountOfOneCol + index && dataCunt <= 3 * rowCountOfOneCol + index)
				{

					DataRow row = null;

					for (int i = 2 * rowCountOfOneCol + index; i < dataCunt; i++)
					{
						row = dt3.NewRow();

						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt3.Rows.Add(row);
						row = null;
					}
					list.Add(dt3);
					row = null;
					for (int i = rowCountOfOneCol + index; i < 2 * rowCountOfOneCol + index; i++)
					{
						row = dt2.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt2.Rows.Add(row);
						row = null;
					}
					list.Add(dt2);
					row = null;
					for (int i = index; i < rowCountOfOneCol + index; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}

				// The data ends inside the second column, so dt2 is partial, dt1 is full, and the
				// list holds two tables.
				if (dataCunt > rowCountOfOneCol + index && dataCunt <= 2 * rowCountOfOneCol + index)
				{

					DataRow row = null;

					for (int i = rowCountOfOneCol + index; i < dataCunt; i++)
					{
						row = dt2.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt2.Rows.Add(row);
						row = null;
					}
					list.Add(dt2);
					row = null;
					for (int i = index; i < rowCountOfOneCol + index; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}

				// The data ends within the first column. When the offset is at or past the end,
				// the loop adds nothing and the list still holds one empty dt1.
				if (dataCunt <= rowCountOfOneCol + index )
				{
					DataRow row = null;
					for (int i = index; i < dataCunt; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}
			}
			else
			{
				// The two-column layout follows the same pattern, with dt2 on the right clipped at
				// two columns past the offset and dt1 always full.
				if (dataCunt > rowCountOfOneCol + index)
				{

					DataRow row = null;

					int caculateDataCunt = dataCunt;
					if (dataCunt > 2 * rowCountOfOneCol + index)
					{
						caculateDataCunt = 2 * rowCountOfOneCol + index;
					}

					for (int i = rowCountOfOneCol + index; i < caculateDataCunt; i++)
					{
						row = dt2.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt2.Rows.Add(row);
						row = null;
					}
					list.Add(dt2);
					row = null;
					for (int i = index; i < rowCountOfOneCol + index; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}

				// Unlike the four-column case, this test needs at least one trade at the offset.
				// An offset at or past the end therefore returns an empty list instead of one
				// empty table.
				if (dataCunt > index && dataCunt <= rowCountOfOneCol + index)
				{

					DataRow row = null;
					for (int i = index; i < dataCunt; i++)
					{
						row = dt1.NewRow();
						row["time"] = tickDirectionList[i].Time;
						row["price"] = string.Format("{0:0.00}", tickDirectionList[i].TradePrice);
						row["amount"] = tickDirectionList[i].TradeVolume;
						row["direction"] = tickDirectionList[i].BuyAndSellFlag;

						if (tickDirectionList[i].SanJiaoFlag.Equals("red"))
						{
							row["xiaosanjiao"] = "▲";
						}
						else if (tickDirectionList[i].SanJiaoFlag.Equals("green"))
						{
							row["xiaosanjiao"] = "▼";
						}
						else
						{
							row["xiaosanjiao"] = "";
						}
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}
			}
			return list;
		}

		#region 比较器
		/// <summary>
		/// Reorders dic in place by descending price and returns the same instance. The pairs are
		/// copied out, sorted with the keys compared in reverse, and re-added after Clear. The
		/// order is carried only by the dictionary enumerating re-added entries in insertion order,
		/// which is what getFenJiaDT reads back through Keys. An empty dictionary comes back empty.
		/// </summary>
		public static Dictionary<decimal, FenJiaData> SortDictionary_Desc(Dictionary<decimal, FenJiaData> dic)
		{
			List<KeyValuePair<decimal, FenJiaData>> list = new List<KeyValuePair<decimal, FenJiaData>>(dic);
			list.Sort((KeyValuePair<decimal, FenJiaData> s1, KeyValuePair<decimal, FenJiaData> s2) => s2.Key.CompareTo(s1.Key));
			dic.Clear();
			foreach (KeyValuePair<decimal, FenJiaData> pair in list)
			{
				dic.Add(pair.Key, pair.Value);
			}
			return dic;
		}
		#endregion

		/// <summary>
		/// 获取分价表数据
		/// </summary>
		/// <param name="index"></param>
		public static List<DataTable> getFenJiaDT(int index)
		{
			// Works on the breakdown left by the last getTickDirection call and sends no request.
			// With no prices it zeroes both counts and returns null.
			if (tickDirectionFenJiaDic == null || tickDirectionFenJiaDic.Count <= 0)
			{
				dataCuntFenJia = 0;
				pageCountFenJia = 0;
				return null;
			}

			// Built once: six text columns, plus a decimal column named by baiFenBiColumnName that
			// holds an integer percentage for each price row.
			if (fenJiaDT == null)
			{
				fenJiaDT = new DataTable();
				DataColumn column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "序号";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "价格";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "数量";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "笔数";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "金额";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.String");
				column.ColumnName = "比例";
				fenJiaDT.Columns.Add(column);

				column = new DataColumn();
				column.DataType = System.Type.GetType("System.Decimal");
				column.ColumnName = baiFenBiColumnName;
				fenJiaDT.Columns.Add(column);

			}
			List<DataTable> list = new List<DataTable>();

			//排序
			tickDirectionFenJiaDic = SortDictionary_Desc(tickDirectionFenJiaDic);
			// After the sort, priceList holds the prices highest first, and every row position
			// below indexes into it.
			dataCuntFenJia = tickDirectionFenJiaDic.Count;
			List<decimal> priceList = new List<decimal>(tickDirectionFenJiaDic.Keys);

			//一列能显示的最大行数
			int rowCountOfOneCol = (quoteHeight - 58) / 23 - 1;
			// Gives one row fewer per column than the trade table, so a height of 500 gives (500 -
			// 58) / 23 - 1 = 18.
			if (rowCountOfOneCol <= 0)
			{
				return null;
			}

			//当前页码可显示的数据量
			int dataCountOfCurrentPageIndex = 0;

			//判断出当前股票行情窗口的大小（只有两种大小全窗口和非全窗口）下来决定 当前页能显示的数据量
			if (isFullOrNormal == 0)
			{
				// The full layout shows two columns per page, so 18 rows give 36 prices; the
				// normal layout shows one column of 18.
				dataCountOfCurrentPageIndex = rowCountOfOneCol * 2;
			}
			else
			{
				dataCountOfCurrentPageIndex = rowCountOfOneCol;
			}

			if (dataCountOfCurrentPageIndex <= 0)
			{
				return null;
			}

			// As with the tick table, a partly filled last page counts as a page. For example, 50 prices
			// with 38 per page gives 2 pages, 38 prices 1.
			pageCountFenJia = (dataCuntFenJia + dataCountOfCurrentPageIndex - 1) / dataCountOfCurrentPageIndex;
			// Indexes past the end are pulled back to the last page, and negative indexes are not
			// adjusted. With 50 prices at 36 per page there are 2 pages, so an index of 5 becomes
			// 1 and the offset becomes 36.
			if (index >= pageCountFenJia)
			{
				index = pageCountFenJia - 1;
			}

			index = index * dataCountOfCurrentPageIndex;

			// Every ratio below divides by allAmountAdd, so a zero total returns null before any
			// row is built. The counts set above are kept.
			if (allAmountAdd == 0)
			{
				return null;
			}

			DataTable dt1 = fenJiaDT.Clone();
			DataTable dt2 = fenJiaDT.Clone();

			// As in the trade table, the right column dt2 is added first. Continuing the example,
			// offset 36 with 50 prices does not reach past 36 + 18, so the else branch puts prices
			// 36 to 49 into dt1 alone, numbered 37 to 50.
			if (isFullOrNormal == 0)
			{
				if (dataCuntFenJia > rowCountOfOneCol + index)
				{
					DataRow row = null;

					int caculateDataCuntFenJia = dataCuntFenJia;
					// dt2 is clipped at the end of the page, while dt1 is always full in this
					// branch.
					if (dataCuntFenJia > 2 * rowCountOfOneCol + index)
					{
						caculateDataCuntFenJia = 2 * rowCountOfOneCol + index;
					}

					for (int i = rowCountOfOneCol + index; i < caculateDataCuntFenJia; i++)
					{
						row = dt2.NewRow();
						// 序号 is the 1-based rank across all pages, not within the page. 比例 is this
						// price's volume over allAmountAdd, written as a percentage with two
						// decimals. The separate integer copy for the bar column is raised from 0
						// to 1, so no row stores 0.
						row["序号"] = i + 1;
						row["价格"] = string.Format("{0:0.00}", priceList[i]);
						row["数量"] = tickDirectionFenJiaDic[priceList[i]].businessAmount;
						row["笔数"] = tickDirectionFenJiaDic[priceList[i]].businessCount;
						row["金额"] = string.Format("{0:0.00}", tickDirectionFenJiaDic[priceList[i]].businessBalance);
						row["比例"] = string.Format("{0:0.00}", (System.Convert.ToDecimal(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd) * 100)) + "%"; 
						int val = System.Convert.ToInt32(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd * 100);
						if (val == 0)
						{
							val = 1;
						}
						row[baiFenBiColumnName] = val;
						dt2.Rows.Add(row);
						row = null;
					}
					list.Add(dt2);
					row = null;
					for (int i = index; i < rowCountOfOneCol + index; i++)
					{
						row = dt1.NewRow();
						row["序号"] = i + 1;
						row["价格"] = string.Format("{0:0.00}", priceList[i]);
						row["数量"] = tickDirectionFenJiaDic[priceList[i]].businessAmount;
						row["笔数"] = tickDirectionFenJiaDic[priceList[i]].businessCount;
						row["金额"] = string.Format("{0:0.00}", tickDirectionFenJiaDic[priceList[i]].businessBalance);
						row["比例"] = string.Format("{0:0.00}", (System.Convert.ToDecimal(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd) * 100)) + "%";
						int val = System.Convert.ToInt32(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd * 100);
						if (val == 0)
						{
							val = 1;
						}
						row[baiFenBiColumnName] = val;
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}
				else
				{
					DataRow row = null;
					for (int i = index; i < dataCuntFenJia; i++)
					{
						row = dt1.NewRow();
						row["序号"] = i + 1;
						row["价格"] = string.Format("{0:0.00}", priceList[i]);
						row["数量"] = tickDirectionFenJiaDic[priceList[i]].businessAmount;
						row["笔数"] = tickDirectionFenJiaDic[priceList[i]].businessCount;
						row["金额"] = string.Format("{0:0.00}", tickDirectionFenJiaDic[priceList[i]].businessBalance);
						row["比例"] = string.Format("{0:0.00}", (System.Convert.ToDecimal(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd) * 100)) + "%";
						int val = System.Convert.ToInt32(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd * 100);
						if (val == 0)
						{
							val = 1;
						}
						row[baiFenBiColumnName] = val;
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}
			}

			else
			{
				//非全报价
				if (dataCuntFenJia >= index)
				{
					// In the normal layout a page is one column: dt1 runs from the offset to at
					// most rowCountOfOneCol prices later, or to the last price.
					DataRow row = null;

					int CaculateDataCuntFenJia = dataCuntFenJia;
					if (dataCuntFenJia > rowCountOfOneCol + index)
					{
						CaculateDataCuntFenJia = rowCountOfOneCol + index;
					}

					for (int i = index; i < CaculateDataCuntFenJia; i++)
					{
						row = dt1.NewRow();
						row["序号"] = i + 1;
						row["价格"] = string.Format("{0:0.00}", priceList[i]);
						row["数量"] = tickDirectionFenJiaDic[priceList[i]].businessAmount;
						row["笔数"] = tickDirectionFenJiaDic[priceList[i]].businessCount;
						row["金额"] = string.Format("{0:0.00}", tickDirectionFenJiaDic[priceList[i]].businessBalance);
						row["比例"] = string.Format("{0:0.00}", (System.Convert.ToDecimal(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd) * 100)) + "%";
						int val = System.Convert.ToInt32(tickDirectionFenJiaDic[priceList[i]].businessAmount / allAmountAdd * 100);
						if (val == 0 )
						{
							val = 1;
						}
						row[baiFenBiColumnName] = val;
						dt1.Rows.Add(row);
						row = null;
					}
					list.Add(dt1);
				}
			}

			return list;
		}

		/// <summary>
		/// 获取逐笔成交数据
		/// </summary>
		/// <param name="stockID">证券代码</param>
		/// <param name="typeCode">类别</param>
		/// <param name="sharesPerHand">每股股数</param>
		/// <param name="count">分页个数</param>
		public static List<TickDirection> getTickDirection(string stockID, string typeCode, uint sharesPerHand, uint count)
		{
			// Sends one tick request for stockID and then pages through the replies. typeCode goes
			// into the type-code tag, and the date tag is set to 0.
			IHsCommMessage reqMsg = null;
			reqMsg = session.CreateMessage(RequestNo.BIZ_H5PROTO, RequestNo.H5SDK_MSG_TICK_DIRECTION, RequestNo.REQUEST);
			reqMsg.GetItem(RequestNo.H5SDK_TAG_PROD_CODE).SetString(stockID, 0);
			reqMsg.GetItem(RequestNo.H5SDK_TAG_HQ_TYPE_CODE).SetString(typeCode, 0);
			reqMsg.GetItem(RequestNo.H5SDK_TAG_DATE).SetInt32(0, 0);

			// Any count other than 15000 asks forward for exactly count records. 15000 asks
			// backward and sets no data count, which is how getFenBiDT calls it.
			if (count != 15000)
			{
				reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_FORWARD, 0);
				reqMsg.GetItem(RequestNo.H5SDK_TAG_DATA_COUNT).SetInt32(count, 0);
			}
			else
			{
				reqMsg.GetItem(RequestNo.H5SDK_TAG_DIRECTION).SetInt32(RequestNo.H5SDK_ENUM_BACKWARD, 0);
			}

			IHsCommMessage rspMsg = null;

			try
			{
				// A reply that fails CheckSDK is reported through ErrorInfo, both messages are
				// disposed, and null is returned. An exception from the call gives the same null,
				// but without ErrorInfo.
				rspMsg = session.SyncCall(reqMsg, 5000);
				if (!CheckSDK(rspMsg))
				{
					
					ErrorInfo();
					if (reqMsg != null)
					{
						reqMsg.Dispose();
					}
					if (rspMsg != null)
					{
						rspMsg.Dispose();
					}
					return null;
				}
			}
			catch
			{
				if (reqMsg != null)
				{
					reqMsg.Dispose();
				}
				if (rspMsg != null)
				{
					rspMsg.Dispose();
				}
				return null;
			}

			// A reply without a tick group returns null before the shared breakdown is reset.
			// getFenBiDT clears the breakdown itself when it gets null.
			IGroup tickGroup = rspMsg.GetGroup(RequestNo.H5SDK_TAG_TICK_GRP);
			int ret = 0;
			if (tickGroup == null)
			{
				if (reqMsg != null)
				{
					reqMsg.Dispose();
				}
				return null;
			}

			int recordCount = tickGroup.RecordCount;
			List<TickDirection> listDirection = new List<TickDirection>();
			// From here the shared breakdown and allAmountAdd are rebuilt from scratch, so they
			// describe only this call's trades.
			if (tickDirectionFenJiaDic == null)
				tickDirectionFenJiaDic = new Dictionary<decimal, FenJiaData>();
			if (tickDirectionFenJiaDic.Count > 0)
				tickDirectionFenJiaDic.Clear();

			FenJiaData fenjiaData = null;
			TickDirection newTickDirection = null;
			IRecord record = null;
			IRecord prerecord = null;
			allAmountAdd = 0;
			// A per-stock lot size from sharesPerHandDic takes precedence over the default
			// sharesPerHandAmount and divides every volume below.
			uint tmpSharesPerHand = sharesPerHandAmount;
			if(sharesPerHandDic.Keys.Contains(stockID))
			{
				tmpSharesPerHand = sharesPerHandDic[stockID];
			}

			// Counts the records received so far and becomes the start position of the next
			// request.
			uint startPos = 0;

			// Runs at least once and continues while the reply's all-data flag is 1. A flag of 0
			// ends it after the current batch has been processed.
			while (listDirection.Count <= 0 || ret == 1)
			{
				ret = rspMsg.GetItem(RequestNo.HSSDK_TAG_ALL_DATA_FLAG).GetInt16(0);

				startPos += (uint)recordCount;

				for (int i = 0; i < recordCount; i++)
				{
					record = tickGroup.GetRecord(i);
					newTickDirection = new TickDirection();

					//成交时间
					string time = System.Convert.ToString(record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_TIME).GetInt32(0) / PriceScale);
					// The business time divided by PriceScale is left-padded with zeros to six
					// digits and split into pairs, so a quotient of 93005 becomes 093005 and then
					// 09:30:05.
					if (time.Length == 5)
					{
						time = "0" + time;
					}
					if (time.Length == 4)
					{
						time = "00" + time;
					}
					if (time.Length == 3)
					{
						time = "000" + time;
					}
					if (time.Length == 2)
					{
						time = "0000" + time;
					}
					if (time.Length == 1)
					{
						time = "00000" + time;
					}
					if (time.Equals("0"))
						time = "000000";
					string time1 = time.Substring(0, 2) + ":" + time.Substring(2, 2) + ":" + time.Substring(4, 2);
					newTickDirection.Time = time1;

					//成交价
					newTickDirection.TradePrice = System.Convert.ToDecimal(record.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) / (decimal)PriceScale;

					//成交数量
					newTickDirection.TradeVolume = System.Convert.ToUInt64(record.GetItem(RequestNo.H5SDK_TAG_BUSINESS_AMOUNT).GetInt64(0) / tmpSharesPerHand);
					//计量总数
					allAmountAdd += newTickDirection.TradeVolume;

					// The price is the raw integer divided by PriceScale as a decimal. The volume
					// uses integer division by the lot size, so 1250 at 100 per lot gives 12 and
					// the remainder is dropped. Each volume is added to allAmountAdd and folded
					// into the entry for its exact price.
					if (!tickDirectionFenJiaDic.ContainsKey(newTickDirection.TradePrice))
					{
						fenjiaData = new FenJiaData();
						fenjiaData.businessPrice = newTickDirection.TradePrice;
						fenjiaData.businessAmount = newTickDirection.TradeVolume;
						fenjiaData.businessBalance = newTickDirection.TradePrice * newTickDirection.TradeVolume;
						fenjiaData.businessCount = 1;

						tickDirectionFenJiaDic.Add(fenjiaData.businessPrice, fenjiaData);
						fenjiaData = null;
					}
					else
					{
						// An existing price adds the volume and one trade. The balance is
						// recomputed as price times the accumulated volume, which equals the sum
						// of the trades' values because they all share that price.
						fenjiaData = tickDirectionFenJiaDic[newTickDirection.TradePrice];
						fenjiaData.businessAmount = fenjiaData.businessAmount + newTickDirection.TradeVolume;
						fenjiaData.businessBalance = fenjiaData.businessPrice * fenjiaData.businessAmount;
						fenjiaData.businessCount = fenjiaData.businessCount + 1;
						tickDirectionFenJiaDic[newTickDirection.TradePrice] = fenjiaData;
						fenjiaData = null;
					}

					//涨跌方向
					if (System.Convert.ToString(record.GetItem(RequestNo.HSSDK_TAG_BUSINESS_DIRECTION).GetInt32(0)).Equals("0"))
					{
						// A direction code of 0 maps to S, 1 to B, and any other value to none.
						newTickDirection.BuyAndSellFlag = "S";
					}
					else if (System.Convert.ToString(record.GetItem(RequestNo.HSSDK_TAG_BUSINESS_DIRECTION).GetInt32(0)).Equals("1"))
					{
						newTickDirection.BuyAndSellFlag = "B";
					}
					else
					{
						newTickDirection.BuyAndSellFlag = "none";
					}

					//是否有小三角
					if (i == 0)
					{
						// The tick mark compares this record only with the previous record of the
						// same reply batch. The first record of every batch, later pages included,
						// therefore gets no mark; otherwise higher is red, lower is green and
						// equal gets none.
						newTickDirection.SanJiaoFlag = "";
					}
					else
					{
						prerecord = tickGroup.GetRecord(i - 1);
						decimal pretradePrice = System.Convert.ToDecimal(prerecord.GetItem(RequestNo.H5SDK_TAG_HQ_PRICE).GetInt32(0)) / (decimal)PriceScale;

						if (newTickDirection.TradePrice > pretradePrice)
						{
							newTickDirection.SanJiaoFlag = "red";
						}
						else if (newTickDirection.TradePrice < pretradePrice)
						{
							newTickDirection.SanJiaoFlag = "green";
						}
						else
						{
							newTickDirection.SanJiaoFlag = "";
						}
					}

					// maxPriceLength only grows and is never reset here, so it keeps the longest
					// price text seen over all calls.
					if (newTickDirection.TradePrice.ToString().Length > maxPriceLength)
					{
						maxPriceLength = newTickDirection.TradePrice.ToString().Length;
					}
					listDirection.Add(newTickDirection);
					newTickDirection = null;
				}

				// A flag of 0 means the reply held the rest of the data, so no further request is
				// sent.
				if (ret == 0)
				{
					break;
				}
				// Only the request message is reused: its start position moves past the records
				// already read, and it is sent again. A reply without a tick group ends the loop
				// with the trades gathered so far.
				reqMsg.GetItem(RequestNo.H5SDK_TAG_START_POS).SetInt32(startPos, 0);
				rspMsg = session.SyncCall(reqMsg, 5000);
				tickGroup = rspMsg.GetGroup(RequestNo.H5SDK_TAG_TICK_GRP);

				if (tickGroup == null)
				{
					break;
				}
				recordCount = tickGroup.RecordCount;
			}
			if (reqMsg != null)
			{
				reqMsg.Dispose();
			}

			// The list keeps the reply order across all batches, and getFenBiDT pages through it
			// by position.
			return listDirection;
		}
	}
}
