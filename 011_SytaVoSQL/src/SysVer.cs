/*
 * Reads system version information over the caller's connection and optional transaction. Get
 * loads the newest row of dbo.SysVer in the current database. GetMax combines the SysVer tables of
 * every database listed in dbo.SysBaza and returns the highest version found. pSysVerFix runs the
 * pSysVerFix procedure, passing fix data in and back out, and returns its rows.
 */
using ZenriBex;
using System;
using System.Data.SqlClient;

namespace SytaVo.SQL
{
    /// <summary>
    /// Only Get creates instances, and the private setters make each SysVer read-only to callers.
    /// </summary>
    public class SysVer
    {
        /// <summary>
        /// Pole klucza
        /// </summary>
        public Int64 SysVer_id { get; private set; }
        /// <summary>
        /// Aktualna wersja systemu
        /// </summary>
        public Version Wersja { get; private set; }

        /// <summary>
        /// Holds the data_ins value from the same dbo.SysVer row.
        /// </summary>
        public DateTime Data_ins { get; private set; }

        private SysVer() { }

        /// <summary>
        /// Pobranie wersji
        /// </summary>        
        public static SysVer Get(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            // Stays null when dbo.SysVer has no rows, and null is then returned.
            SysVer versInf = null;

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                // The row with the highest sysver_id counts as the current version.
                command.CommandText = "SELECT TOP 1 sysver_id, wersja, data_ins FROM dbo.SysVer ORDER BY sysver_id DESC";
                command.Transaction = transakcja;
              
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    if (reader.Read())
                    {
                        versInf = new SysVer();
                        versInf.SysVer_id = (long)reader["sysver_id"];
                        // Version needs two to four dot-separated numbers, such as "2.5.1". Any
                        // other text throws, including a NULL, which ToString turns into an empty
                        // string.
                        versInf.Wersja = new Version(reader["wersja"].ToString());
                        versInf.Data_ins = (DateTime)reader["data_ins"];
                    }

                    reader.Close();
                }
            }

            return versInf;
        }

        /// <summary>
        /// Pobranie wersji
        /// </summary>        
        public static Version GetMax(RalberiaSQLConnection connection, SqlTransaction transakcja)
        {
            // Stays null when no database yields a non-NULL version.
            Version versInf = null;

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandType = System.Data.CommandType.Text;
                // Builds one dynamic query over the databases whose symbols are in dbo.SysBaza.
                // For symbols A and B it runs: SELECT wersja FROM (SELECT * FROM (SELECT TOP 1 'A'
                // as baza, … FROM [A]..SysVer ORDER BY sysver_id DESC) [A] UNION ALL …[B]…) DbAll.
                // That is the newest row of each database. QUOTENAME with a quote character makes
                // a string literal, and without one it makes a bracketed identifier.
                command.CommandText = @"
DECLARE @exeSQL nvarchar(MAX) = ''
DECLARE @baza nvarchar(100)

DECLARE cDokument CURSOR FOR SELECT symbol FROM dbo.SysBaza
OPEN cDokument FETCH NEXT FROM cDokument INTO @baza
WHILE @@FETCH_STATUS = 0
    BEGIN
    IF(@exeSQL <> '')
        SET @exeSQL += ' UNION ALL ' + CHAR(10)

    SET @exeSQL += 'SELECT * FROM (SELECT TOP 1 ' + QUOTENAME(@baza, '''') + ' as baza, sysver_id, wersja, data_ins FROM ' + QUOTENAME(@baza) + '..SysVer ORDER BY sysver_id DESC) ' + QUOTENAME(@baza)

    FETCH NEXT FROM cDokument INTO @baza
    END
CLOSE cDokument
DEALLOCATE cDokument

SET @exeSQL = 'SELECT wersja FROM (' + @exeSQL + ') DbAll'

EXECUTE(@exeSQL)";                
                command.Transaction = transakcja;
                
                using (SqlDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        // NULL values are skipped; the highest version is chosen by Version comparison.
                        if (reader["wersja"] == DBNull.Value)
                            continue;
                        // Version compares each component as a number, so "1.10" ranks above
                        // "1.9", which a string comparison would get wrong.
                        Version wersja = new Version(reader["wersja"].ToString());
                        if (versInf == null || wersja > versInf)
                            versInf = wersja;
                    }

                    reader.Close();
                }
            }

            return versInf;
        }

        /// <summary>
        /// Runs pSysVerFix for fix_uid and sends fix_data in. It then reads back the procedure's
        /// fix_data and the czy_frmInfo flag into the ref parameters and returns the result rows in
        /// dtInf.
        /// </summary>
        public static System.Data.DataTable pSysVerFix(RalberiaSQLConnection connection, System.Data.SqlClient.SqlTransaction transakcja, string fix_uid, ref string fix_data, ref bool czy_frmInfo)
        {
            System.Data.DataTable dtInf = new System.Data.DataTable();
            using (System.Data.SqlClient.SqlCommand sqlComm = connection.CreateCommand())
            {
                sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                sqlComm.CommandText = "pSysVerFix";
                sqlComm.Transaction = transakcja;

                sqlComm.Parameters.AddWithValue("@fix_uid", fix_uid);
                // InputOutput with size -1 (varchar(max)): the current fix_data is sent, and the
                // procedure's value replaces it on return.
                sqlComm.Parameters.Add("@fix_data", System.Data.SqlDbType.VarChar, -1).Direction = System.Data.ParameterDirection.InputOutput;
                sqlComm.Parameters["@fix_data"].Value = fix_data;
                // AddWithValue infers bit from the bool, and the direction is then set to Output.
                sqlComm.Parameters.AddWithValue("@czy_frmInfo", czy_frmInfo).Direction = System.Data.ParameterDirection.Output;

                connection.Fill(sqlComm, dtInf);

                // The outputs are read after connection.Fill returns, and a NULL in either one
                // would make its cast throw.
                czy_frmInfo = (bool)sqlComm.Parameters["@czy_frmInfo"].Value;
                fix_data = (string)sqlComm.Parameters["@fix_data"].Value;
            }
            return dtInf;
        }
    }
}
