using System.Data;

namespace SytaVo
{
    /// <summary>
    /// Typed DataSet of the ZUS contribution list printouts (Ksi.WdrWykazZus,
    /// Ewidencja.KPiR.wdr_KPiR) in its plainest working form: the rows it is given and the filter
    /// row that the code adds.
    /// </summary>
    public class ds_zus : DataSet
    {
        public DataTable dane { get { return Tables["dane"]; } }
        public filtryDataTable filtry { get { return (filtryDataTable)Tables["filtry"]; } }

        public ds_zus()
        {
            DataSetName = "ds_zus";
            Tables.Add("dane");
            Tables.Add(new filtryDataTable());
        }

        public class filtryDataTable : DsTable<DataRow>
        {
            public filtryDataTable() : base("filtry", "rok", typeof(string), "msc", typeof(string), "podatnik", typeof(string), "okres", typeof(string), "przedzial", typeof(string)) { }
            public DataRow AddfiltryRow(string rok, string msc, string podatnik, string okres, string przedzial) { return AddRow(rok, msc, podatnik, okres, przedzial); }
        }
    }
}
