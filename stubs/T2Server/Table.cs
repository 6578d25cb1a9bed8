// Stand-in trade server (for the maker's T2 trade server): a table of string rows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace T2Server
{
    public class Row : Dictionary<string, string>
    {
        public Row() : base(StringComparer.OrdinalIgnoreCase) { }

        public string Get(string key)
        {
            string v;
            return TryGetValue(key, out v) ? v : "";
        }

        public decimal Dec(string key)
        {
            decimal d;
            decimal.TryParse(Get(key), NumberStyles.Any, CultureInfo.InvariantCulture, out d);
            return d;
        }

        public void Set(string key, decimal value)
        {
            this[key] = value.ToString("0.####", CultureInfo.InvariantCulture);
        }
    }

    public class Table
    {
        public readonly string Name;
        public readonly List<string> Columns = new List<string>();
        public readonly List<Row> Rows = new List<Row>();

        public Table(string name, IEnumerable<string> columns)
        {
            Name = name;
            Columns.AddRange(columns);
        }

        public bool Has(string column)
        {
            return Columns.Any(c => string.Equals(c, column, StringComparison.OrdinalIgnoreCase));
        }

        public Row Add(Row values)
        {
            Row row = new Row();
            foreach (string c in Columns)
                row[c] = values.Get(c);
            Rows.Add(row);
            return row;
        }

        public Row Find(string column, string value)
        {
            return Rows.FirstOrDefault(r => r.Get(column) == value);
        }

        /// <summary>
        /// Reads "[name]" sections: a header line of '|'-separated columns, then rows, up to a blank line.
        /// </summary>
        public static Dictionary<string, Table> LoadAll(string file)
        {
            Dictionary<string, Table> tables = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
            Table current = null;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.TrimEnd();
                if (line.StartsWith("#"))
                    continue;
                if (line.Length == 0)
                {
                    current = null;
                    continue;
                }
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    current = new Table(line.Substring(1, line.Length - 2), new string[0]);
                    tables[current.Name] = current;
                    continue;
                }
                if (current == null)
                    continue;
                string[] cells = line.Split('|').Select(s => s.Trim()).ToArray();
                if (current.Columns.Count == 0)
                {
                    current.Columns.AddRange(cells);
                    continue;
                }
                Row row = new Row();
                for (int i = 0; i < current.Columns.Count; i++)
                    row[current.Columns[i]] = i < cells.Length ? cells[i] : "";
                current.Rows.Add(row);
            }
            return tables;
        }
    }
}
