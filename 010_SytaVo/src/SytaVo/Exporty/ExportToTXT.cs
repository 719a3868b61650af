using System.IO;
using System.Windows.Forms;
using System.Data;

namespace SytaVo.Exporty
{
    /// <summary>
    /// Writes a tab-separated table followed by the version note.
    /// </summary>
    public class ExportToTXT : Export
    {
        /// <summary>
        /// Metoda zapisuje dane z DataTable do podanego pliku w formacie TXT.
        /// </summary>
        /// <param name="table">Dane do eksportu</param>
        /// <param name="filename">¦cie¿ka i nazwa pliku do zapisu</param>
        public static void SaveTable(DataTable table, string filename)
        {
            using (TextWriter myTextWriter = new StreamWriter(filename))
            {
                // Starts at 1, so after the header loop it is the column count plus one; the loop
                // below runs to col - 1.
                int col = 1;
                // write header
                foreach (DataColumn myColumn in table.Columns)
                {
                    // Every field, the last one included, ends with a tab.
                    myTextWriter.Write(myColumn.ColumnName + "\t");
                    col++;
                }

                int row = 1;
                // write data
                foreach (DataRow myRow in table.Rows)
                {
                    // The line break comes before each row, closing the header line and each
                    // earlier row.
                    myTextWriter.WriteLine();

                    for (int i = 1; i < col; i++)
                    {
                        myTextWriter.Write(FormatString(myRow[i - 1], table.Columns[i - 1]) + "\t");
                    }
                    row++;
                }
                myTextWriter.WriteLine();
                myTextWriter.WriteLine();
                myTextWriter.Write(AdditionalInfo);
                myTextWriter.Close();
            }
        }
    }
}
