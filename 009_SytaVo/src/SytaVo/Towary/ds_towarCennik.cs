using System.Data;

namespace SytaVo.Towary
{
    /// <summary>
    /// Dane wydruków cenników kontrahenta i towaru; tabele wypełnia SQL.
    /// </summary>
    public class ds_towarCennik : DataSet
    {
        public DataTable cennik_kontrahent { get { return Tables["cennik_kontrahent"]; } }
        public DataTable cennik_towar { get { return Tables["cennik_towar"]; } }

        public ds_towarCennik()
        {
            DataSetName = "ds_towarCennik";
            Tables.Add("cennik_kontrahent");
            Tables.Add("cennik_towar");
        }
    }
}
