/*
 * Reads a UTF-8 comma-separated file into a DataTable and writes a DataTable back to the path held
 * in CSVFile, with no header row in either direction. Read scans the whole text one character at a
 * time, tracking whether it is inside a quoted field, and passes each finished record to AddRow,
 * which adds columns as wider rows appear. Write quotes only the fields that need it, using the
 * same doubled-quote escape that Read undoes.
 */
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace norneto
{
    /// <summary>
    /// CSV文件读写:每行一条记录,不写列名,读回的列按位置命名为0,1,2...
    /// </summary>
    public class CSVHelper : ICSVWriterReader
    {
        public CSVHelper(string csvFilePath)
        {
            CSVFile = csvFilePath;
        }

        public string CSVFile { get; set; }

        /// <summary>
        /// 读取CSV文件到DataTable
        /// </summary>
        public DataTable Read()
        {
            DataTable dt = new DataTable();
            string text = File.ReadAllText(CSVFile, Encoding.UTF8);
            List<string> row = new List<string>();
            StringBuilder field = new StringBuilder();
            bool quoted = false;
            // Only field, row and quoted carry state across iterations, so a quoted field may span
            // commas and line breaks.
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (quoted)
                {
                    // Inside quotes a doubled quote becomes one literal quote and the second is
                    // skipped; a single quote closes the field, so "a""b" yields a"b.
                    if (c != '"') field.Append(c);
                    else if (i + 1 < text.Length && text[i + 1] == '"') field.Append(text[++i]);
                    else quoted = false;
                }
                else if (c == '"') quoted = true;
                else if (c == ',') { row.Add(field.ToString()); field.Length = 0; }
                else if (c == '\n' || c == '\r')
                {
                    // A CRLF pair counts as one break, so Windows line ends do not produce an
                    // extra empty record; a lone CR or LF also ends a record, and an empty line
                    // becomes a row with one empty field.
                    if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n') i++;
                    row.Add(field.ToString()); field.Length = 0;
                    AddRow(dt, row);
                    row.Clear();
                }
                else field.Append(c);
            }
            // This handles a last record with no trailing line break; if the text ends with a
            // break, both field and row are empty and no extra row is added.
            if (field.Length > 0 || row.Count > 0) { row.Add(field.ToString()); AddRow(dt, row); }
            return dt;
        }

        /// <summary>
        /// Columns are named by position ("0", "1", ...) and are added only when a row is wider
        /// than any row before it; earlier rows get DBNull in the new columns, and shorter rows
        /// leave their trailing cells DBNull.
        /// </summary>
        static void AddRow(DataTable dt, List<string> row)
        {
            while (dt.Columns.Count < row.Count) dt.Columns.Add(dt.Columns.Count.ToString());
            dt.Rows.Add(row.ToArray());
        }

        /// <summary>
        /// 把DataTable写成CSV文件,成功返回true
        /// </summary>
        public bool Write(DataTable dt)
        {
            try
            {
                // The false argument truncates an existing file, so a failure part way through can
                // leave only some rows written.
                using (StreamWriter sw = new StreamWriter(CSVFile, false, Encoding.UTF8))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        string[] fields = new string[dt.Columns.Count];
                        for (int i = 0; i < fields.Length; i++)
                        {
                            string s = dr[i].ToString();
                            // A value is quoted only if it contains a comma, quote, CR or LF, with
                            // inner quotes doubled, so He said "hi" is written as "He said
                            // ""hi""".
                            fields[i] = s.IndexOfAny(new char[] { ',', '"', '\r', '\n' }) < 0 ? s : "\"" + s.Replace("\"", "\"\"") + "\"";
                        }
                        sw.WriteLine(string.Join(",", fields));
                    }
                }
                return true;
            }
            catch (System.Exception)
            {
                // Every exception, including ones from opening the file, comes back as false with
                // no detail.
                return false;
            }
        }
    }
}
