/*
 * Wraps the database work on contractor records in static methods, and carries one record's data
 * in instances of the same class. Each static method gets a SqlCommand from the given connection,
 * usually names a stored procedure, and binds the arguments as parameters. Some methods then drain
 * a reader so that output parameters such as @blad and @info can be copied back into ref
 * arguments. Others fill a DataTable or DataSet with an adapter and return it. Methods that take a
 * SqlTransaction enlist the command in it; the rest set no transaction. Instances come from Parse,
 * one per row of an open IDataReader, with Pole turning missing or NULL columns into fixed
 * defaults, or from the copy constructor.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    /// <summary>
    /// Combines static data-access methods, which need no instance, with instance properties for
    /// one record. The parameterless constructor is private, so outside code gets instances only
    /// through the two public constructors or Parse.
    /// </summary>
    public class Kontrahent
    {
        /// <summary>
        /// Fixed ids and a country code offered to callers. No method in this class reads them, so
        /// changing a value here alters none of the queries below.
        /// </summary>
        public const long KONTRAHENT_DETAL_ID = 1;
        public const long KONTRAHENT_FIRMA_ID = 2;

        public const string KONTRAHENT_KRAJ_PL = "PL";

        #region INSERT
        public static void pKontrahent( RalberiaSQLConnection connection, SqlTransaction transakcja
            // ref parameter            
            , ref long kontrahent_id
            // main query parameters
            , long rodzaj_id
            , long platnik_id
            , long nabywca_id
            , long grupa_vat_id
            , long handlowiec_id
            , string symbol
            , string nazwa
            , string nazwisko
            , string imie
            , string adres
            , bool czy_adres_edit
            , string wojewodztwo
            , string powiat
            , string gmina
            , string miejscowosc
            , string ulica
            , string nrdom
            , string nrlokal
            , string kodpoczt
            , string poczta
            , string regon
            , long kraj_id
            , string nip
            , string pesel
            , string gln
            , string dokument_typ
            , string dokument_numer
            , DateTime? dokument_data
            , string dokument_wyd
            , string krs
            , bool czy_rolnik
            , bool czy_detal
            , bool czy_mk
            , long platnosc_typ_id
            , long platnosc_typ_id_s
            , decimal platnosc_skonto
            , bool czy_platzb
            , string bank
            , string iban
            , string nr_konta
            , string kontel
            , string konfax
            , string konemail
            , string konwww
            , bool czy_email_dok
            , decimal kredyt
            , decimal rabat
            , long cennik_rodzaj_id
        	, string opis
            , bool czy_opis_fv
            , string konto
            , bool blokada
            , long waluta_id
            , string rola
            , string idwew
            , string nreori
            , string nrklienta
            , string kodkraju
            , string nrid
            , long? odp
            // sys_log
            , long usr_id
            , string usr_nazwa
            // return parameters
            , ref short blad
            , ref string info)
        {
            // The command is disposed at the end of this block, so every read of
            // Parameters[...].Value has to happen inside it, as it does below.
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = CommandType.StoredProcedure;
                // With CommandType.StoredProcedure, SqlClient calls the procedure by name and
                // binds parameters by name. The order of the AddWithValue calls therefore need not
                // match the procedure's declaration, but each name must match exactly.
                sCommand.CommandText = "pKontrahent";
                // The transaction must belong to the same connection the command came from, or
                // SqlClient refuses to execute the command.
                sCommand.Transaction = transakcja;
                // ref parameter
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id).Direction = ParameterDirection.InputOutput;
                // main query parameters
                sCommand.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                sCommand.Parameters.AddWithValue("@platnik_id", platnik_id);
                sCommand.Parameters.AddWithValue("@nabywca_id", nabywca_id);
                sCommand.Parameters.AddWithValue("@grupa_vat_id", grupa_vat_id);
                sCommand.Parameters.AddWithValue("@handlowiec_id", handlowiec_id);
                // Strings are bound as given, and AddWithValue infers NVarChar from a .NET string.
                // Unlike dokument_data and odp below, a C# null here is not converted to
                // DBNull.Value.
                sCommand.Parameters.AddWithValue("@symbol", symbol);
                sCommand.Parameters.AddWithValue("@nazwa", nazwa);
                sCommand.Parameters.AddWithValue("@nazwisko", nazwisko);
                sCommand.Parameters.AddWithValue("@imie", imie);
                sCommand.Parameters.AddWithValue("@adres", adres);
                sCommand.Parameters.AddWithValue("@czy_adres_edit", czy_adres_edit);
                sCommand.Parameters.AddWithValue("@wojewodztwo", wojewodztwo);
                sCommand.Parameters.AddWithValue("@powiat", powiat);
                sCommand.Parameters.AddWithValue("@gmina", gmina);
                sCommand.Parameters.AddWithValue("@miejscowosc", miejscowosc);
                sCommand.Parameters.AddWithValue("@ulica", ulica);
                sCommand.Parameters.AddWithValue("@nrdom", nrdom);
                sCommand.Parameters.AddWithValue("@nrlokal", nrlokal);
                sCommand.Parameters.AddWithValue("@kodpoczt", kodpoczt);
                sCommand.Parameters.AddWithValue("@poczta", poczta);
                sCommand.Parameters.AddWithValue("@regon", regon);
                sCommand.Parameters.AddWithValue("@kraj_id", kraj_id);
                sCommand.Parameters.AddWithValue("@nip", nip);
                sCommand.Parameters.AddWithValue("@pesel", pesel);
                sCommand.Parameters.AddWithValue("@gln", gln);
                sCommand.Parameters.AddWithValue("@dokument_typ", dokument_typ);
                sCommand.Parameters.AddWithValue("@dokument_numer", dokument_numer);
                // A nullable date is unwrapped by hand. With no value, DBNull.Value is bound so
                // the procedure receives SQL NULL. With a value, the boxed DateTime is bound and
                // AddWithValue infers DateTime. For example, dokument_data = null sends
                // @dokument_data = NULL.
                if (dokument_data.HasValue)
                    sCommand.Parameters.AddWithValue("@dokument_data", dokument_data);
                else
                    sCommand.Parameters.AddWithValue("@dokument_data", System.DBNull.Value);
                sCommand.Parameters.AddWithValue("@dokument_wyd", dokument_wyd);
                sCommand.Parameters.AddWithValue("@krs", krs);
                sCommand.Parameters.AddWithValue("@czy_rolnik", czy_rolnik);
                sCommand.Parameters.AddWithValue("@czy_detal", czy_detal);
                sCommand.Parameters.AddWithValue("@czy_mk", czy_mk);
                sCommand.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                sCommand.Parameters.AddWithValue("@platnosc_typ_id_s", platnosc_typ_id_s);
                // platnosc_skonto, kredyt and rabat are decimals, bound as SqlDbType.Decimal with
                // precision and scale taken from each value. The procedure's declared parameter
                // type then decides any rounding on the server.
                sCommand.Parameters.AddWithValue("@platnosc_skonto", platnosc_skonto);
                sCommand.Parameters.AddWithValue("@czy_platzb", czy_platzb);
                sCommand.Parameters.AddWithValue("@bank", bank);
                sCommand.Parameters.AddWithValue("@iban", iban);
                sCommand.Parameters.AddWithValue("@nr_konta", nr_konta);
                sCommand.Parameters.AddWithValue("@kontel", kontel);
                sCommand.Parameters.AddWithValue("@konfax", konfax);
                sCommand.Parameters.AddWithValue("@konemail", konemail);
                sCommand.Parameters.AddWithValue("@konwww", konwww);
                sCommand.Parameters.AddWithValue("@czy_email_dok", czy_email_dok);
                sCommand.Parameters.AddWithValue("@kredyt", kredyt);
                sCommand.Parameters.AddWithValue("@rabat", rabat);
                sCommand.Parameters.AddWithValue("@cennik_rodzaj_id", cennik_rodzaj_id);
                sCommand.Parameters.AddWithValue("@opis", opis);
                sCommand.Parameters.AddWithValue("@czy_opis_fv", czy_opis_fv);
                sCommand.Parameters.AddWithValue("@konto", konto);
                sCommand.Parameters.AddWithValue("@blokada", blokada);
                sCommand.Parameters.AddWithValue("@waluta_id", waluta_id);
                sCommand.Parameters.AddWithValue("@rola", rola);
                sCommand.Parameters.AddWithValue("@idwew", idwew);
                sCommand.Parameters.AddWithValue("@nreori", nreori);
                sCommand.Parameters.AddWithValue("@nrklienta",nrklienta);
                sCommand.Parameters.AddWithValue("@kodkraju",kodkraju);
                sCommand.Parameters.AddWithValue("@nrid",nrid);
                // Same null-to-DBNull mapping as dokument_data: odp == null sends SQL NULL, while
                // a value is bound as a BigInt.
                if (odp != null) 
                    sCommand.Parameters.AddWithValue("@odp", odp); 
                else 
                    sCommand.Parameters.AddWithValue("@odp", System.DBNull.Value);
                // sys_log
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                sCommand.Parameters.AddWithValue("@usr_nazwa", usr_nazwa);
                // return parameters
                sCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                // Output parameters carry no input value. @blad is typed SmallInt to match the
                // short ref argument, so the later (Int16) cast unboxes without conversion.
                sCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                // @info is declared as VarChar with size 250. A longer message set by the
                // procedure comes back cut to that size.
                sCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sCommand.Parameters["@info"].Direction = ParameterDirection.Output;
                // ExecuteReader is used although no rows are wanted. Output parameter values only
                // become available once the reader is closed, which is why Close runs before any
                // Parameters[...].Value is read.
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    // The result of Read is ignored. If the procedure returns no result set, Read
                    // just returns false and nothing else changes.
                    sDataReader.Read();
                    sDataReader.Close();
                }
                // ref parameter
                kontrahent_id = (long)sCommand.Parameters["@kontrahent_id"].Value;            
                // return parameters
                blad = (Int16)sCommand.Parameters["@blad"].Value;
                // The three outputs are cast in order: kontrahent_id, then blad, then info. A NULL
                // left in any of them comes back as DBNull.Value and its cast throws
                // InvalidCastException, so the procedure must assign all three. If @blad is NULL,
                // kontrahent_id has already been overwritten when the exception leaves the method.
                // The procedure's work inside transakcja is also already done by then.
                info = (string)sCommand.Parameters["@info"].Value;
            }        
        }
        #endregion INSERT
        #region DELETE
        /// <summary>
        /// Calls pKontrahent_del inside transakcja for the record given by kontrahent_id and
        /// symbol, together with the acting user. blad and info are returned through output
        /// parameters exactly as in pKontrahent; nothing else is read back.
        /// </summary>
        public static void pKontrahent_del(RalberiaSQLConnection connection, SqlTransaction transakcja
            // delete parameters
            , long kontrahent_id
            , string symbol
            // sys_log
            , long usr_id
            , string usr_del
            // return parameters
            , ref short blad
            , ref string info)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahent_del";
                sCommand.Transaction = transakcja;
                // delete parameters
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@symbol", symbol);
                // sys_log
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                // This procedure takes the user name as @usr_del, where pKontrahent uses
                // @usr_nazwa. Binding is by name, so each spelling must match its own procedure.
                sCommand.Parameters.AddWithValue("@usr_del", usr_del);
                // return parameters
                sCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                sCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                sCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sCommand.Parameters["@info"].Direction = ParameterDirection.Output;
                // Drained and closed for the same reason as in pKontrahent: @blad and @info can
                // only be read after the reader is closed.
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    sDataReader.Read();
                    sDataReader.Close();
                }
                // return parameters
                blad = (Int16)sCommand.Parameters["@blad"].Value;
                // Same rule as in pKontrahent: both outputs must be non-NULL, or the casts throw
                // InvalidCastException.
                info = (string)sCommand.Parameters["@info"].Value;
            }
        }
        #endregion DELETE
        #region UPDATE
        /// <summary>
        /// Rewrites opis, uwagi and czy_uwaga of one row with an inline parameterised UPDATE
        /// instead of a procedure, and reports whether any row matched. No transaction is set on
        /// the command and there are no output parameters. For example, kontrahent_id = 5 with no
        /// such row makes ExecuteNonQuery return 0, so the method returns false; one matching row
        /// returns 1 and true.
        /// </summary>
        public static bool UpdateOpisUwagi(
            RalberiaSQLConnection connection,
            long kontrahent_id,
            string opis,
            string uwagi,
            bool czy_uwaga)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                // CommandType stays at its default, Text, so this string runs as a batch. Values
                // reach it only through the @ placeholders, never by string concatenation.
                sCommand.CommandText =
                    @"UPDATE Kontrahent
SET opis = @opis,
    uwagi = @uwagi,
    czy_uwaga = @czy_uwaga
WHERE kontrahent_id = @kontrahent_id";
                // Each placeholder in the text needs a parameter with exactly the same name; the
                // order in which they are added does not matter.
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@opis", opis);
                sCommand.Parameters.AddWithValue("@uwagi", uwagi);
                sCommand.Parameters.AddWithValue("@czy_uwaga", czy_uwaga);
                // Any count above zero is treated as success, so the caller cannot tell one
                // updated row from several. This static method does not change Opis, Uwagi or
                // Czy_uwaga on any instance.
                return sCommand.ExecuteNonQuery() > 0;
            }
        }
        #endregion UPDATE
		
		public static void pKontrahentNIP(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long kontrahent_id, 
            string nip, long kraj_id, 
            ref string info)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentNIP";
                sCommand.Transaction = transakcja;
                // params
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@nip", nip);
                sCommand.Parameters.AddWithValue("@kraj_id", kraj_id);
                // return parameters
                sCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sCommand.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader fills @info. The later string cast throws
                // InvalidCastException if the procedure leaves @info NULL.
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    sDataReader.Read();
                    sDataReader.Close();
                }
                // return parameters
                info = (string)sCommand.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Passes the given identifiers, account number, optional account result and text fields to
        /// pKontrahentCheck inside transakcja. Nothing is read back: there are no output parameters
        /// and any rows are discarded. A failure therefore reaches the caller only as an exception
        /// from ExecuteReader.
        /// </summary>
        public static void pKontrahentCheck(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_id, 
            long przelew_id, 
            string kontrahent, 
            string nip,
            string regon, 
            string konto, 
            bool? konto_ok, string rodzaj, string @operator, 
            string opis, string identyfikator, string tresc)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentCheck";
                sCommand.Transaction = transakcja;
                // params
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@przelew_id", przelew_id);
                sCommand.Parameters.AddWithValue("@kontrahent", kontrahent);
                sCommand.Parameters.AddWithValue("@nip", nip);
                sCommand.Parameters.AddWithValue("@regon", regon);
                sCommand.Parameters.AddWithValue("@konto", konto);
                // konto_ok has three states. null binds DBNull.Value, so the procedure sees SQL
                // NULL; true or false are boxed as bool and bound as a bit.
                if (konto_ok == null)
                    sCommand.Parameters.AddWithValue("@konto_ok", DBNull.Value);
                else
                    sCommand.Parameters.AddWithValue("@konto_ok", konto_ok);
                sCommand.Parameters.AddWithValue("@rodzaj", rodzaj);
                // The C# parameter is written @operator only because operator is a C# keyword; the
                // @ is the verbatim-identifier prefix. The SQL parameter name is the string
                // "@operator".
                sCommand.Parameters.AddWithValue("@operator", @operator);
                sCommand.Parameters.AddWithValue("@opis", opis);
                sCommand.Parameters.AddWithValue("@identyfikator", identyfikator);
                sCommand.Parameters.AddWithValue("@tresc", tresc);                                
                // The reader is opened and closed only to run the procedure; any rows it returns
                // are dropped.
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    sDataReader.Read();
                    sDataReader.Close();
                }
            }
        }

		
        /// <summary>
        /// Fills a DataTable from pKontrahentCheck_lst for a record id and a NIP, with optional
        /// dates data_od and data_do. Either date left null is sent as SQL NULL. No transaction is
        /// set on the command.
        /// </summary>
        public static DataTable pKontrahentCheck_lst(RalberiaSQLConnection connection, long kontrahent_id, string nip, DateTime? data_od, DateTime? data_do)
        {
            // Created before the command, so an empty table with no columns is returned if the
            // procedure yields no result set.
            DataTable dtbl = new DataTable();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentCheck_lst";
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@nip", nip);
                // Both dates follow the same null-to-DBNull mapping used for dokument_data in
                // pKontrahent.
                if (data_od == null)
                    sCommand.Parameters.AddWithValue("@data_od", DBNull.Value);
                else
                    sCommand.Parameters.AddWithValue("@data_od", data_od);
                if (data_do == null)
                    sCommand.Parameters.AddWithValue("@data_do", DBNull.Value);
                else
                    sCommand.Parameters.AddWithValue("@data_do", data_do);
                
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    // Fill opens the connection itself if it is closed and restores that state
                    // afterwards. Fill(DataTable) loads only the first result set into dtbl.
                    sDataAdapter.Fill(dtbl);
                }
            }
            return dtbl;
        }
        
        /// <summary>
        /// Calls pKontrahentNieTerm inside transakcja with one flag for a record and the acting
        /// user. It returns blad and info the same way as pKontrahent_del, so the procedure must
        /// set both outputs or the casts at the end throw.
        /// </summary>
        public static void pKontrahentNieTerm(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_id, bool czy_nieterm, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentNieTerm";
                sCommand.Transaction = transakcja;
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@czy_nieterm", czy_nieterm);
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                sCommand.Parameters.AddWithValue("@usr_ins", usr_ins);
                sCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                sCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                sCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sCommand.Parameters["@info"].Direction = ParameterDirection.Output;
                // Closing the reader is what makes @blad and @info readable on the lines below.
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    sDataReader.Read();
                    sDataReader.Close();
                }
                blad = (Int16)sCommand.Parameters["@blad"].Value;
                info = (string)sCommand.Parameters["@info"].Value;
            }
        }
		
        /// <summary>
        /// Calls pKontrahentEDI inside transakcja with an identifier and three folder strings for
        /// one record, plus the acting user. blad and info come back through output parameters,
        /// drained and read exactly as in pKontrahentNieTerm.
        /// </summary>
        public static void pKontrahentEDI(RalberiaSQLConnection connection, SqlTransaction transakcja,
            long kontrahent_id, string edi_identyfikator, string edi_folder_in, string edi_folder_in_after, string edi_folder_out, long usr_id, string usr_ins,
            ref short blad, ref string info)
        {
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentEDI";
                sCommand.Transaction = transakcja;
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@edi_identyfikator", edi_identyfikator);
                sCommand.Parameters.AddWithValue("@edi_folder_in", edi_folder_in);
                sCommand.Parameters.AddWithValue("@edi_folder_in_after", edi_folder_in_after);
                sCommand.Parameters.AddWithValue("@edi_folder_out", edi_folder_out);
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                sCommand.Parameters.AddWithValue("@usr_ins", usr_ins);
                sCommand.Parameters.Add("@blad", SqlDbType.SmallInt);
                sCommand.Parameters["@blad"].Direction = ParameterDirection.Output;
                sCommand.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sCommand.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataReader sDataReader = sCommand.ExecuteReader())
                {
                    sDataReader.Read();
                    sDataReader.Close();
                }
                blad = (Int16)sCommand.Parameters["@blad"].Value;
                info = (string)sCommand.Parameters["@info"].Value;
            }
		}
		
		/// <summary>
		/// Calls pKontrahent_lst with a record id, a NIP, a type id, a user id and an optional
		/// table-valued dGrupa, and returns the first result set. pole and info are both sent in
		/// and read back, so the procedure sees the caller's current values and may replace them.
		/// No transaction is set on the command.
		/// </summary>
		public static System.Data.DataTable pKontrahent_lst(RalberiaSQLConnection connection
            , long kontrahent_id
            , string kontrahent_nip
            , long rodzaj_id
            , long usr_id
            , SytaVo.SQL.Typy.DDane dGrupa
            , ref string pole
            , ref string info)
        {
            DataTable dtbl = new DataTable();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahent_lst";
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@kontrahent_nip", kontrahent_nip);
                sCommand.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                // The table-valued parameter is added only when dGrupa holds at least one entry. A
                // null or empty dGrupa means no @dGrupa parameter is sent at all.
                if( dGrupa != null && dGrupa.Count > 0 )
                {
                    // SqlDbType.Structured with TypeName dbo.dDane makes SqlClient send dGrupa as
                    // rows of that server table type. The rows dGrupa yields must therefore fit
                    // that type's columns.
                    SqlParameter sp = sCommand.Parameters.AddWithValue("@dGrupa", dGrupa);
                    sp.TypeName = "dbo.dDane";
                    sp.SqlDbType = SqlDbType.Structured;
                }
                // @pole is InputOutput with Size 10. The value sent is whatever pole holds on
                // entry, and at most 10 characters travel in either direction.
                sCommand.Parameters.AddWithValue("@pole", pole).Direction = ParameterDirection.InputOutput;
                sCommand.Parameters["@pole"].Size = 10;
                // return parameters
                sCommand.Parameters.AddWithValue("@info", info).Direction = ParameterDirection.InputOutput;
                // Unlike the output-only @info of the other calls, this @info is InputOutput, so
                // the caller's info is also sent in. Size 250 limits it both ways.
                sCommand.Parameters["@info"].Size = 250;
                // Fill reads every row of the first result set and closes the reader it opens.
                // That close is what makes @pole and @info available on the next lines.
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(dtbl);
                }
                // A NULL left in @pole or @info comes back as DBNull.Value and the string cast
                // throws InvalidCastException. The procedure must therefore leave strings in both.
                pole = (string)sCommand.Parameters["@pole"].Value;
                // return parameters
                info = (string)sCommand.Parameters["@info"].Value;
            }
            return dtbl;
        }
		
		/// <summary>
		/// Returns the first result set of pKontrahent_lst_CRM for a crm id and a record id. It
		/// runs inside transakcja, so it sees changes that transaction has made but not yet
		/// committed.
		/// </summary>
		public static System.Data.DataTable pKontrahent_lst_CRM(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long crm_id
            , long kontrahent_id)
        {
            DataTable dtbl = new DataTable();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahent_lst_CRM";
                sCommand.Transaction = transakcja;
                sCommand.Parameters.AddWithValue("@crm_id", crm_id);
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(dtbl);
                }
            }
            return dtbl;
        }
		
		/// <summary>
		/// Same shape as pKontrahent_lst_CRM, for pKontrahent_lst_Atrybut keyed by an attribute id
		/// and a record id.
		/// </summary>
		public static System.Data.DataTable pKontrahent_lst_Atrybut(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long kontrahent_atrybut_id
            , long kontrahent_id)
        {
            DataTable dtbl = new DataTable();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahent_lst_Atrybut";
                sCommand.Transaction = transakcja;
                sCommand.Parameters.AddWithValue("@kontrahent_atrybut_id", kontrahent_atrybut_id);
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(dtbl);
                }
            }
            return dtbl;
        }
		
		/// <summary>
		/// Returns a DataSet rather than a table because Fill(DataSet) adds one DataTable per
		/// result set. The tables are named Table, Table1, Table2 and so on, so callers address
		/// them by position. czy_dokspr_all is bound as a bit.
		/// </summary>
		public static System.Data.DataSet pKontrahentAnaliza_lst(RalberiaSQLConnection connection, SqlTransaction transakcja
            , long kontrahent_id
            , bool czy_dokspr_all)
        {
            DataSet dset = new DataSet();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentAnaliza_lst";
                sCommand.Transaction = transakcja;
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@czy_dokspr_all", czy_dokspr_all);
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(dset);
                }
            }
            return dset;
        }
		
		/// <summary>
		/// Returns the first result set of pKontrahentWybor for a record id and a user id, with no
		/// transaction set on the command.
		/// </summary>
		public static DataTable pKontrahentWybor(RalberiaSQLConnection connection
            , long kontrahent_id
            , long usr_id)
        {
            DataTable dtbl = new DataTable();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "pKontrahentWybor";
                sCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                sCommand.Parameters.AddWithValue("@usr_id", usr_id);
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(dtbl);
                }
            }
            return dtbl;
        }
		
		/// <summary>
		/// Fills a DataSet from rKontrahent, one DataTable per result set, in the order the
		/// procedure returns them. The only parameter is the table-valued dKontrahent, and it is
		/// sent only when it is non-null and non-empty. Otherwise the procedure is called with no
		/// parameters at all.
		/// </summary>
		public static DataSet rKontrahent(RalberiaSQLConnection connection, SytaVo.SQL.Typy.DDane dKontrahent)
        {
            DataSet sDs = new DataSet();
            using (SqlCommand sCommand = connection.CreateCommand())
            {
                sCommand.CommandType = System.Data.CommandType.StoredProcedure;
                sCommand.CommandText = "rKontrahent";
                // Same rule as for dGrupa in pKontrahent_lst: there is no parameter at all for a
                // null or empty collection, and the table type is dbo.dDane.
                if (dKontrahent != null && dKontrahent.Count > 0)
                {
                    SqlParameter sp = sCommand.Parameters.AddWithValue("@dKontrahent", dKontrahent);
                    sp.TypeName = "dbo.dDane";
                    sp.SqlDbType = System.Data.SqlDbType.Structured;
                }
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(sCommand))
                {
                    sDataAdapter.Fill(sDs);
                }
            }
            return sDs;
        }

        /// <summary>
        /// Fills a DataSet from rKontrahentCheck for a record id and a check id, one DataTable per
        /// result set, with no transaction set on the command.
        /// </summary>
        public static System.Data.DataSet rKontrahentCheck(RalberiaSQLConnection connection
            , long kontrahent_id
            , long check_id)
        {
            DataSet dset = new DataSet();
            using (SqlCommand oCommand = connection.CreateCommand())
            {
                oCommand.CommandType = System.Data.CommandType.StoredProcedure;
                oCommand.CommandText = "rKontrahentCheck";
                oCommand.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                oCommand.Parameters.AddWithValue("@check_id", check_id);
                using (SqlDataAdapter sDataAdapter = new SqlDataAdapter(oCommand))
                {
                    sDataAdapter.Fill(dset);
                }
            }
            return dset;
        }
		
		/// <summary>
		/// Properties backed by protected fields sit next to auto-properties. Parse and the copy
		/// constructor write the protected fields directly and the auto-properties through their
		/// setters. A new member therefore has to be added in both places to be filled and copied.
		/// </summary>
		public long Kontrahent_id
        {
            get { return _kontrahent_id; }
            set { _kontrahent_id = value; }
        }
        protected  long _kontrahent_id;
        public long Rodzaj_id
        {
            get { return _rodzaj_id; }
            set { _rodzaj_id = value; }
        }
        protected  long _rodzaj_id;
        public long Platnik_id
        {
            get { return _platnik_id; }
            set { _platnik_id = value; }
        }
        protected  long _platnik_id;
        /// <summary>
        /// An auto-property has a compiler-generated backing field that code cannot name. Inside
        /// this class it must be set through the property, as Parse and the copy constructor do.
        /// </summary>
        public long Nabywca_id
        {
            get;
            set;
        }
        public long GrupaVAT_id
        {
            get;
            set;
        }
        public long Handlowiec_id
        {
            get;
            set;
        }
        public long Kraj_id
        {
            get { return _kraj_id; }
            set { _kraj_id = value; }
        }
        protected  long _kraj_id;
        public long Platnosc_typ_id
        {
            get { return _platnosc_typ_id; }
            set { _platnosc_typ_id = value; }
        }
        protected  long _platnosc_typ_id;
        public string Rodzaj
        {
            get { return _rodzaj; }
            set { _rodzaj = value; }
        }
        protected  string _rodzaj;
        public string Symbol
        {
            get { return _symbol; }
            set { _symbol = value; }
        }
        protected  string _symbol;
        public string Nazwa
        {
            get;
            set;
        }
        public string Nazwisko
        {
            get;
            set;
        }
        public string Imie
        {
            get;
            set;
        }
        public string Kraj
        {
            get;
            set;
        }
        public string Adres
        {
            get { return _adres; }
            set { _adres = value; }
        }
        protected  string _adres;
        public string Wojewodztwo
        {
            get;
            set;
        }
        public string Powiat
        {
            get;
            set;
        }
        public string Gmina
        {
            get;
            set;
        }
        public string Miejscowosc
        {
            get;
            set;
        }
        public string Ulica
        {
            get;
            set;
        }
        public string NrDom
        {
            get;
            set;
        }
        public string Nrlokal
        {
            get;
            set;
        }
        public string Kodpoczt
        {
            get;
            set;
        }
        public string Poczta
        {
            get;
            set;
        }
        public string Nip
        {
            get { return _nip; }
            set { _nip = value; }
        }
        protected  string _nip;
        public string Pesel
        {
            get { return _pesel; }
            set { _pesel = value; }
        }
        protected  string _pesel;
        public string Gln
        {
            get;
            set;
        }
        public string Dokument_typ
        {
            get { return _dokument_typ; }
            set { _dokument_typ = value; }
        }
        protected  string _dokument_typ;
        public string Dokument_numer
        {
            get { return _dokument_numer; }
            set { _dokument_numer = value; }
        }
        protected  string _dokument_numer;
        /// <summary>
        /// Parse leaves this null both when the column is missing and when it holds SQL NULL.
        /// </summary>
        public DateTime ? Dokument_data
        {
            get { return _dokument_data; }
            set { _dokument_data = value; }
        }
        protected  DateTime? _dokument_data;
        public string Dokument_wyd
        {
            get { return _dokument_wyd; }
            set { _dokument_wyd = value; }
        }
        protected  string _dokument_wyd;
        public string Krs
        {
            get { return _krs; }
            set { _krs = value; }
        }
        protected  string _krs;
        public string Regon
        {
            get { return _regon; }
            set { _regon = value; }
        }
        protected  string _regon;
        public string Platnosc
        {
            get { return _platnosc; }
            set { _platnosc = value; }
        }
        protected  string _platnosc;
        public string Bank
        {
            get { return _bank; }
            set { _bank = value; }
        }
        protected  string _bank;
        public string IBAN
        {
            get;
            set;
        }
        public string Nr_konta
        {
            get { return _nr_konta; }
            set { _nr_konta = value; }
        }
        protected  string _nr_konta;
        public string Kontel
        {
            get { return _kontel; }
            set { _kontel = value; }
        }
        protected  string _kontel;
        public string Konfax
        {
            get { return _konfax; }
            set { _konfax = value; }
        }
        protected  string _konfax;
        public string Konemail
        {
            get { return _konemail; }
            set { _konemail = value; }
        }
        protected  string _konemail;
        /// <summary>
        /// The private setter lets outside code and derived classes read the flag but not set it.
        /// Only Parse and the copy constructor in this class assign it.
        /// </summary>
        public bool Czy_email_dok
        {
            get;
            private set;
        }
        public string Konwww
        {
            get { return _konwww; }
            set { _konwww = value; }
        }
        protected  string _konwww;
        public decimal Kredyt
        {
            get { return _kredyt; }
            set { _kredyt = value; }
        }
        protected  decimal _kredyt;
        public decimal Rabat
        {
            get { return _rabat; }
            set { _rabat = value; }
        }
        protected  decimal _rabat;
        public long Cennik_rodzaj_id
        {
            get;
            set;
        }
        public string Opis
        {
            get { return _opis; }
            set { _opis = value; }
        }
        protected  string _opis;
        public bool Czy_opis_fv
        {
            get;
            set;
        }
        /// <summary>
        /// Uwagi and Czy_uwaga have protected setters and are filled here only by Parse and the
        /// copy constructor. UpdateOpisUwagi writes them to the database without touching any
        /// instance.
        /// </summary>
        public string Uwagi
        {
            get;
            protected set;
        }
        public bool Czy_uwaga
        {
            get;
            protected set;
        }
        public string Konto
        {
            get { return _konto; }
            set { _konto = value; }
        }
        protected  string _konto;
        public bool Czy_rolnik
        {
            get { return _czy_rolnik; }
            set { _czy_rolnik = value; }
        }
        protected  bool _czy_rolnik;
        public bool Czy_detal
        {
            get;
            set;
        }
        public bool Czy_mk
        {
            get;
            set;
        }
        public long Platnosc_typ_id_s
        {
            get { return _platnosc_typ_id_s; }
            set { _platnosc_typ_id_s = value; }
        }
        protected  long _platnosc_typ_id_s;
        protected  decimal _platnosc_skonto;
        public decimal Platnosc_skonto
        {
            get { return _platnosc_skonto; }
            set { _platnosc_skonto = value; }
        }
        public bool Blokada
        {
            get { return _blokada; }
            set { _blokada = value; }
        }
        protected  bool _blokada;
        public long Waluta_id
        {
            get { return _waluta_id; }
            set { _waluta_id = value; }
        }
        protected  long _waluta_id;
        /// <summary>
        /// Rola through NrId have protected setters and are filled only by Parse and the copy
        /// constructor. pKontrahent takes the matching values as separate arguments, not from an
        /// instance.
        /// </summary>
        public string Rola
        {
            get;
            protected set;
        }
        public string IdWew
        {
            get;
            protected set;
        }
        public string NrEori
        {
            get;
            protected set;
        }
        public string NrKlienta
        {
            get;
            protected set;
        }
        public string KodKraju
        {
            get;
            protected set;
        }
        public string NrId
        {
            get;
            protected set;
        }
        /// <summary>
        /// Holds null when there is no value. Parse maps a missing or NULL column to null, and
        /// pKontrahent sends null as SQL NULL.
        /// </summary>
        public long? Odp
        {
            get;
            set;
        }
        /// <summary>
        /// The public constructors chain to this one with : this(), but it sets nothing. Every
        /// field stays at its default (0, null or false) until assigned.
        /// </summary>
        private Kontrahent()
        {
        }
        /// <summary>
        /// Sets only id, symbol, nazwa, adres, nip and pesel; every other member keeps its default.
        /// That means 0 for ids and amounts, null for strings, false for flags, and null for
        /// Dokument_data and Odp. Unlike Parse, unset strings here are null, not "".
        /// </summary>
        public Kontrahent(long kontrahent_id, string symbol, string nazwa, string adres, string nip, string pesel)
            : this()
        {
            this._kontrahent_id = kontrahent_id;
            this._symbol = symbol;
            this.Nazwa = nazwa;
            this._adres = adres;
            this._nip = nip;
            this._pesel = pesel;
        }
        /// <summary>
        /// Copies the source record's fields and properties one by one into the new object. Strings
        /// are immutable, so the two objects share no mutable state. A member added to the class is
        /// not copied until a line is added here. Passing null throws NullReferenceException at the
        /// first member access.
        /// </summary>
        public Kontrahent(Kontrahent kontrahent)
            : this()
        {
            this._kontrahent_id = kontrahent._kontrahent_id;
            this._rodzaj_id = kontrahent._rodzaj_id;
            this._platnik_id = kontrahent._platnik_id;
            this.Nabywca_id = kontrahent.Nabywca_id;
            this.GrupaVAT_id = kontrahent.GrupaVAT_id;
            this.Handlowiec_id = kontrahent.Handlowiec_id;
            this._platnosc_typ_id = kontrahent._platnosc_typ_id;
            this._kraj_id = kontrahent._kraj_id;
            this._rodzaj = kontrahent._rodzaj;
            this._symbol = kontrahent._symbol;
            this.Nazwa = kontrahent.Nazwa;
            this.Nazwisko = kontrahent.Nazwisko;
            this.Imie = kontrahent.Imie;
            this.Kraj = kontrahent.Kraj;
            this.Wojewodztwo = kontrahent.Wojewodztwo;
            this.Powiat = kontrahent.Powiat;
            this.Gmina = kontrahent.Gmina;
            this.Miejscowosc = kontrahent.Miejscowosc;
            this.Ulica = kontrahent.Ulica;
            this.NrDom = kontrahent.NrDom;
            this.Nrlokal = kontrahent.Nrlokal;
            this.Kodpoczt = kontrahent.Kodpoczt;
            this.Poczta = kontrahent.Poczta;
            this._nip = kontrahent._nip;
            this._pesel = kontrahent._pesel;
            this.Gln = kontrahent.Gln;
            this._dokument_data = kontrahent._dokument_data;
            this._dokument_numer = kontrahent._dokument_numer;
            this._dokument_typ = kontrahent._dokument_typ;
            this._dokument_wyd = kontrahent._dokument_wyd;
            this._adres = kontrahent._adres;
            this._krs = kontrahent._krs;
            this._regon = kontrahent._regon;
            this._platnosc = kontrahent._platnosc;
            this._bank = kontrahent._bank;
            this.IBAN = kontrahent.IBAN;
            this._nr_konta = kontrahent._nr_konta;
            this._kontel = kontrahent._kontel;
            this._konfax = kontrahent._konfax;
            this._konemail = kontrahent._konemail;
            this.Czy_email_dok = kontrahent.Czy_email_dok;
            this._konwww = kontrahent._konwww;
            this._kredyt = kontrahent._kredyt;
            this._rabat = kontrahent._rabat;
            this.Cennik_rodzaj_id = kontrahent.Cennik_rodzaj_id;
            this._opis = kontrahent._opis;
            this.Czy_opis_fv = kontrahent.Czy_opis_fv;
            this.Uwagi = kontrahent.Uwagi;
            this.Czy_uwaga = kontrahent.Czy_uwaga;
            this._konto = kontrahent._konto;
            this._czy_rolnik = kontrahent._czy_rolnik;
            this.Czy_detal = kontrahent.Czy_detal;
            this.Czy_mk = kontrahent.Czy_mk;
            this._platnosc_typ_id_s = kontrahent._platnosc_typ_id_s;
            this._platnosc_skonto = kontrahent._platnosc_skonto;
            this.Odp = kontrahent.Odp;
            this._blokada = kontrahent._blokada;
            this._waluta_id = kontrahent._waluta_id;
            this.Rola = kontrahent.Rola;
            this.IdWew = kontrahent.IdWew;
            this.NrEori = kontrahent.NrEori;
            this.NrKlienta = kontrahent.NrKlienta;
            this.KodKraju = kontrahent.KodKraju;
            this.NrId = kontrahent.NrId;
        }

        /// <summary>
        /// Builds one Kontrahent per remaining row of the reader's current result set. Column
        /// ordinals are looked up once from the schema table, and each field is then read by name
        /// through Pole, so the query may return columns in any order or leave some out. The reader
        /// is read to the end of this result set but not closed or moved on with NextResult; the
        /// caller owns it. Zero rows give an empty list, not null.
        /// </summary>
        public static List<Kontrahent> Parse(IDataReader reader)
        {
            List<Kontrahent> lista = new List<Kontrahent>();
            Dictionary<string, int> kolumny = new Dictionary<string, int>();
            // Each schema-table row describes one result column. Column 0 is taken as ColumnName
            // and column 1 as ColumnOrdinal, matching the layout of the schema table. Keys use the
            // default case-sensitive comparer, so a column returned as "Nazwa" does not match
            // "nazwa" and that field keeps its default. If two columns share a name, the later
            // ordinal overwrites the earlier one.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
                kolumny[row[0].ToString()] = (int)row[1];
            while (reader.Read())
            {
                // Uses the private constructor. The order of the assignments below has no effect,
                // since each reads only its own column.
                Kontrahent k = new Kontrahent();
                // For example, a bigint kontrahent_id of 42 comes back as a boxed long and gives
                // 42. A missing column or SQL NULL gives 0L.
                k._kontrahent_id = Pole(reader, kolumny, "kontrahent_id", 0L);
                k._rodzaj_id = Pole(reader, kolumny, "rodzaj_id", 0L);
                k._platnik_id = Pole(reader, kolumny, "platnik_id", 0L);
                k.Nabywca_id = Pole(reader, kolumny, "nabywca_id", 0L);
                k.GrupaVAT_id = Pole(reader, kolumny, "grupa_vat_id", 0L);
                k.Handlowiec_id = Pole(reader, kolumny, "handlowiec_id", 0L);
                k._platnosc_typ_id = Pole(reader, kolumny, "platnosc_typ_id", 0L);
                k._kraj_id = Pole(reader, kolumny, "kraj_id", 0L);
                // Every string assigned here defaults to "". Pole returns a non-null string for
                // any non-NULL value, so these string fields of a parsed record are never null.
                k.Kraj = Pole(reader, kolumny, "kraj", "");
                k._adres = Pole(reader, kolumny, "adres", "");
                k.Wojewodztwo = Pole(reader, kolumny, "wojewodztwo", "");
                k.Powiat = Pole(reader, kolumny, "powiat", "");
                k.Gmina = Pole(reader, kolumny, "gmina", "");
                k.Miejscowosc = Pole(reader, kolumny, "miejscowosc", "");
                k.Ulica = Pole(reader, kolumny, "ulica", "");
                k.NrDom = Pole(reader, kolumny, "nrdom", "");
                k.Nrlokal = Pole(reader, kolumny, "nrlokal", "");
                k.Kodpoczt = Pole(reader, kolumny, "kodpoczt", "");
                k.Poczta = Pole(reader, kolumny, "poczta", "");
                k._rodzaj = Pole(reader, kolumny, "rodzaj", "");
                k._symbol = Pole(reader, kolumny, "symbol", "");
                k.Nazwa = Pole(reader, kolumny, "nazwa", "");
                k.Nazwisko = Pole(reader, kolumny, "nazwisko", "");
                k.Imie = Pole(reader, kolumny, "imie", "");
                k._nip = Pole(reader, kolumny, "nip", "");
                k._pesel = Pole(reader, kolumny, "pesel", "");
                k.Gln = Pole(reader, kolumny, "gln", "");
                k._dokument_typ = Pole(reader, kolumny, "dokument_typ", "");
                k._dokument_numer = Pole(reader, kolumny, "dokument_numer", "");
                // The explicit <DateTime?> is needed because a bare null default gives the
                // compiler no T to infer. A datetime column unboxes from its boxed DateTime into
                // the nullable; missing or NULL gives null.
                k._dokument_data = Pole<DateTime?>(reader, kolumny, "dokument_data", null);
                k._dokument_wyd = Pole(reader, kolumny, "dokument_wyd", "");
                k._krs = Pole(reader, kolumny, "krs", "");
                k._regon = Pole(reader, kolumny, "regon", "");
                k._platnosc = Pole(reader, kolumny, "platnosc", "");
                k._bank = Pole(reader, kolumny, "bank", "");
                k.IBAN = Pole(reader, kolumny, "iban", "");
                k._nr_konta = Pole(reader, kolumny, "nr_konta", "");
                k._kontel = Pole(reader, kolumny, "kontel", "");
                k._konfax = Pole(reader, kolumny, "konfax", "");
                k._konemail = Pole(reader, kolumny, "konemail", "");
                // Flags default to false. A bit column arrives as a boxed bool and unboxes
                // directly.
                k.Czy_email_dok = Pole(reader, kolumny, "czy_email_dok", false);
                k._konwww = Pole(reader, kolumny, "konwww", "");
                // Amounts default to decimal.Zero. The column must come back as a .NET decimal, as
                // SQL decimal, numeric and money do.
                k._kredyt = Pole(reader, kolumny, "kredyt", decimal.Zero);
                k._rabat = Pole(reader, kolumny, "rabat", decimal.Zero);
                k.Cennik_rodzaj_id = Pole(reader, kolumny, "cennik_rodzaj_id", 0L);
                k._opis = Pole(reader, kolumny, "opis", "");
                k.Czy_opis_fv = Pole(reader, kolumny, "czy_opis_fv", false);
                k.Uwagi = Pole(reader, kolumny, "uwagi", "");
                k.Czy_uwaga = Pole(reader, kolumny, "czy_uwaga", false);
                k._konto = Pole(reader, kolumny, "konto", "");
                k._czy_rolnik = Pole(reader, kolumny, "czy_rolnik", false);
                k.Czy_detal = Pole(reader, kolumny, "czy_detal", false);
                k.Czy_mk = Pole(reader, kolumny, "czy_mk", false);
                k._platnosc_typ_id_s = Pole(reader, kolumny, "platnosc_typ_id_s", 0L);
                k._platnosc_skonto = Pole(reader, kolumny, "platnosc_skonto", decimal.Zero);
                // Same pattern as dokument_data. A bigint column unboxes into long?, and a missing
                // or NULL column leaves Odp null.
                k.Odp = Pole<long?>(reader, kolumny, "odp", null);
                k._blokada = Pole(reader, kolumny, "blokada", false);
                k._waluta_id = Pole(reader, kolumny, "waluta_id", 0L);
                k.Rola = Pole(reader, kolumny, "rola", "");
                k.IdWew = Pole(reader, kolumny, "idwew", "");
                k.NrEori = Pole(reader, kolumny, "nreori", "");
                k.NrKlienta = Pole(reader, kolumny, "nrklienta", "");
                k.KodKraju = Pole(reader, kolumny, "kodkraju", "");
                k.NrId = Pole(reader, kolumny, "nrid", "");
                lista.Add(k);
            }
            // Rows are added in the order the reader returns them.
            return lista;
        }

        /// <summary>
        /// Returns the column's value cast to T, or domyslna when the name is not in kolumny, the
        /// ordinal is negative, or the value is DBNull. The cast is an unboxing conversion, so the
        /// column's .NET type must be exactly T, or T's underlying type when T is nullable. A
        /// bigint read as long works, but an int column read with T = long throws
        /// InvalidCastException. Example: rabat absent gives decimal.Zero, and rabat = 12.50 gives
        /// 12.50m.
        /// </summary>
        private static T Pole<T>(IDataReader reader, Dictionary<string, int> kolumny, string nazwa, T domyslna)
        {
            int indeks;
            // The order of the && conditions matters. IsDBNull is called only after the name is
            // found and the ordinal is non-negative, so a missing column never reaches the reader.
            if (kolumny.TryGetValue(nazwa, out indeks) && indeks >= 0 && !reader.IsDBNull(indeks))
                return (T)reader[indeks];
            return domyslna;
        }
    }
}
