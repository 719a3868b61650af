/*
 * Typed print tables whose columns come from the row classes by reflection. TabelaWydruku adds a
 * column for each public property declared on a WierszWydruku subclass, and it creates its rows as
 * TRow through a DataRowBuilder constructor. Row properties read and write the column named after
 * themselves through CallerMemberName, so one property name is at once the column name. The data
 * sets for VAT-ZD, VAT-ZT, VAT-ZZ and ORD-ZU each add one such table under a fixed name.
 */
using System;
using System.Data;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace pl.gov.eDeklaracje
{
    // Print data sets of the VAT declaration attachments (VAT-ZD, VAT-ZT, VAT-ZZ, ORD-ZU): one table
    // per attachment version, whose typed rows the printouts fill field by field.

    /// <summary>
    /// Tabela wydruku: kolumny z właściwości wiersza TRow
    /// </summary>
    public class TabelaWydruku<TRow> : DataTable where TRow : DataRow
    {
        public TabelaWydruku(string nazwa)
            : base(nazwa)
        {
            // Properties declared on DataRow itself, such as Item, RowState and Table, fail the
            // subclass test and give no column. For _ds_VAT_ZT.v5Row the columns are refnr, P001
            // and the other WierszWnioskuVAT fields, plus P010 and P011. Column order follows
            // reflection order, which the runtime does not promise.
            foreach (PropertyInfo p in typeof(TRow).GetProperties())
                if (p.DeclaringType.IsSubclassOf(typeof(WierszWydruku)))
                    Columns.Add(p.Name, p.PropertyType);
        }

        protected override Type GetRowType()
        {
            // Must name the same type that NewRowFromBuilder creates, or the DataTable rejects the
            // row.
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // Needs a public constructor on TRow that takes a DataRowBuilder, and every row class
            // here declares one. Without it, NewRow throws a MissingMethodException.
            return (DataRow)Activator.CreateInstance(typeof(TRow), builder);
        }
    }

    /// <summary>
    /// Wiersz wydruku: właściwość czyta i zapisuje kolumnę swojej nazwy
    /// </summary>
    public abstract class WierszWydruku : DataRow
    {
        protected WierszWydruku(DataRowBuilder builder) : base(builder) { }
        /// <summary>
        /// Reads the column named after the calling property. A DBNull value makes the cast throw
        /// InvalidCastException, for strings as well as value types. Called from a member with no
        /// matching column, it throws because the column is missing.
        /// </summary>
        protected T Pole<T>([CallerMemberName] string nazwa = null) { return (T)this[nazwa]; }
        /// <summary>
        /// Writes the column named after the calling setter. The DataTable checks the value against
        /// the column type that TabelaWydruku took from the property.
        /// </summary>
        protected void Ustaw(object wartosc, [CallerMemberName] string nazwa = null) { this[nazwa] = wartosc; }
    }

    /// <summary>
    /// Dane wydruku VAT-ZD: wiersz na wierzytelność
    /// </summary>
    public class _ds_VAT_ZD : DataSet
    {
        public _ds_VAT_ZD()
        {
            DataSetName = "_ds_VAT_ZD";
            // One table, v1, holding one row per debt.
            Tables.Add(new v1DataTable());
        }

        public v1DataTable v1 { get { return (v1DataTable)Tables["v1"]; } }

        public class v1DataTable : TabelaWydruku<v1Row>
        {
            public v1DataTable() : base("v1") { }
            /// <summary>
            /// NewRow returns a detached v1Row. The row is part of the table only after Addv1Row.
            /// </summary>
            public v1Row Newv1Row() { return (v1Row)NewRow(); }
            public void Addv1Row(v1Row row) { Rows.Add(row); }
        }

        public class v1Row : WierszWydruku
        {
            public v1Row(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// The columns are refnr, czy_kwartal and the rest in declaration order. Only the
            /// reflection rule in TabelaWydruku turns them into columns.
            /// </summary>
            public string refnr { get { return Pole<string>(); } set { Ustaw(value); } }
            public bool czy_kwartal { get { return Pole<bool>(); } set { Ustaw(value); } }
            public string rok { get { return Pole<string>(); } set { Ustaw(value); } }
            public string okres { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P001 { get { return Pole<string>(); } set { Ustaw(value); } }
            public short P008 { get { return Pole<short>(); } set { Ustaw(value); } }
            public string P009_nazwa { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P009_regon { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P009_nazwisko { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P009_imie { get { return Pole<string>(); } set { Ustaw(value); } }
            public DateTime P009_data_ur { get { return Pole<DateTime>(); } set { Ustaw(value); } }
            /// <summary>
            /// The poz_ columns follow the P_B fields of VAT_ZD_1_P_B, one row for each debt.
            /// </summary>
            public string poz_BB { get { return Pole<string>(); } set { Ustaw(value); } }
            public string poz_BC { get { return Pole<string>(); } set { Ustaw(value); } }
            public string poz_BD1 { get { return Pole<string>(); } set { Ustaw(value); } }
            public DateTime poz_BD2 { get { return Pole<DateTime>(); } set { Ustaw(value); } }
            public DateTime poz_BE { get { return Pole<DateTime>(); } set { Ustaw(value); } }
            public decimal poz_BF { get { return Pole<decimal>(); } set { Ustaw(value); } }
            public decimal poz_BG { get { return Pole<decimal>(); } set { Ustaw(value); } }
            public decimal P010 { get { return Pole<decimal>(); } set { Ustaw(value); } }
            public decimal P011 { get { return Pole<decimal>(); } set { Ustaw(value); } }
            /// <summary>
            /// Stores DBNull. Reading P010 afterwards throws InvalidCastException through Pole, so
            /// readers must check IsNull first.
            /// </summary>
            public void SetP010Null() { this["P010"] = DBNull.Value; }
            public void SetP011Null() { this["P011"] = DBNull.Value; }
        }
    }

    /// <summary>
    /// Wiersz wydruku wniosków VAT-ZT / VAT-ZZ: dane podatnika
    /// </summary>
    public abstract class WierszWnioskuVAT : WierszWydruku
    {
        /// <summary>
        /// These properties are declared on a WierszWydruku subclass, so they become columns of
        /// both the VAT-ZT and the VAT-ZZ tables.
        /// </summary>
        protected WierszWnioskuVAT(DataRowBuilder builder) : base(builder) { }
        public string refnr { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P001 { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P004_nazwa { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P005_nazwa { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P007_regon { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P004_nazwisko { get { return Pole<string>(); } set { Ustaw(value); } }
        public string P005_imie { get { return Pole<string>(); } set { Ustaw(value); } }
        public DateTime P006_data_ur { get { return Pole<DateTime>(); } set { Ustaw(value); } }
    }

    /// <summary>
    /// Dane wydruku VAT-ZT
    /// </summary>
    public class _ds_VAT_ZT : DataSet
    {
        public _ds_VAT_ZT()
        {
            DataSetName = "_ds_VAT_ZT";
            // VAT-ZT and VAT-ZZ both name their table v5, each in its own data set.
            Tables.Add(new v5DataTable());
        }

        public v5DataTable v5 { get { return (v5DataTable)Tables["v5"]; } }

        public class v5DataTable : TabelaWydruku<v5Row>
        {
            public v5DataTable() : base("v5") { }
            public v5Row Newv5Row() { return (v5Row)NewRow(); }
            public void Addv5Row(v5Row row) { Rows.Add(row); }
        }

        public class v5Row : WierszWnioskuVAT
        {
            public v5Row(DataRowBuilder builder) : base(builder) { }
            public decimal P010 { get { return Pole<decimal>(); } set { Ustaw(value); } }
            public DateTime P011 { get { return Pole<DateTime>(); } set { Ustaw(value); } }
            /// <summary>
            /// Same DBNull rule as in VAT-ZD: reading P011 after this call throws.
            /// </summary>
            public void SetP011Null() { this["P011"] = DBNull.Value; }
        }
    }

    /// <summary>
    /// Dane wydruku VAT-ZZ
    /// </summary>
    public class _ds_VAT_ZZ : DataSet
    {
        public _ds_VAT_ZZ()
        {
            DataSetName = "_ds_VAT_ZZ";
            Tables.Add(new v5DataTable());
        }

        public v5DataTable v5 { get { return (v5DataTable)Tables["v5"]; } }

        public class v5DataTable : TabelaWydruku<v5Row>
        {
            public v5DataTable() : base("v5") { }
            public v5Row Newv5Row() { return (v5Row)NewRow(); }
            public void Addv5Row(v5Row row) { Rows.Add(row); }
        }

        public class v5Row : WierszWnioskuVAT
        {
            public v5Row(DataRowBuilder builder) : base(builder) { }
            /// <summary>
            /// short column, so the value read through Pole must be a boxed short, not an int.
            /// </summary>
            public short P008 { get { return Pole<short>(); } set { Ustaw(value); } }
            public decimal P009 { get { return Pole<decimal>(); } set { Ustaw(value); } }
            public DateTime P010 { get { return Pole<DateTime>(); } set { Ustaw(value); } }
            /// <summary>
            /// Leaves the date empty. Reading P010 afterwards throws through Pole.
            /// </summary>
            public void SetP010Null() { this["P010"] = DBNull.Value; }
        }
    }
}

namespace pl.gov.briletec.ZAL.ORDZUv3_1_0
{
    /// <summary>
    /// Dane wydruku ORD-ZU
    /// </summary>
    public class _ds_ORD_ZU : System.Data.DataSet
    {
        public _ds_ORD_ZU()
        {
            DataSetName = "_ds_ORD_ZU";
            // The generic table is used directly, so the v3 property is typed only as DataTable.
            // NewRow still returns v3Row, because the table builds rows as TRow.
            Tables.Add(new pl.gov.eDeklaracje.TabelaWydruku<v3Row>("v3"));
        }

        public System.Data.DataTable v3 { get { return Tables["v3"]; } }

        public class v3Row : pl.gov.eDeklaracje.WierszWydruku
        {
            public v3Row(System.Data.DataRowBuilder builder) : base(builder) { }
            public string refnr { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P001 { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P005_nazwa { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P006_nazwa { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P008_regon { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P005_nazwisko { get { return Pole<string>(); } set { Ustaw(value); } }
            public string P006_imie { get { return Pole<string>(); } set { Ustaw(value); } }
            public System.DateTime P007_data_ur { get { return Pole<System.DateTime>(); } set { Ustaw(value); } }
            /// <summary>
            /// Only one content column follows the taxpayer data.
            /// </summary>
            public string P013 { get { return Pole<string>(); } set { Ustaw(value); } }
        }
    }
}
