using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using System.Data.SqlClient;

namespace SytaVo.SQL {
	/// <summary>
	/// Static wrappers over the procedures for social-insurance contribution rates.
	/// </summary>
	public class KsiZusPrm {

		/// <summary>
        /// Dodawanie składki ZUS za dana osobe 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="dane_id">Id wpisu w tabeli</param>
		///<param name="numer">numer składnika</param>
		///<param name="data_od">Data obowiązywania stawki od</param>
		///<param name="wartosc">wartosc</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiZUSPrm(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dane_id, int numer, DateTime data_od, decimal wartosc, string usr_ins, ref short blad, ref string info) {
            // dane_id goes both ways: the value passed in is sent, and the id written back
            // replaces it. Here the transaction is set before the command type, which makes no
            // difference to how the call runs.
            using (var command = connection.CreateCommand()) {
                command.Transaction = transakcja;
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pKsiZUSPrm";
                // Inferred as BigInt from the long, and overwritten after the call with what the
                // procedure returns.
                command.Parameters.AddWithValue("@dane_id", dane_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@numer", numer);
                command.Parameters.AddWithValue("@data_od", data_od);
                command.Parameters.AddWithValue("@wartosc", wartosc);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                // Throws InvalidCastException if the procedure returns NULL for @dane_id.
                dane_id = (long)command.Parameters["@dane_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// usunięcie wskazanego składnika dla danego pracownika 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="dane_id">Id wpisu w tabeli</param>
		///<param name="nazwa">Nazwa</param>
		///<param name="usr_id">Id libery albo id operatora odpowiednio do wywołania funkcji</param>
		///<param name="usr_del">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiZUSPrm_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long dane_id, string nazwa, long usr_id, string usr_del, ref short blad, ref string info) {
            // usr_id and usr_del are passed through as they are. Which one the procedure uses
            // depends on how it was called.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pKsiZUSPrm_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@dane_id", dane_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@usr_id", usr_id);
                command.Parameters.AddWithValue("@usr_del", usr_del);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// Lista składnikow wybranego pracownika 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="numer">numer</param>
		///<param name="dane_id">id</param>
        public static DataTable pKsiZUSPrm_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, int numer, long dane_id) {
            // Filters by both numer and dane_id. Any wildcard value, such as 0, is interpreted
            // only by the procedure.
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pKsiZUSPrm_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@numer", numer);
                com.Parameters.AddWithValue("@dane_id", dane_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
	}
}
