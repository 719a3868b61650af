/*
 * Writes one or more DataTables into a single worksheet of a new Excel workbook through COM
 * automation, then either saves it to a file or leaves it open in a visible Excel. Tables are
 * stacked down the sheet, each as a styled header row followed by its data, with values passed
 * through getValue and written as one block per table. When saving, and when an exception occurs,
 * the workbook is closed, Excel is quit and the COM references are released. With an empty file
 * name they stay with the visible Excel instance.
 */
using System;
using System.Data;
using Excel = Microsoft.Office.Interop.Excel;
using System.Windows.Forms;
using System.Linq;
using System.Drawing;

namespace SytaVo.Exporty
{
    public class ExportToExcel : Export
    {
        /// <summary>
        /// Zapisuje dane z wskazanego DataTable do pliku Excela. 
        /// </summary>
        /// <param name="table">Pobrane dane z wybranym filtrem.</param>
        /// <param name="filename">¦cie¿ka i nazwa pliku (je¶li pusty=> nie zapisuje otwiera w Excelu)</param>
        public static void SaveTable(DataTable table, String filename, string naglowek)
        {
            // The single table is exported alone through SaveTables.
            SaveTables(filename, new DataTable[] { table });
        }

        /// <summary>
        /// Eksport tabel do jednego pliku Excell.
        /// </summary>
        /// <param name="filename">¦cie¿ka i nazwa pliku (je¶li pusty=> nie zapisuje otwiera w Excelu)</param>
        /// <param name="tables">Kolekcja tabel do eksportu</param>
        public static void SaveTables(string filename, DataTable[] tables)
        {
            // Declared outside the try block so the catch can close and release whatever was
            // created before a failure; each stays null until assigned.
            Excel.ApplicationClass excelApp = null;
            Excel.Workbook excelWorkbook = null;
            Excel._Worksheet excelActiveWorksheet = null;

            try
            {
                excelApp = new Excel.ApplicationClass();
                excelWorkbook = excelApp.Workbooks.Add(Type.Missing);
                excelActiveWorksheet = (Excel._Worksheet)excelWorkbook.Worksheets[1];
                
                // Defines a named workbook style once for every header row below: gray solid fill,
                // bold font and a border only around the outside of the range.
                Excel.Style exSt = excelWorkbook.Styles.Add("Naglowek kolumny", Type.Missing);
                exSt.Interior.Color = ColorTranslator.ToOle(Color.Gray);
                exSt.Interior.Pattern = Excel.XlPattern.xlPatternSolid;
                exSt.Font.Bold = true;
                exSt.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                exSt.Borders[Excel.XlBordersIndex.xlInsideHorizontal].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                exSt.Borders[Excel.XlBordersIndex.xlInsideVertical].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                exSt.Borders[Excel.XlBordersIndex.xlDiagonalDown].LineStyle = Excel.XlLineStyle.xlLineStyleNone;
                exSt.Borders[Excel.XlBordersIndex.xlDiagonalUp].LineStyle = Excel.XlLineStyle.xlLineStyleNone;

                // row is the 1-based sheet row of the current table's header.
                int row = 1;
                
                foreach (var table in tables)
                {
                    // Values are gathered into a 2D array and written with a single set_Value call
                    // per table instead of cell by cell.
                    object[,] values = new object[table.Rows.Count, table.Columns.Count];
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        for (int j = 0; j < table.Columns.Count; j++)
                        {
                            values[i, j] = getValue(table.Rows[i][j]);
                        }
                    }

                    // Data covers rows row + 1 to row + Rows.Count; for a first table of 3 rows
                    // and 4 columns that is A2:D4.
                    Excel.Range dataRange = excelActiveWorksheet.get_Range(excelActiveWorksheet.Cells[row + 1, 1], excelActiveWorksheet.Cells[table.Rows.Count + row, table.Columns.Count]);
                    dataRange.set_Value(Type.Missing, values);
                    dataRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;

                    var colNames = new object[table.Columns.Count];
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        colNames[i] = table.Columns[i].ColumnName;
                    }

                    Excel.Range headerRange = excelActiveWorksheet.get_Range(excelActiveWorksheet.Cells[row, 1], excelActiveWorksheet.Cells[row, table.Columns.Count]);
                    headerRange.set_Value(Type.Missing, colNames);
                    headerRange.Borders.LineStyle = Excel.XlLineStyle.xlContinuous;
                    headerRange.Style = "Naglowek kolumny";

                    // For the first table the fitted range runs from the header down to sheet row
                    // 10 at most; with 50 data rows only rows 1 to 10 decide the column widths.
                    var habdyWidthRange = excelActiveWorksheet.get_Range(
                        excelActiveWorksheet.Cells[row, 1], 
                        excelActiveWorksheet.Cells[Math.Min(10, table.Rows.Count + row), table.Columns.Count]
                    );
                    habdyWidthRange.Columns.AutoFit();

                    // The next header goes five rows below this table's last data row: after a
                    // 3-row table starting at row 1 it is at row 9, leaving rows 5 to 8 empty.
                    row += table.Rows.Count + 5;
                }

                
                if (String.IsNullOrEmpty(filename)) //Otwarcie w Excelu bez zapisu.
                {
                    // With no file name the workbook stays unsaved in a visible Excel controlled
                    // by the user, and the COM references are not released here.
                    excelApp.Visible = true;
                    excelApp.UserControl = true;
                }
                else
                {
                    // Saved in xlWorkbookNormal format with exclusive access.
                    excelWorkbook.SaveAs(filename,
                        Excel.XlFileFormat.xlWorkbookNormal,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value,
                        Excel.XlSaveAsAccessMode.xlExclusive, Excel.XlSaveConflictResolution.xlLocalSessionChanges, System.Reflection.Missing.Value,
                        System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    
                    // Close, Quit, then release of sheet, workbook and application in that order;
                    // GC.Collect then lets any wrappers not released explicitly be finalized.
                    excelWorkbook.Close(true, System.Reflection.Missing.Value, System.Reflection.Missing.Value);
                    excelApp.Quit();

                    releaseObject(excelActiveWorksheet);
                    releaseObject(excelWorkbook);
                    releaseObject(excelApp);
                    GC.Collect();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Closes the workbook without saving and quits Excel; errors here are
                    // swallowed so that the exception rethrown below is the original one.
                    if (excelWorkbook != null)
                    {
                        excelWorkbook.Close(false, Type.Missing, Type.Missing);
                    }
                    if (excelApp != null)
                    {
                        excelApp.Quit(); // Close the connection to the workbook
                    }
                }
                catch
                { }
                
                releaseObject(excelActiveWorksheet);
                releaseObject(excelWorkbook);
                releaseObject(excelApp);
                GC.Collect();

                throw ex;
            }
        }


        /// <summary>
        /// Dostosowuje wstawiane obiekty do fromatu zrozumia³ego dla Excela
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static object getValue(object value)
        {
            // A DateTime on 1900-01-01 is treated as a time of day and sent as text, so 14:05 on
            // that date becomes "14:05"; any other value, other dates included, is passed
            // unchanged.
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;
                if (dt.Date == new DateTime(1900, 1, 1))
                {
                    return dt.ToString("HH:mm");
                }
            }
            return value;
        }
    }
 
}
