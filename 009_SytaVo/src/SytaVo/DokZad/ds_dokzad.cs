using System;
using System.Collections.Generic;
using System.Data;
using SytaVo.Finanse;

namespace SytaVo.DokZad
{
    /// <summary>
    /// Typed DataSet of the supplier order printout (WdrZamowienieDos), in its plainest working
    /// form: the header whose prefix names the export file and the user row that the code adds;
    /// the query fills the rest.
    /// </summary>
    public class ds_dokzad : DataSet
    {
        public naglowekDataTable naglowek { get { return (naglowekDataTable)Tables["naglowek"]; } }
        public Tabela uzytkownik { get { return (Tabela)Tables["uzytkownik"]; } }

        public ds_dokzad()
        {
            DataSetName = "ds_dokzad";
            Tables.AddRange(new DataTable[] { new naglowekDataTable(), new Tabela("uzytkownik", "nazwa") });
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AdduzytkownikRow(string nazwa) { return Dodaj(nazwa); }
        }

        public class naglowekDataTable : ds_Tabela
        {
            public naglowekDataTable() : base("naglowek", "prefiks") { }
            public IEnumerator<naglowekRow> GetEnumerator() { foreach (naglowekRow row in Rows) yield return row; }
            protected override Type GetRowType() { return typeof(naglowekRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new naglowekRow(builder); }
        }

        public class naglowekRow : DataRow
        {
            internal naglowekRow(DataRowBuilder builder) : base(builder) { }
            public string prefiks { get { return (string)this["prefiks"]; } set { this["prefiks"] = value; } }
        }
    }
}
