using System;
using System.Data;

namespace SytaVo
{
    /// <summary>
    /// The header data of every printout: one row with the footer line, the program, the user
    /// and the firm, passed to each report beside its own data.
    /// </summary>
    public class ds_wydruki : DataSet
    {
        public wydrukDataTable wydruk { get; private set; }

        public ds_wydruki()
        {
            DataSetName = "ds_wydruki";
            wydruk = new wydrukDataTable();
            Tables.Add(wydruk);
        }

        public class wydrukDataTable : DataTable
        {
            public wydrukDataTable()
                : base("wydruk")
            {
                foreach (string kolumna in new[] { "stopka", "program", "opis", "uzytkownik", "firma_nazwa", "firma_miejscowosc", "firma_adres", "firma_nip" })
                    Columns.Add(kolumna, typeof(string));
            }

            public DataRow AddwydrukRow(string stopka, string program, string opis, string uzytkownik, string firma_nazwa, string firma_miejscowosc, string firma_adres, string firma_nip)
            {
                return Rows.Add(stopka, program, opis, uzytkownik, firma_nazwa, firma_miejscowosc, firma_adres, firma_nip);
            }
        }
    }
}
