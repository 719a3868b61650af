using System.Data;

namespace SytaVo.Sys
{
    /// <summary>
    /// Typed DataSet of the business settlement printout (WdrSysBazaRozl) in its plainest working
    /// form: the tables bazaRozl and wydruk, whose columns come in with rSysBazaRozl's result.
    /// </summary>
    public class ds_system : DataSet
    {
        public DataTable bazaRozl { get { return Tables["bazaRozl"]; } }
        public DataTable wydruk { get { return Tables["wydruk"]; } }

        public ds_system()
        {
            DataSetName = "ds_system";
            Tables.Add("bazaRozl");
            Tables.Add("wydruk");
        }
    }
}
