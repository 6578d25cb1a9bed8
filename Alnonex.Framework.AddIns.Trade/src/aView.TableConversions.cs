/*
 * Helper methods of the aView add-in part that rewrite DataTables in place and return the same
 * instance, so calls can be chained. The change* methods walk rows from last to first, optionally
 * drop rows by otc_prop, and pass number and time columns through the
 * AddIns_Global_View.tradeBizUnity formatters. The add* methods append the check, rowNumber,
 * codeAndName and yuyue columns only when missing. The two Compare methods test cell-by-cell
 * string equality, one ignoring the check column. showError extracts a message from an ESB reply,
 * clearDT empties and disposes a table, and dealCodeTypeDT drops rows whose otc_code fails a
 * global lookup.
 */
using Alnonex.Framework.AddIn;
using Alnonex.Framework.AddIn.WinForms;
using Alnonex.Framework.Communication;
using Alnonex.Framework.Entity;
using Alnonex.Framework.HSControls;
using Alnonex.Framework.UIFrame;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace Alnonex.Framework.AddIns
{
    public partial class aView : AddInPartBase
    {
        #region 会用到的所有的table修改

        /// <summary>
        /// Drops rows whose otc_prop is "0C2", rewrites entrust_no and entrust_time through
        /// tradeBizUnity, and sets a bool check column to false on the rows it keeps. A null or
        /// empty table comes back unchanged and without the check column.
        /// </summary>
        private DataTable changeOrderTime(DataTable dt)
        {
            string otc_prop = "";
            string entrust_time = "";
            string entrust_no = "";
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                if (!dt.Columns.Contains("check"))
                {
                    dt.Columns.Add(new DataColumn("check", typeof(bool)));
                }
                // Walks backwards so that removing row i leaves the indices of rows still to visit
                // unchanged; a forward loop would skip the row after each removal.
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var dr = dt.Rows[i];
                    otc_prop = Convert.ToString(dr["otc_prop"]);
                    if (otc_prop.Equals("0C2"))//市场属性是x2的要过滤掉其他的要转化为6位，加入勾子
                    {
                        dt.Rows.Remove(dr);
                    }
                    else
                    {
                        entrust_time = Convert.ToString(dr["entrust_time"]);
                        entrust_no = Convert.ToString(dr["entrust_no"]);
                        dr["entrust_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(entrust_no);
                        dr["entrust_time"] = AddIns_Global_View.tradeBizUnity.getEntrustTimeAll(entrust_time);
                        dr["check"] = false;
                    }
                }
                return dt;
            }


        }
        //不需要过滤市场代码去掉的

        private DataTable changeOrderTimeNoCan(DataTable dt)
        {
            // Does the same entrust_no and entrust_time rewriting as changeOrderTime, but keeps
            // every row and adds no check column.
            string entrust_time = "";
            string entrust_no = "";
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var dr = dt.Rows[i];
                    entrust_time = Convert.ToString(dr["entrust_time"]);
                    entrust_no = Convert.ToString(dr["entrust_no"]);

                    dr["entrust_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(entrust_no);
                    dr["entrust_time"] = AddIns_Global_View.tradeBizUnity.getEntrustTimeAll(entrust_time);

                }
                return dt;
            }


        }
        /// <summary>
        /// Like changeOrderTimeNoCan, except the time is read from and written back to curr_time,
        /// so the table needs curr_time and entrust_no but not entrust_time.
        /// </summary>
        private DataTable changeOrderTimeSG(DataTable dt)
        {
            string currtime = "";
            string entrust_no = "";

            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var dr = dt.Rows[i];
                    currtime = Convert.ToString(dr["curr_time"]);
                    entrust_no = Convert.ToString(dr["entrust_no"]);
                    dr["entrust_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(entrust_no);
                    dr["curr_time"] = AddIns_Global_View.tradeBizUnity.getEntrustTimeAll(currtime);

                }
                return dt;
            }


        }

        /// <summary>
        /// Reformats business_no, entrust_no and business_time on each row, after optionally
        /// removing rows by otc_prop. The filter runs only while tradeBizUnity.isNeedGuoLvC is
        /// true; when it is false, otc_prop is never read, so a table without that column still
        /// works.
        /// </summary>
        private DataTable changeDealTime(DataTable dt)
        {
            string otc_prop = "";
            string entrust_time = "";
            string entrust_no = "";
            string business_no = "";
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var dr = dt.Rows[i];

                    if (AddIns_Global_View.tradeBizUnity.isNeedGuoLvC)
                    {
                        //经过测试市场的属性是xc的话，成交查询默认不显示
                        otc_prop = Convert.ToString(dr["otc_prop"]);

                        if (otc_prop.Equals("0C2") || otc_prop.Equals("HC2") || otc_prop.Equals("1C2") || otc_prop.Equals("OC2") || otc_prop.Equals("7C2") || otc_prop.Equals("VC2") || otc_prop.Equals("XC2") || otc_prop.Equals("YC2") || otc_prop.Equals("ZC2"))
                        {
                            dt.Rows.Remove(dr);
                            // continue skips formatting for the row just removed, which is no
                            // longer part of the table.
                            continue;
                        }
                    }
                    // The local named entrust_time holds business_time here, and the formatted
                    // value goes back into business_time.
                    entrust_time = Convert.ToString(dr["business_time"]);
                    entrust_no = Convert.ToString(dr["entrust_no"]);
                    business_no = Convert.ToString(dr["business_no"]);
                    dr["business_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(business_no);
                    dr["entrust_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(entrust_no);
                    dr["business_time"] = AddIns_Global_View.tradeBizUnity.getEntrustTimeAll(entrust_time);
                }
                return dt;
            }

        }

        /// <summary>
        /// Applies the same column rewriting as changeDealTime but with no otc_prop filter, so
        /// every row is kept.
        /// </summary>
        private DataTable changeHisDealTime(DataTable dt)
        {

            string entrust_time = "";
            string entrust_no = "";
            string business_no = "";
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                for (int i = dt.Rows.Count - 1; i >= 0; i--)
                {
                    var dr = dt.Rows[i];


                    entrust_time = Convert.ToString(dr["business_time"]);
                    entrust_no = Convert.ToString(dr["entrust_no"]);
                    business_no = Convert.ToString(dr["business_no"]);
                    dr["business_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(business_no);
                    dr["entrust_no"] = AddIns_Global_View.tradeBizUnity.getSixNo(entrust_no);
                    dr["business_time"] = AddIns_Global_View.tradeBizUnity.getEntrustTimeAll(entrust_time);
                }
                return dt;
            }

        }
        //添加code与name添加到dt
        private DataTable addCodeAndName(DataTable dt)
        {
            string otc_code = "";
            string otc_name = "";
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            else
            {
                // Adds a codeAndName string column if missing and fills it with otc_code, a space,
                // then otc_name. For example, code 000001 and name ABC give "000001 ABC", and a
                // DBNull name converts to "" and leaves a trailing space. An empty table returns
                // without the column.
                if (!dt.Columns.Contains("codeAndName"))
                {

                    dt.Columns.Add("codeAndName", typeof(string));
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var dr = dt.Rows[i];
                    otc_code = Convert.ToString(dr["otc_code"]);
                    otc_name = Convert.ToString(dr["otc_name"]);
                    dr["codeAndName"] = otc_code + " " + otc_name;

                }
                return dt;
            }

        }
        /// <summary>
        /// Only ensures the yuyue string column exists. Unlike the other add* methods, it adds the
        /// column even to an empty table, and it writes no values.
        /// </summary>
        private DataTable addYuYueColumn(DataTable dt)
        {
            if (dt == null)
            {
                return dt;
            }
            else
            {
                if (!dt.Columns.Contains("yuyue"))
                {

                    dt.Columns.Add("yuyue", typeof(string));
                }
                return dt;
            }
        }

        /// <summary>
        /// Returns true when both tables have equal row and column counts and every cell at the
        /// same position yields the same Convert.ToString text. Column names and types are not
        /// compared. DBNull converts to an empty string, so DBNull and "" count as equal. Both
        /// arguments must be non-null.
        /// </summary>
        public Boolean CompareTwoDataTable(DataTable oldDt, DataTable newDt)
        {
            if ((oldDt.Rows.Count != newDt.Rows.Count) || oldDt.Columns.Count != newDt.Columns.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < oldDt.Rows.Count; i++)
                {
                    for (int j = 0; j < oldDt.Columns.Count; j++)
                    {

                        if (!Convert.ToString(oldDt.Rows[i][j]).Equals(Convert.ToString(newDt.Rows[i][j])))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Both fields are marshalled as 4-byte unsigned values, and struct layout is sequential by
        /// default, so the native form is two consecutive 32-bit fields.
        /// </summary>
        public struct LASTINPUTINFO
        {
            [MarshalAs(UnmanagedType.U4)]
            public int cbSize;
            [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]
            public UInt32 dwTime;  //  Number of milliseconds since last input
        }

        /// <summary>
        /// Adds the rowNumber and check columns when missing, then numbers rows from 1 in their
        /// current order and clears every check. For example, three rows get 1, 2 and 3. Calling it
        /// again after rows are removed renumbers without gaps.
        /// </summary>
        DataTable addRowNumberAndCheck(DataTable dt)
        {
            if (dt == null)
            {
                return dt;
            }
            else
            {
                if (!dt.Columns.Contains("rowNumber"))
                {
                    dt.Columns.Add("rowNumber", typeof(int));
                }
                if (!dt.Columns.Contains("check"))
                {
                    dt.Columns.Add(new DataColumn("check", typeof(bool)));
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var dr = dt.Rows[i];
                    dr["rowNumber"] = i + 1;
                    dr["check"] = false;
                }
                return dt;
            }
        }
        /// <summary>
        /// Sets check to false on every row, adding the column first if needed; an empty non-null
        /// table still gets the column.
        /// </summary>
        private DataTable addRowCheck(DataTable dt)
        {
            if (dt == null)
            {
                return dt;
            }
            else
            {
                if (!dt.Columns.Contains("check"))
                {
                    dt.Columns.Add(new DataColumn("check", typeof(bool)));
                }
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    var dr = dt.Rows[i];
                    dr["check"] = false;
                }
                return dt;
            }
        }
        //这个方法是如果数据执行之后进行比较用的，避免原来数据执行之一索引号是0
        public Boolean CompareTwoDataTableCheck(DataTable oldDt, DataTable newDt)
        {
            if ((oldDt.Rows.Count != newDt.Rows.Count) || oldDt.Columns.Count != newDt.Columns.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < oldDt.Rows.Count; i++)
                {
                    for (int j = 0; j < oldDt.Columns.Count; j++)
                    {
                        // The check column is found by name in oldDt only, and its index j is also
                        // used for newDt, so both tables need the same column order for the skip
                        // to line up.
                        if (!oldDt.Columns[j].ColumnName.Equals("check"))
                        {
                            if (!Convert.ToString(oldDt.Rows[i][j]).Equals(Convert.ToString(newDt.Rows[i][j])))
                            {
                                return false;
                            }
                        }
                    }
                }
                return true;
            }

        }

        #endregion




        #region 得到错误信息

        string showError(IT2ESBMessage esbmsg, IT2DataHandler T2)
        {
            string strError = "";
            // ErrorInfo is taken only for a nonzero ErrorNo; otherwise the result stays empty
            // unless the body supplies a message.
            if (esbmsg.ErrorNo != 0)
            {
                strError = esbmsg.ErrorInfo;
            }
            // A non-empty body replaces any ErrorInfo text with its error_info field.
            if (esbmsg.MsgBody != null)
            {
                IT2UnPacker newUnPacker = T2.GetT2UnPacker(esbmsg.MsgBody);
                if (!newUnPacker.IsEmpty())
                {
                    String _error = "";
                    String error = newUnPacker.GetStr("error_info");
                    // Text containing at least two ']' is cut down to the second bracketed piece
                    // minus its first character. For example, "[a][b]c" splits into "[a", "[b" and
                    // "c", giving "b". Otherwise the whole text is kept.
                    String[] error_split = error.Split(']');
                    if (error_split.Length >= 3)
                    {
                        _error = error_split[1].Substring(1);

                    }
                    else
                    {
                        _error = error;
                    }
                    strError = _error;
                }
                // The unpacker is released whether or not it was empty.
                T2.ReleaseT2UnPacker(newUnPacker);
            }
            return strError;
        }

        /// <summary>
        /// Removes all rows and then disposes the table; null is ignored. The caller's variable
        /// still refers to the disposed table afterwards.
        /// </summary>
        private void clearDT(DataTable dt)
        {
            if (dt != null) //清理前一次的数据
            {
                dt.Clear();
                dt.Dispose();
            }

        }

        /// <summary>
        /// 处理返回的dataTable
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        DataTable dealCodeTypeDT(DataTable dt)
        {
            // Skips filtering while the global quoteCodeType collection is empty, and also for
            // null or empty tables and tables without an otc_code column.
            if (AddIns_Global_View.GlobalData.quoteCodeType.Count <= 0)
            {
                return dt;
            }
            if (dt == null || !(dt.Rows.Count > 0))
            {
                return dt;
            }
            if (!dt.Columns.Contains("otc_code"))
            {
                return dt;
            }
            DataRow dr = null;
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                dr = dt.Rows[i];
                string otc_code = dr["otc_code"].ToString();
                // Rows whose otc_code fails GlobalData.isExitStockFunc are removed; the backward
                // loop keeps removals from shifting rows not yet visited.
                if (!AddIns_Global_View.GlobalData.isExitStockFunc(otc_code))
                {
                    dt.Rows.Remove(dr);
                }
            }
            return dt;
        }

        #endregion


    }
}
