/*
 * Holds the data for printing a list. The untyped lista table gets its columns from the caller,
 * naglowek has the text columns napis and opis, and dane_naglowka has firma and uzytkownik. The
 * properties look the tables up by name, so the names used in the constructor and the getters must
 * match.
 */
using System.Data;

namespace SytaVo
{
    /// <summary>
    /// Dane wydruku listy: wiersze listy, nagłówek (tytuł, opis) i dane nagłówka (firma, użytkownik).
    /// </summary>
    public class ds_lista : DataSet
    {
        public DataTable lista { get { return Tables["lista"]; } }
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public dane_naglowkaDataTable dane_naglowka { get { return (dane_naglowkaDataTable)Tables["dane_naglowka"]; } }

        public ds_lista()
        {
            DataSetName = "ds_lista";
            Tables.Add("lista");
            Tables.Add(new naglowekDataTable());
            Tables.Add(new dane_naglowkaDataTable());
        }

        public class naglowekDataTable : DsTable<DataRow>
        {
            public naglowekDataTable() : base("naglowek", "napis", typeof(string), "opis", typeof(string)) { }
            /// <summary>
            /// Values are passed in the order of the columns named in the constructor.
            /// </summary>
            public DataRow AddnaglowekRow(string napis, string opis) { return AddRow(napis, opis); }
        }

        public class dane_naglowkaDataTable : DsTable<DataRow>
        {
            public dane_naglowkaDataTable() : base("dane_naglowka", "firma", typeof(string), "uzytkownik", typeof(string)) { }
            public DataRow Adddane_naglowkaRow(string firma, string uzytkownik) { return AddRow(firma, uzytkownik); }
        }
    }
}
