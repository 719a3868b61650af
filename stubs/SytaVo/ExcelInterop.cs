// Stand-in for Microsoft.Office.Interop.Excel (the Excel COM interop assembly), which no package
// registry serves; only the members that SytaVo.Exporty.ExportToExcel calls. Excel is not
// installed here, so creating the application fails as COM does on such a machine (the program
// offers the Excel export only when Export.IsExcelInstalled finds Excel).
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// Mirrors the Excel object model in shape only. Here every member that gives an object gives
    /// null, and every action does nothing, whereas Excel returns live workbooks, sheets and
    /// ranges. The ApplicationClass constructor always throws, so no object of this model can be
    /// reached from it.
    /// </summary>
    public enum XlPattern { xlPatternSolid = 1 }
    public enum XlLineStyle { xlContinuous = 1, xlLineStyleNone = -4142 }
    public enum XlBordersIndex { xlDiagonalDown = 5, xlDiagonalUp = 6, xlInsideVertical = 11, xlInsideHorizontal = 12 }
    public enum XlFileFormat { xlWorkbookNormal = -4143 }
    public enum XlSaveAsAccessMode { xlExclusive = 3 }
    public enum XlSaveConflictResolution { xlLocalSessionChanges = 2 }

    public class ApplicationClass
    {
        public ApplicationClass()
        {
            throw new COMException("Microsoft Excel nie jest zainstalowany.");
        }

        public Workbooks Workbooks { get; private set; }
        public bool Visible { get; set; }
        public bool UserControl { get; set; }
        public void Quit() { }
    }

    public class Workbooks
    {
        public Workbook Add(object template) { return null; }
    }

    public class Workbook
    {
        public Sheets Worksheets { get; private set; }
        public Styles Styles { get; private set; }
        public void SaveAs(object filename, object format, object password, object writeResPassword, object readOnlyRecommended, object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage, object textVisualLayout, object local) { }
        public void Close(object saveChanges, object filename, object routeWorkbook) { }
    }

    public class Sheets
    {
        public object this[object index] { get { return null; } }
    }

    public class Styles
    {
        public Style Add(string name, object basedOn) { return null; }
    }

    public class Style
    {
        public Interior Interior { get; private set; }
        public Font Font { get; private set; }
        public Borders Borders { get; private set; }
    }

    public class Interior
    {
        public object Color { get; set; }
        public object Pattern { get; set; }
    }

    public class Font
    {
        public object Bold { get; set; }
    }

    public class Borders
    {
        public object LineStyle { get; set; }
        public Border this[XlBordersIndex index] { get { return null; } }
    }

    public class Border
    {
        public object LineStyle { get; set; }
    }

    public interface _Worksheet
    {
        Range Cells { get; }
        Range get_Range(object cell1, object cell2);
    }

    public class Range
    {
        public object this[object row, object column] { get { return null; } }
        public Borders Borders { get; private set; }
        public object Style { get; set; }
        public Range Columns { get; private set; }
        public object AutoFit() { return null; }
        public void set_Value(object rangeValueDataType, object value) { }
    }
}
