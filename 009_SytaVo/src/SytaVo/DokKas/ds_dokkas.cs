using System.Data;

namespace SytaVo.DokKas
{
    /// <summary>
    /// Typed DataSet of the cash printouts (Wdr_RaportKasowy, Wdr_DokKas_lista,
    /// Wdr_PrzelewListaSzczeg) in its plainest working form: the amount and the amount in words
    /// that the code fills; the queries' other columns come in by their Fill or Merge.
    /// </summary>
    public class ds_dokkas : DataSet
    {
        public DataTable raport { get { return Tables["raport"]; } }
        public dokkasDataTable dokkas { get { return (dokkasDataTable)Tables["dokkas"]; } }
        public DataTable przelew_lista { get { return Tables["przelew_lista"]; } }

        public ds_dokkas()
        {
            DataSetName = "ds_dokkas";
            Tables.Add("raport");
            Tables.Add(new dokkasDataTable());
            Tables.Add("przelew_lista");
        }

        public class dokkasDataTable : DsTable<DataRow>
        {
            public DataColumn kwotaColumn { get { return Columns["kwota"]; } }
            public DataColumn kwota_slownieColumn { get { return Columns["kwota_slownie"]; } }

            public dokkasDataTable() : base("dokkas", "kwota", typeof(decimal), "kwota_slownie", typeof(string)) { }
        }
    }
}
