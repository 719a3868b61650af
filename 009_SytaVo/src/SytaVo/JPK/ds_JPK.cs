using System.Data;

namespace SytaVo.JPK
{
    /// <summary>Dane wydruku pliku JPK (WdrJPK): nagłówek, UPO i pola pliku (rJPK).</summary>
    public class ds_JPK : DataSet
    {
        public DataTable naglowek { get { return Tables["naglowek"]; } }
        public DataTable upo { get { return Tables["upo"]; } }
        public DataTable pola { get { return Tables["pola"]; } }

        public ds_JPK()
        {
            DataSetName = "ds_JPK";
            foreach (string t in new[] { "naglowek", "upo", "pola" })
                Tables.Add(t);
        }
    }
}
