using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// A cash document (dbo.DokKas) as the document pickers show it, with the lists and printouts of
    /// the cash reports; the same shape as DokBank for the bank.
    /// </summary>
    public class DokKas
    {
        public long Dokkas_id { get; private set; }
        public long Raport_id { get; private set; }
        public long Rodzaj_id { get; private set; }
        public string Symbol { get; private set; }
        public long Kontrahent_id { get; private set; }
        public string Kontrahent_nazwa { get; private set; }
        public string Kontrahent_adres { get; private set; }
        public string Kontrahent_nip { get; private set; }
        public string Kontrahent_pesel { get; private set; }
        public decimal Kwota { get; private set; }

        private DokKas()
        {
        }

        /// <summary>Reads the columns of the names above (lower case); a missing or NULL column stays 0 / "".</summary>
        public static List<DokKas> Parse(IDataReader reader)
        {
            List<DokKas> ls = new List<DokKas>();
            while (reader.Read())
            {
                DokKas d = new DokKas() { Symbol = "", Kontrahent_nazwa = "", Kontrahent_adres = "", Kontrahent_nip = "", Kontrahent_pesel = "" };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (reader.IsDBNull(i)) continue;
                    switch (reader.GetName(i))
                    {
                        case "dokkas_id": d.Dokkas_id = Convert.ToInt64(reader[i]); break;
                        case "raport_id": d.Raport_id = Convert.ToInt64(reader[i]); break;
                        case "rodzaj_id": d.Rodzaj_id = Convert.ToInt64(reader[i]); break;
                        case "symbol": d.Symbol = reader[i].ToString(); break;
                        case "kontrahent_id": d.Kontrahent_id = Convert.ToInt64(reader[i]); break;
                        case "kontrahent_nazwa": d.Kontrahent_nazwa = reader[i].ToString(); break;
                        case "kontrahent_adres": d.Kontrahent_adres = reader[i].ToString(); break;
                        case "kontrahent_nip": d.Kontrahent_nip = reader[i].ToString(); break;
                        case "kontrahent_pesel": d.Kontrahent_pesel = reader[i].ToString(); break;
                        case "kwota": d.Kwota = Convert.ToDecimal(reader[i]); break;
                    }
                }
                ls.Add(d);
            }
            return ls;
        }

        /// <summary>Cash reports, or the report of one document (dokkas_id).</summary>
        public static DataTable pDokKasRap_lst(RalberiaSQLConnection connection, long dokkas_id, long raport_id, long kasa_id,
            long okres_id, string kontrahent, decimal kwota_od, decimal kwota_do)
        {
            return Procedura.Lista(connection, null, "pDokKasRap_lst", "@dokkas_id", dokkas_id, "@raport_id", raport_id,
                "@kasa_id", kasa_id, "@okres_id", okres_id, "@kontrahent", kontrahent, "@kwota_od", kwota_od, "@kwota_do", kwota_do);
        }

        /// <summary>One cash document, in the shape Parse reads.</summary>
        public static DataTable pDokKasRap_lst_poz(RalberiaSQLConnection connection, long dokkas_id)
        {
            return Procedura.Lista(connection, null, "pDokKasRap_lst_poz", "@dokkas_id", dokkas_id);
        }

        /// <summary>Documents that a cash document may settle.</summary>
        public static DataTable pDokKasDok_lst_add(RalberiaSQLConnection connection, long kontrahent_id, long okres_id, long bank_id,
            bool czy_dokspr, bool czy_dokzak, bool czy_dokzao, bool czy_dokzad, bool czy_dokban, bool czy_dok_all)
        {
            return Procedura.Lista(connection, null, "pDokKasDok_lst_add", "@kontrahent_id", kontrahent_id, "@okres_id", okres_id,
                "@bank_id", bank_id, "@czy_dokspr", czy_dokspr, "@czy_dokzak", czy_dokzak, "@czy_dokzao", czy_dokzao,
                "@czy_dokzad", czy_dokzad, "@czy_dokban", czy_dokban, "@czy_dok_all", czy_dok_all);
        }

        /// <summary>The cash report printout: its header, then its documents.</summary>
        public static DataSet rDokKasRaport(RalberiaSQLConnection connection, long raport_id, long usr_id)
        {
            return Procedura.Zestaw(connection, null, "rDokKasRaport", "@raport_id", raport_id, "@usr_id", usr_id);
        }

        /// <summary>Fills the printout data set of the list of cash documents of a report.</summary>
        public static void rDokKas_lista(RalberiaSQLConnection connection, long raport_id, long usr_id, DataSet ds)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "rDokKas_lista", "@raport_id", raport_id, "@usr_id", usr_id))
            {
                Procedura.Wypelnij(connection, cmd, ds);
            }
        }
    }
}
