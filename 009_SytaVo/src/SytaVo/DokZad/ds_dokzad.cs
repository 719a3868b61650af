using System.Data;

namespace SytaVo.DokZad
{
    /// <summary>
    /// Typed DataSet of the supplier order printout (WdrZamowienieDos) in its plainest working
    /// form: the header whose prefix names the export file and the user row that the code adds;
    /// the query fills the rest.
    /// </summary>
    public class ds_dokzad : DataSet
    {
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public uzytkownikDataTable uzytkownik { get { return (uzytkownikDataTable)Tables["uzytkownik"]; } }

        public ds_dokzad()
        {
            DataSetName = "ds_dokzad";
            Tables.Add(new naglowekDataTable());
            Tables.Add(new uzytkownikDataTable());
        }

        public class uzytkownikDataTable : DsTable<DataRow>
        {
            public uzytkownikDataTable() : base("uzytkownik", "nazwa", typeof(string)) { }
            public DataRow AdduzytkownikRow(string nazwa) { return AddRow(nazwa); }
        }

        public class naglowekDataTable : DsTable<naglowekRow>
        {
            public naglowekDataTable() : base("naglowek", "prefiks", typeof(string)) { }
        }

        public class naglowekRow : DsRow
        {
            internal naglowekRow(DataRowBuilder builder) : base(builder) { }
            public string prefiks { get { return Get<string>("prefiks"); } set { Set("prefiks", value); } }
        }
    }
}
