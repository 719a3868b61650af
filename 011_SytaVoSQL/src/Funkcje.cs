/*
 * Wraps SQL Server functions and procedures behind static C# methods. Every method takes a
 * connection and a transaction from the caller and creates a fresh SqlCommand bound to both. The
 * work therefore runs inside whatever transaction the caller has open, and commit or rollback
 * stays with the caller. Scalar functions are executed as stored procedures: the method reads the
 * result from a ReturnValue parameter once the data reader has been closed. Table-valued functions
 * are queried with SELECT * and copied into a new DataTable by a SqlDataAdapter. Collections from
 * SytaVo.SQL.Typy travel as table-valued parameters.
 */
using ZenriBex;
using System;
using System.Data.SqlClient;
using System.Data;
using SytaVo.SQL.Typy;

namespace SytaVo.SQL
{
    /// <summary>
    /// Has no instance state; each method stands alone and disposes its own command, so calls can
    /// come in any order as long as the connection is usable and the transaction belongs to it.
    /// </summary>
    public class Funkcje
    {
        /// <summary>
        /// Sends a trivial query and throws away the result. The call succeeds only if the server
        /// answers in time, and otherwise lets the SqlClient exception propagate.
        /// </summary>
        public static void tryGetDate(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.Text;
                // The timeout is in seconds, so a server that has not answered after 3 seconds
                // makes ExecuteScalar throw instead of blocking the caller for the default
                // timeout.
                com.CommandTimeout = 3;
                com.CommandText = "SELECT GETDATE()";
                com.Transaction = transakcja;
                // The value returned is ignored; the method's only effect is a round trip on this
                // connection and transaction.
                com.ExecuteScalar();
            }
        }
        /// <summary>
        /// Runs the scalar function f_wdrprc on nazwa and returns the function's text result. nazwa
        /// is declared ref but only read, so the caller's variable is left unchanged and the new
        /// value comes back solely as the return value.
        /// </summary>
        public static String f_wdrprc(RalberiaSQLConnection connection, SqlTransaction transakcja, ref String nazwa)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_wdrprc";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@nazwa", nazwa);
                com.Parameters.Add("@nazwa_new", SqlDbType.Text);
                // A ReturnValue parameter receives the value the executed routine returns. Its
                // name is local to this command and does not have to match anything on the server.
                com.Parameters["@nazwa_new"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    // SqlClient fills output and return-value parameters only after the reader has
                    // been closed, so the Read/Close pair must come before Value is read below.
                    dr.Read();
                    dr.Close();
                }
                // The cast accepts a string or null; a SQL NULL result would arrive as DBNull and
                // fail this cast.
                return (String)com.Parameters["@nazwa_new"].Value;
            }
        }
        /// <summary>
        /// Uses the same return-value pattern as f_wdrprc to turn a postal code into the text
        /// returned by f_adr_poczta.
        /// </summary>
        public static String f_adr_poczta(RalberiaSQLConnection connection, SqlTransaction transakcja, String kodpocz)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_adr_poczta";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kodpocz", kodpocz);
                com.Parameters.Add("@return", SqlDbType.Text);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (String)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Passes nine address parts to f_kontrahent_adres and returns its text result, read from
        /// the return-value parameter after the reader has been closed.
        /// </summary>
        public static String f_kontrahent_adres(RalberiaSQLConnection connection, SqlTransaction transakcja, String wojewodztwo, String powiat, String gmina, String kodpoczt, String poczta, String miejscowosc, String ulica, String nrdom, String nrlokal)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_kontrahent_adres";
                com.Transaction = transakcja;
                // For a stored procedure call, parameters bind by name, so the order they are
                // added in does not need to match the method signature or the server definition.
                com.Parameters.AddWithValue("@wojewodztwo", wojewodztwo);
                com.Parameters.AddWithValue("@powiat", powiat);
                com.Parameters.AddWithValue("@gmina", gmina);
                com.Parameters.AddWithValue("@miejscowosc", miejscowosc);
                com.Parameters.AddWithValue("@ulica", ulica);
                com.Parameters.AddWithValue("@nrdom", nrdom);
                com.Parameters.AddWithValue("@nrlokal", nrlokal);
                com.Parameters.AddWithValue("@kodpoczt", kodpoczt);
                com.Parameters.AddWithValue("@poczta", poczta);
                com.Parameters.Add("@return", SqlDbType.Text);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (String)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Queries the table-valued function dbo.f_prc_rachunek for one contract id and date. The
        /// rows come back in a new DataTable whose columns are taken from the function's result
        /// set.
        /// </summary>
        public static System.Data.DataTable f_prc_rachunek(RalberiaSQLConnection connection, SqlTransaction transakcja, long umowa_id, DateTime data)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                // CommandType is left at its default of Text, so the SELECT is sent as a query and
                // @umowa_id and @data bind by name.
                com.CommandText = "SELECT * FROM dbo.f_prc_rachunek(@umowa_id, @data)";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@umowa_id", umowa_id);
                com.Parameters.AddWithValue("@data", data);
                
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    // Fill creates the columns and loads all rows into dt; an empty result leaves
                    // dt with columns but no rows.
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        public static System.Data.DataTable f_dDokVatSuma(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long obiekt_id, long rodzaj_id, long doknag_id, long dokskor_id, bool czy_brutto, DDokPoz dDokPoz)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.Transaction = transakcja;
                com.CommandText  = @"
