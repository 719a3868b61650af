/*
 * Three report data sets build their tables in the constructor and reach them through properties
 * that look each table up by name. ds_kontrahent holds five tables with no columns, so their shape
 * comes from whatever fills them. ds_analiza and ds_kontrahent_check add subclasses of
 * DsTable<DataRow> that declare their columns as name/type pairs and offer Add…Row helpers. In the
 * check set, naglowek has one string column per Subject field plus the account, its check flag, an
 * identifier, the check time and two info texts, and rachunki holds account numbers. The table
 * names in each constructor and in its properties must stay identical.
 */
using System;
using System.Data;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Dane wydruku kartoteki kontrahenta: nagłówek, adresy, kontakty, atrybuty i konta,
    /// wypełnione przez SQL.
    /// </summary>
    public class ds_kontrahent : DataSet
    {
        /// <summary>
        /// Each property looks its table up by name on every access; if a name here drifts from the
        /// constructor's list, the DataTableCollection indexer returns null rather than throwing.
        /// </summary>
        public DataTable naglowek { get { return Tables["naglowek"]; } }
        public DataTable adresy { get { return Tables["adresy"]; } }
        public DataTable kontakty { get { return Tables["kontakty"]; } }
        public DataTable atrybuty { get { return Tables["atrybuty"]; } }
        public DataTable konta { get { return Tables["konta"]; } }

        public ds_kontrahent()
        {
            DataSetName = "ds_kontrahent";
            // No columns are added here, so each table takes the schema of the SQL result that
            // fills it.
            foreach (string nazwa in new[] { "naglowek", "adresy", "kontakty", "atrybuty", "konta" })
                Tables.Add(nazwa);
        }
    }

    /// <summary>
    /// Dane wydruku analizy kontrahenta: kontrahent podany przy wydruku i wynik analizy z SQL.
    /// </summary>
    public class ds_analiza : DataSet
    {
        /// <summary>
        /// The cast holds because the constructor adds a kontrahentDataTable under the name
        /// "kontrahent"; a plain table of that name would make it throw InvalidCastException.
        /// </summary>
        public kontrahentDataTable kontrahent { get { return (kontrahentDataTable)Tables["kontrahent"]; } }
        public DataTable analiza { get { return Tables["analiza"]; } }

        public ds_analiza()
        {
            DataSetName = "ds_analiza";
            Tables.Add(new kontrahentDataTable());
            Tables.Add("analiza");
        }

        /// <summary>
        /// The table name comes first, then name/type pairs: kontrahent_id as long, then nazwa,
        /// adres and nip as strings.
        /// </summary>
        public class kontrahentDataTable : DsTable<DataRow>
        {
            public kontrahentDataTable()
                : base("kontrahent", "kontrahent_id", typeof(long), "nazwa", typeof(string), "adres", typeof(string), "nip", typeof(string))
            {
            }

            /// <summary>
            /// The values are passed in the order the columns are declared above, so a new column
            /// means changing both lists together.
            /// </summary>
            public DataRow AddkontrahentRow(long kontrahent_id, string nazwa, string adres, string nip)
            {
                return AddRow(kontrahent_id, nazwa, adres, nip);
            }
        }
    }

    /// <summary>
    /// Dane wydruku sprawdzenia kontrahenta w wykazie podatników VAT: zapisany wynik (json),
    /// nagłówek z danymi podmiotu i jego rachunki.
    /// </summary>
    public class ds_kontrahent_check : DataSet
    {
        /// <summary>
        /// json has no subclass of its own, so the property casts to the generic
        /// DsTable&lt;DataRow&gt; built inline in the constructor.
        /// </summary>
        public DsTable<DataRow> json { get { return (DsTable<DataRow>)Tables["json"]; } }
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public rachunkiDataTable rachunki { get { return (rachunkiDataTable)Tables["rachunki"]; } }

        public ds_kontrahent_check()
        {
            DataSetName = "ds_kontrahent_check";
            // The four columns after json (konto, konto_ok, identyfikator, data_check) also open
            // naglowek, with the same names and types.
            Tables.Add(new DsTable<DataRow>("json", "json", typeof(string), "konto", typeof(string), "konto_ok", typeof(bool),
                "identyfikator", typeof(string), "data_check", typeof(DateTime)));
            Tables.Add(new naglowekDataTable());
            Tables.Add(new rachunkiDataTable());
        }

        /// <summary>
        /// Subject keeps its dates and legal bases as strings, and so do these columns; only
        /// data_check is a DateTime and konto_ok a bool.
        /// </summary>
        public class naglowekDataTable : DsTable<DataRow>
        {
            public naglowekDataTable()
                : base("naglowek", "konto", typeof(string), "konto_ok", typeof(bool), "identyfikator", typeof(string), "data_check", typeof(DateTime),
                       "info", typeof(string), "infovat", typeof(string), "name", typeof(string), "nip", typeof(string), "pesel", typeof(string),
                       "statusVat", typeof(string), "regon", typeof(string), "krs", typeof(string), "workingAddress", typeof(string),
                       "residenceAddress", typeof(string), "registrationLegalDate", typeof(string), "registrationDenialDate", typeof(string),
                       "registrationDenialBasis", typeof(string), "removalDate", typeof(string), "removalBasis", typeof(string),
                       "restorationDate", typeof(string), "restorationBasis", typeof(string))
            {
            }

            /// <summary>
            /// The twenty-one values go to AddRow in the order the columns are declared, so
            /// swapping two string parameters would still compile but put each value in the other's
            /// column.
            /// </summary>
            public DataRow AddnaglowekRow(string konto, bool konto_ok, string identyfikator, DateTime data_check, string info, string infovat,
                string name, string nip, string pesel, string statusVat, string regon, string krs, string workingAddress, string residenceAddress,
                string registrationLegalDate, string registrationDenialDate, string registrationDenialBasis, string removalDate, string removalBasis,
                string restorationDate, string restorationBasis)
            {
                return AddRow(konto, konto_ok, identyfikator, data_check, info, infovat, name, nip, pesel, statusVat, regon, krs, workingAddress,
                    residenceAddress, registrationLegalDate, registrationDenialDate, registrationDenialBasis, removalDate, removalBasis,
                    restorationDate, restorationBasis);
            }
        }

        public class rachunkiDataTable : DsTable<DataRow>
        {
            /// <summary>
            /// A single string column, one row per account number.
            /// </summary>
            public rachunkiDataTable() : base("rachunki", "rachunek", typeof(string)) { }

            public DataRow AddrachunkiRow(string rachunek)
            {
                return AddRow(rachunek);
            }
        }
    }
}
