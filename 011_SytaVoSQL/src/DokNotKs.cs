/*
 * Wraps the stored procedures for notes, one static method per procedure, each calling the
 * procedure whose name matches the method. Every method makes a stored-procedure command on the
 * caller's connection and enlists it in the caller's transaction. It binds the arguments to
 * parameters of the same names. Write-style calls run the command only for its output parameters:
 * the error code @blad, the message @info and, when adding, the note id. List and report calls
 * instead load result rows through a SqlDataAdapter. The class keeps no state between calls, and
 * committing or rolling back the transaction is left to the caller.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL {
	/// <summary>
	/// Every member is static and builds its own command, so calls do not depend on each other or
	/// on the order they are made in.
	/// </summary>
	public class DokNotKs {

		/// <summary>
        /// Dodanie noty 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="nota_id">Id noty</param>
		///<param name="data_wys">Data wystawienia</param>
		///<param name="kontrahent_id">Id kontrahenta</param>
		///<param name="kontrahent_nazwa">Nazwa kontrahenta</param>
		///<param name="kontrahent_adres">Adres kontrahenta</param>
		///<param name="kontrahent_nip">NIP kontrahenta</param>
		///<param name="platnosc_typ_id">Id rodzaju płatnosci</param>
		///<param name="data_pla">Data płatnosci</param>
		///<param name="usr_wys">Nazwa usera wystawiajacego</param>
		///<param name="usr_ins">Nazwa usera wprowadzajacego</param>
		///<param name="dPozycje">Pozycje</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pDokNotKs(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long nota_id, DateTime data_wys, long kontrahent_id, string kontrahent_nazwa, string kontrahent_adres, string kontrahent_nip, long platnosc_typ_id, DateTime data_pla, string usr_wys, string usr_ins, DDaneDod dPozycje, ref short blad, ref string info) {
            // The command is disposed when this block ends, so every output value has to be copied
            // to the ref arguments inside the block.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokNotKs";
                // SqlClient rejects a command on a connection with a pending local transaction
                // unless this property names that transaction, so the caller's transaction is
                // passed straight through.
                command.Transaction = transakcja;
                // The caller's id goes in, and whatever the procedure assigns comes back out
                // through the same parameter. AddWithValue infers BigInt from the long.
                command.Parameters.AddWithValue("@nota_id", nota_id).Direction = ParameterDirection.InputOutput;
                command.Parameters.AddWithValue("@data_wys", data_wys);
                command.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                command.Parameters.AddWithValue("@kontrahent_nazwa", kontrahent_nazwa);
                command.Parameters.AddWithValue("@kontrahent_adres", kontrahent_adres);
                command.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                command.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                command.Parameters.AddWithValue("@data_pla", data_pla);
                command.Parameters.AddWithValue("@usr_wys", usr_wys);
                command.Parameters.AddWithValue("@usr_ins", usr_ins);
                // The table-valued parameter is left out of the call entirely when it is null or
                // has no rows, rather than being sent as an empty table.
                if (dPozycje != null && dPozycje.Count > 0) {
                    SqlParameter dPozycje_param = command.Parameters.AddWithValue("@dPozycje", dPozycje);
                    // TypeName has to match the user-defined table type on the server, and
                    // Structured makes SqlClient send the rows as a table-valued parameter.
                    dPozycje_param.TypeName = "dbo.dDaneDod";
                    dPozycje_param.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.Add("@blad", SqlDbType.SmallInt);
                command.Parameters["@blad"].Direction = ParameterDirection.Output;
                // The size caps the returned message at 250 characters; any longer text from the
                // procedure comes back cut to that length.
                command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                command.Parameters["@info"].Direction = ParameterDirection.Output;
                // Output parameters are filled in only once the reader is closed. The procedure is
                // therefore run through a reader that reads at most one row and is closed straight
                // away, and any rows it returns are discarded.
                using(SqlDataReader reader = command.ExecuteReader()) {
                    reader.Read(); reader.Close();
                }
                // These casts assume the procedure set every output. An output left NULL comes
                // back as DBNull, and the cast then throws InvalidCastException.
                nota_id = (long)command.Parameters["@nota_id"].Value;
                blad = (short)command.Parameters["@blad"].Value;
                info = (string)command.Parameters["@info"].Value;
            }
        }
		
		/// <summary>
        /// Rozliczanie noty 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="tryb">Tryb</param>
		///<param name="DokNag">Id noty lub nr robaczkowy</param>
		///<param name="usr_id">usr</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pDokNotKs_close(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokNotKs_close";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@tryb", tryb);
                // The rows go out as the dbo.dDane table type, a different type from the one the
                // add call uses. As there, the parameter is omitted when null or empty.
                if (DokNag != null && DokNag.Count > 0) {
                    SqlParameter DokNag_param = command.Parameters.AddWithValue("@DokNag", DokNag);
                    DokNag_param.TypeName = "dbo.dDane";
                    DokNag_param.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.AddWithValue("@usr_id", usr_id);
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
        /// Umozliwienie modyfikacji sprzedaży za okres incydentalny 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="tryb">Tryb</param>
		///<param name="DokNag">Id noty lub nr robaczkowy</param>
		///<param name="usr_id">usr</param>
		///<param name="usr_ins">Operator</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pDokNotKs_close_undo(RalberiaSQLConnection connection, SqlTransaction transakcja, short tryb, DDane DokNag, long usr_id, string usr_ins, ref short blad, ref string info) {
            // This call has the same parameters and flow as pDokNotKs_close and differs only in
            // the procedure it calls.
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokNotKs_close_undo";
                command.Transaction = transakcja;
                command.Parameters.AddWithValue("@tryb", tryb);
                if (DokNag != null && DokNag.Count > 0) {
                    SqlParameter DokNag_param = command.Parameters.AddWithValue("@DokNag", DokNag);
                    DokNag_param.TypeName = "dbo.dDane";
                    DokNag_param.SqlDbType = SqlDbType.Structured;
                }
                command.Parameters.AddWithValue("@usr_id", usr_id);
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
        /// Skasowanie noty 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="nota_id">Id noty</param>
		///<param name="usr_del">Użytkownik, który skasował</param>
		///<param name="blad">Kod błędu</param>
		///<param name="info">Komunikat ostrzeżenia/błędu</param>
        public static void pDokNotKs_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long nota_id, string usr_del, ref short blad, ref string info) {
            using (var command = connection.CreateCommand()) {
                command.CommandType = CommandType.StoredProcedure;
                command.CommandText = "pDokNotKs_del";
                command.Transaction = transakcja;
                // Here the id is input only. Nothing comes back except @blad and @info.
                command.Parameters.AddWithValue("@nota_id", nota_id);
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
        /// Lista nót 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="nota_id">Id noty</param>
        public static DataTable pDokNotKs_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long nota_id) {
            // The table starts empty, and Fill adds the columns and rows from the first result
            // set. A failure in the procedure surfaces as a SqlException from Fill, not as an
            // error code.
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pDokNotKs_lst";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@nota_id", nota_id);
                // Fill opens the connection itself if it is closed and closes it again afterwards,
                // so this call does not need an already open connection.
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
		
		/// <summary>
        /// Lista pozycji Not 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="nota_id">Id noty</param>
        public static DataTable pDokNotKs_lst_poz(RalberiaSQLConnection connection, SqlTransaction transakcja, long nota_id) {
            DataTable dt = new DataTable();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "pDokNotKs_lst_poz";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@nota_id", nota_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(dt); }
            }
            return dt;
        }
		
		/// <summary>
        /// Raport noty (tabela 1: nagłówek, tabela 2 :pozycje) 
        /// </summary>
		/// <param name="connection">Połączenie z bazą</param>
		/// <param name="transakcja">Aktywna transakcja</param>
		///<param name="nota_id">Id noty</param>
        public static DataSet rDokNotKs(RalberiaSQLConnection connection, SqlTransaction transakcja, long nota_id) {
            // A DataSet is used so that each result set becomes its own table: with two result
            // sets, Fill names them Table and Table1, in the order the procedure returns them.
            DataSet ds = new DataSet();
            using(SqlCommand com = connection.CreateCommand()) {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "rDokNotKs";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@nota_id", nota_id);
                using(SqlDataAdapter da = new SqlDataAdapter(com)) { da.Fill(ds); }
            }
            return ds;
        }
	}
}