SELECT * FROM f_dDokVatSuma(@obiekt_id, @rodzaj_id, @doknag_id, @dokskor_id, @czy_brutto, @DokPoz)";
                com.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                com.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                com.Parameters.AddWithValue("@doknag_id", doknag_id);
                com.Parameters.AddWithValue("@dokskor_id", dokskor_id);
                com.Parameters.AddWithValue("@czy_brutto", czy_brutto);
                // A non-empty collection is sent as its rows. A null reference or a Count of 0
                // takes the else branch, so both cases look the same to the server.
                if (dDokPoz != null && dDokPoz.Count > 0)
                {
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@DokPoz", dDokPoz);
                    // A Structured parameter needs TypeName to name the server's table type. The
                    // collection's rows must match the column layout of dbo.dDokPoz.
                    param.TypeName = "dbo.dDokPoz";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                else 
                {
                    // The parameter is still declared as Structured with the same type name, so
                    // @DokPoz in the SELECT text always resolves, but its value is null instead of
                    // a collection.
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@DokPoz", null);
                    param.TypeName = "dbo.dDokPoz";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Sends document lines, a discount value and a kind id to f_dDokSprPoz_skonto and returns
        /// the resulting rows. Unlike f_dDokVatSuma, the collection is attached as given, with no
        /// check for null or zero count.
        /// </summary>
        public static System.Data.DataTable f_dDokSprPoz_skonto(RalberiaSQLConnection connection, SqlTransaction transakcja,
            DDokPoz dDokPoz, decimal rabat_skonto, long rodzaj_id)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.Transaction = transakcja;
                com.CommandText = @"
SELECT * FROM f_dDokSprPoz_skonto(@DokPoz, @rabat_skonto, @rodzaj_id)";
                System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@DokPoz", dDokPoz);
                param.TypeName = "dbo.dDokPoz";
                param.SqlDbType = System.Data.SqlDbType.Structured;
                com.Parameters.AddWithValue("@rabat_skonto", rabat_skonto);
                com.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Looks up rows from f_adr_gmina by postal code, street and place, and returns them as a
        /// DataTable.
        /// </summary>
        public static System.Data.DataTable f_adr_gmina(RalberiaSQLConnection connection, SqlTransaction transakcja, string kodpocz, string ulica, string miejsce)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.Transaction = transakcja;
                com.CommandText = @"
SELECT * FROM f_adr_gmina(@kodpocz, @ulica, @miejsce)";
                // SqlClient does not send a parameter whose value is a C# null, so each null
                // argument is replaced by an empty string. For example, f_adr_gmina(conn, tr,
                // "00-001", null, "X") sends @ulica = ''.
                com.Parameters.AddWithValue("@kodpocz", kodpocz ?? String.Empty);
                com.Parameters.AddWithValue("@ulica", ulica ?? String.Empty);
                com.Parameters.AddWithValue("@miejsce", miejsce ?? String.Empty);
                
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Passes a quantity and a net amount to dbo.f_partia_split and returns the rows the
        /// function produces. Both values go to the server as decimal parameters inferred by
        /// AddWithValue.
        /// </summary>
        public static System.Data.DataTable f_partia_split(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            decimal ilosc, decimal netto)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.Transaction = transakcja;
                com.CommandText = @"
SELECT * FROM dbo.f_partia_split(@ilosc, @netto)";
                com.Parameters.AddWithValue("@ilosc", ilosc);
                com.Parameters.AddWithValue("@netto", netto);
                
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Gets a currency rate for a currency id on a given date through the return value of
        /// f_waluta_kurs.
        /// </summary>
        public static decimal f_waluta_kurs(RalberiaSQLConnection connection, SqlTransaction transakcja, long waluta_id, DateTime data)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_waluta_kurs";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@waluta_id", waluta_id);
                com.Parameters.AddWithValue("@data", data);
                // SqlDbType.Money surfaces in .NET as decimal, which matches the decimal unboxing
                // below.
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // Unboxing requires a decimal value; a SQL NULL result would be DBNull and throw
                // InvalidCastException here.
                return (decimal)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Runs the procedure sDokNrPoz for one document header and a type code, with no return
        /// value read.
        /// </summary>
        public static void sDokNrPoz(RalberiaSQLConnection connection, SqlTransaction transakcja, long doknag_id, short typ)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "sDokNrPoz";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@doknag_id", doknag_id);
                com.Parameters.AddWithValue("@typ", typ);
                // Opening and closing the reader executes the procedure. At most one row is read
                // and nothing is taken from it, so any rows the procedure returns are discarded.
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
            }
        }
        /// <summary>
        /// Returns the text produced by f_index_info for a product, document type and document
        /// header.
        /// </summary>
        public static String f_index_info(RalberiaSQLConnection connection, SqlTransaction transakcja, long towar_id, short doktyp, long doknag_id)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_index_info";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@towar_id", towar_id);
                com.Parameters.AddWithValue("@doknag_id", doknag_id);
                com.Parameters.AddWithValue("@doktyp", doktyp);
                // The return-value parameter is typed varchar with a size of 1000, which bounds
                // the text that comes back in it.
                com.Parameters.Add("@wynik", SqlDbType.VarChar, 1000).Direction = ParameterDirection.ReturnValue;

                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (String)com.Parameters["@wynik"].Value;
            }
        }
        /// <summary>
        /// Calls the scalar function f_finfun with a plan id, a function code, several flags, a
        /// date and an optional set of accounts, and returns its Money result as a decimal.
        /// </summary>
        public static decimal f_finfun(RalberiaSQLConnection connection, SqlTransaction transakcja, long plan_id, byte funkcja, bool strona, bool czy_robocze, DFinKonto dFinKonto, DateTime data, bool czy_add_bo, bool czy_pomin_bz)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_finfun";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@plan_id",plan_id);
                com.Parameters.AddWithValue("@funkcja", funkcja);
                com.Parameters.AddWithValue("@strona", strona);
                com.Parameters.AddWithValue("@czy_robocze", czy_robocze);
                com.Parameters.AddWithValue("@data", data);
                com.Parameters.AddWithValue("@czy_add_bo", czy_add_bo);
                com.Parameters.AddWithValue("@czy_pomin_bz", czy_pomin_bz);
                // The accounts travel as the dbo.dFinKonto table type only when the collection is
                // present and non-empty.
                if (dFinKonto != null && dFinKonto.Count > 0)
                {
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@dFinKonto", dFinKonto);
                    param.TypeName = "dbo.dFinKonto";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                else
                {
                    // For null or empty input the parameter is still declared with the table type,
                    // but its value is null.
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@dFinKonto", null);
                    param.TypeName = "dbo.dFinKonto";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                // The return-value parameter is added after all inputs; as a ReturnValue it is not
                // bound by position, so its place in the collection does not matter.
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (decimal)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Executes f_finplan for a date and returns its return value unboxed as long. The unboxing
        /// succeeds only if Value actually holds a boxed long.
        /// </summary>
        public static long f_finplan(RalberiaSQLConnection connection, SqlTransaction transakcja, DateTime data)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_finplan";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@data", data);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (long)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Returns the decimal that f_plczmi_get gives for a number and a date, using the same
        /// return-value and reader-close sequence as the other scalar wrappers.
        /// </summary>
        public static decimal f_plczmi_get(RalberiaSQLConnection connection, SqlTransaction transakcja, int numer, DateTime data)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_plczmi_get";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@numer", numer);
                com.Parameters.AddWithValue("@data", data);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (decimal)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Passes gross and net amounts, four bit flags, a rate, a relief, costs and a rounding
        /// setting to f_plc_brutto, and returns the function's Money result as a decimal.
        /// </summary>
        public static decimal f_plc_brutto(RalberiaSQLConnection connection, SqlTransaction transakcja, decimal brutto, decimal netto, bool czy_ubE, bool czy_ubR, bool czy_ubC, bool czy_ubZ, decimal prcpod, decimal ulga, decimal koszty, int zaokr)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_plc_brutto";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@brutto",brutto);
                com.Parameters.AddWithValue("@netto",netto);
                com.Parameters.AddWithValue("@czy_ubE",czy_ubE);
                com.Parameters.AddWithValue("@czy_ubR",czy_ubR);
                com.Parameters.AddWithValue("@czy_ubC",czy_ubC);
                com.Parameters.AddWithValue("@czy_ubZ",czy_ubZ);
                com.Parameters.AddWithValue("@prcpod",prcpod);
                com.Parameters.AddWithValue("@ulga",ulga);
                com.Parameters.AddWithValue("@koszty",koszty);
                com.Parameters.AddWithValue("@zaokr",zaokr);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                return (decimal)com.Parameters["@return"].Value;
            }
        }
        /// <summary>
        /// Returns the rows of the table-valued function f_prc_adres_get for one employee id and a
        /// smallint kind.
        /// </summary>
        public static System.Data.DataTable f_prc_adres_get(RalberiaSQLConnection connection, SqlTransaction transakcja, long pracownik_id, short rodzaj)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                
                com.CommandText = @"
