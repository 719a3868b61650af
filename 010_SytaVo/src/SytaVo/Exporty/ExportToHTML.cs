/*
 * Writes a DataTable as a single HTML page containing a bordered table. The page has a header row
 * of column names, one row per DataRow with cells formatted by FormatString, and the
 * AdditionalInfo footer in a paragraph. The whole page is built in memory and then written to the
 * file in one call, with opis as the page title.
 */
using System;
using System.Text;
using System.Data;
using System.IO;

namespace SytaVo.Exporty
{
    public class ExportToHTML : Export
    {
        /// <summary>
        /// Metoda zapisuje dane z DataTable do podanego pliku w formacie HTML.
        /// </summary>
        /// <param name="table">Pobrane dane we wskazanym filtrze.</param>
        /// <param name="filename">¦cie¿ka i nazwa pliku do zapisu</param>
        public static void SaveTable(DataTable table, String filename, string opis)
        {
            string HTMLCode = "";

            // A null table is rejected before anything is built, so no file is created or
            // overwritten.
            if (table == null)
            {
                throw new System.ArgumentNullException("targetTable");
            }

            StringBuilder MyBuilder = new StringBuilder();
            MyBuilder.Append("<html>");
            MyBuilder.Append("<head>");
            MyBuilder.Append("<title>" + opis + "</title>");
            MyBuilder.Append("<meta http-equiv='content-type' content='text/html; charset=UTF-8' />");
            MyBuilder.Append("</head>");
            MyBuilder.Append("<body>");
            MyBuilder.Append("<table border='1px' cellpadding='5' cellspacing='0' ");
            MyBuilder.Append("style='border: solid 1px Black; font-size: small;'>");

            // write header
            MyBuilder.Append("<tr align='left' valign='top'>");

            foreach(DataColumn myColumn in table.Columns)
            {
                MyBuilder.Append("<td align='left' valign='top'>");
                MyBuilder.Append(myColumn.ColumnName);
                MyBuilder.Append("</td>");
            }
            MyBuilder.Append("</tr>");

            // write data
            foreach(DataRow myRow in table.Rows)
            {
                MyBuilder.Append("<tr align='left' valign='top'>");
                foreach(DataColumn myColumn in table.Columns)
                {
                    MyBuilder.Append("<td align='left' valign='top'>");
                    // Cells are looked up by column name and formatted as in the other exporters,
                    // so null shows as an empty cell and booleans as TAK or NIE.
                    MyBuilder.Append(FormatString(myRow[myColumn.ColumnName], myColumn));
                    MyBuilder.Append("</td>"); 
                }
                MyBuilder.Append("</tr>");
            }
            MyBuilder.Append("</table>");
            MyBuilder.Append("<p>" + AdditionalInfo + "</p>");
            MyBuilder.Append("</body>");
            MyBuilder.Append("</html>");
            HTMLCode = MyBuilder.ToString();

            // A StreamWriter created without an encoding writes UTF-8, matching the charset in the
            // meta tag; an existing file is overwritten.
            using (StreamWriter myStreamWriter = new StreamWriter(filename))
            {
                System.Text.Encoding encoding = Encoding.GetEncoding("iso-8859-2");
                myStreamWriter.Write(HTMLCode);
                myStreamWriter.Close();
            }
        }
    }
}
