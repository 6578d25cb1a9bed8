/*
 * Wraps the SDK unpacker behind IT2UnPacker. Its integer status codes become booleans: non-zero is
 * true for IsEmpty and IsEOF, and zero means success for SetCurrentDataset. ToDataTable copies the
 * current result set into a string-typed DataTable. T2Exception, thrown by T2DataHandler, is also
 * defined here.
 */
using System;
using System.Data;

namespace Alnonex.Framework.Communication
{
    /// <summary>
    /// 解包器，包装 SDK 的 CT2UnPacker。
    /// </summary>
    public class T2UnPacker : IT2UnPacker
    {
        internal alnonex.t2sdk.CT2UnPacker mgrUnpacker;

        public T2UnPacker(byte[] msgBody)
        {
            mgrUnpacker = new alnonex.t2sdk.CT2UnPacker(msgBody);
        }

        /// <summary>
        /// Wraps an SDK unpacker that already exists. Dispose then disposes that object too, so the
        /// wrapper takes ownership of it.
        /// </summary>
        internal T2UnPacker(alnonex.t2sdk.CT2UnPacker unpacker)
        {
            mgrUnpacker = unpacker;
        }

        public int DatasetCount
        {
            get { return mgrUnpacker.GetDatasetCount(); }
        }

        public bool SetCurrentDataset(int index)
        {
            return mgrUnpacker.SetCurrentDatasetByIndex(index) == 0;
        }

        public bool IsEmpty()
        {
            return mgrUnpacker.IsEmpty() != 0;
        }

        public bool IsEOF()
        {
            return mgrUnpacker.IsEOF() != 0;
        }

        public void Next()
        {
            mgrUnpacker.Next();
        }

        public int GetColCount()
        {
            return mgrUnpacker.GetColCount();
        }

        public string GetColName(int index)
        {
            return mgrUnpacker.GetColName(index);
        }

        public string GetStrByIndex(int index)
        {
            return mgrUnpacker.GetStrByIndex(index);
        }

        /// <summary>
        /// 按列名取当前行的值；列不存在时返回 null。
        /// </summary>
        public string GetStr(string columnName)
        {
            return mgrUnpacker.GetStr(columnName);
        }

        /// <summary>
        /// 当前结果集转为 DataTable（全部为字符串列）。
        /// </summary>
        public DataTable ToDataTable()
        {
            // Columns follow index order. A result set with no rows gives a table with columns and
            // no rows. Duplicate column names make DataTable.Columns.Add throw
            // DuplicateNameException.
            DataTable dt = new DataTable();
            int cols = GetColCount();
            for (int i = 0; i < cols; i++)
                dt.Columns.Add(GetColName(i), typeof(string));
            // Rewinds before reading and again after, so the cursor ends on the first row whatever
            // its position before the call. Send relies on this to read error_no.
            mgrUnpacker.First();
            while (!IsEOF())
            {
                DataRow row = dt.NewRow();
                for (int i = 0; i < cols; i++)
                    row[i] = GetStrByIndex(i);
                dt.Rows.Add(row);
                Next();
            }
            mgrUnpacker.First();
            return dt;
        }

        public void Dispose()
        {
            if (mgrUnpacker != null)
            {
                mgrUnpacker.Dispose();
            }
        }
    }

    /// <summary>
    /// T2 通讯异常。
    /// </summary>
    public class T2Exception : Exception
    {
        /// <summary>
        /// Message is set to errorInfo. T2DataHandler throws it with the reply's error number, and
        /// LoadConfig throws it with -1.
        /// </summary>
        public T2Exception(int errorNo, string errorInfo)
            : base(errorInfo)
        {
            ErrorNo = errorNo;
            ErrorInfo = errorInfo;
        }

        public int ErrorNo { get; private set; }
        public string ErrorInfo { get; private set; }
    }
}