SELECT * FROM f_prc_adres_get(@pracownik_id, @rodzaj)";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                com.Parameters.AddWithValue("@rodzaj", rodzaj);

                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Queries f_prc_rcp for one employee and date with time-of-day ranges and other values,
        /// and returns its rows. The second pair of times may be absent.
        /// </summary>
        public static System.Data.DataTable f_prc_rcp(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            long pracownik_id, DateTime data, long nomkod_id, decimal nomilgr, long prckod_id, TimeSpan prcgod, 
            TimeSpan prcgdo, TimeSpan? prcgod2, TimeSpan? prcgdo2, decimal prcdyzp)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandText = @"
SELECT * FROM f_prc_rcp(@pracownik_id, @data, @nomkod_id, @nomilgr, @prckod_id, @prcgod, @prcgdo, @prcgod2, @prcgdo2, @prcdyzp)";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@pracownik_id", pracownik_id);
                com.Parameters.AddWithValue("@data", data);
                com.Parameters.AddWithValue("@nomkod_id", nomkod_id);
                com.Parameters.AddWithValue("@nomilgr", nomilgr);
                com.Parameters.AddWithValue("@prckod_id", prckod_id);
                com.Parameters.AddWithValue("@prcgod", prcgod);
                com.Parameters.AddWithValue("@prcgdo", prcgdo);
                // A null TimeSpan? is sent as DBNull.Value, so the server receives SQL NULL; left
                // as a C# null, the parameter would not be sent at all. For example, prcgod2 =
                // 08:00 is sent as that time, while prcgod2 = null is sent as NULL.
                if (prcgod2.HasValue)
                {
                    com.Parameters.AddWithValue("@prcgod2", prcgod2);
                }
                else
                {
                    com.Parameters.AddWithValue("@prcgod2", System.DBNull.Value);
                }
                if (prcgdo2.HasValue)
                {
                    com.Parameters.AddWithValue("@prcgdo2", prcgdo2);
                }
                else
                {
                    com.Parameters.AddWithValue("@prcgdo2", System.DBNull.Value);
                }
                com.Parameters.AddWithValue("@prcdyzp", prcdyzp);
                using (System.Data.SqlClient.SqlDataAdapter adapter = new System.Data.SqlClient.SqlDataAdapter(com))
                {
                    adapter.Fill(dt);
                }
                return dt;
            }
        }
        /// <summary>
        /// Executes f_prc_godz_noc for a start and end time and returns its decimal result, raising
        /// a descriptive exception instead of a bare cast failure.
        /// </summary>
        public static decimal f_prc_godz_noc(RalberiaSQLConnection connection, SqlTransaction transakcja, TimeSpan prcgod, TimeSpan prcgdo)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_prc_godz_noc";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@prcgod", prcgod);
                com.Parameters.AddWithValue("@prcgdo", prcgdo);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                object o;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                 o = com.Parameters["@return"].Value;
                 // Only a boxed decimal is accepted. Anything else throws an exception naming the
                 // type found, for example 'DBNull' when the function returns SQL NULL, or "NULL"
                 // when Value is a C# null.
                 if (o is decimal)
                     return (decimal)o;
                 else
                    throw new Exception("Funkcja 'f_prc_godz_noc' zwróciła nieprawidłowy typ danych '" +
                        (o == null ? "NULL" : o.GetType().Name) + "'");
            }
        }
        /// <summary>
        /// Calls f_jpk_clc_gtu with an optional product set of table type dbo.dDane. It returns the
        /// result as a nullable long.
        /// </summary>
        public static long? f_jpk_clc_gtu(RalberiaSQLConnection connection, SqlTransaction transakcja, SytaVo.SQL.Typy.DDane dTowar)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_jpk_clc_gtu";
                com.Transaction = transakcja;
                // When dTowar is null or empty, no @dTowar parameter is added at all, so the
                // server receives no value for it from this call.
                if (dTowar != null && dTowar.Count > 0)
                {
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@dTowar", dTowar);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                // The result is returned only when Value holds a boxed long; any other value,
                // including DBNull, gives null instead of throwing.
                if (com.Parameters["@return"].Value is long)
                {
                    return (long)com.Parameters["@return"].Value;
                }
                else return null;
            }
        }
        /// <summary>
        /// Executes f_jpk_clc_odn for a contractor and kind id. It returns the result as long, or
        /// null when the value is not a long.
        /// </summary>
        public static long? f_jpk_clc_odn(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id,
            long rodzaj_id)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_jpk_clc_odn";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                com.Parameters.AddWithValue("@rodzaj_id",rodzaj_id);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                if (com.Parameters["@return"].Value is long)
                {
                    return (long)com.Parameters["@return"].Value;
                }
                else return null;
            }
        }
        /// <summary>
        /// Combines a contractor id, a kind id and a split-payment flag with an optional dDane
        /// product set, and passes them to f_jpk_clc_odp. The method returns a nullable long.
        /// </summary>
        public static long? f_jpk_clc_odp(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id,
            long rodzaj_id, bool czy_split_payment, SytaVo.SQL.Typy.DDane dTowar)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_jpk_clc_odp";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                com.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                com.Parameters.AddWithValue("@czy_split_payment", czy_split_payment);
                
                // As in f_jpk_clc_gtu, an empty or null set leaves the @dTowar parameter off the
                // call entirely, rather than sending it as null.
                if (dTowar != null && dTowar.Count > 0)
                {
                    System.Data.SqlClient.SqlParameter param = com.Parameters.AddWithValue("@dTowar", dTowar);
                    param.TypeName = "dbo.dDane";
                    param.SqlDbType = System.Data.SqlDbType.Structured;
                }
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                if (com.Parameters["@return"].Value is long)
                {
                    return (long)com.Parameters["@return"].Value;
                }
                else return null;
            }
        }
        /// <summary>
        /// Mirrors f_jpk_clc_odn for the function f_jpk_clc_ods, with the same two ids and the same
        /// rule of returning null whenever the value is not a long.
        /// </summary>
        public static long? f_jpk_clc_ods(RalberiaSQLConnection connection, SqlTransaction transakcja, long kontrahent_id,
            long rodzaj_id)
        {
            using (SqlCommand com = connection.CreateCommand())
            {
                com.CommandType = CommandType.StoredProcedure;
                com.CommandText = "f_jpk_clc_ods";
                com.Transaction = transakcja;
                com.Parameters.AddWithValue("@kontrahent_id", kontrahent_id);
                com.Parameters.AddWithValue("@rodzaj_id", rodzaj_id);
                com.Parameters.Add("@return", SqlDbType.Money);
                com.Parameters["@return"].Direction = ParameterDirection.ReturnValue;
                using (SqlDataReader dr = com.ExecuteReader())
                {
                    dr.Read();
                    dr.Close();
                }
                if (com.Parameters["@return"].Value is long)
                {
                    return (long)com.Parameters["@return"].Value;
                }
                else return null;
            }
        }
    }
}
