using System.Data;
using SytaVo.Finanse;

namespace SytaVo.DocDataSets
{
    /// <summary>
    /// Typed DataSets of the receipt and issue document printouts (WdrDokPrz, WdrDokWyd), in
    /// their plainest working form: the header and the lines that the code merges in.
    /// </summary>
    public class ds_dokprz : DataSet
    {
        public ds_Tabela naglowek { get { return (ds_Tabela)Tables["naglowek"]; } }
        public ds_Tabela pozycje { get { return (ds_Tabela)Tables["pozycje"]; } }

        public ds_dokprz()
        {
            DataSetName = GetType().Name;
            Tables.AddRange(new DataTable[] { new ds_Tabela("naglowek"), new ds_Tabela("pozycje") });
        }
    }
}

namespace SytaVo.DokWyd
{
    public class ds_dokwyd : DocDataSets.ds_dokprz { }
}
