using System.Data;
using System.Windows.Forms;
using ZenriBex;
using System.Data.SqlClient;

namespace SytaVo.SQL {
	/// <summary>
	/// Static wrappers over the procedures for warehouse storage definitions and the locations
	/// inside them.
	/// </summary>
	public class MSkl {

		/// <summary>
        /// Dodawanie definicji magazynu 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="miejsce_def_id">Id definicji magazynu</param>
		///<param name="nazwa">Nazwa definicji magazynu</param>
		///<param name="msklad">Udział poziomu / Standardowa kolejność wyróżnika 1 / Wyróżnik 1 </param>
		///<param name="msklad1">Wyróżnik 1 / Standardowa kolejność wyróżnika 2 / Wyróżnik 2 </param>
		///<param name="msklad2">Wyróżnik 2 / Standardowa kolejność wyróżnika 3 / Wyróżnik 3 </param>
		///<param name="msklad3">Wyróżnik 3 / Standardowa kolejność wyróżnika 4 / Wyróżnik 4 </param>
		///<param name="msklad4">Wyróżnik 4 / Standardowa kolejność wyróżnika 5 / Wyróżnik 5 </param>
		///<param name="msklad5">Wyróżnik 5 / Wyróżnik 3 w bloku / Blok wyróżnika 3 </param>
		///<param name="mskladm">Udział pozimu / Blok wyróżnika 3 / Okienek w bloku </param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pMagazynMSklDef(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long miejsce_def_id, string nazwa, short msklad, string msklad1, string msklad2, string msklad3, string msklad4, string msklad5, string mskladm, ref short blad, ref string info) {
            // miejsce_def_id goes both ways: the value passed in is sent, and the id returned by
            // the procedure replaces it.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pMagazynMSklDef";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@miejsce_def_id", miejsce_def_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@nazwa", nazwa);
                // msklad is the only short among these. The msklad1 to msklad5 and mskladm values
                // are sent as strings and checked only by the procedure.
                command.Parameters.AddWithValue("@msklad", msklad);
                command.Parameters.AddWithValue("@msklad1", msklad1);
                command.Parameters.AddWithValue("@msklad2", msklad2);
                command.Parameters.AddWithValue("@msklad3", msklad3);
                command.Parameters.AddWithValue("@msklad4", msklad4);
                command.Parameters.AddWithValue("@msklad5", msklad5);
                command.Parameters.AddWithValue("@mskladm", mskladm);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                // Read only after the reader is closed. It throws if the procedure returns NULL.
                miejsce_def_id = (long)command.Parameters["@miejsce_def_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// usunięcie definicji magazynu 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="miejsce_def_id">Id definicji magazynu</param>
		///<param name="nazwa">Nazwa definicji magazynu</param>
		///<param name="usr_nazwa">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pMagazynMSklDef_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_def_id, string nazwa, string usr_nazwa, ref short blad, ref string info) {
            // Both the id and the name are passed. How they are matched is up to the procedure.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pMagazynMSklDef_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@miejsce_def_id", miejsce_def_id);
                command.Parameters.AddWithValue("@nazwa", nazwa);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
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
        /// Lista definicji magazynów 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		///<param name="miejsce_def_id">Id definicji magazynu</param>
        public static DataTable pMagazynMSklDef_lst(RalberiaSQLConnection connection, long miejsce_def_id) {
            // This call sets no Transaction. SqlClient throws InvalidOperationException if the
            // connection has a pending local transaction, so it can be used only outside one.
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pMagazynMSklDef_lst";
                com.Parameters.AddWithValue("@miejsce_def_id", miejsce_def_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
		
		/// <summary>
        /// Dodawanie pozycji definicji magazynu 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="miejsce_id">Id miejsca magaznowego</param>
		///<param name="miejsce_id_nad">Id miejsca nadrzędnego</param>
		///<param name="miejsce_def_id">Id definicji magazynu</param>
		///<param name="kod">Kod def. wyr. magazynu</param>
		///<param name="ilosc">Ilość Wyróżników/Poziomów</param>
		///<param name="dlugosc">Długość</param>
		///<param name="start">Start</param>
		///<param name="obciazenie">Obcążenie</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pMagazynMSklDefPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long miejsce_id, long miejsce_id_nad, long miejsce_def_id, string kod, short ilosc, short dlugosc, short start, decimal obciazenie, ref short blad, ref string info) {
            // miejsce_id goes both ways. miejsce_id_nad links the new location to its parent
            // location.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pMagazynMSklDefPoz";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@miejsce_id", miejsce_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@miejsce_id_nad", miejsce_id_nad);
                command.Parameters.AddWithValue("@miejsce_def_id", miejsce_def_id);
                command.Parameters.AddWithValue("@kod", kod);
                // ilosc, dlugosc and start are shorts, so values outside -32768 to 32767 do not
                // compile without a cast at the call site.
                command.Parameters.AddWithValue("@ilosc", ilosc);
                command.Parameters.AddWithValue("@dlugosc", dlugosc);
                command.Parameters.AddWithValue("@start", start);
                command.Parameters.AddWithValue("@obciazenie", obciazenie);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                // Returns the id the procedure assigned. The cast throws if it is NULL.
                miejsce_id = (long)command.Parameters["@miejsce_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// Skasowanie pozycji definicji magazynu 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="miejsce_id">Id miejsca magazynowego</param>
		///<param name="kod">Kod def. magazynu</param>
		///<param name="usr_nazwa">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pMagazynMSklDefPoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_id, string kod, string usr_nazwa, ref short blad, ref string info) {
            // Deletes one location by id and code. The operator name is passed along with them.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pMagazynMSklDefPoz_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@miejsce_id", miejsce_id);
                command.Parameters.AddWithValue("@kod", kod);
                command.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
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
        /// Lista pozycji definicji magazynów 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="miejsce_def_id">Id definicji</param>
		///<param name="miejsce_id">Id miejsca</param>
        public static DataTable pMagazynMSklDefPoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long miejsce_def_id, long miejsce_id) {
            // Both ids are sent as filters. Their combined meaning is decided by the procedure.
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pMagazynMSklDefPoz_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@miejsce_def_id", miejsce_def_id);
                com.Parameters.AddWithValue("@miejsce_id", miejsce_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
    }
}
