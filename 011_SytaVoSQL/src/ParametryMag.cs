/*
 * Reads and writes the warehouse-document settings row kept in dbo.ParametryMag. Get runs a SELECT
 * into a DataTable, requires exactly one row, and maps its columns through the eight-argument
 * constructor into a ParametryMag whose properties can only be set inside the class. Update writes
 * all eight columns in one statement within a transaction the caller supplies. Update returns
 * nothing, so a caller that needs a ParametryMag holding the stored values calls Get again
 * afterwards.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class ParametryMag
    {
        /// <summary>
        /// Every property has a private setter and only the public constructor assigns them, so an
        /// instance's values stay fixed once it is built.
        /// </summary>
        public bool Czy_stany { get; private set; }
        public string Finkonto { get; private set; }
        public bool Czy_pz_kor_cena { get; private set; }
        public bool Czy_dokmag_close { get; private set; }
        public bool Czy_lista_tow_stan { get; private set; }
        public bool Czy_kontrahent_uwaga_alert { get; private set; }
        public bool Czy_pz_dokzak_data_prz { get; private set; }
        public bool Czy_towar_stan_zero_cena_last { get; private set; }

        private ParametryMag()
        {
        }

        public ParametryMag(
            bool czy_stany,
            string finkonto,
            bool czy_pz_kor_cena,
            bool czy_dokmag_close,
            bool czy_lista_tow_stan,
            bool czy_kontrahent_uwaga_alert,
            bool czy_pz_dokzak_data_prz,
            bool czy_towar_stan_zero_cena_last)
        {
            Czy_stany = czy_stany;
            Finkonto = finkonto;
            Czy_pz_kor_cena = czy_pz_kor_cena;
            Czy_dokmag_close = czy_dokmag_close;
            Czy_lista_tow_stan = czy_lista_tow_stan;
            Czy_kontrahent_uwaga_alert = czy_kontrahent_uwaga_alert;
            Czy_pz_dokzak_data_prz = czy_pz_dokzak_data_prz;
            Czy_towar_stan_zero_cena_last = czy_towar_stan_zero_cena_last;
        }

        /// <summary>
        /// Each argument maps one-to-one onto a column of the same name. The statement has no WHERE
        /// clause, so every row of dbo.ParametryMag takes these values; with the single row Get
        /// expects, that is the settings row.
        /// </summary>
        public static void Update(
            RalberiaSQLConnection connection,
            SqlTransaction transakcja,
            bool czy_stany,
            string finkonto,
            bool czy_pz_kor_cena,
            bool czy_dokmag_close,
            bool czy_lista_tow_stan,
            bool czy_kontrahent_uwaga_alert,
            bool czy_pz_dokzak_data_prz,
            bool czy_towar_stan_zero_cena_last)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = @"
UPDATE dbo.ParametryMag
SET 
    czy_stany = @czy_stany,
    finkonto = @finkonto,
    czy_pz_kor_cena = @czy_pz_kor_cena,
    czy_dokmag_close = @czy_dokmag_close,
    czy_lista_tow_stan = @czy_lista_tow_stan,
    czy_kontrahent_uwaga_alert = @czy_kontrahent_uwaga_alert,
    czy_pz_dokzak_data_prz = @czy_pz_dokzak_data_prz,
    czy_towar_stan_zero_cena_last = @czy_towar_stan_zero_cena_last";
                // Enlisting the command in transakcja makes the write commit or roll back together
                // with the caller's other work in that transaction.
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@czy_stany", czy_stany);
                command.Parameters.AddWithValue("@finkonto", finkonto);
                command.Parameters.AddWithValue("@czy_pz_kor_cena", czy_pz_kor_cena);
                command.Parameters.AddWithValue("@czy_dokmag_close", czy_dokmag_close);
                command.Parameters.AddWithValue("@czy_lista_tow_stan", czy_lista_tow_stan);
                command.Parameters.AddWithValue("@czy_kontrahent_uwaga_alert", czy_kontrahent_uwaga_alert);
                command.Parameters.AddWithValue("@czy_pz_dokzak_data_prz", czy_pz_dokzak_data_prz);
                command.Parameters.AddWithValue("@czy_towar_stan_zero_cena_last", czy_towar_stan_zero_cena_last);

                // The affected-row count is discarded, so if the table is empty nothing is written
                // and no error is raised.
                command.ExecuteNonQuery();
            }
        }

        public static ParametryMag Get(RalberiaSQLConnection connection)
        {
            DataTable table = new DataTable();

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM dbo.ParametryMag";

                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(table);
                }
            }

            // Both zero rows and two or more rows throw, and the message carries the count, for
            // example "(0)" or "(2)", so the code never falls back to an arbitrary or default row.
            if (table.Rows.Count != 1)
            {
                throw new Exception("Pobranie parametrów dokumentów magazynowych zwróciło nieprawidłową liczbę wierszy (" + table.Rows.Count + ")");
            }

            DataRow row = table.Rows[0];

            // The direct casts need non-NULL columns of matching types. A NULL finkonto arrives as
            // DBNull.Value and the string cast throws InvalidCastException, and a bit column that
            // is NULL fails the bool cast the same way.
            return new ParametryMag(
                (bool)row["czy_stany"],
                (string)row["finkonto"],
                (bool)row["czy_pz_kor_cena"],
                (bool)row["czy_dokmag_close"],
                (bool)row["czy_lista_tow_stan"],
                (bool)row["czy_kontrahent_uwaga_alert"],
                (bool)row["czy_pz_dokzak_data_prz"],
                (bool)row["czy_towar_stan_zero_cena_last"]);
        }
    }
}
