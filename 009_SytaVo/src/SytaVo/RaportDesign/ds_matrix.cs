using System.Data;

namespace SytaVo.RaportDesign
{
    /// <summary>
    /// The data of a designed report: dane3 holds the source's rows (the source table takes its
    /// name) and filtry the title and the filters shown in the report's header.
    /// </summary>
    public class ds_matrix : DataSet
    {
        public DataTable dane3 { get; private set; }
        public filtryDataTable filtry { get; private set; }

        public ds_matrix()
        {
            DataSetName = "ds_matrix";
            // The source table joins under the name dane3 beside this one: a table of no namespace.
            Namespace = "http://tempuri.org/ds_matrix.xsd";
            dane3 = new DataTable("dane3");
            filtry = new filtryDataTable();
            Tables.Add(dane3);
            Tables.Add(filtry);
        }

        public class filtryDataTable : DataTable
        {
            public filtryDataTable()
                : base("filtry")
            {
                Columns.Add("tytul", typeof(string));
                Columns.Add("filtr", typeof(string));
            }

            public DataRow AddfiltryRow(string tytul, string filtr)
            {
                return Rows.Add(tytul, filtr);
            }
        }
    }
}
