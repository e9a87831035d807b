// Stand-in for Microsoft Office Excel's interop assembly (Microsoft.Office.Interop.Excel), with only what FrmDC calls.
// There is no Excel here: the cells are kept in memory and Workbook.SaveCopyAs writes them to an .xls file with NPOI.
using System.Collections.Generic;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Workbooks Workbooks = new Workbooks();
        /// <summary>
        /// Excel's Application.Cells means the active sheet, but this Range has no sheet, so
        /// setting Value2 on it throws.
        /// </summary>
        public Range Cells { get { return new Range(null, 1, 1); } }
        public void Quit() { }
    }

    public class ApplicationClass : Application { }

    public class Workbooks
    {
        public Workbook Add(object Template) { return new Workbook(); }
    }

    public class Workbook
    {
        public bool Saved;
        public Sheets Worksheets = new Sheets();

        /// <summary>
        /// Every value is written as text and NumberFormat is ignored, unlike in Excel.
        /// </summary>
        public void SaveCopyAs(object Filename)
        {
            HSSFWorkbook wb = new HSSFWorkbook();
            foreach (Worksheet ws in Worksheets.list)
            {
                ISheet sheet = wb.CreateSheet(ws.Name);
                foreach (KeyValuePair<int, Dictionary<int, object>> r in ws.cells)
                {
                    IRow row = sheet.CreateRow(r.Key - 1);
                    foreach (KeyValuePair<int, object> c in r.Value)
                        row.CreateCell(c.Key - 1).SetCellValue(c.Value == null ? "" : c.Value.ToString());
                }
            }
            using (System.IO.FileStream fs = System.IO.File.Create((string)Filename)) wb.Write(fs);
        }
    }

    public class Sheets
    {
        internal List<Worksheet> list = new List<Worksheet> { new Worksheet() };
        public object this[object Index] { get { return list[(int)Index - 1]; } }
    }

    public class Worksheet
    {
        public string Name = "Sheet1";
        internal SortedDictionary<int, Dictionary<int, object>> cells = new SortedDictionary<int, Dictionary<int, object>>();
        public Range Cells { get { return new Range(this, 1, 1); } }

        /// <summary>
        /// Cell2 is ignored; Value2 writes the whole array starting from Cell1.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            return new Range(this, ((Range)Cell1).Row, ((Range)Cell1).Column);
        }
    }

    /// <summary>A cell or the block that starts at it.</summary>
    public class Range
    {
        readonly Worksheet sheet;
        public readonly int Row, Column;
        public object NumberFormat;

        public Range(Worksheet ws, int row, int column) { sheet = ws; Row = row; Column = column; }

        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, Row + (int)RowIndex - 1, Column + (int)ColumnIndex - 1); }
        }

        /// <summary>Setting a two-dimensional array writes it into the cells from this one on.</summary>
        public object Value2
        {
            set
            {
                object[,] v = (object[,])value;
                for (int i = 0; i < v.GetLength(0); i++)
                {
                    if (!sheet.cells.ContainsKey(Row + i)) sheet.cells[Row + i] = new Dictionary<int, object>();
                    for (int j = 0; j < v.GetLength(1); j++) sheet.cells[Row + i][Column + j] = v[i, j];
                }
            }
        }
    }
}
