/*
 * Maps the single-table settings in dbo.ParametryZao to a read-only object and writes them back.
 * Get runs SELECT * into a DataTable, hands an in-memory reader over that table to Parse, and
 * returns the one parsed row. If there are zero rows or more than one, Get returns null. Parse
 * finds each known column's ordinal from the reader's schema, then builds one object per row,
 * using defaults for absent or NULL columns. Update is a separate static path that takes every
 * value as a parameter and shares no state with Get or Parse.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// One row of settings. All properties have private setters, and the constructor is private, so
    /// instances come only from Parse and cannot be changed by callers.
    /// </summary>
    public class ParametryZao
    {
        /// <summary>
        /// Filled by Parse from dane_id, but Update's SET list does not include it, so it is
        /// read-only from this class's point of view.
        /// </summary>
        public long Dane_id { get; private set; }
        public bool Wdr_oryginal { get; private set; }
        public string Wdr_przed_pf { get; private set; }
        public string Wdr_duplikat { get; private set; }
        public short Wdr_ile_kopii_pf { get; private set; }
        public string Wdr_stopka1_pf { get; private set; }
        public string Wdr_stopka2_pf { get; private set; }
        public string Maska { get; private set; }
        public string Numer_zn { get; private set; }
        public short Numer_dl { get; private set; }
        public bool Czy_brutto { get; private set; }
        public bool Czy_kontrahent_uwaga_alert { get; private set; }
        public long WdrDok_id { get; private set; }
        public string Mail_temat { get; private set; }
        public string Mail_tresc { get; private set; }
        public string Wdr_opis { get; private set; }
        public string Filtr_status { get; private set; }
        public bool Czy_zaowyc_sumpoz { get; private set; }
        public bool Czy_zaowyc_close_powdok { get; private set; }
        public bool Czy_zaowyc_one_spr_zao { get; private set; }

        /// <summary>
        /// Kept private so that Parse, inside the class, is the only place that creates and fills
        /// instances.
        /// </summary>
        private ParametryZao()
        {

        }

        /// <summary>
        /// Writes every setting column in one statement. The caller supplies all values, including
        /// the ones it does not mean to change, because each listed column is overwritten.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, bool wdr_oryginal, string wdr_przed_pf, string wdr_duplikat, short wdr_ile_kopii_pf, string wdr_stopka1_pf, string wdr_stopka2_pf, string maska, string numer_zn, short numer_dl, bool czy_brutto, bool czy_kontrahent_uwaga_alert, Int64 wdrdok_id, string mail_temat, string mail_tresc, string wdr_opis, string filtr_status, bool czy_zaowyc_sumpoz, bool czy_zaowyc_close_powdok, bool czy_zaowyc_one_spr_zao)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // The statement has no WHERE clause, so the same values go to every row of
                // dbo.ParametryZao. With the single row that Get expects, this means that one row.
                cmd.CommandText = @"
UPDATE dbo.ParametryZao
SET 
    wdr_oryginal = @wdr_oryginal,
    wdr_przed_pf = @wdr_przed_pf,
    wdr_duplikat = @wdr_duplikat,
    wdr_ile_kopii_pf = @wdr_ile_kopii_pf,
    wdr_stopka1_pf = @wdr_stopka1_pf,
    wdr_stopka2_pf = @wdr_stopka2_pf,
    maska = @maska,
    numer_zn = @numer_zn,
    numer_dl = @numer_dl,
    czy_brutto = @czy_brutto,
    czy_kontrahent_uwaga_alert = @czy_kontrahent_uwaga_alert,
    wdrdok_id = @wdrdok_id,
    mail_temat = @mail_temat,
    mail_tresc = @mail_tresc,
    wdr_opis = @wdr_opis,
    filtr_status = @filtr_status,
    czy_zaowyc_sumpoz = @czy_zaowyc_sumpoz,
    czy_zaowyc_close_powdok = @czy_zaowyc_close_powdok,
    czy_zaowyc_one_spr_zao = @czy_zaowyc_one_spr_zao";

                // Enlists the command in the caller's transaction so the update commits or rolls
                // back with it. SqlClient requires this when the connection already has a pending
                // local transaction.
                cmd.Transaction = transakcja;
                // AddWithValue infers the SQL type from each .NET value: bool becomes bit, short
                // becomes smallint, long becomes bigint and string becomes nvarchar.
                cmd.Parameters.AddWithValue("@wdr_oryginal", wdr_oryginal);
                cmd.Parameters.AddWithValue("@wdr_przed_pf", wdr_przed_pf);
                cmd.Parameters.AddWithValue("@wdr_duplikat", wdr_duplikat);
                cmd.Parameters.AddWithValue("@wdr_ile_kopii_pf", wdr_ile_kopii_pf);
                cmd.Parameters.AddWithValue("@wdr_stopka1_pf", wdr_stopka1_pf);
                cmd.Parameters.AddWithValue("@wdr_stopka2_pf", wdr_stopka2_pf);
                cmd.Parameters.AddWithValue("@maska", maska);
                cmd.Parameters.AddWithValue("@numer_zn", numer_zn);
                cmd.Parameters.AddWithValue("@numer_dl", numer_dl);
                cmd.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                cmd.Parameters.AddWithValue("@czy_kontrahent_uwaga_alert", czy_kontrahent_uwaga_alert);
                cmd.Parameters.AddWithValue("@wdrdok_id", wdrdok_id);
                cmd.Parameters.AddWithValue("@mail_temat", mail_temat);
                cmd.Parameters.AddWithValue("@mail_tresc", mail_tresc);
                cmd.Parameters.AddWithValue("@wdr_opis", wdr_opis);
                cmd.Parameters.AddWithValue("@filtr_status", filtr_status);
                cmd.Parameters.AddWithValue("@czy_zaowyc_sumpoz", czy_zaowyc_sumpoz);
                cmd.Parameters.AddWithValue("@czy_zaowyc_close_powdok", czy_zaowyc_close_powdok);
                cmd.Parameters.AddWithValue("@czy_zaowyc_one_spr_zao", czy_zaowyc_one_spr_zao);
                // The affected-row count is discarded, so an empty table gives no error and no
                // change.
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the settings object only when the table holds exactly one row. The caller must
        /// handle null.
        /// </summary>
        public static ParametryZao Get(RalberiaSQLConnection connection)
        {
            DataTable dt = new DataTable();
            // No transaction is assigned here, unlike Update, so the read is not enlisted in any
            // caller transaction.
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = "SELECT * FROM dbo.ParametryZao";
                using (SqlDataAdapter da = new SqlDataAdapter(cmd))
                {
                    // Fill buffers the whole result into dt. The rows are read after the command
                    // and adapter are disposed, through dt alone.
                    da.Fill(dt);
                }
            }
            // CreateDataReader gives Parse an IDataReader over the buffered table, so Parse's
            // schema lookup works the same as on a live reader.
            List<ParametryZao> lista = Parse(dt.CreateDataReader());
            // Example: one row gives lista[0]. Zero rows, or two rows, give null, because the
            // count must be exactly 1.
            if (lista.Count == 1)
            {
                return lista[0];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Turns any reader's rows into objects. The reader must be positioned before its first
        /// row, because the schema pass runs first and then Read() walks every row. The method
        /// consumes the reader to its end.
        /// </summary>
        public static List<ParametryZao> Parse(IDataReader reader)
        {
            List<ParametryZao> lista = new List<ParametryZao>();
            // An ordinal of -1 marks a column that is not in the result. Each property then falls
            // back to its default of 0, false or "".
            int id_Dane_id = -1;
            int id_Wdr_oryginal = -1;
            int id_Wdr_przed_pf = -1;
            int id_Wdr_duplikat = -1;
            int id_Wdr_ile_kopii_pf = -1;
            int id_Wdr_stopka1_pf = -1;
            int id_Wdr_stopka2_pf = -1;
            int id_Maska = -1;
            int id_Numer_dl = -1;
            int id_Numer_zn = -1;
            int id_Czy_brutto = -1;
            int id_Czy_kontrahent_uwaga_alert = -1;
            int id_WdrDok_id = -1;
            int id_Mail_temat = -1;
            int id_Mail_tresc = -1;
            int id_Wdr_opis = -1;
            int id_Filtr_status = -1;
            int id_czy_zaowyc_sumpoz = -1;
            int id_czy_zaowyc_one_spr_zao = -1;
            int id_czy_zaowyc_close_powdok = -1;
            // Each schema row describes one result column. The code reads item 0 as the column
            // name and item 1 as its Int32 ordinal.
            foreach (DataRow dr in reader.GetSchemaTable().Rows)
            {
                // The match is exact and case-sensitive. Columns not listed here are skipped, and
                // a column whose name differs only in case keeps -1.
                switch (dr[0].ToString())
                {
                    case "dane_id": id_Dane_id = (Int32)dr[1]; break;
                    case "wdr_oryginal": id_Wdr_oryginal = (Int32)dr[1]; break;
                    case "wdr_przed_pf": id_Wdr_przed_pf = (Int32)dr[1]; break;
                    case "wdr_duplikat": id_Wdr_duplikat = (Int32)dr[1]; break;
                    case "wdr_ile_kopii_pf": id_Wdr_ile_kopii_pf = (Int32)dr[1]; break;
                    case "wdr_stopka1_pf": id_Wdr_stopka1_pf = (Int32)dr[1]; break;
                    case "wdr_stopka2_pf": id_Wdr_stopka2_pf = (Int32)dr[1]; break;
                    case "maska": id_Maska = (Int32)dr[1]; break;
                    case "numer_dl": id_Numer_dl = (Int32)dr[1]; break;
                    case "numer_zn": id_Numer_zn = (Int32)dr[1]; break;
                    case "czy_brutto": id_Czy_brutto = (Int32)dr[1]; break;
                    case "czy_kontrahent_uwaga_alert": id_Czy_kontrahent_uwaga_alert = (Int32)dr[1]; break;
                    case "wdrdok_id": id_WdrDok_id = (Int32)dr[1]; break;
                    case "mail_temat": id_Mail_temat = (Int32)dr[1]; break;
                    case "mail_tresc": id_Mail_tresc = (Int32)dr[1]; break;
                    case "wdr_opis": id_Wdr_opis = (Int32)dr[1]; break;
                    case "filtr_status": id_Filtr_status = (Int32)dr[1]; break;
                    case "czy_zaowyc_sumpoz": id_czy_zaowyc_sumpoz = (Int32)dr[1]; break;
                    case "czy_zaowyc_one_spr_zao": id_czy_zaowyc_one_spr_zao = (Int32)dr[1]; break;
                    case "czy_zaowyc_close_powdok": id_czy_zaowyc_close_powdok = (Int32)dr[1]; break;
                }
            }

            // Example: if the schema holds only dane_id at ordinal 0 and maska at ordinal 1, each
            // row sets Dane_id and Maska, and every other property gets its default.
            while (reader.Read())
            {
                ParametryZao parametry_zao = new ParametryZao();
                // Each cast unboxes directly, so the column must come back as exactly that .NET
                // type: bigint for Int64, bit for bool, smallint for short and a string type for
                // string. Otherwise the cast throws.
                parametry_zao.Dane_id = ((id_Dane_id >= 0) && (!reader.IsDBNull(id_Dane_id))) ? (Int64)reader[id_Dane_id] : 0;
                parametry_zao.Wdr_oryginal = ((id_Wdr_oryginal >= 0) && (!reader.IsDBNull(id_Wdr_oryginal))) ? (bool)reader[id_Wdr_oryginal] : false;
                // NULL and missing text both become "", never null, so callers can use the strings
                // without null checks.
                parametry_zao.Wdr_przed_pf = ((id_Wdr_przed_pf >= 0) && (!reader.IsDBNull(id_Wdr_przed_pf))) ? (string)reader[id_Wdr_przed_pf] : "";
                parametry_zao.Wdr_duplikat = ((id_Wdr_duplikat >= 0) && (!reader.IsDBNull(id_Wdr_duplikat))) ? (string)reader[id_Wdr_duplikat] : "";
                // smallint columns default to (short)0. The cast is written out because the
                // literal 0 is an int.
                parametry_zao.Wdr_ile_kopii_pf = ((id_Wdr_ile_kopii_pf >= 0) && (!reader.IsDBNull(id_Wdr_ile_kopii_pf))) ? (short)reader[id_Wdr_ile_kopii_pf] : (short)0;
                parametry_zao.Wdr_stopka1_pf = ((id_Wdr_stopka1_pf >= 0) && (!reader.IsDBNull(id_Wdr_stopka1_pf))) ? (string)reader[id_Wdr_stopka1_pf] : "";
                parametry_zao.Wdr_stopka2_pf = ((id_Wdr_stopka2_pf >= 0) && (!reader.IsDBNull(id_Wdr_stopka2_pf))) ? (string)reader[id_Wdr_stopka2_pf] : "";
                parametry_zao.Maska = ((id_Maska >= 0) && (!reader.IsDBNull(id_Maska))) ? (string)reader[id_Maska] : "";
                parametry_zao.Numer_dl = ((id_Numer_dl >= 0) && (!reader.IsDBNull(id_Numer_dl))) ? (short)reader[id_Numer_dl] : (short)0;
                parametry_zao.Numer_zn = ((id_Numer_zn >= 0) && (!reader.IsDBNull(id_Numer_zn))) ? (string)reader[id_Numer_zn] : "";
                parametry_zao.Czy_brutto = ((id_Czy_brutto >= 0) && (!reader.IsDBNull(id_Czy_brutto))) ? (bool)reader[id_Czy_brutto] : false;
                parametry_zao.Czy_kontrahent_uwaga_alert = ((id_Czy_kontrahent_uwaga_alert >= 0) && (!reader.IsDBNull(id_Czy_kontrahent_uwaga_alert))) ? (bool)reader[id_Czy_kontrahent_uwaga_alert] : false;
                parametry_zao.WdrDok_id = ((id_WdrDok_id >= 0) && (!reader.IsDBNull(id_WdrDok_id))) ? (Int64)reader[id_WdrDok_id] : 0;
                parametry_zao.Mail_temat = ((id_Mail_temat >= 0) && (!reader.IsDBNull(id_Mail_temat))) ? (string)reader[id_Mail_temat] : "";
                parametry_zao.Mail_tresc = ((id_Mail_tresc >= 0) && (!reader.IsDBNull(id_Mail_tresc))) ? (string)reader[id_Mail_tresc] : "";
                parametry_zao.Wdr_opis = ((id_Wdr_opis >= 0) && (!reader.IsDBNull(id_Wdr_opis))) ? (string)reader[id_Wdr_opis] : "";
                parametry_zao.Filtr_status = ((id_Filtr_status >= 0) && (!reader.IsDBNull(id_Filtr_status))) ? (string)reader[id_Filtr_status] : "";
                parametry_zao.Czy_zaowyc_sumpoz = ((id_czy_zaowyc_sumpoz >= 0) && (!reader.IsDBNull(id_czy_zaowyc_sumpoz))) ? (bool)reader[id_czy_zaowyc_sumpoz] : false;
                parametry_zao.Czy_zaowyc_one_spr_zao = ((id_czy_zaowyc_one_spr_zao >= 0) && (!reader.IsDBNull(id_czy_zaowyc_one_spr_zao))) ? (bool)reader[id_czy_zaowyc_one_spr_zao] : false;
                parametry_zao.Czy_zaowyc_close_powdok = ((id_czy_zaowyc_close_powdok >= 0) && (!reader.IsDBNull(id_czy_zaowyc_close_powdok))) ? (bool)reader[id_czy_zaowyc_close_powdok] : false;
                lista.Add(parametry_zao);
            }

            // A result with no rows returns an empty list, not null.
            return lista;
        }
    }
}
