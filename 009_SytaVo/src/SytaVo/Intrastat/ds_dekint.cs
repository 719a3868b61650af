using System.Data;

namespace SytaVo.Intrastat
{
    /// <summary>Dane wydruku deklaracji INTRASTAT (WdrDekINT, WdrDekINTUproszczony): deklaracja i jej pozycje (rDekInt).</summary>
    public class ds_dekint : DataSet
    {
        public DataTable DekInt { get { return Tables["DekInt"]; } }
        public DataTable DekIntPoz { get { return Tables["DekIntPoz"]; } }

        public ds_dekint()
        {
            DataSetName = "ds_dekint";
            Tables.Add("DekInt");
            Tables.Add("DekIntPoz");
        }
    }
}
