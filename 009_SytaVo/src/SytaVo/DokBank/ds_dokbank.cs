using System.Data;

namespace SytaVo.DokBank
{
    /// <summary>
    /// Typed DataSet of the bank statement printout (Wdr_RaportBankowy) in its plainest working
    /// form: its query fills its own tables.
    /// </summary>
    public class ds_dokbank : DataSet
    {
        public ds_dokbank() { DataSetName = "ds_dokbank"; }
    }

    /// <summary>
    /// Typed DataSet of the bank document list printout (WdrListaBank): the rows it is given.
    /// </summary>
    public class ds_lista_bank : DataSet
    {
        public DataTable lista { get { return Tables["lista"]; } }

        public ds_lista_bank()
        {
            DataSetName = "ds_lista_bank";
            Tables.Add("lista");
        }
    }
}
