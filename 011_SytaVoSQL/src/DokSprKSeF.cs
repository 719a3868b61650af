/*
 * Static wrappers let callers run a fixed set of SQL Server stored procedures through a
 * RalberiaSQLConnection, inside a transaction the caller owns. Each method builds one SqlCommand
 * whose CommandText equals the method's own name and binds its arguments by parameter name. It
 * then runs the command through connection.ExecuteReader or connection.Fill, and only after that
 * reads any output parameters back into ref arguments. Most procedures return a smallint @blad and
 * a varchar @info pair, which the wrappers copy out without interpreting, so judging success is
 * left to the caller. The methods share no state, and nothing here enforces an order of calls
 * between them.
 */
using System;
using System.Data;
using ZenriBex;
using SytaVo.SQL.Typy;
using System.Data.SqlClient;

namespace SytaVo.SQL {
    /// <summary>
    /// The class has no fields and no instance members. The caller supplies both the connection and
    /// the transaction, and every command joins that transaction through its Transaction property.
    /// </summary>
    public class DokSprKSeF {
        #region dokspr_ksef
        /// <summary>
        /// Passes the values for one dokspr_id to pDokSprKSef_wys and returns the procedure's
        /// result through blad and info. Whatever those two ref variables held before the call is
        /// overwritten, and nothing from the query result itself is returned.
        /// </summary>
        public static void pDokSprKSef_wys(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string ksefnr, string kod_systemowy,
                                          string wersja_schemy, short status_nr, string status_opis, Byte[] dane, string dane_hash, string sesja, string token, string iern,
                                          short ksef_tryb, bool czy_offline_ksef, long usr_id, string usr_wys, DateTime data_wys, ref short blad, ref string info) {
            // The using block disposes the command at its end, so the output parameters must be
            // read before the block closes, as they are below.
            using (SqlCommand sql_command = connection.CreateCommand()) {
                sql_command.CommandType = CommandType.StoredProcedure;
                sql_command.CommandText = "pDokSprKSef_wys";
                // Enlisting the command is required: SqlClient refuses to execute a command on a
                // connection with a pending local transaction unless the command's Transaction is
                // set to that transaction.
                sql_command.Transaction = transakcja;
                sql_command.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                sql_command.Parameters.AddWithValue("@ksefnr", ksefnr);
                sql_command.Parameters.AddWithValue("@kod_systemowy", kod_systemowy);
                sql_command.Parameters.AddWithValue("@wersja_schemy", wersja_schemy);
                sql_command.Parameters.AddWithValue("@status_nr", status_nr);
                sql_command.Parameters.AddWithValue("@status_opis", status_opis);
                // A null byte array is replaced by a zero-length one, so @dane always carries a
                // value. A parameter whose Value is a C# null is treated by SqlClient as not
                // supplied, not as SQL NULL, so the procedure would otherwise fall back to its
                // default or fail for a missing parameter.
                if (dane != null)
                    sql_command.Parameters.AddWithValue("@dane", dane);
                else
                    sql_command.Parameters.AddWithValue("@dane", new byte[] { });
                sql_command.Parameters.AddWithValue("@dane_hash", dane_hash);
                sql_command.Parameters.AddWithValue("@sesja", sesja);
                sql_command.Parameters.AddWithValue("@token", token);
                sql_command.Parameters.AddWithValue("@iern", iern);
                sql_command.Parameters.AddWithValue("@ksef_tryb", ksef_tryb);
                sql_command.Parameters.AddWithValue("@czy_offline_ksef", czy_offline_ksef);
                sql_command.Parameters.AddWithValue("@usr_id", usr_id);
                sql_command.Parameters.AddWithValue("@usr_wys", usr_wys);
                sql_command.Parameters.AddWithValue("@data_wys", data_wys);

                // Output parameters need an explicit SqlDbType, and @info also needs a size. The
                // size of 250 caps the message, so any longer text the procedure assigns comes
                // back cut to 250 characters.
                sql_command.Parameters.Add("@blad", SqlDbType.SmallInt);
                sql_command.Parameters["@blad"].Direction = ParameterDirection.Output;
                sql_command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sql_command.Parameters["@info"].Direction = ParameterDirection.Output;

                // The reader exists only to execute the procedure. Read advances over at most the
                // first row of any result, and that row is discarded. Closing the reader before
                // touching @blad and @info is what makes them usable, because SqlClient fills
                // output parameters only after the reader is closed.
                using (SqlDataReader result = connection.ExecuteReader(sql_command)) {
                    result.Read();
                    result.Close();
                }
                // The direct casts assume the procedure assigns both outputs. A NULL arrives as
                // DBNull, the cast throws InvalidCastException, and in that case info is not
                // assigned.
                blad = (Int16)sql_command.Parameters["@blad"].Value;
                info = (string)sql_command.Parameters["@info"].Value;
            }
        }

