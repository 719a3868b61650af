/*
 * Print data sets for the VAT-7/VAT-7K, VAT-27 and VAT-UE declarations. Each constructor names its
 * data set and adds its tables by name, and the matching properties look the tables up by those
 * same names. Tables added by name alone start with no columns. Only v16_wsp has a fixed column
 * set, which it gets through its typed table and row classes.
 */
using System.Data;

namespace pl.gov.eDeklaracje
{
    // Print data sets of the VAT declarations: one table for each form version, filled by
    // DataTable.ImportRow with the rows that the declaration's stored procedure returns.

    /// <summary>
    /// Dane wydruku VAT-7 / VAT-7K, tabela na wersję formularza
    /// </summary>
    public class ds_vat7 : DataSet
    {
        public ds_vat7()
        {
            DataSetName = "ds_vat7";
            // Table names double as property lookups below. Renaming one here without its property
            // makes that property return null.
            Tables.Add("v12");
            Tables.Add("v13");
            Tables.Add("v14");
            Tables.Add("v15");
            Tables.Add("v16");
            Tables.Add("v17");
            Tables.Add("v18");
            Tables.Add("v19");
            Tables.Add("v20");
            Tables.Add("v21");
            Tables.Add("v22");
            Tables.Add("v23");
            // The typed table names itself v16_wsp in its constructor, so the cast in the v16_wsp
            // property finds it under that name.
            Tables.Add(new v16_wspDataTable());
        }

        /// <summary>
        /// Wskaźniki proporcji VAT (pDekVat_lst_wsp) z nazwą deklaracji, której dotyczą
        /// </summary>
        public v16_wspDataTable v16_wsp { get { return (v16_wspDataTable)Tables["v16_wsp"]; } }

        /// <summary>
        /// GetRowType and NewRowFromBuilder together make NewRow on this table return v16_wspRow,
        /// and the two must name the same row class.
        /// </summary>
        public class v16_wspDataTable : DataTable
        {
            public v16_wspDataTable() : base("v16_wsp")
            {
                Columns.Add("nazwa", typeof(string));
                Columns.Add("kwota_all", typeof(decimal));
                Columns.Add("kwota_pre", typeof(decimal));
                Columns.Add("kwota_wsp", typeof(decimal));
                // Marks rows for bold printing. It is a bool column, so rows that leave it unset
                // hold DBNull.
                Columns.Add("czy_bold", typeof(bool));
                Columns.Add("deklaracja", typeof(string));
            }

            protected override System.Type GetRowType() { return typeof(v16_wspRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new v16_wspRow(builder); }
        }

        public class v16_wspRow : DataRow
        {
            internal v16_wspRow(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The "as string" cast turns DBNull into null instead of throwing, so rows that leave
            /// the declaration name unset read as null.
            /// </summary>
            public string deklaracja { get { return this["deklaracja"] as string; } set { this["deklaracja"] = value; } }
        }

        /// <summary>
        /// The collection indexer returns null for a name that is not present, so these properties
        /// return null rather than throwing.
        /// </summary>
        public DataTable v12 { get { return Tables["v12"]; } }
        public DataTable v13 { get { return Tables["v13"]; } }
        public DataTable v14 { get { return Tables["v14"]; } }
        public DataTable v15 { get { return Tables["v15"]; } }
        public DataTable v16 { get { return Tables["v16"]; } }
        public DataTable v17 { get { return Tables["v17"]; } }
        public DataTable v18 { get { return Tables["v18"]; } }
        public DataTable v19 { get { return Tables["v19"]; } }
        public DataTable v20 { get { return Tables["v20"]; } }
        public DataTable v21 { get { return Tables["v21"]; } }
        public DataTable v22 { get { return Tables["v22"]; } }
        public DataTable v23 { get { return Tables["v23"]; } }
    }

    /// <summary>
    /// Dane wydruku VAT-27
    /// </summary>
    public class _ds_VAT_27 : DataSet
    {
        public _ds_VAT_27()
        {
            DataSetName = "_ds_VAT_27";
            // VAT-27 keeps two tables, v1 and v2, both without predefined columns.
            Tables.Add("v1");
            Tables.Add("v2");
        }

        public DataTable v1 { get { return Tables["v1"]; } }
        public DataTable v2 { get { return Tables["v2"]; } }
    }

    /// <summary>
    /// Dane wydruku VAT-UE / VAT-UEK
    /// </summary>
    public class _ds_VAT_UE : DataSet
    {
        public _ds_VAT_UE()
        {
            DataSetName = "_ds_VAT_UE";
            // VAT-UE uses tables v3 to v5, again without predefined columns.
            Tables.Add("v3");
            Tables.Add("v4");
            Tables.Add("v5");
        }

        public DataTable v3 { get { return Tables["v3"]; } }
        public DataTable v4 { get { return Tables["v4"]; } }
        public DataTable v5 { get { return Tables["v5"]; } }
    }
}
