/*
 * Runs application-level stored procedures and ad hoc batches against a RalberiaSQLConnection and
 * returns their results as DataTables, a DataSet, scalars, string arrays or ref arguments. Every
 * method builds a single SqlCommand from connection.CreateCommand, sets its parameters, runs it
 * and disposes it before returning. Where a method takes a SqlTransaction, the command is attached
 * to it so it runs inside the caller's transaction. Status comes back through the @blad (smallint)
 * and @info (varchar 250) output parameters. These are copied into the ref arguments only after
 * execution has finished, because ADO.NET fills output values once the result stream is closed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Windows.Forms;
using ZenriBex;
using System.Security.Cryptography;

namespace SytaVo.SQL
{
	/// <summary>
	/// Holds no state: all members are static, so calls share nothing except the connection and
	/// transaction passed in.
	/// </summary>
	public class App
	{
		/// <summary>
		/// Runs pAppStart for usr_id with a 300-second timeout and returns its first result set.
		/// czy_frmInfo travels as an input-output parameter, so after Fill the caller's flag holds
		/// the procedure's value, and the bool cast needs that value to be non-null.
		/// </summary>
		public static DataTable pAppStart(RalberiaSQLConnection connection, long usr_id, ref bool czy_frmInfo)
		{
			DataTable table = new DataTable();
			using (SqlCommand select = connection.CreateCommand())
			{
                select.CommandTimeout = 300;
				select.CommandType = CommandType.StoredProcedure;
				select.CommandText = "pAppStart";
				select.Parameters.AddWithValue("@usr_id", usr_id);
				select.Parameters.AddWithValue("@czy_frmInfo", czy_frmInfo).Direction = ParameterDirection.InputOutput;
				using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
				{
					dataAdapter.Fill(table);
				}
				czy_frmInfo = (bool)select.Parameters["@czy_frmInfo"].Value;
			}
			return table;
		}

		/// <summary>
		/// Returns the rows pAppCombo gives for the forms and combo strings and the user, inside
		/// transakcja when one is given.
		/// </summary>
		public static DataTable pAppCombo(RalberiaSQLConnection connection, SqlTransaction transakcja, string forms, string combo, Int64 usr_id)
		{
			DataTable table = new DataTable();
			using (SqlCommand select = connection.CreateCommand())
			{
				select.CommandType = CommandType.StoredProcedure;
				select.CommandText = "pAppCombo";
				select.Transaction = transakcja;
				select.Parameters.AddWithValue("@usr_id", usr_id);
				select.Parameters.AddWithValue("@forms", forms);
				select.Parameters.AddWithValue("@combo", combo);
				using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
				{
					dataAdapter.Fill(table);
				}
			}
			return table;
		}
		public static DataTable pAppWersja(RalberiaSQLConnection connection, SqlTransaction transakcja)
		{
			DataTable table = new DataTable();
			using (SqlCommand select = connection.CreateCommand())
			{
				select.CommandType = CommandType.StoredProcedure;
				select.CommandText = "pAppWersja";
				select.Transaction = transakcja;
				using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
				{
					dataAdapter.Fill(table);
				}
			}
			return table;
		}

        public static DataTable pAppInfo(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pAppInfo";
                select.Transaction = transakcja;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }
        /// <summary>
        /// This is a plain-text query, since CommandType stays Text. ExecuteScalar yields null when
        /// no row has this wersja_id and DBNull.Value when the row exists but dokument is NULL.
        /// </summary>
        public static object AppWersjaGetDokument(RalberiaSQLConnection connection, SqlTransaction transakcja, long wersja_id)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandText = "SELECT dokument FROM dbo.AppWersja WHERE wersja_id = @wersja_id";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@wersja_id", wersja_id);
                return select.ExecuteScalar();
            }
        }

        /// <summary>
        /// Returns one string per distinct host that has a session from a fixed program name, as
        /// listed by sp_who2, so the array length is the client count. The batch picks one of three
        /// results. It is empty when a ParametryLicF table exists. It lists hosts across the
        /// databases in dbo.SysBaza when the newest ParametryLic row (highest dane_id) has
        /// czy_biuro_rach = 1. Otherwise it lists hosts in the current database only. Logins
        /// matching a fixed LIKE pattern are left out.
        /// </summary>
        public static String[] AppGetClientsCount(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                // Dropping a leftover #sp_who2 first keeps CREATE TABLE from failing when the
                // session already has one. The thirteen columns match sp_who2's output, which
                // INSERT ... EXEC needs, and the _CS_AS collation makes the name comparisons
                // case-sensitive.
                select.CommandText = @"
IF OBJECT_ID(N'tempdb..#sp_who2', N'U') IS NOT NULL 
    DROP TABLE #sp_who2

CREATE TABLE #sp_who2 
(
    SPID INT,
    Status VARCHAR(1000) COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	Login SYSNAME COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	HostName SYSNAME COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	BlkBy SYSNAME COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	DBName SYSNAME COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	Command VARCHAR(1000) COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	CPUTime INT NULL,  
	DiskIO INT NULL,  
	LastBatch VARCHAR(1000) COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	ProgramName VARCHAR(1000) COLLATE SQL_Polish_CP1250_CS_AS NULL,  
	SPID2 INT,
    REQUESTID INT
) 

INSERT INTO #sp_who2 exec sp_who2

IF OBJECT_ID(N'ParametryLicF', N'U') IS NOT NULL
    SELECT '' as HostName WHERE 0=1
ELSE IF EXISTS(SELECT TOP 1 1 FROM dbo.ParametryLic p INNER JOIN(SELECT MAX(dane_id) as dane_id FROM dbo.ParametryLic) pm ON p.dane_id = pm.dane_id WHERE p.czy_biuro_rach = 1)
    SELECT sp.HostName from #sp_who2 sp INNER JOIN dbo.SysBaza b ON sp.DBName=b.symbol WHERE sp.ProgramName = 'sBiznes' AND sp.[Login] NOT LIKE 'sBiznes000u%' GROUP BY sp.HostName
ELSE
    SELECT HostName from #sp_who2 WHERE ProgramName = 'sBiznes' AND DBName=DB_NAME() AND [Login] NOT LIKE 'sBiznes000u%' GROUP BY HostName

DROP TABLE #sp_who2
";
                select.Transaction = transakcja;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }

                // GROUP BY in each branch makes hosts distinct, so three sessions from two
                // machines give a two-element array; a NULL HostName becomes an empty string
                // through DBNull.ToString.
                String[] zbiorcza = new String[table.Rows.Count];
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    zbiorcza[i] = table.Rows[i][0].ToString();
                }
                return zbiorcza;
            }
        }
        public static object pAppClose(RalberiaSQLConnection connection, SqlTransaction transakcja, Int64 usr_id, string usr_ins, Int16 tryb, ref Int16 blad, ref string info)
        {
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pAppClose";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@usr_id", usr_id);
                select.Parameters.AddWithValue("@usr_ins", usr_ins);
                select.Parameters.AddWithValue("@tryb", tryb);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                object result = select.ExecuteScalar();
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;

                return result;
            }
        }
        //Zakladanie-zdejmowanie blokady dla obiektów
        public static void pAppBlock(RalberiaSQLConnection connection, SqlTransaction transakcja, long usr_id, string usr_ins, bool czy_block, Int64 obiekt_id, Int64 dane_id, ref Int16 blad, ref string info)
        {
            // ExecuteNonQuery discards any rows, so the only results are @blad and @info;
            // czy_block, obiekt_id and dane_id are passed through unchanged.
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "pAppBlock";
                select.Transaction = transakcja;
                select.Parameters.AddWithValue("@usr_id", usr_id);
                select.Parameters.AddWithValue("@usr_ins", usr_ins);
                select.Parameters.AddWithValue("@czy_block", czy_block);
                select.Parameters.AddWithValue("@obiekt_id", obiekt_id);
                select.Parameters.AddWithValue("@dane_id", dane_id);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                select.ExecuteNonQuery();
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
        }
        //Backup bazy
        public static DataTable sBackup(RalberiaSQLConnection connection, decimal usr_id, ref Int16 blad, ref string info)
        {
            // CommandTimeout 0 removes the client-side limit, so the call blocks until the server
            // finishes. usr_id is a decimal here, so AddWithValue sends a decimal parameter rather
            // than bigint. @blad and @info are read after Fill has closed the reader.
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "sBackup";
                select.CommandTimeout = 0; // dluga operacja 
                select.Parameters.AddWithValue("@usr_id", usr_id);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
            return table;
        }

        /// <summary>
        /// Same flow as sBackup but against sBackupAll: no timeout, the first result set is
        /// returned, and the status outputs are copied after Fill.
        /// </summary>
        public static DataTable sBackupAll(RalberiaSQLConnection connection, decimal usr_id, ref Int16 blad, ref string info)
        {
            DataTable table = new DataTable();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "sBackupAll";
                select.CommandTimeout = 0; // dluga operacja 
                select.Parameters.AddWithValue("@usr_id", usr_id);
                select.Parameters.Add("@blad", SqlDbType.SmallInt);
                select.Parameters["@blad"].Direction = ParameterDirection.Output;
                select.Parameters.Add("@info", SqlDbType.VarChar, 250);
                select.Parameters["@info"].Direction = ParameterDirection.Output;
                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
                blad = (Int16)select.Parameters["@blad"].Value;
                info = (string)select.Parameters["@info"].Value;
            }
            return table;
        }

        /// <summary>
        /// Fills a DataSet, so each result set rDruk returns becomes its own table, named Table,
        /// Table1, Table2 and so on in order.
        /// </summary>
        public static DataSet rDruk(RalberiaSQLConnection connection, bool czy_wplata, long dane_id, long okres_id, decimal kwota, bool czy_zus, long ksi_zus_id, bool czy_ryczalt)
        {
            DataSet table = new DataSet();
            using (SqlCommand select = connection.CreateCommand())
            {
                select.CommandType = CommandType.StoredProcedure;
                select.CommandText = "rDruk";
                select.Parameters.AddWithValue("@czy_wplata", czy_wplata);
                select.Parameters.AddWithValue("@dane_id", dane_id);
                select.Parameters.AddWithValue("@okres_id", okres_id);
                select.Parameters.AddWithValue("@kwota", kwota);
                select.Parameters.AddWithValue("@czy_zus", czy_zus);
                select.Parameters.AddWithValue("@ksi_zus_id", ksi_zus_id);
                select.Parameters.AddWithValue("@czy_ryczalt", czy_ryczalt);

                using (SqlDataAdapter dataAdapter = new SqlDataAdapter(select))
                {
                    dataAdapter.Fill(table);
                }
            }
            return table;
        }

        /// <summary>
        /// Creates a server login named nazwa with password haslo and default database
        /// connection.Baza, then adds it to the sysadmin role. Returns a message when the login
        /// already exists and null otherwise, so callers read a non-null result as a refusal. Null
        /// arguments are sent as empty strings.
        /// </summary>
        public static string CreateUser(RalberiaSQLConnection connection, string nazwa, string haslo)
        {
            //sprawdzić czy uzytkownik istnieje
            using (SqlCommand select = connection.CreateCommand())
            {
                // sys.server_principals is server-wide, so a login made for any database on the
                // instance counts; COUNT(*) is an int, which the cast relies on.
                select.CommandText = "SELECT COUNT(*) FROM sys.server_principals WHERE name = @nazwa";
                select.Parameters.AddWithValue("@nazwa", nazwa ?? string.Empty);
                if ((int)select.ExecuteScalar() > 0)
                {
                    return "Użytkownik o loginie " + nazwa + " już istnieje !";
                }
                else
                {
                    // The command and its @nazwa parameter are reused for this batch. CREATE LOGIN
                    // takes no variables, so the statement is built as text. QUOTENAME brackets
                    // the name and the database, and REPLACE doubles each quote in the password so
                    // it stays inside the N'...' literal; for example, ab'c becomes ab''c. IF NOT
                    // EXISTS repeats the check within the batch.
                    select.CommandText =
                        @"IF NOT EXISTS (SELECT * FROM sys.server_principals WHERE name = @nazwa)
BEGIN
	DECLARE @sql NVARCHAR(MAX)
	SET @sql = N'CREATE LOGIN ' + QUOTENAME(@nazwa) + N' 
		WITH PASSWORD=N''' + REPLACE(@haslo, N'''', N'''''') + N''', 
		DEFAULT_DATABASE=' + QUOTENAME(@baza) + N', 
		DEFAULT_LANGUAGE=[us_english]'
	EXEC (@sql)

	EXEC master.dbo.sp_addsrvrolemember @loginame = @nazwa, @rolename = N'sysadmin'
END";
                    select.Parameters.AddWithValue("@haslo", haslo ?? string.Empty);
                    select.Parameters.AddWithValue("@baza", connection.Baza ?? string.Empty);
                    // The batch returns no rows; Read and Close only run it to completion.
                    using (SqlDataReader rekord2 = select.ExecuteReader())
                    {
                        rekord2.Read();
                        rekord2.Close();
                    }
                }
            }
            return null;
        }
    }
}
