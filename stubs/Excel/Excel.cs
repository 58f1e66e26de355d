// Stand-in for Excel's interop API (namespace Microsoft.Office.Interop.Excel): a plain workbook in
// memory, with only the members the plug-in calls. There is no Excel and no COM here.
using System;
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks(this);
        }

        public Workbooks Workbooks { get; }
        public Workbook ActiveWorkbook { get; internal set; }
        public object ActiveSheet => ActiveWorkbook?.ActiveSheet;
        public bool DisplayAlerts { get; set; }
        public bool AlertBeforeOverwriting { get; set; }
        public bool Visible { get; set; }
        public bool ScreenUpdating { get; set; }
    }

    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        readonly Application m_application;

        internal Workbooks(Application application)
        {
            m_application = application;
        }

        public Workbook Add(object Template)
        {
            m_application.ActiveWorkbook = new Workbook();
            return m_application.ActiveWorkbook;
        }
    }

    public class Workbook
    {
        internal Workbook()
        {
            Worksheets = new Sheets(this);
            Worksheets.Add(null, null, null, null);
        }

        public Sheets Worksheets { get; }
        public object ActiveSheet { get; internal set; }
    }

    public class Sheets
    {
        readonly Workbook m_workbook;
        readonly List<Worksheet> m_sheets = new List<Worksheet>();

        internal Sheets(Workbook workbook)
        {
            m_workbook = workbook;
        }

        /// <summary>
        /// Adds a sheet and makes it the active one.
        /// </summary>
        public object Add(object Before, object After, object Count, object Type)
        {
            // Before, After, Count and Type are ignored: one sheet is always appended last, while
            // Excel inserts before the active sheet when no position is given and adds Count
            // sheets.
            Worksheet sheet = new Worksheet(this);
            m_sheets.Add(sheet);
            m_workbook.ActiveSheet = sheet;
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            m_sheets.Remove(sheet);
            m_workbook.ActiveSheet = m_sheets.Count > 0 ? m_sheets[m_sheets.Count - 1] : null;
        }
    }

    public interface _Worksheet
    {
        Range get_Range(object Cell1, object Cell2);
    }

    public class Worksheet : _Worksheet
    {
        readonly Sheets m_sheets;
        readonly Dictionary<(int, int, int, int), Range> m_ranges = new Dictionary<(int, int, int, int), Range>();

        internal Worksheet(Sheets sheets)
        {
            m_sheets = sheets;
        }

        public Range Cells => Area(1, 1, 1048576, 16384);

        public Range get_Range(object Cell1, object Cell2)
        {
            Range a = (Range)Cell1;
            Range b = (Range)Cell2;
            return Area(Math.Min(a.Row, b.Row), Math.Min(a.Column, b.Column), Math.Max(a.LastRow, b.LastRow), Math.Max(a.LastColumn, b.LastColumn));
        }

        public void Delete()
        {
            // Here even the last sheet can go, leaving ActiveSheet null; Excel refuses to delete a
            // workbook's only visible sheet.
            m_sheets.Remove(this);
        }

        /// <summary>
        /// One range object an area, so what is set on a range stays with its cells.
        /// </summary>
        internal Range Area(int row, int column, int lastRow, int lastColumn)
        {
            var key = (row, column, lastRow, lastColumn);
            if (!m_ranges.TryGetValue(key, out Range range))
                m_ranges[key] = range = new Range(this, row, column, lastRow, lastColumn);
            return range;
        }
    }

    public class Range
    {
        readonly Worksheet m_sheet;
        object m_value;

        internal Range(Worksheet sheet, int row, int column, int lastRow, int lastColumn)
        {
            m_sheet = sheet;
            Row = row;
            Column = column;
            LastRow = lastRow;
            LastColumn = lastColumn;
        }

        public int Row { get; }
        public int Column { get; }
        internal int LastRow { get; }
        internal int LastColumn { get; }

        /// <summary>
        /// The cell at a one-based position within this range.
        /// </summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get
            {
                int row = Row + Convert.ToInt32(RowIndex) - 1;
                int column = Column + Convert.ToInt32(ColumnIndex) - 1;
                return m_sheet.Area(row, column, row, column);
            }
        }

        /// <summary>
        /// Each Range object holds one value of its own, so a multi-cell range does not read its
        /// cells; Excel returns their values as an array.
        /// </summary>
        public object get_Value(object RangeValueDataType) => m_value;

        public void set_Value(object RangeValueDataType, object value)
        {
            m_value = value;
        }

        public object Text => Convert.ToString(m_value);
        public object NumberFormat { get; set; }
        public object ColumnWidth { get; set; }
        public object MergeCells { get; set; }
        public object HorizontalAlignment { get; set; }
        public object VerticalAlignment { get; set; }
    }

    public enum XlHAlign { xlHAlignCenter }

    public enum XlVAlign { xlVAlignCenter }
}
