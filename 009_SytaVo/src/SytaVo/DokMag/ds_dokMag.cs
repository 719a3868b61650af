using System;
using System.Data;
using SytaVo.Finanse;

namespace SytaVo.DokMag
{
    /// <summary>
    /// Typed DataSets of the stock printouts (WdrDokMagPoz_szcz, WdrDokMagInw,
    /// WdrRapTowarStrWiekZapas), in their plainest working form: the filter rows that the code
    /// adds; the queries fill their own tables.
    /// </summary>
    public class ds_dokMagPoz : DataSet
    {
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_dokMagPoz()
        {
            DataSetName = "ds_dokMagPoz";
            Tables.Add(new Tabela("filtry", "okres_od", "okres_do", "rodzaj", "kontrahent", "towar", "magazyn", "opis", "zmiana", "towar_rodzaj", "wycena"));
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddfiltryRow(params object[] wartosci) { return Dodaj(wartosci); }
        }
    }

    public class ds_dokMagInw : DataSet
    {
        public ds_dokMagInw() { DataSetName = "ds_dokMagInw"; }
    }

    public class ds_rap_mag : DataSet
    {
        public ds_dokMagPoz.Tabela filtry { get { return (ds_dokMagPoz.Tabela)Tables["filtry"]; } }

        public ds_rap_mag()
        {
            DataSetName = "ds_rap_mag";
            Tables.Add(new ds_dokMagPoz.Tabela("filtry", "filtry_dodatkowe", "towar_rodzaj", "magazyn", "grupa", "data", "czy_stan_zero", "opis"));
        }
    }
}
