/*
 * Two typed tables are created in the constructor and reached through casting properties. koperta
 * yields kopertaRow objects with typed accessors, and firma is a single text column.
 */
using System.Data;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Dane wydruku kopert i etykiet adresowych: adresaci (koperta) i nadawca (firma).
    /// </summary>
    public class ds_koperta : DataSet
    {
        public kopertaDataTable koperta { get { return (kopertaDataTable)Tables["koperta"]; } }
        public firmaDataTable firma { get { return (firmaDataTable)Tables["firma"]; } }

        public ds_koperta()
        {
            DataSetName = "ds_koperta";
            Tables.Add(new kopertaDataTable());
            Tables.Add(new firmaDataTable());
        }

        /// <summary>
        /// Because this is a DsTable&lt;kopertaRow&gt;, AddRow hands back a kopertaRow, and callers
        /// of AddkopertaRow get the typed accessors without a cast.
        /// </summary>
        public class kopertaDataTable : DsTable<kopertaRow>
        {
            public kopertaDataTable()
                : base("koperta", "kontrahent_id", typeof(long), "tytul", typeof(string), "osoba", typeof(string),
                       "nazwa", typeof(string), "adres1", typeof(string), "adres2", typeof(string))
            {
            }

            /// <summary>
            /// The values follow the declared column order: id, title, person, name and the two
            /// address lines.
            /// </summary>
            public kopertaRow AddkopertaRow(long kontrahent_id, string tytul, string osoba, string nazwa, string adres1, string adres2)
            {
                return AddRow(kontrahent_id, tytul, osoba, nazwa, adres1, adres2);
            }
        }

        public class kopertaRow : DsRow
        {
            /// <summary>
            /// Takes the DataRowBuilder that a DataTable supplies when it creates a row; since the
            /// constructor is internal, code outside the assembly cannot call it.
            /// </summary>
            internal kopertaRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// Each accessor reads and writes its column by name through DsRow's Get and Set.
            /// </summary>
            public long kontrahent_id { get { return Get<long>("kontrahent_id"); } set { Set("kontrahent_id", value); } }
            public string tytul { get { return Get<string>("tytul"); } set { Set("tytul", value); } }
            public string nazwa { get { return Get<string>("nazwa"); } set { Set("nazwa", value); } }
            public string adres1 { get { return Get<string>("adres1"); } set { Set("adres1", value); } }
            public string adres2 { get { return Get<string>("adres2"); } set { Set("adres2", value); } }
        }

        public class firmaDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// One string column holding the sender's name.
            /// </summary>
            public firmaDataTable() : base("firma", "firma", typeof(string)) { }

            public DataRow AddfirmaRow(string firma)
            {
                return AddRow(firma);
            }
        }
    }
}