        public static DataTable pDokSprKSeF_gen(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id, long ksef_usr_id, ref Int16 blad, ref String info) {
            DataTable result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKSeF_gen";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);

                // Here the output parameters are built with object initializers instead of Add
                // followed by setting Direction; the resulting parameters are the same as in the
                // reader-based methods.
                cmd.Parameters.Add(new SqlParameter("@blad", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@info", SqlDbType.VarChar, 250) { Direction = ParameterDirection.Output });
                // The output values are read only after Fill has returned and the rows are already
                // in result. The same casts apply, so a NULL @blad or @info throws.
                connection.Fill(cmd, result);
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return result;
        }

        public static DataTable pDokSprKSef_ksef(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, long usr_id, string web_id, long ksef_usr_id) {
            DataTable _result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKSef_ksef";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@web_id", web_id);
                cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);

                // Fill loads the rows into _result; the command is disposed immediately
                // afterwards, while the table lives on and is returned.
                connection.Fill(cmd, _result);
            }
            return _result;
        }

        /// <summary>
        /// Passes the byte array upo, together with ksefnr and usr_id, to pDokSprKSeF_upo for one
        /// dokspr_id. The result code and message come back through blad and info.
        /// </summary>
        public static void pDokSprKSeF_upo(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string ksefnr, byte[] upo, long usr_id,
                                            ref Int16 blad, ref String info) {
            using (SqlCommand sql_command = connection.CreateCommand()) {
                sql_command.CommandType = CommandType.StoredProcedure;
                sql_command.CommandText = "pDokSprKSeF_upo";
                sql_command.Transaction = transakcja;
                sql_command.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                sql_command.Parameters.AddWithValue("@ksefnr", ksefnr);
                // upo is passed unchanged. Unlike @dane in pDokSprKSef_wys, a null here is not
                // replaced by an empty array, so the parameter's Value stays null.
                sql_command.Parameters.AddWithValue("@upo", upo);
                sql_command.Parameters.AddWithValue("@usr_id", usr_id);

                sql_command.Parameters.Add("@blad", SqlDbType.SmallInt);
                sql_command.Parameters["@blad"].Direction = ParameterDirection.Output;
                sql_command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sql_command.Parameters["@info"].Direction = ParameterDirection.Output;

                // This uses the same execute-then-close sequence as pDokSprKSef_wys. The outputs
                // read below are valid only because the reader has been closed by the end of the
                // using block.
                using (SqlDataReader result = connection.ExecuteReader(sql_command)) {
                    result.Read();
                    result.Close();
                }
                blad = (Int16)sql_command.Parameters["@blad"].Value;
                info = (string)sql_command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Returns the rows of pDokSprKSeF_get for a single dokspr_id. The command has only one
        /// input and no outputs, so the DataTable is the whole result.
        /// </summary>
        public static DataTable pDokSprKSeF_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id) {
            var _result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKSeF_get";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);

                connection.Fill(cmd, _result);
            }
            return _result;
        }

