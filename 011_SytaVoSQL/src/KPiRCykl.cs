/*
 * Static wrappers run stored procedures, plus one inline UPDATE, against SQL Server for KPiRCykl
 * records, each on a command created from the caller's connection and enlisted in the caller's
 * SqlTransaction. pKsiKPiRCykl sends a record and gets its id back, pKsiKPiRCykl_poz rewrites the
 * date and amounts of one position row, pKsiKPiRCykl_del runs the delete procedure, and the two
 * _lst methods return result sets as DataTables. No state is kept between calls; each method
 * builds and disposes its own command, and the save and delete report their outcome through the
 * @blad and @info output parameters.
 */
namespace SytaVo.SQL
{
	using System;
	using System.Data;
	using ZenriBex;
	using System.Data.SqlClient;

	public class KPiRCykl
	{
		public static void pKsiKPiRCykl(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long kpircykl_id, string symbol, string maska, DateTime data, DateTime data_od, DateTime data_do, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, string kontrahent_pesel, string opis, decimal przyspr, decimal przypoz, decimal zaktow, decimal zakubo, decimal wydwyn, decimal wydpoz, string uwagi, string usr_ins, ref short blad, ref string info)
		{

			using (SqlCommand cmd = connection.CreateCommand())
			{
				cmd.CommandType = CommandType.StoredProcedure;
				cmd.CommandText = "pKsiKPiRCykl";
				cmd.Transaction = transakcja;
				// AddWithValue infers BigInt from the long, and InputOutput makes this one
				// parameter carry the id both ways.
				cmd.Parameters.AddWithValue("@kpircykl_id", kpircykl_id).Direction = ParameterDirection.InputOutput;
				cmd.Parameters.AddWithValue("@symbol", symbol);
				cmd.Parameters.AddWithValue("@maska", maska);
				cmd.Parameters.AddWithValue("@data", data);
				cmd.Parameters.AddWithValue("@data_od", data_od);
				cmd.Parameters.AddWithValue("@data_do", data_do);
				cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
				cmd.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
				cmd.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
				cmd.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
				cmd.Parameters.AddWithValue("@kontrahent_pesel", kontrahent_pesel);
				cmd.Parameters.AddWithValue("@opis", opis);
				cmd.Parameters.AddWithValue("@przyspr", przyspr);
				cmd.Parameters.AddWithValue("@przypoz", przypoz);
				cmd.Parameters.AddWithValue("@zaktow", zaktow);
				cmd.Parameters.AddWithValue("@zakubo", zakubo);
				cmd.Parameters.AddWithValue("@wydwyn", wydwyn);
				cmd.Parameters.AddWithValue("@wydpoz", wydpoz);
				cmd.Parameters.AddWithValue("@uwagi", uwagi);
				cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
				cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
				cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
				cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
				cmd.Parameters["@info"].Direction = ParameterDirection.Output;


				// SqlClient fills output parameter values only once the reader is closed, so the
				// reads below must stay after this block.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
				// These casts require the procedure to set all three outputs, because a NULL comes
				// back as DBNull.Value, which cannot be cast to long, short or string.
				kpircykl_id = (long)cmd.Parameters["@kpircykl_id"].Value;
				blad = (short)cmd.Parameters["@blad"].Value;
				info = (string)cmd.Parameters["@info"].Value;
			}
		}


		/// <summary>
		/// Sets the date and six amount columns of the KsiKPiRCyklPoz row with this
		/// kpircykl_poz_id. No row count is checked, so an unknown id changes nothing and raises no
		/// error.
		/// </summary>
		public static void pKsiKPiRCykl_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpircykl_poz_id, DateTime data, decimal przyspr, decimal przypoz, decimal zaktow, decimal zakubo, decimal wydwyn, decimal wydpoz)
		{
			using (SqlCommand cmd = connection.CreateCommand())
			{
				// CommandType stays at its default of Text, so this string runs as an ad hoc
				// statement with the values bound as parameters.
				cmd.CommandText = @"
UPDATE dbo.KsiKPiRCyklPoz
    SET data = @data,
      przyspr = @przyspr,
      przypoz = @przypoz,
      zaktow = @zaktow,
      zakubo = @zakubo,
      wydwyn = @wydwyn,
      wydpoz = @wydpoz
WHERE kpircykl_poz_id = @kpircykl_poz_id";
				cmd.Transaction = transakcja;
				cmd.Parameters.AddWithValue("@kpircykl_poz_id", kpircykl_poz_id);
				cmd.Parameters.AddWithValue("@data", data);
				cmd.Parameters.AddWithValue("@przyspr", przyspr);
				cmd.Parameters.AddWithValue("@przypoz", przypoz);
				cmd.Parameters.AddWithValue("@zaktow", zaktow);
				cmd.Parameters.AddWithValue("@zakubo", zakubo);
				cmd.Parameters.AddWithValue("@wydwyn", wydwyn);
				cmd.Parameters.AddWithValue("@wydpoz", wydpoz);

				// An UPDATE returns no result set, so Read returns false; the reader only serves
				// to execute the statement.
				using (SqlDataReader reader = cmd.ExecuteReader())
				{
					reader.Read();
					reader.Close();
				}
			}
		}

        /// <summary>
        /// The id is input only here, sent with usr_id and usr_ins; the outcome comes back solely
        /// through blad and info.
        /// </summary>
        public static void pKsiKPiRCykl_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpircykl_id, long usr_id, string usr_ins, ref short blad, ref string info)
        {

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiKPiRCykl_del";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@kpircykl_id", kpircykl_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@usr_ins", usr_ins);
                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;


                using (SqlDataReader reader = cmd.ExecuteReader())
                {
                    reader.Read();
                    reader.Close();
                }
                blad = (short)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }


        /// <summary>
        /// Returns the first result set of pKsiKPiRCykl_lst for the given kpircykl_id and okres_id;
        /// when no rows match, the table has no rows.
        /// </summary>
        public static DataTable pKsiKPiRCykl_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpircykl_id, long okres_id)
        {
            var tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiKPiRCykl_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@kpircykl_id", kpircykl_id);
                cmd.Parameters.AddWithValue("@okres_id", okres_id);

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(tabela);
                }
            }
            return tabela;
        }

        /// <summary>
        /// Same pattern as pKsiKPiRCykl_lst, keyed by kpircykl_id alone.
        /// </summary>
        public static DataTable pKsiKPiRCykl_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpircykl_id)
        {
            var tabela = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pKsiKPiRCykl_lst_poz";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@kpircykl_id", kpircykl_id);
               
                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(tabela);
                }
            }
            return tabela;
        }
    }
}
