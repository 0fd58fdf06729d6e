// Stand-in for the Excel interop assembly (Microsoft.Office.Interop.Excel): written from this
// project's only caller, Common/ExportToExcel.cs (DataTabletoExcel, which nothing calls). Excel is
// a host program that is not here: creating an Application throws NotSupportedException, and the
// other types only carry the members that file names.
using System;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlWBATemplate
    {
        xlWBATWorksheet = -4167
    }

    public enum XlWindowState
    {
        xlMaximized = -4137
    }

    /// <summary>
    /// Holds Application.Application, which C# does not allow on Application itself.
    /// </summary>
    public class _Application
    {
        public Application Application { get; }
    }

    public class Application : _Application
    {
        public Application()
        {
            throw new NotSupportedException("Excel 未安装");
        }

        public bool DisplayAlerts { get; set; }
        public bool Visible { get; set; }
        public XlWindowState WindowState { get; set; }
        public Workbooks Workbooks { get; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        public Application Application { get; }

        public _Workbook Add(object template)
        {
            throw new NotSupportedException();
        }

        public void Close()
        {
        }
    }

    public class _Workbook
    {
        public bool Saved { get; set; }
        public Sheets Worksheets { get; }

        public void SaveCopyAs(string fileName)
        {
            throw new NotSupportedException();
        }
    }

    public class Sheets
    {
        public _Worksheet this[object index]
        {
            get { throw new NotSupportedException(); }
        }

        public _Worksheet Add(object before, object after, object count, object type)
        {
            throw new NotSupportedException();
        }
    }

    public class _Worksheet
    {
        public Range Range { get; }
        public Range Cells { get; }
        public Range Columns { get; }
    }

    public class Range
    {
        public Range this[object cell1, object cell2]
        {
            get { throw new NotSupportedException(); }
        }

        public Range EntireColumn { get; }
        public Interior Interior { get; }
        public Font Font { get; }
        public Borders Borders { get; }
        public object Value2 { get; set; }
        public object RowHeight { get; set; }
        public object HorizontalAlignment { get; set; }

        public object AutoFit()
        {
            throw new NotSupportedException();
        }
    }

    public class Interior
    {
        public object ColorIndex { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }
        public object Size { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
    }
}
