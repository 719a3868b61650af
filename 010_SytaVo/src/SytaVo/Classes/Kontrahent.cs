/*
 * Contractor record that extends the SQL type with an EU flag, formatted NIP and address strings,
 * and a conversion to a document party. Parse reads the base rows and then reads the optional
 * "czy_ue" column by row position. GetKontrahent loads one contractor by id from
 * App.SQLConnection. CreatePodmiot uses it to refresh role and identifier fields for contractors
 * that are already stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SytaVo.SQL;
using SytaVo.Classes;

namespace SytaVo.Classes
{
    public class Kontrahent : SytaVo.SQL.Kontrahent, IiD
    {
        private bool _czy_ue;
        public bool Czy_ue { get { return _czy_ue; } set { _czy_ue = value; } }

        /// <summary>
        /// The country code is prefixed only for EU contractors with a non-empty Kraj; for example
        /// "DE" with NIP "123" gives "DE123".
        /// </summary>
        public string NipUE { get { return (_czy_ue && !string.IsNullOrEmpty(Kraj) ? Kraj : "") + _nip; } }
        /// <summary>
        /// The postcode and city line is followed by a newline and is dropped when both parts are
        /// empty; CreatePodmiot relies on this newline to split the address.
        /// </summary>
        public string AdresCaly { get { return (string.IsNullOrEmpty(Kodpoczt) && string.IsNullOrEmpty(Poczta) ? "" : Kodpoczt + " " + Poczta + Environment.NewLine) + Adres; } }
        public string AdresCaly1Linia { get { return Kodpoczt + " " + Poczta + " " + Adres; } }

        // Konstruktory
        public Kontrahent(SytaVo.SQL.Kontrahent kontrahnet) : base(kontrahnet)
        { }
        public Kontrahent(long kontrahent_id, string nazwa, string adres, string nip, string pesel) : base(kontrahent_id, "", nazwa, adres, nip, pesel)
        {}

        // Statyczne
        public static List<Kontrahent> Parse(DataTable table)
        {
            // The base parser reads the rows in table order, so lst[i] corresponds to
            // table.Rows[i] below.
            List<Kontrahent> lst = new List<Kontrahent>();

            foreach (SytaVo.SQL.Kontrahent up in SytaVo.SQL.Kontrahent.Parse(table.CreateDataReader()))
            {
                lst.Add(new Kontrahent(up));
            }
            int i_czy_ue = -1;
            foreach (DataColumn column in table.Columns)
            {
                if (column.ColumnName == "czy_ue")
                    i_czy_ue = column.Ordinal;
            }
            if (i_czy_ue >= 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    // A missing column or a DBNull leaves the EU flag false.
                    lst[i]._czy_ue = (i_czy_ue >= 0 && !table.Rows[i].IsNull(i_czy_ue)) ? (bool)table.Rows[i].ItemArray[i_czy_ue] : false;
                }
            }
            return lst;
        }
        public static Kontrahent GetDETAL()
        {
            return GetKontrahent(1);
        }
        public static Kontrahent GetFIRMA()
        {
            return GetKontrahent(2);
        }
        /// <summary>
        /// Exactly one matching row is required; zero rows and several rows each throw with the id
        /// in the message.
        /// </summary>
        public static Kontrahent GetKontrahent(long kontrahent_id)
        {
            string trybWyjscia = "";
            string infoKomunikat = "";
            // The exit mode and message returned by the query are not inspected.
            List<Kontrahent> lst = Kontrahent.Parse(pKontrahent_lst(App.SQLConnection, kontrahent_id, "", 0, 0, null, ref trybWyjscia, ref infoKomunikat));

            if (lst.Count == 1)
            {
                return lst[0];
            }
            if (lst.Count == 0)
            {
                throw new Exception("Nie znaleziono kontrahenta ID(" + kontrahent_id + ")");
            }

            throw new Exception("Nie powiodła się jednoznaczna identyfikacja kontrahenta ID(" + kontrahent_id + "), zwrócono " + lst.Count + " wierszy !");
        }

        // Normalne
        public DokSprPodmiot CreatePodmiot()
        {
            DokSprPodmiot podm = new DokSprPodmiot();
            podm.Kontrahent_id = Kontrahent_id;
            podm.Nazwa = Nazwa;
            podm.NIP = Nip;

            string[] adr = AdresCaly.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            if(adr.Count() > 0 )
            {
                podm.Adres_AdresL1 = adr[0];
            }
            else
            {
                podm.Adres_AdresL1 = "";
            }
            if(adr.Count() > 1 )
            {
                podm.Adres_AdresL2 = adr[1];
            }
            else
            {
                podm.Adres_AdresL2 = "";
            }
            // A stored contractor (id above 0) is reloaded from the database, costing another
            // query, to take its current role and identifiers; otherwise this object's values are
            // used.
            if (Kontrahent_id > 0)
            {
                Kontrahent k = GetKontrahent(Kontrahent_id);
                // The first two characters of Rola, trimmed, are parsed as the role number; for
                // example "1 x" gives 1. A null or one-character Rola leaves the role unset, and
                // non-digits make Convert throw.
                if(k.Rola?.Length > 1)
                {
                    podm.Rola = Convert.ToInt32(k.Rola.Substring(0, 2).Trim());
                }
                podm.KodKraju = k.KodKraju;
                podm.NrEORI = k.NrEori;
                podm.IDWew = k.IdWew;
            }
            else
            {
                if (Rola?.Length > 1)
                {
                    podm.Rola = Convert.ToInt32(Rola.Substring(0, 2).Trim());
                }
                podm.KodKraju = KodKraju;
                podm.NrEORI = NrEori;
                podm.IDWew = IdWew;
            }
            return podm;
        }

        #region IiD Members

        /// <summary>
        /// Exposes Kontrahent_id through the IiD interface; setting ID changes the contractor id
        /// itself.
        /// </summary>
        public long ID { get { return Kontrahent_id; } set { Kontrahent_id = value; } }

        #endregion
    }
}
