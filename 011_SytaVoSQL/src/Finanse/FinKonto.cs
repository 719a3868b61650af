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
            object sqlfinkonto, ref long rodzajx, ref string rodzajsymbol, ref string rodzajnazwa, ref long rodzajkb,
            ref long rodzajmr, ref short blad, ref string info)
        {
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pFinKontoGet", ref blad, ref info,
                "@plan_id", plan_id, "@sqlfinkonto", sqlfinkonto, Procedura.WeWy("@rodzajx", rodzajx),
                Procedura.WeWy("@rodzajsymbol", rodzajsymbol), Procedura.WeWy("@rodzajnazwa", rodzajnazwa),
                Procedura.WeWy("@rodzajkb", rodzajkb), Procedura.WeWy("@rodzajmr", rodzajmr)))
            {
                rodzajx = Convert.ToInt64(cmd.Parameters["@rodzajx"].Value);
                rodzajsymbol = Convert.ToString(cmd.Parameters["@rodzajsymbol"].Value);
                rodzajnazwa = Convert.ToString(cmd.Parameters["@rodzajnazwa"].Value);
                rodzajkb = Convert.ToInt64(cmd.Parameters["@rodzajkb"].Value);
                rodzajmr = Convert.ToInt64(cmd.Parameters["@rodzajmr"].Value);
            }
        }

        public static DataTable pFinKontoGetX(RalberiaSQLConnection connection, long konto_ma_id)
        {
            return Procedura.Lista(connection, null, "pFinKontoGetX", "@konto_ma_id", konto_ma_id);
        }

        public static void pFinKontoKonto(RalberiaSQLConnection connection, SqlTransaction transakcja, long p2,
            long plan_poz_id, long skor_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, transakcja, "pFinKontoKonto", "@p2", p2,
                "@plan_poz_id", plan_poz_id, "@skor_id", skor_id))
            {
                connection.ExecuteScalar(cmd);
            }
        }

        public static void pFinKontoStringDekret(RalberiaSQLConnection connection, long konto_get_plan_id,
            string konto_get, bool p3, ref short dekret_ile, ref string wiel_wyst, ref long l1_id, ref long l2_id,
            ref long l3_id, ref long l4_id, ref long l5_id, ref long l6_id, ref long l7_id, ref long l8_id,
            ref long l9_id, ref long l10_id)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "pFinKontoStringDekret",
                "@konto_get_plan_id", konto_get_plan_id, "@konto_get", konto_get, "@p3", p3,
                Procedura.WeWy("@dekret_ile", dekret_ile), Procedura.WeWy("@wiel_wyst", wiel_wyst),
                Procedura.WeWy("@l1_id", l1_id), Procedura.WeWy("@l2_id", l2_id), Procedura.WeWy("@l3_id", l3_id),
                Procedura.WeWy("@l4_id", l4_id), Procedura.WeWy("@l5_id", l5_id), Procedura.WeWy("@l6_id", l6_id),
                Procedura.WeWy("@l7_id", l7_id), Procedura.WeWy("@l8_id", l8_id), Procedura.WeWy("@l9_id", l9_id),
                Procedura.WeWy("@l10_id", l10_id)))
            {
                connection.ExecuteScalar(cmd);
                dekret_ile = Convert.ToInt16(cmd.Parameters["@dekret_ile"].Value);
                wiel_wyst = Convert.ToString(cmd.Parameters["@wiel_wyst"].Value);
                l1_id = Convert.ToInt64(cmd.Parameters["@l1_id"].Value);
                l2_id = Convert.ToInt64(cmd.Parameters["@l2_id"].Value);
                l3_id = Convert.ToInt64(cmd.Parameters["@l3_id"].Value);
                l4_id = Convert.ToInt64(cmd.Parameters["@l4_id"].Value);
                l5_id = Convert.ToInt64(cmd.Parameters["@l5_id"].Value);
                l6_id = Convert.ToInt64(cmd.Parameters["@l6_id"].Value);
                l7_id = Convert.ToInt64(cmd.Parameters["@l7_id"].Value);
                l8_id = Convert.ToInt64(cmd.Parameters["@l8_id"].Value);
                l9_id = Convert.ToInt64(cmd.Parameters["@l9_id"].Value);
                l10_id = Convert.ToInt64(cmd.Parameters["@l10_id"].Value);
            }
        }

        public static DataTable pFinKontoWyborX(RalberiaSQLConnection connection, long plan_id, long konto_x_old)
        {
            return Procedura.Lista(connection, null, "pFinKontoWyborX", "@plan_id", plan_id,
                "@konto_x_old", konto_x_old);
        }

        public static DataTable pFinKontoWyborXD(RalberiaSQLConnection connection, ref long plan_id, long rodzajx,
            DateTime data)
        {
            using (SqlCommand cmd = Procedura.Utworz(connection, null, "pFinKontoWyborXD",
                Procedura.WeWy("@plan_id", plan_id), "@rodzajx", rodzajx, "@data", data))
            {
                DataTable wynik = new DataTable();
                connection.Fill(cmd, wynik);
                plan_id = Convert.ToInt64(cmd.Parameters["@plan_id"].Value);
                return wynik;
            }
        }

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
            short ile = 0;
            string wiel_wyst = "";
            long[] l = new long[10];
            pFinKontoStringDekret(connection, plan_id, konto, false, ref ile, ref wiel_wyst, ref l[0], ref l[1], ref l[2], ref l[3],
                ref l[4], ref l[5], ref l[6], ref l[7], ref l[8], ref l[9]);
            DataTable t = new DataTable();
            t.Columns.Add("konto", typeof(string));
            for (int i = 0; i < 10; i++)
                t.Columns.Add("konto" + i + "_id", typeof(long));
            DataRow r = t.NewRow();
            r["konto"] = konto;
            for (int i = 0; i < 10; i++)
                r["konto" + i + "_id"] = l[i];
            t.Rows.Add(r);
            return t;
        }
    }
}
