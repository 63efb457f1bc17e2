/*
 * Turns a DataTable into CSV, tab-separated text, an HTML table or XML, and sends the result to a
 * file or to the clipboard as chosen in an options dialog. The constructor snapshots the table
 * first: a header row built from the column captions, then one row for each DataRow, with each
 * field holding its value and its column type. The text builders walk that snapshot and render
 * each value through GetDisplayValue, while the XML builder serializes the table itself.
 * Export(DataTable) shows the dialog, and Export(tb, f) reads the dialog's result and fields
 * before building any output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using System.Windows.Forms;
using OracleProfiler.Dialog;

namespace OracleProfiler
{
    class ExportManager
    {
        /// <summary>
        /// One exported row, where cols holds one field per table column in column order.
        /// </summary>
        private class RowExport
        {
            public FieldExport[] cols;
        }
        /// <summary>
        /// A single cell: value is the raw cell or caption, tipo is the column's data type (string
        /// for header cells), and header marks caption cells, which the HTML builder renders as th.
        /// </summary>
        private class FieldExport
        {
            public object value;
            public Type tipo;
            public bool header;
        }

        /// <summary>
        /// Holds the header row at index 0 followed by the data rows; it stays null when the
        /// constructor gets a null table, and every text builder then returns an empty string.
        /// </summary>
        private List<RowExport> dati;
        public ExportManager(DataTable tb)
        {
            if (tb != null)
            {
                dati = new List<RowExport>();
                // GetHeader fills dataType with each column's type and GetRowDati reads it by
                // index, so the header has to be built before any data row.
                List<Type> dataType = new List<Type>();
                RowExport r = GetHeader(tb, dataType);
                dati.Add(r);

                RowExport r1;
                foreach (DataRow row in tb.Rows)
                {
                    r1 = GetRowDati(tb, dataType, row);
                    dati.Add(r1);
                }
            }
        }
        /// <summary>
        /// ShowDialog blocks until the dialog closes, and the overload then uses its DialogResult
        /// to decide whether anything is exported.
        /// </summary>
        public static bool Export(DataTable tb)
        {
            FrmEsportaOption f = new FrmEsportaOption();
            f.ShowDialog();
            return Export(tb, f);
        }

        /// <summary>
        /// Esporta come scelto nella finestra f
        /// </summary>
        internal static bool Export(DataTable tb, FrmEsportaOption f)
        {
            // A cancelled dialog returns false without touching the file or the clipboard, and
            // every other path returns true.
            if (f.DialogResult != DialogResult.OK)
            {
                return false;
            }

            string formato = f.FormatoSelezionato;
            string filename = f.Filename;
            f = null;
            string st = string.Empty;
            // The snapshot is built for every format, including XML, which reads the table
            // directly.
            ExportManager e = new ExportManager(tb);
            // A format string that matches no case leaves st empty, which has the same effect as
            // XLSX.
            switch (formato)
            {
                // No content is produced for this format, so the file is written empty and the
                // clipboard is left as it is.
                case "XLSX":
                    break;
                case "CSV":
                    st = e.GetCSVFormat();
                    break;
                case "TXT":
                    st = e.GetTXTFormat();
                    break;
                case "HTM":
                    st = e.GetHTMTableFormat();
                    break;
                case "XML":
                    st = e.GetXMLFormat(tb);
                    break;
            }

            // An empty filename means the result goes to the clipboard instead of a file; SetText
            // rejects an empty string, so an empty result leaves the clipboard untouched.
            if (filename.Length == 0)
            {
                if (st.Length > 0)
                    Clipboard.SetText(st, TextDataFormat.UnicodeText);
            }
            else
            {
                // CSV is written as UTF-16 with a byte-order mark and every other format as UTF-8
                // without one.
                if (Parser.Uguale(formato, "CSV"))
                    FileHelper.SetContenutoString(filename, st);
                else
                    FileHelper.SetContenutoStringUTF8(filename, st);
            }

            return true;
        }

        /// <summary>
        /// WriteXml writes the table into an in-memory stream; the bytes are decoded as UTF-8 and
        /// an XML declaration line is placed in front of them.
        /// </summary>
        private string GetXMLFormat(DataTable tb)
        {
            string s = string.Empty;
            MemoryStream f = new MemoryStream();
            tb.WriteXml(f);
            f.Seek(0, SeekOrigin.Begin);
            byte[] bytes = f.ToArray();
            s = string.Format("{0}\r\n{1}", "<?xml version=\"1.0\" standalone=\"yes\" ?>", Encoding.UTF8.GetString(bytes));
            return s;
        }

        /// <summary>
        /// Each snapshot row becomes a tr element. Header cells become th with a silver background
        /// and the others become td, with the cell text HTML-encoded so that &lt;, &gt; and &amp;
        /// in the data can't alter the markup.
        /// </summary>
        private string GetHTMTableFormat()
        {
            string s = string.Empty;
            if (dati != null && dati.Count > 0)
            {
                RowExport[] rs = dati.ToArray();
                s = "<table>\r\n";
                foreach (RowExport r in rs)
                {
                    s += "<tr>\r\n";
                    foreach (FieldExport f in r.cols)
                    {
                        if (f.header)
                            s += "<th align=\"left\" bgcolor=\"silver\">\r\n";
                        else
                            s += "<td align=\"left\">\r\n";
                        s += HtmlEncode(GetDisplayValue(f));
                        if (f.header)
                            s += "</th>\r\n";
                        else
                            s += "</td>\r\n";
                    }
                    s += "</tr>\r\n";
                }
                s += "</table>\r\n";
            }
            return s;
        }

        private string HtmlEncode(string testo)
        {
            return System.Net.WebUtility.HtmlEncode(testo);
        }

        /// <summary>
        /// Fields are joined by tabs and each row ends with CRLF. A tab inside a value is replaced
        /// by four spaces, so "a\tb" becomes "a    b" and can't split into two columns, while line
        /// breaks inside values are kept.
        /// </summary>
        private string GetTXTFormat()
        {
            string s = string.Empty;
            if (dati != null && dati.Count > 0)
            {
                RowExport[] rs = dati.ToArray();
                string temp;
                string displayValue;
                foreach (RowExport r in rs)
                {
                    temp = string.Empty;
                    foreach (FieldExport f in r.cols)
                    {
                        displayValue = GetDisplayValue(f);
                        displayValue = displayValue.Replace(new string('\t',1), new string(' ', 4));
                        if (temp.Length > 0)
                            temp += '\t';
                        temp += displayValue;
                    }
                    s += temp + "\r\n";
                }
            }
            return s;
        }

        /// <summary>
        /// Fields are separated by ';'; a field holding ';', '"' or a line break is quoted with
        /// inner quotes doubled, e.g. a"b becomes "a""b".
        /// </summary>
        private string GetCSVFormat()
        {
            string s = string.Empty;
            if (dati != null && dati.Count > 0)
            {
                RowExport[] rs = dati.ToArray();
                string temp;
                string displayValue;
                foreach (RowExport r in rs)
                {
                    temp = string.Empty;
                    foreach (FieldExport f in r.cols)
                    { 
                        displayValue = GetDisplayValue(f);
                        if (daRacchiudere(displayValue, new char[] { ';', '"', '\r', '\n' }))
                        {
                            // Wraps the value in quotes after doubling any inner quotes, so the
                            // value 1;2 is written as "1;2".
                            displayValue = string.Format("{1}{0}{2}", displayValue.Replace(new string('"', 1),new string('"', 2)), new string('"', 1), new string('"', 1));
                        }

                        if (temp.Length > 0)
                            temp += ';';
                        temp += displayValue;
                    }
                    s += temp + "\r\n";
                }
            }
            return s;
        }

        /// <summary>
        /// Returns true as soon as the field contains any of the characters in sep; an empty field
        /// or an empty sep returns false.
        /// </summary>
        private bool daRacchiudere(string field, char[] sep)
        {
            bool r = false;
            foreach (char c in sep)
            {
                r = (field.IndexOf(c) != -1);
                if (r)
                    break;
            }
            return r;
        }

        /// <summary>
        /// Copies each cell of r by column index into a non-header field and tags it with the type
        /// recorded for that column, so dataType needs at least one entry per column.
        /// </summary>
        private static RowExport GetRowDati(DataTable tb, List<Type> dataType, DataRow r)
        {
            RowExport rw = new RowExport();
            rw.cols = new FieldExport[tb.Columns.Count];
            for (int j = 0; j < tb.Columns.Count; j++)
            {
                rw.cols[j] = new FieldExport();
                rw.cols[j].tipo = dataType[j];
                rw.cols[j].value = r[j];
                rw.cols[j].header = false;
            }
            return rw;
        }

        /// <summary>
        /// Builds one string cell per column from Caption, which falls back to ColumnName when no
        /// caption is set, and appends each column's DataType to dataType in the same order.
        /// </summary>
        private static RowExport GetHeader(DataTable tb, List<Type> dataType)
        {
            RowExport rh = new RowExport();
            rh.cols = new FieldExport[tb.Columns.Count];
            for (int j = 0; j < tb.Columns.Count; j++)
            {
                DataColumn col = tb.Columns[j];
                rh.cols[j] = new FieldExport();
                rh.cols[j].header = true;
                rh.cols[j].value = col.Caption;
                rh.cols[j].tipo = typeof(string);
                dataType.Add(col.DataType);
            }

            return rh;

        }

        /// <summary>
        /// DBNull becomes an empty string, and any other value uses its ToString, so numbers and
        /// dates follow the current culture's formatting.
        /// </summary>
        private static string GetDisplayValue(FieldExport cmp)
        {
            string d = string.Empty;
            if (!Convert.IsDBNull(cmp.value))
            {
                d = cmp.value.ToString();
                
            }
            return d;
        }
    }
}
