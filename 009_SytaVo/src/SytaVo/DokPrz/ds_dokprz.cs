using System.Data;

namespace SytaVo.DocDataSets
{
    /// <summary>
    /// Typed DataSet of the receipt document printout (WdrDokPrz) in its plainest working form:
    /// the header and the lines that the code merges in.
    /// </summary>
    public class ds_dokprz : DataSet
    {
        public DataTable naglowek { get { return Tables["naglowek"]; } }
        public DataTable pozycje { get { return Tables["pozycje"]; } }

        public ds_dokprz()
        {
            DataSetName = GetType().Name;
            Tables.Add("naglowek");
            Tables.Add("pozycje");
        }
    }
}

namespace SytaVo.DokWyd
{
    /// <summary>
    /// Typed DataSet of the issue document printout (WdrDokWyd): a header and lines as in ds_dokprz.
    /// </summary>
    public class ds_dokwyd : DocDataSets.ds_dokprz { }
}
