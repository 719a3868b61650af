/*
 * Produces T-SQL batches for SQL Server database inventory, backup, restore, lookup and
 * maintenance, and runs them through ExecuteScript, which fills a DataSet with every result set a
 * batch returns. The builder methods only return text. LogFile is static state shared by all
 * calls, and when it is set each executed script is appended to it first. Caller-supplied names
 * and paths enter the text only through EscapeLiteral or EscapeIdentifier, chosen by whether the
 * value lands in a quoted string or a bracketed name.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

using ZenriBex;

namespace eu.miroTra.SQL
{
    public class Scripts
    {
        //Wlaczenie tworzenia dzinnika aktualizacji
        public static string LogFile { get; set; }

        /// <summary>
        /// Doubles single quotes so the value fits inside a '...' literal, e.g. a'b becomes a''b;
        /// null stays null, which string concatenation adds as nothing.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Doubles closing brackets for use inside [...], e.g. a]b gives [a]]b]; opening brackets
        /// need no escape there.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return value == null ? null : value.Replace("]", "]]");
        }

        #region Scripts
        /// <summary>
        /// Runs only when dbo.SysBaza exists in the current database. A cursor walks SysBaza by
        /// symbol, and for each symbol dynamic SQL reads the SysVer row with the highest sysver_id
        /// (its version, and that version with its insert time to the minute), the ParametrySys
        /// folders, and a flag text when SysVerModUsr exists there with rows where czy_arch = 0.
        /// Each database gets one #Baza row.
        /// </summary>
        public static string GetDbInfoScript()
        {
            // The info column depends on whether DB_NAME() is among the symbols: if not, every row
            // gets the same error text; otherwise only rows with czy_aktywna = 0 get a message.
            return @"IF	EXISTS(SELECT TOP 1 1 FROM sys.objects WHERE object_id = OBJECT_ID(N'[dbo].[SysBaza]') AND type in (N'U'))
    BEGIN
    SET NOCOUNT ON

    DECLARE @baza varchar(30) = ''-- symbol bazy danych...nazwa w MSSQL
    DECLARE @baza_nazwa varchar(200) = ''-- nazwa klienta przypisana do bazy
    DECLARE @czy_aktywna bit = 0
    DECLARE @exeSQL nvarchar(1000)
    DECLARE @param nvarchar(1000)
    DECLARE @wersja varchar(40)
    DECLARE @wersja_info varchar(40)
    DECLARE @folder_backup varchar(255)
    DECLARE @folder_update varchar(255)
    DECLARE @sys_usr_mod varchar(MAX) = ''

    IF OBJECT_ID(N'tempdb..#Baza', N'U') IS NOT NULL DROP TABLE #Baza
	CREATE TABLE #Baza(
        symbol varchar(30) NOT NULL,
        nazwa varchar(200) NOT NULL,
        wersja varchar(10) NOT NULL,
        wersja_info varchar(40) NOT NULL,
        czy_aktywna bit NOT NULL,
        folder_backup varchar(255) NOT NULL,
        folder_update varchar(255) NOT NULL,
        sys_usr_mod varchar(MAX) NOT NULL,
        PRIMARY KEY CLUSTERED(symbol ASC)WITH(IGNORE_DUP_KEY = OFF))

	DECLARE cBaza CURSOR FOR SELECT symbol, nazwa, czy_aktywna FROM dbo.SysBaza ORDER BY symbol

    OPEN cBaza FETCH NEXT FROM cBaza INTO @baza, @baza_nazwa, @czy_aktywna

    WHILE @@FETCH_STATUS = 0

        BEGIN
        SET @exeSQL = N'SELECT TOP 1 @wynik=wersja, @wynik_o=wersja + ''  ['' + CONVERT(varchar(16), data_ins, 120) + '']'' FROM ' + @baza + '.dbo.SysVer ORDER BY sysver_id DESC'

        SET @param = N'@wynik varchar(40) OUT, @wynik_o varchar(40) OUT'

        EXECUTE sp_executesql @exeSQL, @param, @wynik = @wersja OUTPUT, @wynik_o = @wersja_info OUTPUT

            SET @exeSQL = N'SELECT @wynik=kopia_folder, @wynik_fu=folder_update FROM ' + @baza + '.dbo.ParametrySys'

        SET @param = N'@wynik varchar(255) OUT, @wynik_fu varchar(255) OUT'

        EXECUTE sp_executesql @exeSQL, @param, @wynik = @folder_backup OUTPUT, @wynik_fu = @folder_update OUTPUT

            SET @exeSQL = N'
            SET @wynik = ''''

            IF EXISTS(SELECT TOP 1 * FROM ' + @baza +'.sys.objects WHERE name = (N''SysVerModUsr'') AND type in (N''U''))
				SELECT @wynik = ''Istnieją zapisy w tabeli modyfikacji procedur'' FROM ' + @baza +'.dbo.SysVerModUsr WHERE czy_arch = 0'

        SET @param = N'@wynik varchar(255) OUT'

        EXECUTE sp_executesql @exeSQL, @param, @wynik = @sys_usr_mod OUTPUT

          INSERT INTO #Baza(symbol, nazwa, wersja, wersja_info, czy_aktywna, folder_backup, folder_update, sys_usr_mod) 
			VALUES(@baza, @baza_nazwa, @wersja, @wersja_info, @czy_aktywna, @folder_backup, @folder_update, @sys_usr_mod)


        FETCH NEXT FROM cBaza INTO @baza, @baza_nazwa, @czy_aktywna

        END
    CLOSE cBaza
    DEALLOCATE cBaza
    ---------------------------------------------------------------------------------------------- -
    --AKTUALIZACJA MOŻLIWOŚCI REINSTALACJI

    --UPDATE #Baza SET czy_reinstal=NULL WHERE (czy_aktywna=0) OR (LEFT(wersja,5)<>'1.3.4')
	---------------------------------------------------------------------------------------------- -
    --SELECT BAZ DANYCH ...

    --JEŚLI W WYBRANYCH BAZACH NIE MA BAZY ZGODNEJ Z BAZĄ ZADEKLAROWANĄ PRZY POŁĄCZENIU ... TO BŁĄD ... PRAWDOPODOBNIE BŁEDNE WPISY W SysBaza
    IF  NOT EXISTS(SELECT TOP 1 1 FROM #Baza WHERE (symbol=DB_NAME()))
		BEGIN

        SELECT czy_aktywna, symbol, nazwa, wersja, wersja_info, 'Błędne zapisy SysBaza ... Konieczny kontakt z serwisem ...' as info, folder_backup, folder_update, sys_usr_mod FROM #Baza ORDER BY symbol
		END
    ELSE --IF   EXISTS(SELECT TOP 1 1 FROM #Baza WHERE (symbol<>DB_NAME()))
		BEGIN

        SELECT czy_aktywna, symbol, nazwa, wersja, wersja_info, CASE WHEN czy_aktywna = 0 THEN 'Baza nie jest aktywna !' ELSE '' END as info, folder_backup, folder_update, sys_usr_mod FROM #Baza ORDER BY symbol
		END


    IF OBJECT_ID(N'tempdb..#Baza', N'U') IS NOT NULL DROP TABLE #Baza
	
	---------------------------------------------------------------------------------------------- -
    END";
        }

        /// <summary>
        /// Reads the instance's default backup folder from the registry and returns it as one
        /// unnamed value.
        /// </summary>
        public static string GetDbBackupsDirectory()
        {
            return @"
declare @DefaultBackup nvarchar(512)

exec master.dbo.xp_instance_regread N'HKEY_LOCAL_MACHINE', N'Software\Microsoft\MSSQLServer\MSSQLServer', N'BackupDirectory', @DefaultBackup output

select @DefaultBackup";
        }

        /// <summary>
        /// Two result sets come back: Tables[0] holds kopia_folder as backup_dir, and Tables[1]
        /// holds that folder's entries from xp_dirtree, one level deep with files included.
        /// </summary>
        public static string GetDbBackupsListScript()
        {
            return @"
DECLARE @backup_dir varchar(250)

SELECT @backup_dir=kopia_folder FROM dbo.ParametrySys

SELECT @backup_dir backup_dir

exec xp_dirtree @backup_dir, 1, 1";
        }

        /// <summary>
        /// The file path is directory, then a separator unless directory already ends with one,
        /// then dbName, '_' and the style 20 GETDATE() timestamp with '-', ':' and ' ' turned into
        /// '_', e.g. D:\Backups and ABC give D:\Backups\ABC_yyyy_MM_dd_HH_mm_ss.bak. INIT
        /// overwrites backup sets already in that file.
        /// </summary>
        public static string GetDbBackupScript(string dbName, string directory)
        {
            // After USE [master], DB_NAME() is master, so '/' is chosen only when a
            // sys.master_files row with that logical name has '/' in its physical path. dbName is
            // escaped once as a literal and once as an identifier.
            return @"USE [master]
DECLARE @name varchar(200)		= ''
DECLARE @file varchar(200)		= '" + EscapeLiteral(directory) + @"'
DECLARE @separator varchar(1)	= '\'	--Separator plików Windows/Linux

IF	EXISTS(SELECT TOP 1 1 FROM sys.master_files mf WHERE mf.[name] = DB_NAME() AND CHARINDEX('/', mf.physical_name)>0) 
    SET @separator='/'

SET @name = 'Backup bazy: " + EscapeLiteral(dbName) + @" wykonany ' + CONVERT(varchar(30), GETDATE(), 20) + ' przez miroTraTools'
SET @file = @file + CASE WHEN RIGHT(RTRIM(@file),1)=@separator THEN '' ELSE @separator END + '" + EscapeLiteral(dbName) + @"_' + REPLACE(REPLACE(REPLACE(Convert(varchar(30), GETDATE(), 20), '-', '_'), ':', '_'), ' ', '_') + '.bak'
---------------------------------------------------------------------------------------------------
BACKUP DATABASE [" + EscapeIdentifier(dbName) + @"] TO DISK = @file 
	WITH NOFORMAT, NO_COMPRESSION, INIT, NAME = @name, SKIP, STATS = 10;

SELECT @file as plik, 'Pomyślnie wykonano kopie do pliku :' + @file as info";
        }

        /// <summary>
        /// For a new name the database is created first so SQL Server picks default file paths, and
        /// the restore moves the logical files miroTra and miroTra_log there. A failed restore
        /// drops the database only when dbo.SysVer is missing, then re-raises the error.
        /// </summary>
        public static string GetDbRestoreScript(string dbName, string backup_file)
        {
            // The new-database branch restores into the data (type 0) and log (type 1) paths of
            // the empty database it just created, then runs pBazaNazwa there. CATCH re-raises the
            // original message, severity and state to the caller. An existing database is
            // overwritten in place with REPLACE, without MOVE or pBazaNazwa.
            return @"USE [master]

IF (DB_ID('" + EscapeLiteral(dbName) + @"') IS NULL)
    BEGIN
    DECLARE @file_mdf nvarchar(200)
    DECLARE @file_ldf nvarchar(200)
    DECLARE @backup nvarchar(200) = N'" + EscapeLiteral(backup_file) + @"'

    -- Zakładamy bazę aby wiedzieć gdzie znajdą się jej pliki i zapodać to potem do RESTORE
    CREATE DATABASE [" + EscapeIdentifier(dbName) + @"]

    SELECT TOP 1 @file_mdf = physical_name FROM sys.master_files WHERE database_id=DB_ID('" + EscapeLiteral(dbName) + @"') AND type=0
    SELECT TOP 1 @file_ldf = physical_name FROM sys.master_files WHERE database_id=DB_ID('" + EscapeLiteral(dbName) + @"') AND type=1

    SET @file_mdf = N'' + @file_mdf
    SET @file_ldf = N'' + @file_ldf

    BEGIN TRY      
        RESTORE DATABASE [" + EscapeIdentifier(dbName) + @"]
	        FROM  DISK=@backup
	        WITH  FILE=1, NOUNLOAD, STATS=10, RECOVERY, REPLACE,  
	        MOVE N'miroTra' TO @file_mdf,  
	        MOVE N'miroTra_log' TO @file_ldf

        -- Odpalamy procedure odbudowującą nazwę bazy w tabelach systemu miroTra
        exec [" + EscapeIdentifier(dbName) + @"].dbo.pBazaNazwa
    END TRY  
    BEGIN CATCH  
        -- Sprawdzamy czy siecoś udało ... jeśli nie ma podstawowej tabeli usuwamy bazę
        IF (OBJECT_ID('" + EscapeLiteral(dbName) + @".dbo.SysVer') IS NULL)
        BEGIN
        DROP DATABASE [" + EscapeIdentifier(dbName) + @"]
        END

        DECLARE @ErrorMessage NVARCHAR(4000);
        DECLARE @ErrorSeverity INT;
        DECLARE @ErrorState INT;

        SELECT 
            @ErrorMessage = ERROR_MESSAGE(),
            @ErrorSeverity = ERROR_SEVERITY(),
            @ErrorState = ERROR_STATE();

        RAISERROR (@ErrorMessage, -- Message text.
                   @ErrorSeverity, -- Severity.
                   @ErrorState -- State.
                   );
    END CATCH  
    END
ELSE
    BEGIN
    SET @backup = N'" + EscapeLiteral(backup_file) + @"'
    RESTORE DATABASE [" + EscapeIdentifier(dbName) + @"] 
	    FROM  DISK=@backup
	    WITH  FILE=1, NOUNLOAD, STATS=10, RECOVERY, REPLACE
    END";
        }

        public static string GetParametryScript(string dbName)
        {
            // The two-dot name uses the database's default schema, and only the row with the
            // highest dane_id comes back.
            return "SELECT TOP 1 * FROM [" + EscapeIdentifier(dbName) + "]..ParametryLic ORDER BY dane_id DESC";
        }

        public static string GetDbExistsScript(string dbName)
        {
            // Returns one value, NULL when no database has that name.
            return "SELECT DB_ID('" + EscapeLiteral(dbName) + "')";
        }

        public static string[] GetDbShringScript(string dbName)
        {
            // Three batches run in order: reindex, statistics update, shrink. The first two act on
            // the connection's current database, and the shrink acts on dbName by id.
            // sp_MSforeachtable puts each table name in place of ?, and the doubled quotes become
            // plain quotes around it.
            return new[]
                           {
                               @"-- REINDEX BAZY DANYCH
EXECUTE sp_MSforeachtable 'dbcc dbreindex(""?"")'",
                               @"EXECUTE sp_updatestats",
                               @"DECLARE @database_id int
SET @database_id = DB_ID('" + EscapeLiteral(dbName) + @"')
DBCC SHRINKDATABASE(@database_id)"
                           };
        }
        #endregion
        /// <summary>
        /// The whole text runs as one command, so it cannot contain GO lines. Each result set
        /// becomes a DataTable in order, and SQL errors from Fill reach the caller.
        /// </summary>
        public static DataSet ExecuteScript(RalberiaSQLConnection connection, string script)
        {
            var result = new DataSet();
            using (var command = connection.CreateCommand())
            {
                command.CommandType = CommandType.Text;
                command.CommandText = script;
                // Zero removes the time limit, so long backups, restores and shrinks are not cut
                // off.
                command.CommandTimeout = 0;
                if (!String.IsNullOrEmpty(LogFile) )
                {
                    // A failed log write is ignored and the script still runs.
                    try
                    {
                        // The trailing GO line lets the log be replayed batch by batch in tools
                        // that honor GO.
                        System.IO.File.AppendAllText(LogFile, script + Environment.NewLine + "GO" + Environment.NewLine);
                    }
                    catch { }
                }
                // Fill opens a closed connection and closes it afterwards; the using blocks
                // dispose the adapter and command even if Fill throws.
                using (var adapter = new SqlDataAdapter(command)) adapter.Fill(result);

            }
            return result;
        }
    }
}
