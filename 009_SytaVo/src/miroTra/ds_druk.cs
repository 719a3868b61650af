using System.Data;
using SytaVo;

namespace miroTra
{
    /// <summary>
    /// Typed DataSet of the payment and transfer slip (WdrDruk) in its plainest working form: the
    /// table druk that rDruk's result is merged into.
    /// </summary>
    public class ds_druk : DataSet
    {
        public DsTable<DataRow> druk { get { return (DsTable<DataRow>)Tables["druk"]; } }

        public ds_druk()
        {
            DataSetName = "ds_druk";
            Tables.Add(new DsTable<DataRow>("druk"));
        }
    }
}
