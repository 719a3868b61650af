/*
 * Passes print requests to RaportBase and exports a grid. ExportGridToFile asks for a file name,
 * copies the visible columns and rows into a new DataTable, and ExportSaveToFile picks the writer
 * from the file's extension.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SytaVo.Exporty;

namespace SytaVo.Controls
{
    /// <summary>
    /// The commands that list and edit windows share: printing and export of a grid.
    /// </summary>
    public partial class BaseForm
    {
        #region wydruki

        public ContextMenuStrip Drukuj(object sender, EventArgs e, eBiznesRaport wdr, bool czy_multi = false, params RaportBase[] wdrs)
        {
            return RaportBase.Drukuj(this, sender, e, wdr, czy_multi, wdrs);
        }

        public void Drukuj(object sender, EventArgs e, params RaportBase[] wdr)
        {
            RaportBase.Drukuj(this, sender, e, wdr);
        }

        #endregion

        #region eksport

        /// <summary>
        /// Asks where to save an export; the kind follows the chosen extension. Null when cancelled.
        /// </summary>
        public string ExportGetFileName()
        {
            using (SaveFileDialog dlg = new SaveFileDialog())
            {
                // The Excel choice is offered only when Excel is installed, and the window title
                // is the default file name.
                dlg.Filter = "Plik CSV (*.csv)|*.csv|Plik HTML (*.html)|*.html|Plik tekstowy (*.txt)|*.txt" + (Export.IsExcelInstalled ? "|Plik Excel (*.xls)|*.xls" : "");
                dlg.FileName = Text;
                return dlg.ShowDialog(this) == DialogResult.OK ? dlg.FileName : null;
            }
        }

        public void ExportSaveToFile(DataTable table, string fileName)
        {
            // The extension is compared in lower case. .csv and any unknown extension fall to the
            // CSV writer.
            switch (Path.GetExtension(fileName).ToLowerInvariant())
            {
                case ".html":
                case ".htm":
                    ExportToHTML.SaveTable(table, fileName, Text);
                    break;
                case ".txt":
                    ExportToTXT.SaveTable(table, fileName);
                    break;
                case ".xls":
                case ".xlsx":
                    ExportToExcel.SaveTable(table, fileName, Text);
                    break;
                default:
                    Csv.SaveTable(table, fileName);
                    break;
            }
        }

        /// <summary>
        /// Saves the visible columns and rows of the grid to a file the user chooses.
        /// </summary>
        public void ExportGridToFile(DataGridView grid, string nazwa)
        {
            string fileName = ExportGetFileName();
            if (string.IsNullOrEmpty(fileName))
                return;

            DataTable table = new DataTable(nazwa);
            List<DataGridViewColumn> kolumny = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn c in grid.Columns)
                if (c.Visible && !(c is DataGridViewImageColumn) && !(c is DataGridViewButtonColumn))
                {
                    kolumny.Add(c);
                    // A column with no ValueType becomes a string column. A nullable type is
                    // unwrapped because DataTable columns cannot be Nullable<T>.
                    Type typ = c.ValueType ?? typeof(string);
                    // A repeated header gets the grid column's index appended: a second "Kwota" at
                    // index 5 becomes "Kwota 5".
                    table.Columns.Add(c.HeaderText + (table.Columns.Contains(c.HeaderText) ? " " + c.Index : ""), Nullable.GetUnderlyingType(typ) ?? typ);
                }
            foreach (DataGridViewRow r in grid.Rows)
                if (!r.IsNewRow && r.Visible)
                {
                    object[] values = new object[kolumny.Count];
                    for (int i = 0; i < kolumny.Count; i++)
                        values[i] = r.Cells[kolumny[i].Index].Value ?? DBNull.Value;
                    table.Rows.Add(values);
                }

            // The cursor is reset both on success and in the catch, so a failed export does not
            // leave the wait cursor on.
            try
            {
                Cursor = Cursors.WaitCursor;
                ExportSaveToFile(table, fileName);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "eksportu danych", ex);
            }
        }

        #endregion
    }
}
