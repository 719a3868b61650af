/*
 * Turns result rows of cash procedures into DokKas objects and wraps the procedures of cash
 * documents and cash reports. Parse walks an IDataReader, most likely over the result of
 * pDokKasRap_lst_poz, and fills one object per row by column name. The list and printout methods
 * run with a null transaction. The saving, deleting and closing methods take the caller's
 * transaction and report through blad and info. The printouts either return a DataSet or fill one
 * the caller passes in.
 */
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
        /// <summary>
        /// The setters are private, so only Parse fills these values.
        /// </summary>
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

        /// <summary>
        /// Private, so the only way to get a DokKas is through Parse.
        /// </summary>
        private DokKas()
        {
        }

        /// <summary>Reads the columns of the names above (lower case); a missing or NULL column stays 0 / "".</summary>
        public static List<DokKas> Parse(IDataReader reader)
        {
            // An empty reader gives an empty list, never null; the reader is neither closed nor
            // disposed here and stays the caller's to release.
            List<DokKas> ls = new List<DokKas>();
            while (reader.Read())
            {
                // Strings start as "" so that a NULL or absent text column leaves "" and not null;
                // numeric properties keep their default 0.
                DokKas d = new DokKas() { Symbol = "", Kontrahent_nazwa = "", Kontrahent_adres = "", Kontrahent_nip = "", Kontrahent_pesel = "" };
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // NULL cells are skipped, so a NULL kwota stays 0m and a NULL symbol stays "".
                    if (reader.IsDBNull(i)) continue;
                    // A string switch matches case-sensitively, so "Symbol" would not match
                    // "symbol". Columns not listed below are ignored.
                    switch (reader.GetName(i))
                    {
                        // Convert.ToInt64 accepts any numeric column type, so an int column
                        // holding 5 becomes 5L. A non-numeric text value throws FormatException.
                        case "dokkas_id": d.Dokkas_id = Convert.ToInt64(reader[i]); break;
                        case "raport_id": d.Raport_id = Convert.ToInt64(reader[i]); break;
                        case "rodzaj_id": d.Rodzaj_id = Convert.ToInt64(reader[i]); break;
                        case "symbol": d.Symbol = reader[i].ToString(); break;
                        case "kontrahent_id": d.Kontrahent_id = Convert.ToInt64(reader[i]); break;
                        case "kontrahent_nazwa": d.Kontrahent_nazwa = reader[i].ToString(); break;
                        case "kontrahent_adres": d.Kontrahent_adres = reader[i].ToString(); break;
                        case "kontrahent_nip": d.Kontrahent_nip = reader[i].ToString(); break;
                        case "kontrahent_pesel": d.Kontrahent_pesel = reader[i].ToString(); break;
                        // Convert.ToDecimal reads money, decimal or float columns; a money 12.50
                        // becomes 12.50m.
                        case "kwota": d.Kwota = Convert.ToDecimal(reader[i]); break;
                    }
                }
                // Each row read adds exactly one object, in the reader's row order.
                ls.Add(d);
            }
            return ls;
        }

        /// <summary>Cash reports, or the report of one document (dokkas_id).</summary>
        public static DataTable pDokKasRap_lst(RalberiaSQLConnection connection, long dokkas_id, long raport_id, long kasa_id,
            long okres_id, string kontrahent, decimal kwota_od, decimal kwota_do)
        {
            // The null transaction makes this read run on the connection alone, outside any
            // transaction the caller may have open.
            return Procedura.Lista(connection, null, "pDokKasRap_lst", "@dokkas_id", dokkas_id, "@raport_id", raport_id,
                "@kasa_id", kasa_id, "@okres_id", okres_id, "@kontrahent", kontrahent, "@kwota_od", kwota_od, "@kwota_do", kwota_do);
        }

        /// <summary>One cash document, in the shape Parse reads, or the documents of a report (raport_id) or a cash desk (kasa_id), as pDokBanRap_lst_poz takes them.</summary>
        public static DataTable pDokKasRap_lst_poz(RalberiaSQLConnection connection, long dokkas_id, long raport_id = 0, long kasa_id = 0)
        {
            // raport_id and kasa_id default to 0, so a call with dokkas_id alone sends 0 for both
            // filters.
            return Procedura.Lista(connection, null, "pDokKasRap_lst_poz", "@dokkas_id", dokkas_id, "@raport_id", raport_id, "@kasa_id", kasa_id);
        }

        /// <summary>Saves a cash document of a report, in the shape of pDokBan (the bank of a payment to the bank in place of its cash desk).</summary>
        public static void pDokKas(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokkas_id, long raport_id,
            long rodzaj_id, DateTime data, long bank_id, long pracownik_id, long kontrahent_id, string kontrahent_nazwa,
            string kontrahent_adres, decimal kwota, string opis, long usr_id, string usr_ins, ref short blad, ref string info)
        {
            // Zapisz takes dokkas_id by ref, so the id it receives back overwrites the caller's
            // variable. This is how a newly added document gets its id.
            Procedura.Zapisz(connection, transakcja, "pDokKas", "@dokkas_id", ref dokkas_id, ref blad, ref info,
                "@raport_id", raport_id, "@rodzaj_id", rodzaj_id, "@data", data, "@bank_id", bank_id, "@pracownik_id", pracownik_id,
                "@kontrahent_id", kontrahent_id, "@kontrahent_nazwa", kontrahent_nazwa, "@kontrahent_adres", kontrahent_adres,
                "@kwota", kwota, "@opis", opis, "@usr_id", usr_id, "@usr_ins", usr_ins);
        }

        public static void pDokKas_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokkas_id, short tryb,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            // tryb is sent to the procedure unchanged; its meaning is set by pDokKas_del.
            Procedura.Wykonaj(connection, transakcja, "pDokKas_del", ref blad, ref info, "@dokkas_id", dokkas_id, "@tryb", tryb,
                "@usr_id", usr_id, "@usr_del", usr_del).Dispose();
        }

        /// <summary>Saves a cash report, as pDokBanRap a bank register.</summary>
        public static void pDokKasRap(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long raport_id, long kasa_id, int numer,
            DateTime data_od, DateTime data_do, decimal stan_pocz, decimal stan_kon, string usr_ins, ref short blad, ref string info)
        {
            Procedura.Zapisz(connection, transakcja, "pDokKasRap", "@raport_id", ref raport_id, ref blad, ref info,
                "@kasa_id", kasa_id, "@numer", numer, "@data_od", data_od, "@data_do", data_do, "@stan_pocz", stan_pocz, "@stan_kon", stan_kon, "@usr_ins", usr_ins);
        }

        /// <summary>The number, first day (null when the desk has no report yet) and opening balance of the desk's next report.</summary>
        public static void pDokKasRap_add_info(RalberiaSQLConnection connection, SqlTransaction transakcja, long kasa_id,
            ref int numer, ref DateTime? data_od, ref decimal stan_pocz)
        {
            // The three outputs are declared with explicit SQL types (Int, Date, Money), and each
            // is read back below with a matching conversion.
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pDokKasRap_add_info", "@kasa_id", kasa_id,
                new SqlParameter("@numer", SqlDbType.Int) { Direction = ParameterDirection.Output },
                new SqlParameter("@data_od", SqlDbType.Date) { Direction = ParameterDirection.Output },
                new SqlParameter("@stan_pocz", SqlDbType.Money) { Direction = ParameterDirection.Output }))
            {
                // ExecuteScalar here only runs the procedure. Its return value is ignored and the
                // results come from the output parameters.
                connection.ExecuteScalar(cmd);
                // A NULL @numer would make Convert.ToInt32 throw InvalidCastException, while a
                // NULL @data_od is tolerated on the next line.
                numer = Convert.ToInt32(cmd.Parameters["@numer"].Value);
                // The as cast turns DBNull.Value into null, so a desk without reports gives
                // data_od == null instead of an exception.
                data_od = cmd.Parameters["@data_od"].Value as DateTime?;
                // A NULL @stan_pocz would throw here as well; a money output of 100.00 arrives as
                // 100.00m.
                stan_pocz = Convert.ToDecimal(cmd.Parameters["@stan_pocz"].Value);
            }
        }

        /// <summary>
        /// Same pattern as pDokKas_del, applied to a whole report.
        /// </summary>
        public static void pDokKasRap_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, short tryb,
            long usr_id, string usr_del, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDokKasRap_del", ref blad, ref info, "@raport_id", raport_id, "@tryb", tryb,
                "@usr_id", usr_id, "@usr_del", usr_del).Dispose();
        }

        /// <summary>
        /// Closing and pDokKasRap_close_undo take the same three values, so undo is called with the
        /// raport_id and kasa_id used to close.
        /// </summary>
        public static void pDokKasRap_close(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, long kasa_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDokKasRap_close", ref blad, ref info, "@raport_id", raport_id,
                "@kasa_id", kasa_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>
        /// Reverses pDokKasRap_close for the same report and desk.
        /// </summary>
        public static void pDokKasRap_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, long raport_id, long kasa_id,
            string usr_ins, ref short blad, ref string info)
        {
            Procedura.Wykonaj(connection, transakcja, "pDokKasRap_close_undo", ref blad, ref info, "@raport_id", raport_id,
                "@kasa_id", kasa_id, "@usr_ins", usr_ins).Dispose();
        }

        /// <summary>Documents that a cash document may settle.</summary>
        public static DataTable pDokKasDok_lst_add(RalberiaSQLConnection connection, long kontrahent_id, long okres_id, long bank_id,
            bool czy_dokspr, bool czy_dokzak, bool czy_dokzao, bool czy_dokzad, bool czy_dokban, bool czy_dok_all)
        {
            // The czy_ flags are sent as given; which document kinds they include or exclude is
            // decided in pDokKasDok_lst_add.
            return Procedura.Lista(connection, null, "pDokKasDok_lst_add", "@kontrahent_id", kontrahent_id, "@okres_id", okres_id,
                "@bank_id", bank_id, "@czy_dokspr", czy_dokspr, "@czy_dokzak", czy_dokzak, "@czy_dokzao", czy_dokzao,
                "@czy_dokzad", czy_dokzad, "@czy_dokban", czy_dokban, "@czy_dok_all", czy_dok_all);
        }

        /// <summary>The cash report printout: its header, then its documents.</summary>
        public static DataSet rDokKasRaport(RalberiaSQLConnection connection, long raport_id, long usr_id)
        {
            // Zestaw returns one DataSet holding every result set of the procedure.
            return Procedura.Zestaw(connection, null, "rDokKasRaport", "@raport_id", raport_id, "@usr_id", usr_id);
        }

        /// <summary>Fills the printout data set of the list of cash documents of a report.</summary>
        public static void rDokKas_lista(RalberiaSQLConnection connection, long raport_id, long usr_id, DataSet ds)
        {
            // The using disposes the command once Wypelnij has filled ds; the data set itself
            // stays the caller's.
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "rDokKas_lista", "@raport_id", raport_id, "@usr_id", usr_id))
            {
                Procedura.Wypelnij(connection, cmd, ds);
            }
        }
    }
}
