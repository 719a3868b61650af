/*
 * Declares small DataSets for ledger printouts, each setting a fixed DataSetName and adding its
 * tables in the constructor, with properties that fetch those tables by name. Filter, header and
 * firm tables are DsTable subclasses declared as a table name followed by column name and type
 * pairs, each with an Add…Row method that passes its arguments on in order. The other tables are
 * added by name with no columns, so whatever fills them supplies their schema. ds_finSkor_poz
 * reuses ds_planFin_poz.Tabela with a different column name.
 */
using System;
using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Typed DataSets of the ledger entry, account card, plan, index, ageing and interest
    /// printouts (WdrFinZapisy, WdrFinKartotekaKont, WdrPlanFin_poz, WdrFinPlan_skorowidz,
    /// WdrFinStrWiek, WdrFinOdsetki, WdrFinPotwSald) in their plainest working form: the header
    /// and filter rows that the code adds; the queries fill their own tables.
    /// </summary>
    public class ds_FinZapisy : DataSet
    {
        /// <summary>
        /// The cast holds only because the constructor adds a Tabela under the name "filtry"; a
        /// plain DataTable stored under that name would make this getter throw
        /// InvalidCastException.
        /// </summary>
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_FinZapisy()
        {
            DataSetName = "ds_FinZapisy";
            Tables.Add(new Tabela());
        }

        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// The date bounds are typed DateTime, while the account range, the Wn and Ma sides,
            /// the draft flag and even the amount bounds are strings.
            /// </summary>
            public Tabela() : base("filtry", "plan_kont", typeof(string), "data_ksi_od", typeof(DateTime), "data_ksi_do", typeof(DateTime), "data_dok_od", typeof(DateTime),
                "data_dok_do", typeof(DateTime), "data_ope_od", typeof(DateTime), "data_ope_do", typeof(DateTime), "konto_od", typeof(string), "konto_do", typeof(string),
                "zapis_wn", typeof(string), "zapis_ma", typeof(string), "czy_robocze", typeof(string), "kwota_od", typeof(string), "kwota_do", typeof(string)) { }

            public DataRow AddfiltryRow(string plan_kont, DateTime data_ksi_od, DateTime data_ksi_do, DateTime data_dok_od, DateTime data_dok_do, DateTime data_ope_od, DateTime data_ope_do,
                string konto_od, string konto_do, string zapis_wn, string zapis_ma, string czy_robocze, string kwota_od, string kwota_do)
            {
                // The arguments are passed in the order the constructor declares the columns, so a
                // column added or moved there has to be matched here.
                return AddRow(plan_kont, data_ksi_od, data_ksi_do, data_dok_od, data_dok_do, data_ope_od, data_ope_do, konto_od, konto_do, zapis_wn, zapis_ma, czy_robocze, kwota_od, kwota_do);
            }
        }
    }

    public class ds_planFin_poz : DataSet
    {
        public Tabela naglowek { get { return (Tabela)Tables["naglowek"]; } }

        public ds_planFin_poz()
        {
            DataSetName = "ds_planFin_poz";
            Tables.Add(new Tabela("plan"));
        }

        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// The table name is always "naglowek" and only the single column name varies: "plan"
            /// in this DataSet, "skorowidz" in ds_finSkor_poz.
            /// </summary>
            public Tabela(string kolumna) : base("naglowek", kolumna, typeof(string)) { }
            public DataRow AddnaglowekRow(string wartosc) { return AddRow(wartosc); }
        }
    }

    public class ds_finSkor_poz : DataSet
    {
        public DataTable dane { get { return Tables["dane"]; } }
        /// <summary>
        /// The index printout reuses the plan header table type, so both DataSets expose a naglowek
        /// with one string column and the same AddnaglowekRow.
        /// </summary>
        public ds_planFin_poz.Tabela naglowek { get { return (ds_planFin_poz.Tabela)Tables["naglowek"]; } }

        public ds_finSkor_poz()
        {
            DataSetName = "ds_finSkor_poz";
            // "dane" starts with no columns; its schema comes from the data loaded into it.
            Tables.Add("dane");
            Tables.Add(new ds_planFin_poz.Tabela("skorowidz"));
        }
    }

    public class ds_str_wiekowa : DataSet
    {
        public DataTable naleznosci { get { return Tables["naleznosci"]; } }
        public Tabela filtr { get { return (Tabela)Tables["filtr"]; } }

        public ds_str_wiekowa()
        {
            DataSetName = "ds_str_wiekowa";
            Tables.Add("naleznosci");
            Tables.Add(new Tabela());
        }

        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// A single DateTime column, filled through AddfiltrRow.
            /// </summary>
            public Tabela() : base("filtr", "data", typeof(DateTime)) { }
            public DataRow AddfiltrRow(DateTime data) { return AddRow(data); }
        }
    }

    public class ds_odsetki : DataSet
    {
        public DataTable dane { get { return Tables["dane"]; } }
        public Tabela firma { get { return (Tabela)Tables["firma"]; } }

        public ds_odsetki()
        {
            DataSetName = "ds_odsetki";
            Tables.Add("dane");
            Tables.Add(new Tabela());
        }

        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// Firm details for the interest printout header: address, name and tax number, in that
            /// column order.
            /// </summary>
            public Tabela() : base("firma", "adres", typeof(string), "nazwa", typeof(string), "nip", typeof(string)) { }
            public DataRow AddfirmaRow(string adres, string nazwa, string nip) { return AddRow(adres, nazwa, nip); }
        }
    }
}
