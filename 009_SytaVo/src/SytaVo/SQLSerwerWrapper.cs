/*
 * Works with SQL Server Express on the local machine. It reads HKLM\Software\Microsoft\Microsoft
 * SQL Server to detect or list installed instances, and launches a setup executable with a command
 * line built from its settings. The settings only affect InstallExpress, because BuildCommandLine
 * reads the fields at launch time. So every property must be set before that call.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

using Microsoft.Win32;

namespace SytaVo
{
    class SQLSerwerWrapper
    {
        #region Fields
        public const string DefaultLocation = @"SqlExpress2008R2";

        private string instanceName = "SQLEXPRESS";
        private string sqlsvcaccount = "";
        private int enableranu = 1;
        private string skiprules = "";
        private bool addCurrentUserAsSqlAdmin = false;
        private bool iAcceptSQLServerLicenseTerms = false;
        private bool sqlSecurityMode = false;
        private string saPassword = "";
        private string sqlCollation = "";
        /// <summary>
        /// Defaults to the 32-bit setup file name under the relative folder in DefaultLocation.
        /// </summary>
        private string sqlExpressSetupFileLocation = System.IO.Path.Combine(DefaultLocation, X86FileName);
        #endregion




        #region Properties

        public string InstanceName { get => instanceName; set => instanceName = value; }

        public string SetupFileLocation { get => sqlExpressSetupFileLocation; set => sqlExpressSetupFileLocation = value; }

        public string Sqlsvcaccount { get => sqlsvcaccount; set => sqlsvcaccount = value; }

        public bool AddCurrentUserAsSqlAdmin { get => addCurrentUserAsSqlAdmin; set => addCurrentUserAsSqlAdmin = value; }

        public int Enableranu { get => enableranu; set => enableranu = value; }

        public string Skiprules { get => skiprules; set => skiprules = value; }

        public bool IAcceptSQLServerLicenseTerms { get => iAcceptSQLServerLicenseTerms; set => iAcceptSQLServerLicenseTerms = value; }

        public bool UseSQLSecurityMode { get => sqlSecurityMode; set => sqlSecurityMode = value; }

        /// <summary>
        /// Write-only: the value is only read back when it is inserted into the setup command line.
        /// </summary>
        public string SysadminPassword
        {
            set
            {
                saPassword = value;
            }
        }

        public string Collation { get => sqlCollation; set => sqlCollation = value; }

        public const string X64FileName = "SQLEXPR_x64_ENU";
        public const string X86FileName = "SQLEXPR32_x86_ENU.exe";
        #endregion




        #region Methods
        /// <summary>
        /// Returns true on the first subkey whose Setup\Edition value equals "Express Edition"
        /// exactly. A missing root key or no matching subkey gives false.
        /// </summary>
        public bool IsExpressInstalled()
        {
            using (RegistryKey sub = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server\"))
            {
                if (sub != null)
                {
                    string[] instanceNames = sub.GetSubKeyNames();

                    if (instanceNames.Length > 0)
                    {
                        foreach (string instance in instanceNames)
                        {
                            // Only subkeys named with an "MSSQL" prefix and a dot are treated as
                            // instances; other subkeys under the same key are skipped.
                            if (instance.StartsWith("MSSQL") && instance.Contains("."))
                            {
                                using (RegistryKey instanceSetup = sub.OpenSubKey(instance.ToString() + @"\Setup\"))
                                {
                                    if ((string)instanceSetup.GetValue("Edition") == "Express Edition")
                                        return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Makes two passes over the same subkeys. The first counts the matches so the three arrays
        /// can be sized, and the second fills them at the same index. The return value is the
        /// number filled. If the root key is absent or has no subkeys, 0 is returned and the
        /// caller's arrays are left as passed in.
        /// </summary>
        public int EnumSQLInstances(ref string[] strInstanceArray, ref string[] strEditionArray, ref string[] strVersionArray)
        {
            using (RegistryKey sub = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Microsoft SQL Server\"))
            {
                if (sub != null)
                {
                    string[] instanceNames = sub.GetSubKeyNames();

                    if (instanceNames.Length > 0)
                    {
                        int count = 0;

                        foreach (string instance in instanceNames)
                        {
                            if (instance.StartsWith("MSSQL") && instance.Contains("."))
                                count++;
                        }

                        strInstanceArray = new string[count];
                        strVersionArray = new string[count];
                        strEditionArray = new string[count];

                        int i = 0;
                        foreach (string instance in instanceNames)
                        {
                            if (instance.StartsWith("MSSQL") && instance.Contains("."))
                            {
                                using (RegistryKey key = sub.OpenSubKey(instance.ToString()))
                                {
                                    // GetValue("") reads the key's default (unnamed) value.
                                    strInstanceArray[i] = (string)key.GetValue("");
                                }

                                using (RegistryKey instanceSetup = sub.OpenSubKey(instance.ToString() + @"\Setup\"))
                                {
                                    strEditionArray[i] = (string)instanceSetup.GetValue("Edition");
                                    strVersionArray[i] = (string)instanceSetup.GetValue("Version");
                                }

                                i++;
                            }
                        }
                        return i;
                    }
                }
            }

            return 0;
        }

        /// <summary>
        /// Each option is appended with a leading space and only when set, so empty strings, false
        /// and an enableranu of 0 or less leave that option out. With the defaults the result is `
        /// /instancename="SQLEXPRESS" /enableranu=1`.
        /// </summary>
        private string BuildCommandLine()
        {
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(instanceName))
            {
                sb.Append(" /instancename=\"")
                    .Append(instanceName)
                    .Append("\"");
            }

            if (!string.IsNullOrEmpty(sqlsvcaccount))
            {
                sb.Append(" sqlsvcaccount=\"")
                    .Append(sqlsvcaccount)
                    .Append("\"");
            }

            if (addCurrentUserAsSqlAdmin)
            {
                sb.Append(" /AddCurrentUserAsSqlAdmin");
            }

            if (!string.IsNullOrEmpty(skiprules))
            {
                sb.Append(" /skiprules=").Append(skiprules);
            }

            if (iAcceptSQLServerLicenseTerms)
            {
                sb.Append(" /IAcceptSQLServerLicenseTerms");
            }

            // Only positive values are emitted; the field default of 1 means the switch is
            // included unless changed.
            if (enableranu > 0)
            {
                sb.Append(" /enableranu=").Append(enableranu);
            }

            if (sqlSecurityMode)
            {
                sb.Append(" SECURITYMODE=SQL");
            }

            if (!string.IsNullOrEmpty(saPassword))
            {
                sb.Append(" SAPWD=\"")
                    .Append(saPassword)
                    .Append("\"");
            }

            if (!string.IsNullOrEmpty(sqlCollation))
            {
                sb.Append(" SQLCOLLATION=\"")
                    .Append(sqlCollation)
                    .Append("\"");
            }

            return sb.ToString();
        }

        /// <summary>
        /// The fixed switches are followed by the optional ones from BuildCommandLine.
        /// UseShellExecute = false runs the file directly rather than through the shell.
        /// Process.Start returns once the process is launched, so true means setup was started, not
        /// that it finished or succeeded.
        /// </summary>
        public bool InstallExpress()
        {
            string commandline = "/qb /hideconsole /action=Install /features=SQL";

            commandline += BuildCommandLine();

            ProcessStartInfo psi = new ProcessStartInfo()
            {
                FileName = sqlExpressSetupFileLocation,
                Arguments = commandline,
                UseShellExecute = false

            };
            Process exproc = new Process();
            exproc.StartInfo = psi;

            return exproc.Start();
        }
        #endregion
    }
}
