/*
 * Wraps the stored procedures for the KPiR records, one static method per procedure, each calling
 * the procedure whose name matches the method. Every method builds a stored-procedure command on
 * the caller's connection and sets the caller's transaction on it. The add, close, reopen and
 * delete calls run the command only to collect the @blad error code and the @info message through
 * output parameters. pKsiKPiRRoz_get_inw returns rows and those two outputs together. The
 * remaining calls only fill a DataTable. No state is shared between calls, and committing or
 * rolling back the transaction is left to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using System.Data.SqlClient;

namespace SytaVo.SQL {
	/// <summary>
	/// All members are static and build their own command per call, so the class holds nothing
	/// between calls.
	/// </summary>
	public class KPiRRoz {

		/// <summary>
        /// Dodawanie nowej KPiR 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id kpir-u</param>
		///<param name="data">Data</param>
		///<param name="czy_rempocz">Czy został wpisany początkowy remanent</param>
		///<param name="rempocz">Remanent początkowy</param>
		///<param name="rempoczd">Data remanentu początkowego</param>
		///<param name="remkon">Remanent końcowy</param>
		///<param name="remkond">Data reamnentu końcowego</param>
		///<param name="uwagi">Uwagi</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiKPiRRoz(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id, DateTime data, bool czy_rempocz, decimal rempocz, DateTime? rempoczd, decimal remkon, DateTime? remkond, string uwagi, string usr_ins, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pKsiKPiRRoz";
                command.Transaction = transakcja;
                // Unlike the id in pDokNotKs, this id is input only. No id is written back to the
                // caller, so any id the procedure creates is not returned here.
                command.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                command.Parameters.AddWithValue("@data", data);
                command.Parameters.AddWithValue("@czy_rempocz", czy_rempocz);
                command.Parameters.AddWithValue("@rempocz", rempocz);
                // A null date is still sent, as SQL NULL through DBNull.Value, so the procedure
                // always receives @rempoczd. A set date is passed as its boxed DateTime.
                if (rempoczd.HasValue) {
                    command.Parameters.AddWithValue("@rempoczd", rempoczd);
                } else {
                    command.Parameters.AddWithValue("@rempoczd", DBNull.Value);
                } 
                command.Parameters.AddWithValue("@remkon", remkon);
                // Handled like @rempoczd: with rempoczd null and remkond set, @rempoczd arrives as
                // NULL while @remkond carries the date.
                if (remkond.HasValue) {
                    command.Parameters.AddWithValue("@remkond", remkond);
                } else {
                    command.Parameters.AddWithValue("@remkond", DBNull.Value);
                } 
                // The strings go in as given. Only the two nullable dates are mapped to DBNull
                // explicitly.
                command.Parameters.AddWithValue("@uwagi", uwagi);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader is what makes @blad and @info available, so the reader reads
                // at most one row and is closed before the outputs are read. Any rows returned are
                // discarded.
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                // A NULL output comes back as DBNull, and then this cast throws
                // InvalidCastException, as does the string cast below.
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// Dodawanie nowej KPiR (na podstawie poprzedniej zamkniętej) 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="data">Data</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiKPiRRoz_add(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime data, string usr_ins, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                // Only the date and the operator are sent; this call takes no KPiR id and no
                // remanent values.
                command.CommandText = "pKsiKPiRRoz_add";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@data", data);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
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
        /// Zamknięcie KPiR 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id kpir-u</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiKPiRRoz_close(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id, string usr_ins, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                // The command is built the same way as for the reopen call below, with only the
                // procedure name changed, so both take the same id and operator and return the
                // same two outputs.
                command.CommandText = "pKsiKPiRRoz_close";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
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
        /// Umożliwienie modyfikacji KPiR 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id kpir-u</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiKPiRRoz_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id, string usr_ins, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                // The id and operator bound here mirror pKsiKPiRRoz_close exactly.
                command.CommandText = "pKsiKPiRRoz_close_undo";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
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
        /// usunięcie KPiR (domyślnie jest usunięcie danych pomocniczych, względnie cofnięcie operacji z KPiR-u) 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id kpir-u</param>
		///<param name="usr_nazwa">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pKsiKPiRRoz_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id, string usr_nazwa, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pKsiKPiRRoz_del";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                // The operator is bound as @usr_nazwa here, while the other calls in this class
                // name it @usr_ins.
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
        /// Pobranie danych do KPiRu z udokumentowanych faktur zakupu inwestycyjnych 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="data">Data potrzebna do wyznaczenia zamkniętego roku księgowego. W przypadku braku danej podstawiana jest dzisiejsza data.</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static DataTable pKsiKPiRRoz_get_inw(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime? data, ref short blad, ref string info) {
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pKsiKPiRRoz_get_inw";
                com.Transaction = transakcja;
                // Here the nullable date is sent as DBNull.Value when empty, so the procedure
                // always gets @data and decides the fallback itself.
                if (data.HasValue) {
                    com.Parameters.AddWithValue("@data", data);
                }
                else
                {
                    com.Parameters.AddWithValue("@data", DBNull.Value);
                }
                com.Parameters.Add("@blad", SqlDbType.SmallInt);
                com.Parameters["@blad"].Direction = ParameterDirection.Output;
                com.Parameters.Add("@info", SqlDbType.VarChar, 250);
                com.Parameters["@info"].Direction = ParameterDirection.Output;
                // Fill runs the procedure and loads only its first result set into dt. It also
                // opens and closes the connection itself if the connection was closed.
                using (SqlDataAdapter da = new SqlDataAdapter(com)) {
                    da.Fill(dt);
                }
                // These outputs are read only after Fill returns, because the adapter has closed
                // its reader by then. Reading them before Fill would yield nothing.
                blad = (short)com.Parameters["@blad"].Value;
                info = (string)com.Parameters["@info"].Value;
            }
            return dt;
        }
		
		/// <summary>
        /// Lista KPiRRoz 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id kpir-u</param>
        public static DataTable pKsiKPiRRoz_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id) {
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pKsiKPiRRoz_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                // Like every list call in this class, it loads only the first result set, and a
                // procedure failure surfaces as a SqlException from Fill.
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
		
		/// <summary>
        /// Lista KPiRRoz 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="kpir_roz_id">Id wpisu w tabeli</param>
        public static DataTable rKsiKPiRRoz(RalberiaSQLConnection connection, SqlTransaction transakcja, long kpir_roz_id) {
            // This report returns a DataTable, not a DataSet as rDokNotKs does, so only the first
            // result set the procedure returns is kept.
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rKsiKPiRRoz";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kpir_roz_id", kpir_roz_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
	}
}
