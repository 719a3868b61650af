/*
 * Holds three DataSets for stock printouts. ds_dokMagPoz and ds_rap_mag each create one "filtry"
 * table with typed columns when constructed. Each exposes that table through filtry and gets one
 * row per AddfiltryRow call. ds_dokMagInw sets only its name and creates no tables of its own.
 */
using System;
using System.Data;

namespace SytaVo.DokMag
{
    /// <summary>
    /// Typed DataSets of the stock printouts (WdrDokMagPoz_szcz, WdrDokMagInw,
    /// WdrRapTowarStrWiekZapas) in their plainest working form: the filter rows that the code
    /// adds; the queries fill their own tables.
    /// </summary>
    public class ds_dokMagPoz : DataSet
    {
        /// <summary>
        /// The table is looked up by name on each access and then cast to Tabela.
        /// </summary>
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_dokMagPoz()
        {
            DataSetName = "ds_dokMagPoz";
            Tables.Add(new Tabela());
        }

        public class Tabela : DsTable<DataRow>
        {
            public Tabela() : base("filtry", "okres_od", typeof(DateTime), "okres_do", typeof(DateTime), "rodzaj", typeof(string), "kontrahent", typeof(string), "towar", typeof(string),
                "magazyn", typeof(string), "opis", typeof(string), "zmiana", typeof(string), "towar_rodzaj", typeof(string), "wycena", typeof(string)) { }

            /// <summary>
            /// The values are passed by position in the same order as the columns declared in the
            /// constructor. Reordering only one side would put values into the wrong columns.
            /// </summary>
            public DataRow AddfiltryRow(DateTime okres_od, DateTime okres_do, string rodzaj, string kontrahent, string towar, string magazyn, string opis, string zmiana, string towar_rodzaj, string wycena)
            {
                return AddRow(okres_od, okres_do, rodzaj, kontrahent, towar, magazyn, opis, zmiana, towar_rodzaj, wycena);
            }
        }
    }

    public class ds_dokMagInw : DataSet
    {
        public ds_dokMagInw() { DataSetName = "ds_dokMagInw"; }
    }

    public class ds_rap_mag : DataSet
    {
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_rap_mag()
        {
            DataSetName = "ds_rap_mag";
            Tables.Add(new Tabela());
        }

        public class Tabela : DsTable<DataRow>
        {
            /// <summary>
            /// The columns declared here must stay in the same order as the arguments of
            /// AddfiltryRow below. data is a DateTime and czy_stan_zero is a bool, so the values
            /// passed must have those types.
            /// </summary>
            public Tabela() : base("filtry", "filtry_dodatkowe", typeof(string), "towar_rodzaj", typeof(string), "magazyn", typeof(string), "grupa", typeof(string),
                "data", typeof(DateTime), "czy_stan_zero", typeof(bool), "opis", typeof(string)) { }

            public DataRow AddfiltryRow(string filtry_dodatkowe, string towar_rodzaj, string magazyn, string grupa, DateTime data, bool czy_stan_zero, string opis)
            {
                return AddRow(filtry_dodatkowe, towar_rodzaj, magazyn, grupa, data, czy_stan_zero, opis);
            }
        }
    }
}
