/*
 * Locates and launches installers for SQL Server Express and a ReportViewer update.
 * GetLocalInstallerFile looks in the current working directory and returns a full path or null;
 * CreateInstalatorArguments builds the matching command line; Install runs the two together
 * elevated and blocks until the installer exits. A program passed to the overload that does not
 * handle it yields an empty argument string.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Security.Cryptography;
using System.IO;
using System.Xml.Serialization;
using eu.miroTra.XML;
using System.Diagnostics;
using System.Windows.Forms;

namespace eu.miroTra.SQL
{
    public class Installer
    {
        public enum InstallatorProgram
        {
            SQLServer,
            ReportViewer
        }

        public const string INSTALLER_SQL_FILE_X86 = "SQLEXPR_x86_ENU.exe";
        public const string INSTALLER_SQL_FILE_X64 = "SQLEXPR_x64_ENU.exe";

        /// <summary>
        /// The WT variants are checked before the plain installers of the same bitness.
        /// </summary>
        public const string INSTALLER_SQL_FILE_X86_WT = "SQLEXPRWT_x86_ENU.exe";
        public const string INSTALLER_SQL_FILE_X64_WT = "SQLEXPRWT_x64_ENU.exe";

        public const string INSTALLER_REPORTVIEWER_2010_SP1_FILE = "ReportViewer 2010 SP1.exe";
        public const string INSTALLER_REPORTVIEWER_2010_FILE = "ReportViewer 2010.exe";
        
        public const string SERWER_USER = "sa";
        public const string SERWER_PASSWORD = "<SA_PASSWORD>";
        public const string SERWER_INSTANCE = "MIROTRA";

        /// <summary>
        /// Covers ReportViewer only; SQLServer needs the overload taking a password and an
        /// instance.
        /// </summary>
        public static string CreateInstalatorArguments(InstallatorProgram program)
        {
            if (program == InstallatorProgram.ReportViewer)
            {
                return @"/norestart /passive /showfinalerror";
            }
            return "";
        }

        public static string CreateInstalatorArguments(InstallatorProgram program, string saPassword, string instance)
        {
            if (program == InstallatorProgram.SQLServer)
            {
                // Unattended install with SQL authentication and a Polish case-sensitive
                // collation. A null or empty instance falls back to MSSQLSERVER, e.g. instance ""
                // ends the line with /INSTANCENAME=MSSQLSERVER, while SERWER_INSTANCE gives
                // /INSTANCENAME=MIROTRA.
                return @"/QS /hideconsole /ACTION=Install /SkipRules=RebootRequiredCheck /FEATURES=SQL /SQLCOLLATION=SQL_Polish_CP1250_CS_AS /SQLSVCACCOUNT=""NT AUTHORITY\Network Service"" /SQLSVCStartupType=Automatic /AddCurrentUserAsSqlAdmin=True /ENABLERANU=1 /SECURITYMODE=SQL /AGTSVCSTARTUPTYPE=Manual /IACCEPTSQLSERVERLICENSETERMS=True /BROWSERSVCSTARTUPTYPE=Manual" +
                    @" /SAPWD=""" + saPassword + @"""" + @" /INSTANCENAME=" + (String.IsNullOrEmpty(instance) ? "MSSQLSERVER" : instance);
            }
            return "";
        }

        /// <summary>
        /// Sprawdza czy w folderze jest dostępny plik instalatora dla wybranego parametru
        /// </summary>
        /// <param name="program">Instalator programu</param>
        /// <returns>Pełna ścieżka do pliku instalatora, jeśli plik nie istnieje, zwracana jest wartość NULL</returns>
        public static string GetLocalInstallerFile(InstallatorProgram program)
        {
            // Resolved against the process's current working directory, not the executable's
            // folder.
            string path = Path.GetFullPath(".");
            switch (program)
            {
                case InstallatorProgram.SQLServer:

                    // Only the installers matching the operating system's bitness are considered.
                    if (Environment.Is64BitOperatingSystem)
                    {
                        if (File.Exists(Path.Combine(path, INSTALLER_SQL_FILE_X64_WT))) return Path.Combine(path, INSTALLER_SQL_FILE_X64_WT);
                        if (File.Exists(Path.Combine(path, INSTALLER_SQL_FILE_X64))) return Path.Combine(path, INSTALLER_SQL_FILE_X64);
                    }
                    else
                    {
                        if (File.Exists(Path.Combine(path, INSTALLER_SQL_FILE_X86_WT))) return Path.Combine(path, INSTALLER_SQL_FILE_X86_WT);
                        if (File.Exists(Path.Combine(path, INSTALLER_SQL_FILE_X86))) return Path.Combine(path, INSTALLER_SQL_FILE_X86);
                    }

                    break;
                case InstallatorProgram.ReportViewer:

                    //Zamiast pełnego ReportViewera webie instalujemy tylko akutalizację.
                    if (File.Exists(Path.Combine(path, INSTALLER_REPORTVIEWER_2010_SP1_FILE))) return Path.Combine(path, INSTALLER_REPORTVIEWER_2010_SP1_FILE);

                    break;
            }

            // Reached when no candidate file exists for the chosen program.
            return null;
        }

        
        /// <summary>
        /// Starts the installer through the shell so the runas verb can request elevation, then
        /// blocks the calling thread until the process exits.
        /// </summary>
        public static void Install(string instalatorPath, string arguments)
        {
            Process instalatorProcess = new Process();

            instalatorProcess.StartInfo.FileName = instalatorPath;
            instalatorProcess.StartInfo.Arguments = arguments;

            instalatorProcess.StartInfo.UseShellExecute = true;
            instalatorProcess.StartInfo.CreateNoWindow = true;
            // Declining the elevation prompt makes Start throw a Win32Exception.
            instalatorProcess.StartInfo.Verb = @"runas";

            instalatorProcess.Start();
            instalatorProcess.WaitForExit();
        }
    }
}
