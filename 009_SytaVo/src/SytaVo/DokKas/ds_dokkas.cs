using System.Data;
using SytaVo.Finanse;

namespace SytaVo.DokKas
{
    /// <summary>
    /// Typed DataSet of the cash printouts (Wdr_RaportKasowy, Wdr_DokKas_lista,
    /// Wdr_PrzelewListaSzczeg), in its plainest working form: the amount and the amount in words
    /// that the code fills; the query's other columns come in by its Fill.
    /// </summary>
    public class ds_dokkas : DataSet
    {
        public ds_Tabela raport { get { return (ds_Tabela)Tables["raport"]; } }
        public dokkasDataTable dokkas { get { return (dokkasDataTable)Tables["dokkas"]; } }
        public ds_Tabela przelew_lista { get { return (ds_Tabela)Tables["przelew_lista"]; } }

        public ds_dokkas()
        {
            DataSetName = "ds_dokkas";
            Tables.AddRange(new DataTable[] { new ds_Tabela("raport"), new dokkasDataTable(), new ds_Tabela("przelew_lista") });
        }

        public class dokkasDataTable : DataTable
        {
            public DataColumn kwotaColumn { get { return Columns["kwota"]; } }
            public DataColumn kwota_slownieColumn { get { return Columns["kwota_slownie"]; } }

            public dokkasDataTable() : base("dokkas")
            {
                Columns.Add("kwota", typeof(decimal));
                Columns.Add("kwota_slownie", typeof(string));
            }
        }
    }
}