        /// <summary>
        /// Returns the rows of pDokSprKSeF_lst. dokspr_id, ksefnr, usr_id and ksef_usr_id are
        /// always sent as given, while ksef_tryb, okres_od and okres_do are optional and may be
        /// null.
        /// </summary>
        public static DataTable pDokSprKSeF_lst(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, string ksefnr, Int16? ksef_tryb,
                                                DateTime? okres_od, DateTime? okres_do, long usr_id, long ksef_usr_id) {
            var _result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKSeF_lst";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                // Each nullable filter with no value is mapped to DBNull.Value, so the procedure
                // receives an explicit SQL NULL and not a missing parameter. For example,
                // ksef_tryb = 1 sends 1, and ksef_tryb = null sends NULL. ksefnr gets no such
                // mapping, so a null string leaves that parameter's Value null.
                if (ksef_tryb != null)
                    cmd.Parameters.AddWithValue("@ksef_tryb", ksef_tryb);
                else
                    cmd.Parameters.AddWithValue("@ksef_tryb", DBNull.Value);
                // When a date is present, AddWithValue sees the boxed DateTime and infers a
                // DateTime parameter, exactly as for a non-nullable argument.
                if (okres_od != null)
                    cmd.Parameters.AddWithValue("@okres_od", okres_od);
                else
                    cmd.Parameters.AddWithValue("@okres_od", DBNull.Value);
                if (okres_do != null)
                    cmd.Parameters.AddWithValue("@okres_do", okres_do);
                else
                    cmd.Parameters.AddWithValue("@okres_do", DBNull.Value);
                // The user ids are added after the filters. Their position does not matter,
                // because stored procedure parameters are bound by name.
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@ksef_usr_id", ksef_usr_id);

                connection.Fill(cmd, _result);
            }
            return _result;
        }

        /// <summary>
        /// Passes tryb_wysylki with dane, dane_hash, kod_systemowy, wersja_schemy,
        /// cert_offline_link and web_id for one dokspr_id to pDokSprKSef_tryb_wysylki. The result
        /// code and message come back through blad and info.
        /// </summary>
        public static void pDokSprKSef_tryb_wysylki(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokspr_id, Int16 tryb_wysylki,
                                                    string kod_systemowy, string wersja_schemy, Byte[] dane, string dane_hash, string cert_offline_link,
                                                    string web_id, long usr_id, ref short blad, ref string info) {
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprKSef_tryb_wysylki";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@tryb_wysylki", tryb_wysylki);
                cmd.Parameters.AddWithValue("@kod_systemowy", kod_systemowy);
                cmd.Parameters.AddWithValue("@wersja_schemy", wersja_schemy);
                // dane goes in without the empty-array substitution used in pDokSprKSef_wys, so a
                // null array reaches SqlClient as a parameter with a null Value.
                cmd.Parameters.AddWithValue("@dane", dane);
                cmd.Parameters.AddWithValue("@dane_hash", dane_hash);
                cmd.Parameters.AddWithValue("@cert_offline_link", cert_offline_link);
                cmd.Parameters.AddWithValue("@web_id", web_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);

                cmd.Parameters.Add("@blad", SqlDbType.SmallInt);
                cmd.Parameters["@blad"].Direction = ParameterDirection.Output;
                cmd.Parameters.Add("@info", SqlDbType.VarChar, 250);
                cmd.Parameters["@info"].Direction = ParameterDirection.Output;

                // The execute, read-one-row and close sequence exists so that @blad and @info are
                // populated before they are cast below.
                using (SqlDataReader result = connection.ExecuteReader(cmd)) {
                    result.Read();
                    result.Close();
                }
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (string)cmd.Parameters["@info"].Value;
            }
        }
        #endregion

        #region dokksefimp
        public static void pDokKSeFImp(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long dokksefimp_id, Int16 status, string SubjectType, string KsefNumber, string InvoiceNumber, DateTime IssueDate, DateTime InvoicingDate, DateTime AcquisitionDate, DateTime PermanentStorageDate, string Seller_Nip, string Seller_Name,
            string Buyer_Nip, string Buyer_VatUe, string Buyer_Other, string Buyer_None, string Buyer_Name, decimal NetAmount, decimal GrossAmount, decimal VatAmount, string Currency, string InvoicingMode, string InvoiceType, string FormCode_SystemCode, string FormCode_SchemaVersion, string FormCode_Value,
            bool IsSelfInvoicing, bool HasAttachment, byte[] InvoiceHash, byte[] HashOfCorrectedInvoice, string AuthorizedSubject_Nip, string AuthorizedSubject_Name, int AuthorizedSubject_Role,
            Byte[] dane, Int16 ksef_tryb, bool czy_wsadowy, long usr_id, string web_id,
            ref Int16 blad, ref String info) {
            using (SqlCommand sql_command = connection.CreateCommand()) {
                sql_command.CommandType = CommandType.StoredProcedure;
                sql_command.CommandText = "pDokKSeFImp";
                sql_command.Transaction = transakcja;
                // AddWithValue returns the new SqlParameter, so setting Direction inline turns
                // this one into InputOutput. Its type is inferred as BigInt from the long, which
                // also fits the value that comes back.
                sql_command.Parameters.AddWithValue("@dokksefimp_id", dokksefimp_id).Direction = ParameterDirection.InputOutput;
                sql_command.Parameters.AddWithValue("@status", status);
                sql_command.Parameters.AddWithValue("@SubjectType", SubjectType);
                sql_command.Parameters.AddWithValue("@KsefNumber", KsefNumber);
                sql_command.Parameters.AddWithValue("@InvoiceNumber", InvoiceNumber);
                sql_command.Parameters.AddWithValue("@IssueDate", IssueDate);
                sql_command.Parameters.AddWithValue("@InvoicingDate", InvoicingDate);
                sql_command.Parameters.AddWithValue("@AcquisitionDate", AcquisitionDate);
                sql_command.Parameters.AddWithValue("@PermanentStorageDate", PermanentStorageDate);
                sql_command.Parameters.AddWithValue("@Seller_Nip", Seller_Nip);
                sql_command.Parameters.AddWithValue("@Seller_Name", Seller_Name);
                sql_command.Parameters.AddWithValue("@Buyer_Nip", Buyer_Nip);
                sql_command.Parameters.AddWithValue("@Buyer_VatUe", Buyer_VatUe);
                sql_command.Parameters.AddWithValue("@Buyer_Other", Buyer_Other);
                sql_command.Parameters.AddWithValue("@Buyer_None", Buyer_None);
                sql_command.Parameters.AddWithValue("@Buyer_Name", Buyer_Name);
                // For decimals, AddWithValue infers precision and scale from each value. For
                // example, 1234.50m is sent with scale 2, and the server then converts it to the
                // type the procedure declares.
                sql_command.Parameters.AddWithValue("@NetAmount", NetAmount);
                sql_command.Parameters.AddWithValue("@GrossAmount", GrossAmount);
                sql_command.Parameters.AddWithValue("@VatAmount", VatAmount);
                sql_command.Parameters.AddWithValue("@Currency", Currency);
                sql_command.Parameters.AddWithValue("@InvoicingMode", InvoicingMode);
                sql_command.Parameters.AddWithValue("@InvoiceType", InvoiceType);
                sql_command.Parameters.AddWithValue("@FormCode_SystemCode", FormCode_SystemCode);
                sql_command.Parameters.AddWithValue("@FormCode_SchemaVersion", FormCode_SchemaVersion);
                sql_command.Parameters.AddWithValue("@FormCode_Value", FormCode_Value);
                sql_command.Parameters.AddWithValue("@IsSelfInvoicing", IsSelfInvoicing);
                sql_command.Parameters.AddWithValue("@HasAttachment", HasAttachment);
                // Both hash arrays are passed as raw bytes. As with the other binary inputs in
                // this method, no null substitution is applied.
                sql_command.Parameters.AddWithValue("@InvoiceHash", InvoiceHash);
                sql_command.Parameters.AddWithValue("@HashOfCorrectedInvoice", HashOfCorrectedInvoice);
                sql_command.Parameters.AddWithValue("@AuthorizedSubject_Nip", AuthorizedSubject_Nip);
                sql_command.Parameters.AddWithValue("@AuthorizedSubject_Name", AuthorizedSubject_Name);
                // AuthorizedSubject_Role is an int, so it is sent as an Int parameter, unlike
                // status and ksef_tryb, which are Int16 and go out as SmallInt.
                sql_command.Parameters.AddWithValue("@AuthorizedSubject_Role", AuthorizedSubject_Role);
                sql_command.Parameters.AddWithValue("@dane", dane);
                sql_command.Parameters.AddWithValue("@ksef_tryb", ksef_tryb);
                sql_command.Parameters.AddWithValue("@czy_wsadowy", czy_wsadowy);                
                sql_command.Parameters.AddWithValue("@usr_id", usr_id);
                sql_command.Parameters.AddWithValue("@web_id", web_id);

                sql_command.Parameters.Add("@blad", SqlDbType.SmallInt);
                sql_command.Parameters["@blad"].Direction = ParameterDirection.Output;
                sql_command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sql_command.Parameters["@info"].Direction = ParameterDirection.Output;

                // The reader is closed before the outputs are read, which is required for
                // InputOutput parameters as much as for Output ones.
                using (SqlDataReader result = connection.ExecuteReader(sql_command)) {
                    result.Read();
                    result.Close();
                }
                // The id is read first. If the procedure leaves @dokksefimp_id NULL, the Int64
                // cast throws, and blad and info are not assigned.
                dokksefimp_id = (Int64)sql_command.Parameters["@dokksefimp_id"].Value;
                blad = (Int16)sql_command.Parameters["@blad"].Value;
                info = (string)sql_command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Passes Nip, InternalId, VatUe, Other, None, Name and Role, linked to an existing
        /// dokksefimp_id, to pDokKSeFImpP3. The result code and message come back through blad and
        /// info. dokksefimp_id is input only here, unlike in pDokKSeFImp.
        /// </summary>
        public static void pDokKSeFImpP3(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokksefimp_id, string Nip, string InternalId, string VatUe, string Other, string None, string Name, int Role,
            long usr_id, string web_id, ref Int16 blad, ref string info) {
            using (SqlCommand sql_command = connection.CreateCommand()) {
                sql_command.CommandType = CommandType.StoredProcedure;
                sql_command.CommandText = "pDokKSeFImpP3";
                sql_command.Transaction = transakcja;
                sql_command.Parameters.AddWithValue("@dokksefimp_id", dokksefimp_id);
                sql_command.Parameters.AddWithValue("@Nip", Nip);
                // @VatUe is added before @InternalId, which differs from the argument order. This
                // is harmless: with CommandType.StoredProcedure, SqlClient binds parameters by
                // name, so the order of the Add calls has no effect.
                sql_command.Parameters.AddWithValue("@VatUe", VatUe);
                sql_command.Parameters.AddWithValue("@InternalId", InternalId);
                sql_command.Parameters.AddWithValue("@Other", Other);
                sql_command.Parameters.AddWithValue("@None", None);
                sql_command.Parameters.AddWithValue("@Name", Name);
                // Role is an int and is sent as Int, matching AuthorizedSubject_Role in
                // pDokKSeFImp.
                sql_command.Parameters.AddWithValue("@Role", Role);
                sql_command.Parameters.AddWithValue("@usr_id", usr_id);
                sql_command.Parameters.AddWithValue("@web_id", web_id);

                sql_command.Parameters.Add("@blad", SqlDbType.SmallInt);
                sql_command.Parameters["@blad"].Direction = ParameterDirection.Output;
                sql_command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sql_command.Parameters["@info"].Direction = ParameterDirection.Output;

                using (SqlDataReader result = connection.ExecuteReader(sql_command)) {
                    result.Read();
                    result.Close();
                }
                blad = (Int16)sql_command.Parameters["@blad"].Value;
                info = (string)sql_command.Parameters["@info"].Value;
            }
        }

        /// <summary>
        /// Passes a new status with ksefnr and dane for one dokksefimp_id to pDokKSeFImpStatus. The
        /// result code and message come back through blad and info.
        /// </summary>
        public static void pDokKSeFImpStatus(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokksefimp_id,string ksefnr, Int16 status,
            Byte[] dane, long usr_id, string web_id,
            ref short blad, ref string info) {
            using (SqlCommand sql_command = connection.CreateCommand()) {
                sql_command.CommandType = CommandType.StoredProcedure;
                sql_command.CommandText = "pDokKSeFImpStatus";
                sql_command.Transaction = transakcja;
                sql_command.Parameters.AddWithValue("@dokksefimp_id", dokksefimp_id);
                sql_command.Parameters.AddWithValue("@ksefnr", ksefnr);
                sql_command.Parameters.AddWithValue("@status", status);
                // dane is passed as given, so a null array leaves the parameter's Value null.
                sql_command.Parameters.AddWithValue("@dane", dane);
                sql_command.Parameters.AddWithValue("@usr_id", usr_id);
                sql_command.Parameters.AddWithValue("@web_id", web_id);

                sql_command.Parameters.Add("@blad", SqlDbType.SmallInt);
                sql_command.Parameters["@blad"].Direction = ParameterDirection.Output;
                sql_command.Parameters.Add("@info", SqlDbType.VarChar, 250);
                sql_command.Parameters["@info"].Direction = ParameterDirection.Output;

                // Closing the reader here is what makes the @blad and @info values available to
                // the casts that follow.
                using (SqlDataReader result = connection.ExecuteReader(sql_command)) {
                    result.Read();
                    result.Close();
                }
                blad = (Int16)sql_command.Parameters["@blad"].Value;
                info = (string)sql_command.Parameters["@info"].Value;
            }
        }

        public static DataTable pDokKSeFImpXmlGet(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokksefimp_id, string ksefnr, long usr_id, string web_id, ref Int16 blad, ref String info) {
            DataTable _result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokKSeFImpXmlGet";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokksefimp_id", dokksefimp_id);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@web_id", web_id);

                cmd.Parameters.Add(new SqlParameter("@blad", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@info", SqlDbType.VarChar, 250) { Direction = ParameterDirection.Output });
                // The output values are read after Fill returns. A NULL in either output throws on
                // the cast even if rows were loaded.
                connection.Fill(cmd, _result);
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return _result;
        }
        #endregion

        #region import faktur
        public static DataSet pDokKSeFImpSpr(RalberiaSQLConnection connection, SqlTransaction transakcja, Byte[] dane, string ksefnr,
                                             long obiekt_id, long rodzaj_id, Int32 grupowanie, Int32 krok, long kontrahent_id, long platnosc_typ_id,
                                             DateTime data_spr, DateTime data_pla, DDokPoz DokPozD, DDokEwdSpr DokEwdSpr, long usr_id, bool czy_dok_open,
                                             ref long dokspr_id, ref bool czy_dok_edit, ref long ewdnag_id,
                                             ref Int16 blad, ref String info) {
            var _result = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokKSeFImpSpr";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dane", dane);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@grupowanie", grupowanie);
                cmd.Parameters.AddWithValue("@krok", krok);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@data_spr", data_spr);
                cmd.Parameters.AddWithValue("@data_pla", data_pla);
                // A table-valued parameter is added only when the collection exists and holds at
                // least one element. When it is null or empty, the parameter is omitted, and SQL
                // Server supplies an empty table for a table-valued parameter that is not passed.
                // TypeName must match the server's table type exactly, which here is the fixed
                // dbo.dDokPoz.
                if (DokPozD != null && DokPozD.Count > 0) { 
                    SqlParameter tvpParam = cmd.Parameters.AddWithValue("@DokPozD", DokPozD);
                    tvpParam.TypeName = "dbo.dDokPoz";
                    tvpParam.SqlDbType = SqlDbType.Structured;
                }
                if (DokEwdSpr != null && DokEwdSpr.Count > 0) { 
                    SqlParameter tvpParamEwd = cmd.Parameters.AddWithValue("@DokEwdSpr", DokEwdSpr);
                    // Unlike DokPozD, the table type name comes from the collection's own DbName,
                    // so the DDokEwdSpr instance decides which server type it is bound to.
                    tvpParamEwd.TypeName = DokEwdSpr.DbName;
                    tvpParamEwd.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@czy_dok_open", czy_dok_open);

                // The extra outputs are declared as BigInt and Bit so that they come back as long
                // and bool. The casts after Fill need the procedure to set each one, because a
                // NULL arrives as DBNull and the cast throws.
                cmd.Parameters.Add(new SqlParameter("@dokspr_id", SqlDbType.BigInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@czy_dok_edit", SqlDbType.Bit) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@ewdnag_id", SqlDbType.BigInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@blad", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@info", SqlDbType.VarChar, 250) { Direction = ParameterDirection.Output });

                // The outputs are copied in this order: dokspr_id, czy_dok_edit, ewdnag_id, blad,
                // info. If one cast throws, the ref arguments after it keep their previous values.
                connection.Fill(cmd, _result);
                dokspr_id = (long)cmd.Parameters["@dokspr_id"].Value;
                czy_dok_edit = (bool)cmd.Parameters["@czy_dok_edit"].Value;
                ewdnag_id = (long)cmd.Parameters["@ewdnag_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return _result;
        }

        /// <summary>
        /// Mirrors pDokKSeFImpSpr, but uses data_prz in place of data_spr and a single table-valued
        /// input of type dbo.dDokZakPoz. It writes dokzak_id where the other method writes
        /// dokspr_id. There is no second row set like DokEwdSpr.
        /// </summary>
        public static DataSet pDokKSeFImpZak(RalberiaSQLConnection connection, SqlTransaction transakcja, Byte[] dane, string ksefnr,
                                             long obiekt_id, long rodzaj_id, Int32 grupowanie, Int32 krok, long kontrahent_id, long platnosc_typ_id,
                                             DateTime data_prz, DateTime data_pla, DDokZakPoz DokPozD, long usr_id, bool czy_dok_open,
                                             ref long dokzak_id, ref bool czy_dok_edit, ref long ewdnag_id,
                                             ref Int16 blad, ref String info) {
            var _result = new DataSet();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokKSeFImpZak";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dane", dane);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                cmd.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                cmd.Parameters.AddWithValue("@grupowanie", grupowanie);
                cmd.Parameters.AddWithValue("@krok", krok);
                cmd.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                cmd.Parameters.AddWithValue("@platnosc_typ_id", platnosc_typ_id);
                cmd.Parameters.AddWithValue("@data_prz", data_prz);
                cmd.Parameters.AddWithValue("@data_pla", data_pla);
                // The same rule applies as in pDokKSeFImpSpr: a null or empty DokPozD is not sent
                // at all, so the procedure sees an empty table.
                if (DokPozD != null && DokPozD.Count > 0) {
                    SqlParameter tvpParam = cmd.Parameters.AddWithValue("@DokPozD", DokPozD);
                    tvpParam.TypeName = "dbo.dDokZakPoz";
                    tvpParam.SqlDbType = SqlDbType.Structured;
                }
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@czy_dok_open", czy_dok_open);

                cmd.Parameters.Add(new SqlParameter("@dokzak_id", SqlDbType.BigInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@czy_dok_edit", SqlDbType.Bit) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@ewdnag_id", SqlDbType.BigInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@blad", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                // @info is sized 1000 characters here, against 250 elsewhere, so longer messages
                // from this procedure come back uncut up to that length.
                cmd.Parameters.Add(new SqlParameter("@info", SqlDbType.VarChar, 1000) { Direction = ParameterDirection.Output });

                // Fill runs the procedure and loads its results before any output is read. The
                // same order of casts and the same NULL behaviour apply as in pDokKSeFImpSpr.
                connection.Fill(cmd, _result);
                dokzak_id = (long)cmd.Parameters["@dokzak_id"].Value;
                czy_dok_edit = (bool)cmd.Parameters["@czy_dok_edit"].Value;
                ewdnag_id = (long)cmd.Parameters["@ewdnag_id"].Value;
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return _result;
        }

        /// <summary>
        /// Sends dokksefimp_id, ksefnr, dokspr_id and obiekt_id together to pDokKSeFGet, together
        /// with usr_id and web_id. Every key is always sent, so how they combine as filters is
        /// decided by the procedure. The result code and message come back through blad and info.
        /// </summary>
        public static DataTable pDokKSeFGet(RalberiaSQLConnection connection, SqlTransaction transakcja, long dokksefimp_id, string ksefnr, long dokspr_id,
                                            long obiekt_id, long usr_id, string web_id, 
                                            ref Int16 blad, ref String info) {
            DataTable _result = new DataTable();
            using (SqlCommand cmd = connection.CreateCommand()) {
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.CommandText = "pDokKSeFGet";
                cmd.Transaction = transakcja;
                cmd.Parameters.AddWithValue("@dokksefimp_id", dokksefimp_id);
                cmd.Parameters.AddWithValue("@ksefnr", ksefnr);
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@obiekt_id", obiekt_id);                
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                cmd.Parameters.AddWithValue("@web_id", web_id);
                
                cmd.Parameters.Add(new SqlParameter("@blad", SqlDbType.SmallInt) { Direction = ParameterDirection.Output });
                cmd.Parameters.Add(new SqlParameter("@info", SqlDbType.VarChar, 250) { Direction = ParameterDirection.Output });
                // The rows are loaded first, then @blad and @info are cast. A NULL output throws
                // even though the rows were already filled.
                connection.Fill(cmd, _result);
                blad = (Int16)cmd.Parameters["@blad"].Value;
                info = (String)cmd.Parameters["@info"].Value;
            }
            return _result;
        }
        #endregion
    }
}
