using System;
using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSet of the ledger printouts (WdrFinDok, WdrFinDziennik, WdrFinObroty,
    /// WdrFinDokBOTest, WdrFinDekrefDefCopy, Wdr_zest_wyn_dok), in its plainest working form.
    /// </summary>
    public class ds_finanse : DataSet
    {
        public ds_Tabela finDok_naglowek { get { return (ds_Tabela)Tables["finDok_naglowek"]; } }
        public ds_Tabela FinDokBOTest { get { return (ds_Tabela)Tables["FinDokBOTest"]; } }
        public ds_Tabela FinDekretDefCopy { get { return (ds_Tabela)Tables["FinDekretDefCopy"]; } }
        public FinDekretDefCopy_filtryDataTable FinDekretDefCopy_filtry { get { return (FinDekretDefCopy_filtryDataTable)Tables["FinDekretDefCopy_filtry"]; } }
        public ds_Tabela dziennik2 { get { return (ds_Tabela)Tables["dziennik2"]; } }
        public dziennik_filtryDataTable dziennik_filtry { get { return (dziennik_filtryDataTable)Tables["dziennik_filtry"]; } }
        public ds_Tabela fin_obroty { get { return (ds_Tabela)Tables["fin_obroty"]; } }
        public fin_obroty_filtryDataTable fin_obroty_filtry { get { return (fin_obroty_filtryDataTable)Tables["fin_obroty_filtry"]; } }

        public ds_finanse()
        {
            DataSetName = "ds_finanse";
            Tables.AddRange(new DataTable[] { new ds_Tabela("finDok_naglowek"), new ds_Tabela("FinDokBOTest"), new ds_Tabela("FinDekretDefCopy"),
                new FinDekretDefCopy_filtryDataTable(), new ds_Tabela("dziennik2"), new dziennik_filtryDataTable(), new ds_Tabela("fin_obroty"), new fin_obroty_filtryDataTable() });
        }

        public class dziennik_filtryDataTable : ds_Tabela
        {
            public dziennik_filtryDataTable() : base("dziennik_filtry", "data_od", "data_do", "plan_kont") { }
            public DataRow Adddziennik_filtryRow(DateTime data_od, DateTime data_do, string plan_kont) { return Dodaj(data_od, data_do, plan_kont); }
        }

        public class fin_obroty_filtryDataTable : ds_Tabela
        {
            public fin_obroty_filtryDataTable() : base("fin_obroty_filtry", "plan", "poziom", "okres_od", "okres_do", "czy_bo_in_suma", "czy_pomin_obnar_zero",
                "czy_pomin_saldo_zero", "czy_wdr_waluta", "czy_wdr_bo", "czy_wdr_bz", "czy_suma_psald", "czy_saldo_nierozrach") { }
            public DataRow Addfin_obroty_filtryRow(params object[] wartosci) { return Dodaj(wartosci); }
        }

        public class FinDekretDefCopy_filtryDataTable : ds_Tabela
        {
            public FinDekretDefCopy_filtryDataTable() : base("FinDekretDefCopy_filtry", "plan_id", "plan") { }
            public FinDekretDefCopy_filtryRow NewFinDekretDefCopy_filtryRow() { return (FinDekretDefCopy_filtryRow)NewRow(); }
            protected override Type GetRowType() { return typeof(FinDekretDefCopy_filtryRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new FinDekretDefCopy_filtryRow(builder); }
        }

        public class FinDekretDefCopy_filtryRow : DataRow
        {
            internal FinDekretDefCopy_filtryRow(DataRowBuilder builder) : base(builder) { }
            public long plan_id { get { return (long)this["plan_id"]; } set { this["plan_id"] = value; } }
            public string plan { get { return (string)this["plan"]; } set { this["plan"] = value; } }
        }
    }
}
