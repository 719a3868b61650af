/*
 * Wrappers for the account procedures. Some read several in-out parameters back into ref
 * arguments: pFinKontoGet gets its status from Wykonaj, while pFinKontoStringDekret and
 * pFinKontoWyborXD run their command themselves and report none. pFinKontoStringDekret resolves an
 * account string into a count, a text and ten part ids. GetKontoByKonto builds on it to give those
 * ten ids as one table row. The read calls mostly pass null as the transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.SQL.Finanse
{
    /// <summary>
    /// The stored procedures of FinKonto that the windows call: lists come back as tables, changes
    /// report their status in blad and info.
    /// </summary>
    public class FinKonto
    {
        public static void pFinKontoGet(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
            object dFinKonto, ref long rodzajx, ref string rodzajsymbol, ref string rodzajnazwa, ref long rodzajkb,
            ref long rodzajmr, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinKontoGet", ref blad, ref info,
                "@plan_id", plan_id, "@dFinKonto", dFinKonto, Procedura.WeWy("@konto_x", rodzajx),
                Procedura.WeWy("@symbol", rodzajsymbol), Procedura.WeWy("@nazwa", rodzajnazwa),
                Procedura.WeWy("@kb", rodzajkb), Procedura.WeWy("@mr", rodzajmr)))
            {
                // Convert.ToInt64 throws on a NULL output, whereas Convert.ToString turns NULL
                // into an empty string, so a missing symbol or name does not fail.
                rodzajx = Convert.ToInt64(cmd.Parameters["@konto_x"].Value);
                rodzajsymbol = Convert.ToString(cmd.Parameters["@symbol"].Value);
                rodzajnazwa = Convert.ToString(cmd.Parameters["@nazwa"].Value);
                rodzajkb = Convert.ToInt64(cmd.Parameters["@kb"].Value);
                rodzajmr = Convert.ToInt64(cmd.Parameters["@mr"].Value);
            }
        }

        public static DataTable pFinKontoGetX(RalberiaSQLConnection connection, long konto_id)
        {
            return Procedura.Lista(connection, null, "pFinKontoGetX", "@konto_id", konto_id);
        }

        /// <summary>
        /// Runs through ExecuteScalar with no blad or info, and drops the scalar result.
        /// </summary>
        public static void pFinKontoKonto(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
            long plan_poz_id, long skor_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinKontoKonto", "@plan_id", plan_id,
                "@plan_poz_id", plan_poz_id, "@skor_id", skor_id))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        /// <summary>
        /// Fills dekret_ile, wiel_wyst and the ten part ids from in-out parameters. czy_add is
        /// passed through unchanged, and no status is reported.
        /// </summary>
        public static void pFinKontoStringDekret(RalberiaSQLConnection connection, long plan_id,
            string konto, bool czy_add, ref short dekret_ile, ref string wiel_wyst, ref long konto0_id, ref long konto1_id,
            ref long konto2_id, ref long konto3_id, ref long konto4_id, ref long konto5_id, ref long konto6_id, ref long konto7_id,
            ref long konto8_id, ref long konto9_id)
        {
            // The null transaction means this call never joins one the caller holds, even inside
            // GetKontoByKonto.
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "pFinKontoStringDekret",
                "@plan_id", plan_id, "@konto", konto, "@czy_add", czy_add,
                Procedura.WeWy("@dekret_ile", dekret_ile), Procedura.WeWy("@wiel_wyst", wiel_wyst),
                Procedura.WeWy("@konto0_id", konto0_id), Procedura.WeWy("@konto1_id", konto1_id), Procedura.WeWy("@konto2_id", konto2_id),
                Procedura.WeWy("@konto3_id", konto3_id), Procedura.WeWy("@konto4_id", konto4_id), Procedura.WeWy("@konto5_id", konto5_id),
                Procedura.WeWy("@konto6_id", konto6_id), Procedura.WeWy("@konto7_id", konto7_id), Procedura.WeWy("@konto8_id", konto8_id),
                Procedura.WeWy("@konto9_id", konto9_id)))
            {
                // Utworz does not execute, so this ExecuteScalar must come before the outputs are
                // read; only the output parameters matter.
                connection.ExecuteScalar(cmd);
                // Each conversion throws if its parameter comes back NULL, so a single NULL part
                // id makes the whole call fail.
                dekret_ile = Convert.ToInt16(cmd.Parameters["@dekret_ile"].Value);
                wiel_wyst = Convert.ToString(cmd.Parameters["@wiel_wyst"].Value);
                konto0_id = Convert.ToInt64(cmd.Parameters["@konto0_id"].Value);
                konto1_id = Convert.ToInt64(cmd.Parameters["@konto1_id"].Value);
                konto2_id = Convert.ToInt64(cmd.Parameters["@konto2_id"].Value);
                konto3_id = Convert.ToInt64(cmd.Parameters["@konto3_id"].Value);
                konto4_id = Convert.ToInt64(cmd.Parameters["@konto4_id"].Value);
                konto5_id = Convert.ToInt64(cmd.Parameters["@konto5_id"].Value);
                konto6_id = Convert.ToInt64(cmd.Parameters["@konto6_id"].Value);
                konto7_id = Convert.ToInt64(cmd.Parameters["@konto7_id"].Value);
                konto8_id = Convert.ToInt64(cmd.Parameters["@konto8_id"].Value);
                konto9_id = Convert.ToInt64(cmd.Parameters["@konto9_id"].Value);
            }
        }

        public static DataTable pFinKontoWyborX(RalberiaSQLConnection connection, long plan_id, long konto_x)
        {
            return Procedura.Lista(connection, null, "pFinKontoWyborX", "@plan_id", plan_id,
                "@konto_x", konto_x);
        }

        public static DataTable pFinKontoWyborXD(RalberiaSQLConnection connection, ref long plan_id, long konto_x,
            DateTime data)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "pFinKontoWyborXD",
                Procedura.WeWy("@plan_id", plan_id), "@konto_x", konto_x, "@data", data))
            {
                DataTable wynik = new DataTable();
                connection.Fill(cmd, wynik);
                // Read after Fill, because the output exists only once the command has run.
                plan_id = Convert.ToInt64(cmd.Parameters["@plan_id"].Value);
                return wynik;
            }
        }

        /// <summary>
        /// Fills the caller's dataset through Wypelnij instead of returning a new one.
        /// </summary>
        public static void rFinKontoR(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id,
            long plan_poz_id, DataSet dataset)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "rFinKontoR", "@plan_id", plan_id,
                "@plan_poz_id", plan_poz_id))
            {
                Procedura.Wypelnij(connection, cmd, dataset);
            }
        }

        /// <summary>
        /// The account of the given text in the plan, as one row holding konto and the ids of its
        /// ten parts konto0_id..konto9_id (0 for a part the account lacks).
        /// </summary>
        public static DataTable GetKontoByKonto(RalberiaSQLConnection connection, long plan_id, string konto)
        {
            // Seeds for the ref arguments. ile and wiel_wyst are sent in and then ignored; only
            // the ten ids are used.
            short ile = 0;
            string wiel_wyst = "";
            long[] l = new long[10];
            // Each l[i] can go by ref because array elements are variables, so the procedure's
            // outputs land straight in the array. czy_add is false.
            pFinKontoStringDekret(connection, plan_id, konto, false, ref ile, ref wiel_wyst, ref l[0], ref l[1], ref l[2], ref l[3],
                ref l[4], ref l[5], ref l[6], ref l[7], ref l[8], ref l[9]);
            DataTable t = new DataTable();
            t.Columns.Add("konto", typeof(string));
            // Names are built as "konto" + i + "_id", so i = 3 gives konto3_id, matching the order
            // of l.
            for (int i = 0; i < 10; i++)
                t.Columns.Add("konto" + i + "_id", typeof(long));
            // NewRow takes the table's columns as they are now, which is why all eleven columns
            // are added before it.
            DataRow r = t.NewRow();
            r["konto"] = konto;
            for (int i = 0; i < 10; i++)
                r["konto" + i + "_id"] = l[i];
            t.Rows.Add(r);
            return t;
        }
    }
}
