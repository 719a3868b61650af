using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSets of the ledger entry, account card, plan, index, ageing and interest
    /// printouts (WdrFinZapisy, WdrFinKartotekaKont, WdrPlanFin_poz, WdrFinPlan_skorowidz,
    /// WdrFinStrWiek, WdrFinOdsetki, WdrFinPotwSald), in their plainest working form: the tables
    /// that the code fills or adds rows to; the queries' own tables come in by their Fill.
    /// </summary>
    public class ds_FinZapisy : DataSet
    {
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_FinZapisy()
        {
            DataSetName = "ds_FinZapisy";
            Tables.Add(new Tabela("filtry", "plan_kont", "data_ksi_od", "data_ksi_do", "data_dok_od", "data_dok_do", "data_ope_od", "data_ope_do",
                "konto_od", "konto_do", "zapis_wn", "zapis_ma", "czy_robocze", "kwota_od", "kwota_do"));
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddfiltryRow(params object[] wartosci) { return Dodaj(wartosci); }
        }
    }

    public class ds_planFin_poz : DataSet
    {
        public Tabela naglowek { get { return (Tabela)Tables["naglowek"]; } }

        public ds_planFin_poz()
        {
            DataSetName = "ds_planFin_poz";
            Tables.Add(new Tabela("naglowek", "plan"));
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddnaglowekRow(string plan) { return Dodaj(plan); }
        }
    }

    public class ds_finSkor_poz : DataSet
    {
        public ds_Tabela dane { get { return (ds_Tabela)Tables["dane"]; } }
        public ds_planFin_poz.Tabela naglowek { get { return (ds_planFin_poz.Tabela)Tables["naglowek"]; } }

        public ds_finSkor_poz()
        {
            DataSetName = "ds_finSkor_poz";
            Tables.AddRange(new DataTable[] { new ds_Tabela("dane"), new ds_planFin_poz.Tabela("naglowek", "skorowidz") });
        }
    }

    public class ds_str_wiekowa : DataSet
    {
        public ds_Tabela naleznosci { get { return (ds_Tabela)Tables["naleznosci"]; } }
        public Tabela filtr { get { return (Tabela)Tables["filtr"]; } }

        public ds_str_wiekowa()
        {
            DataSetName = "ds_str_wiekowa";
            Tables.AddRange(new DataTable[] { new ds_Tabela("naleznosci"), new Tabela("filtr", "data") });
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddfiltrRow(System.DateTime data) { return Dodaj(data); }
        }
    }

    public class ds_odsetki : DataSet
    {
        public ds_Tabela dane { get { return (ds_Tabela)Tables["dane"]; } }
        public Tabela firma { get { return (Tabela)Tables["firma"]; } }

        public ds_odsetki()
        {
            DataSetName = "ds_odsetki";
            Tables.AddRange(new DataTable[] { new ds_Tabela("dane"), new Tabela("firma", "adres", "nazwa", "nip") });
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddfirmaRow(string adres, string nazwa, string nip) { return Dodaj(adres, nazwa, nip); }
        }
    }
}
