/*
 * Turns rows of a database list table into DatabaseDetails objects, one per row in row order,
 * deriving a full and a three-part Version from the wersja text. Licencja and LastBackup are not
 * filled by Parse and are left for callers to set.
 */
using System;
using System.Data;

namespace eu.miroTra.SQL
{
    public class DatabaseDetails
    {        
        public string DbName { get; protected set; }

        public string Nazwa { get; protected set; }

        public string Wersja { get; protected set; }

        public string WersjaInfo { get; protected set; }

        public Version VersionFull { get; protected set; }

        public Version VersionCompare { get; protected set; }

        public bool CzyAktywna { get; protected set; }

        public string FolderBackup { get; protected set; }

        public string FolderUpdate { get; protected set; }

        public string LastBackup { get; set; }

        public string SysUsrMod { get; protected set; }

        public ParametryLic Licencja { get; set; }

        /// <summary>
        /// Used by Parse before it assigns the row's columns.
        /// </summary>
        protected DatabaseDetails() { }

        public DatabaseDetails(string dbName)
        {
            this.DbName = dbName;
        }
        
        public static DatabaseDetails[] Parse(DataTable dt)
        {
            DatabaseDetails[] resultsDetail = new DatabaseDetails[dt.Rows.Count];

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DatabaseDetails details = new DatabaseDetails();

                // A direct unboxing cast, so a NULL czy_aktywna value throws InvalidCastException.
                details.CzyAktywna = (bool)dt.Rows[i]["czy_aktywna"];
                details.DbName = dt.Rows[i]["symbol"].ToString();
                details.FolderBackup = dt.Rows[i]["folder_backup"].ToString();
                details.FolderUpdate = dt.Rows[i]["folder_update"].ToString();
                details.Nazwa = dt.Rows[i]["nazwa"].ToString();
                details.Wersja = dt.Rows[i]["wersja"].ToString();
                details.WersjaInfo = dt.Rows[i]["wersja_info"].ToString();
                details.SysUsrMod = dt.Rows[i]["sys_usr_mod"].ToString();
                details.VersionFull = new Version(details.Wersja);
                details.VersionCompare = new Version(details.VersionFull.ToString(3));

                resultsDetail[i] = details;
            }

            return resultsDetail;
        }        

        public override string ToString()
        {
            return this.DbName + ", " + this.WersjaInfo;
        }
    }
}
