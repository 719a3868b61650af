using System;
using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSet of the financial statement and settlement printouts (WdrFinRap, WdrFinKontoR,
    /// WdrFinRoz_lst, WdrFinRozRoz_lst, WdrFinRoz_lst_dzien), in its plainest working form; the
    /// queries fill their own tables.
    /// </summary>
    public class ds_finRap : DataSet
    {
        public szczegolyDataTable szczegoly { get { return (szczegolyDataTable)Tables["szczegoly"]; } }
        public Tabela KontoR_naglowek { get { return (Tabela)Tables["KontoR_naglowek"]; } }
        public Tabela FinRoz_lst_filtry { get { return (Tabela)Tables["FinRoz_lst_filtry"]; } }
        public Tabela FinRozRoz_lst_filtry { get { return (Tabela)Tables["FinRozRoz_lst_filtry"]; } }
        public Tabela FinRoz_lst_dzien_filtry { get { return (Tabela)Tables["FinRoz_lst_dzien_filtry"]; } }

        public ds_finRap()
        {
            DataSetName = "ds_finRap";
            Tables.AddRange(new DataTable[] { new szczegolyDataTable(), new Tabela("KontoR_naglowek", "plan_kont"),
                new Tabela("FinRoz_lst_filtry", "czy_robocze", "czy_rozliczone", "data_ksi_od", "data_ksi_do", "data_dok_od", "data_dok_do", "data_pla_od", "data_pla_do", "plan_kont", "konto"),
                new Tabela("FinRozRoz_lst_filtry", "data_roz_od", "data_roz_do", "data_ins_od", "data_ins_do", "konto_od", "konto_do", "czy_rkurs"),
                new Tabela("FinRoz_lst_dzien_filtry", "data", "konto_od", "konto_do") });
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddKontoR_naglowekRow(string plan_kont) { return Dodaj(plan_kont); }
            public DataRow AddFinRoz_lst_filtryRow(params object[] wartosci) { return Dodaj(wartosci); }
            public DataRow AddFinRozRoz_lst_filtryRow(params object[] wartosci) { return Dodaj(wartosci); }
            public DataRow AddFinRoz_lst_dzien_filtryRow(DateTime data, string konto_od, string konto_do) { return Dodaj(data, konto_od, konto_do); }
        }

        public class szczegolyDataTable : ds_Tabela
        {
            public szczegolyDataTable() : base("szczegoly", "data", "firma_nazwa", "firma_adres", "nazwa_finrap", "kol_wartosc", "kol_wartosc_BO", "czy_wartosc_zero") { }
            protected override Type GetRowType() { return typeof(szczegolyRow); }
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) { return new szczegolyRow(builder); }
        }

        public class szczegolyRow : DataRow
        {
            internal szczegolyRow(DataRowBuilder builder) : base(builder) { }
            public DateTime data { get { return (DateTime)this["data"]; } set { this["data"] = value; } }
            public void SetdataNull() { this["data"] = DBNull.Value; }
            public string firma_nazwa { get { return (string)this["firma_nazwa"]; } set { this["firma_nazwa"] = value; } }
            public string firma_adres { get { return (string)this["firma_adres"]; } set { this["firma_adres"] = value; } }
            public string nazwa_finrap { get { return (string)this["nazwa_finrap"]; } set { this["nazwa_finrap"] = value; } }
            public string kol_wartosc { get { return (string)this["kol_wartosc"]; } set { this["kol_wartosc"] = value; } }
            public string kol_wartosc_BO { get { return (string)this["kol_wartosc_BO"]; } set { this["kol_wartosc_BO"] = value; } }
            public bool czy_wartosc_zero { get { return (bool)this["czy_wartosc_zero"]; } set { this["czy_wartosc_zero"] = value; } }
        }
    }
}
