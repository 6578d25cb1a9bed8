// Stand-in for Microsoft Office (shared helpers of the Word / Excel interop stand-ins):
// the PDF font setting, text printing and value conversion.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Drawing;
using System.Drawing.Printing;
using System.Reflection;

namespace Microsoft.Office.Interop
{
    internal static class OfficeShared
    {
        /// <summary>
        /// PDF font (a CJK TrueType collection with its face index), app setting "PdfFontFile".
        /// </summary>
        internal static string PdfFontFile
        {
            get { return ConfigurationManager.AppSettings["PdfFontFile"] ?? "/usr/share/fonts/truetype/wqy/wqy-zenhei.ttc,0"; }
        }

        internal static bool IsMissing(object o)
        {
            return o == null || o is Missing || o == Type.Missing;
        }

        internal static bool IsTrue(object o)
        {
            if (IsMissing(o)) return false;
            if (o is bool) return (bool)o;
            return Convert.ToInt32(o) != 0;
        }

        /// <summary>
        /// Prints the lines on the default printer, one line per text row, paging as needed.
        /// </summary>
        internal static void PrintLines(string title, IList<string> lines)
        {
            int next = 0;
            using (PrintDocument pd = new PrintDocument())
            using (Font font = new Font(FontFamily.GenericSansSerif, 9F))
            {
                pd.DocumentName = title;
                pd.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    float h = font.GetHeight(e.Graphics);
                    while (next < lines.Count && y + h <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                        next++;
                    }
                    e.HasMorePages = next < lines.Count;
                };
                pd.Print();
            }
        }
    }
}
