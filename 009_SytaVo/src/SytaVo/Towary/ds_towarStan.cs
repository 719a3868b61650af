/*
 * Holds the data of the goods reports in ten tables. Two of them are typed here and filled by
 * code: naglowek holds the chosen filters (kind, group, store, change and two flags), and cena_sr
 * holds a single flag. The other eight are added by name only and have no columns, so their shape
 * comes from whatever fills them. Each property finds its table by name in Tables, so a name must
 * stay the same in the constructor, in the property and in the table's own base call.
 */
using System.Data;

namespace SytaVo.Towary
{
    /// <summary>
    /// Dane wydruków towarów (stany, cenniki, komplety, diety, gwarancje, etykiety): nagłówek
    /// stanów z wybranymi filtrami i tryb ceny kompletu; pozostałe tabele wypełnia SQL.
    /// </summary>
    public class ds_towarStan : DataSet
    {
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public cena_srDataTable cena_sr { get { return (cena_srDataTable)Tables["cena_sr"]; } }
        public DataTable TowarCennik { get { return Tables["TowarCennik"]; } }
        public DataTable TowarDokMag { get { return Tables["TowarDokMag"]; } }
        public DataTable TowarGwarancja { get { return Tables["TowarGwarancja"]; } }
        public DataTable Etykieta { get { return Tables["Etykieta"]; } }
        public DataTable komplet { get { return Tables["komplet"]; } }
        public DataTable dieta { get { return Tables["dieta"]; } }
        public DataTable wycena { get { return Tables["wycena"]; } }
        public DataTable skladnik { get { return Tables["skladnik"]; } }

        public ds_towarStan()
        {
            DataSetName = "ds_towarStan";
            Tables.Add(new naglowekDataTable());
            Tables.Add(new cena_srDataTable());
            // Each name here must match the one its property looks up, or that property returns
            // null.
            foreach (string nazwa in new[] { "TowarCennik", "TowarDokMag", "TowarGwarancja", "Etykieta", "komplet", "dieta", "wycena", "skladnik" })
                Tables.Add(nazwa);
        }

        public class naglowekDataTable : DsTable<DataRow>
        {
            public naglowekDataTable()
                : base("naglowek", "rodzaj", typeof(string), "grupa", typeof(string), "magazyn", typeof(string), "zmiana", typeof(string),
                       "czy_stan", typeof(bool), "czy_filtr", typeof(bool))
            {
            }

            /// <summary>
            /// The values are passed in the same order as the columns are listed in the
            /// constructor: rodzaj, grupa, magazyn, zmiana, czy_stan, czy_filtr.
            /// </summary>
            public DataRow AddnaglowekRow(string rodzaj, string grupa, string magazyn, string zmiana, bool czy_stan, bool czy_filtr)
            {
                return AddRow(rodzaj, grupa, magazyn, zmiana, czy_stan, czy_filtr);
            }
        }

        public class cena_srDataTable : DsTable<DataRow>
        {
            public cena_srDataTable() : base("cena_sr", "czy_cena_srednia", typeof(bool)) { }

            public DataRow Addcena_srRow(bool czy_cena_srednia)
            {
                return AddRow(czy_cena_srednia);
            }
        }
    }
}
