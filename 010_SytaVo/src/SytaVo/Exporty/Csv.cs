/*
 * Reads delimited text files into a DataTable and writes a DataTable out as delimited text.
 * FillTable splits each line on Delimiter and converts every field through ParseField to the type
 * of its column. SaveTable writes a header of column names, then one line per row formatted by the
 * inherited FormatString, then an optional footer from AdditionalInfo. Reading uses the delimiter
 * held by the instance, while the static SaveTable takes its own, so a saved file reads back in
 * the same layout only when both get the same string.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace SytaVo.Exporty
{
    public class Csv : Export
    {
        /// <summary>
        /// The parameterless form reads tab-separated files.
        /// </summary>
        public Csv() : this(DEFAULT_DELIMITER) { }

        public Csv(string delimiter)
        {
            this.Delimiter = delimiter;
        }

        /// <summary>
        /// Separator kolumn plików csv.
        /// </summary>
        public const string DEFAULT_DELIMITER = "\t";

        /// <summary>
        /// Separator kolumn csv.
        /// </summary>
        public string Delimiter { get; set; }

        /// <summary>
        /// Wype³nia DataTable danymi z pliku CSV.
        /// </summary>
        /// <param name="filename">Pe³na nazwa pliku CSV.</param>
        /// <param name="dt">Wype³niana tabela. Jej klasa kolumn powinna odpowiadaæ danym w pliku</param>
        /// <param name="ommitFirstLine">Czy pierwszy wiersz pliku nie zawiera danych</param>
        public void FillTable(string filename, DataTable dt, bool ommitFirstLine = false)
        {
            string[] fileLines = null;

            // The whole file is read into memory before any row is created, so a read failure
            // leaves dt untouched; any exception from the read is wrapped in ExportException
            // together with the file name.
            try
            {
                fileLines = File.ReadAllLines(filename);
            }
            catch (Exception ex)
            {
                throw new ExportException("Błąd odczytu pliku \"" + filename + "\"", ex);
            }

            int column = 0;
            int row = 0;

            foreach (var fileLine in fileLines)
            {
                // row is incremented before the check, so it is 1 for the first line and only that
                // line is skipped when ommitFirstLine is set.
                row++;
                if (row == 1 && ommitFirstLine)
                {
                    continue;
                }

                // Splits on the exact Delimiter string with no quoting and keeps empty fields, so
                // "a\t\tb" gives three fields with an empty middle one.
                var fields = fileLine.Split(new string[] { Delimiter }, StringSplitOptions.None);

                var dr = dt.NewRow();

                // Only min(fields, columns) values are set: with 2 columns, "a\t1\t2" drops "2",
                // and with 3 columns, "a\t1" leaves the third column at its default value.
                for (column = 0; column < fields.Length && column < dt.Columns.Count; column++)
                {
                    dr[column] = ParseField(dt.Columns[column], fields[column]);
                }

                // Rows.Add applies the table's constraints, so a duplicate key or a missing value
                // in a column that disallows DBNull throws here, after earlier lines were already
                // added.
                dt.Rows.Add(dr);
            }
        }

        /// <summary>
        /// Parsuje tekst na obiekt kompatybilny z danym DataColumn.
        /// </summary>
        /// <param name="column">Kolumna opisuj±cy klasê obiektu wynikowego.</param>
        /// <param name="field">Pole danych do skonwertowania.</param>
        /// <returns>Obiekt docelowy</returns>
        private static object ParseField(DataColumn column, string field)
        {
            try
            {
                // String columns get the raw text even when it is empty, so an empty field becomes
                // "" rather than DBNull.
                if (column.DataType == typeof(string))
                    return field;
                else if (column.AllowDBNull && String.IsNullOrEmpty(field))
                {
                    // Only nullable non-string columns turn an empty field into DBNull; a
                    // non-nullable numeric column passes "" on to Convert, which fails.
                    return DBNull.Value;
                }
                else if (column.DataType == typeof(decimal) && field.Contains('.'))
                {
                    // A dot is read as the decimal separator whatever the current culture;
                    // "12.50" is read as 12,50.
                    return Convert.ChangeType(field, column.DataType, CultureInfo.InvariantCulture);
                }
                // Other text is converted with the current culture, so "12,50" parses as a decimal
                // only where the comma is the decimal separator.
                return Convert.ChangeType(field, column.DataType);
            }
            catch (Exception ex)
            {
                // Any conversion error is rethrown as ExportException naming the text and the
                // target type.
                throw new ExportException("Błąd konwersji \"" + field + "\" na typ \"" + column.DataType + "\"", ex);
            }
        }

        public static void SaveTable(DataTable table, String filename, string Delimiter = DEFAULT_DELIMITER, bool addAditionalInfo = true)
        {
            // Writes with code page 1250 when no encoding is given.
            SaveTable(table, filename, Encoding.GetEncoding(1250), Delimiter, addAditionalInfo);
        }

        public static void SaveTable(DataTable table, string filename, Encoding encoding, string Delimiter = DEFAULT_DELIMITER, bool addAditionalInfo = true)
        {
            // append is false, so an existing file is truncated.
            using (TextWriter myTextWriter = new StreamWriter(filename, false, encoding))
            {

                // col ends one past the column count: with 3 columns it is 4, and the data loop
                // below runs i = 1..3.
                int col = 1;
                // write header
                foreach (DataColumn myColumn in table.Columns)
                {
                    // Every header name, the last one included, is followed by Delimiter, so the
                    // header line ends with a delimiter that data lines do not have.
                    myTextWriter.Write(myColumn.ColumnName + Delimiter);
                    col++;
                }

                int row = 1;

                // write data
                foreach (DataRow myRow in table.Rows)
                {
                    // The line break comes before each row, so the last data line ends without a
                    // newline unless the footer follows.
                    myTextWriter.WriteLine();

                    for (int i = 1; i < col; i++)
                    {
                        // The delimiter is left out after the last column (i == col - 1); values
                        // are written exactly as formatted, without quoting.
                        myTextWriter.Write(FormatString(myRow[i - 1], table.Columns[i - 1]) + (i == col - 1 ? "" : Delimiter));
                    }
                    row++;
                }

                if (addAditionalInfo)
                {
                    // Two line breaks leave one empty line between the data and the footer.
                    myTextWriter.WriteLine();
                    myTextWriter.WriteLine();
                    myTextWriter.Write(AdditionalInfo);
                }
                myTextWriter.Close();
            }
        }
    }
}
