// Stand-in for the maker's T2 SDK packer/unpacker (alnonex.t2sdk.CT2Packer / CT2UnPacker):
// a packed body is a list of datasets, each a list of column names and rows of string values.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace alnonex.t2sdk
{
    /// <summary>
    /// One dataset of a packed body: column names and rows of string values.
    /// </summary>
    public class CT2DataSet
    {
        public List<string> Columns = new List<string>();
        public List<string[]> Rows = new List<string[]>();

        public int IndexOf(string column)
        {
            for (int i = 0; i < Columns.Count; i++)
                if (string.Equals(Columns[i], column, StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }
    }

    /// <summary>
    /// Builds a packed body: AddField for each column, then AddStr/AddInt/AddDouble row by row.
    /// </summary>
    public class CT2Packer
    {
        private readonly List<CT2DataSet> dataSets = new List<CT2DataSet>();
        private CT2DataSet current;
        private List<string> row;

        public CT2Packer()
        {
            NewDataset();
        }

        public void NewDataset()
        {
            FlushRow();
            current = new CT2DataSet();
            dataSets.Add(current);
        }

        public void AddField(string name)
        {
            current.Columns.Add(name);
        }

        public void AddStr(string value)
        {
            if (row == null)
                row = new List<string>();
            row.Add(value ?? "");
            if (row.Count == current.Columns.Count)
                FlushRow();
        }

        public void AddInt(int value)
        {
            AddStr(value.ToString());
        }

        public void AddDouble(double value)
        {
            AddStr(value.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        private void FlushRow()
        {
            if (row != null && current != null)
            {
                while (row.Count < current.Columns.Count)
                    row.Add("");
                current.Rows.Add(row.ToArray());
            }
            row = null;
        }

        public byte[] GetPackBuf()
        {
            FlushRow();
            return Pack(dataSets);
        }

        public CT2UnPacker UnPack()
        {
            return new CT2UnPacker(GetPackBuf());
        }

        internal static byte[] Pack(List<CT2DataSet> sets)
        {
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms, Encoding.UTF8))
            {
                w.Write(sets.Count);
                foreach (CT2DataSet ds in sets)
                {
                    w.Write(ds.Columns.Count);
                    foreach (string c in ds.Columns)
                        w.Write(c);
                    w.Write(ds.Rows.Count);
                    foreach (string[] r in ds.Rows)
                        for (int i = 0; i < ds.Columns.Count; i++)
                            w.Write(i < r.Length && r[i] != null ? r[i] : "");
                }
                w.Flush();
                return ms.ToArray();
            }
        }

        internal static List<CT2DataSet> Unpack(byte[] buf)
        {
            List<CT2DataSet> sets = new List<CT2DataSet>();
            if (buf == null || buf.Length == 0)
                return sets;
            using (BinaryReader r = new BinaryReader(new MemoryStream(buf), Encoding.UTF8))
            {
                int n = r.ReadInt32();
                for (int s = 0; s < n; s++)
                {
                    CT2DataSet ds = new CT2DataSet();
                    int cols = r.ReadInt32();
                    for (int i = 0; i < cols; i++)
                        ds.Columns.Add(r.ReadString());
                    int rows = r.ReadInt32();
                    for (int j = 0; j < rows; j++)
                    {
                        string[] row = new string[cols];
                        for (int i = 0; i < cols; i++)
                            row[i] = r.ReadString();
                        ds.Rows.Add(row);
                    }
                    sets.Add(ds);
                }
            }
            return sets;
        }
    }

    /// <summary>
    /// Reads a packed body, one dataset and one row at a time.
    /// </summary>
    public class CT2UnPacker : IDisposable
    {
        private readonly List<CT2DataSet> dataSets;
        private readonly byte[] buffer;
        private int dataSetIndex;
        private int rowIndex;

        public CT2UnPacker(byte[] buf)
        {
            buffer = buf ?? new byte[0];
            dataSets = CT2Packer.Unpack(buffer);
        }

        public CT2UnPacker(List<CT2DataSet> sets)
        {
            dataSets = sets ?? new List<CT2DataSet>();
            buffer = CT2Packer.Pack(dataSets);
        }

        public byte[] GetPackBuf() { return buffer; }

        public int GetDatasetCount() { return dataSets.Count; }

        public CT2DataSet GetDataSet(int index) { return dataSets[index]; }

        public int SetCurrentDatasetByIndex(int index)
        {
            if (index < 0 || index >= dataSets.Count)
                return -1;
            dataSetIndex = index;
            rowIndex = 0;
            return 0;
        }

        private CT2DataSet Current
        {
            get { return dataSetIndex < dataSets.Count ? dataSets[dataSetIndex] : null; }
        }

        public int GetColCount() { return Current == null ? 0 : Current.Columns.Count; }

        public int GetRowCount() { return Current == null ? 0 : Current.Rows.Count; }

        public string GetColName(int col) { return Current.Columns[col]; }

        public int IsEOF() { return Current == null || rowIndex >= Current.Rows.Count ? 1 : 0; }

        public int IsEmpty() { return GetRowCount() == 0 ? 1 : 0; }

        public void First() { rowIndex = 0; }

        public void Next() { rowIndex++; }

        public string GetStrByIndex(int col)
        {
            CT2DataSet ds = Current;
            if (ds == null || rowIndex >= ds.Rows.Count || col < 0 || col >= ds.Columns.Count)
                return null;
            return ds.Rows[rowIndex][col];
        }

        public string GetStr(string column)
        {
            CT2DataSet ds = Current;
            return ds == null ? null : GetStrByIndex(ds.IndexOf(column));
        }

        public int GetInt(string column)
        {
            int v;
            int.TryParse(GetStr(column), out v);
            return v;
        }

        public void Dispose()
        {
        }
    }
}
