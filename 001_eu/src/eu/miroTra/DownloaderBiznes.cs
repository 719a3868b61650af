/*
 * Reads the details and license parameters of every database visible on a SQL connection and
 * reduces them to a NIP, a highest version, the earliest data_abn date and a flag for any
 * SysUsrMod value. These values are added as query parameters to versionXmlUrl, which is rebuilt
 * after each InitDBs call. Version and file lookups then walk DataFile.wersje and build URLs as
 * BaseUrl, "/wersje", the three-part version and a file name.
 */
using eu.miroTra.SQL;
using eu.miroTra.XML;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace eu.miroTra
{
    public class DownloaderBiznes : Downloader
    {
        private const String URL_WERSJE = "/wersje";

        public BiznesVersion DbMinVersion { get; private set; }
        public String DbNip { get; private set; }
        public DateTime DataAbn { get; private set; }
        public Boolean IsSysUsrModyfication { get; private set; }

        /// <summary>
        /// Databases from the last InitDBs call; the same list object is cleared, refilled and
        /// returned.
        /// </summary>
        public List<DatabaseDetails> _bazy = new List<DatabaseDetails>();

        // ---------------------------------------------------------------
        public DownloaderBiznes(Boolean useLocalRepository)
            : base(useLocalRepository)
        {
            DbNip = "";
            DbMinVersion = null;
            versionUrlInit();
        }

        public override void Init()
        {
            base.Init();
        }

        /// <summary>
        /// Keeps a running maximum: an entry qualifies if it was published on or before DataAbn and
        /// its app_version is at least the current best, so entries 1.2.0 and 1.3.0 both published
        /// in time give 1.3.0. With updateInfo set, only entries flagged UpdateInfo count; if none
        /// qualify, a default BiznesVersion is returned.
        /// </summary>
        public BiznesVersion GetMaxAbnVersion(Boolean updateInfo = false)
        {
            BiznesVersion version = new BiznesVersion();
            foreach (Wersja w in DataFile.wersje)
            {
                if (w.data_pub <= DataAbn && w.app_version >= version.Full && (!updateInfo || w.UpdateInfo))
                    version = new BiznesVersion(w.app_version);
            }
            return version;
        }

        /// <summary>
        /// In the constructor DbMinVersion is null and DbNip empty, so only the bare link is used;
        /// after InitDBs the version and nip parameters are appended.
        /// </summary>
        private void versionUrlInit()
        {
            versionXmlUrl = CreateSlink(SLINK_VERSION_MIROTRA);
            if (DbMinVersion != null)
                versionXmlUrl += "&version=" + DbMinVersion.Full;
            if (!String.IsNullOrEmpty(DbNip))
                versionXmlUrl += "&nip=" + DbNip;
        }

        public List<DatabaseDetails> InitDBs(RalberiaSQLConnection conn)
        {
            DatabaseDetails[] dbs = DatabaseDetails.Parse(Scripts.ExecuteScript(conn, Scripts.GetDbInfoScript()).Tables[0]);
            foreach (DatabaseDetails db in dbs)
            {
                DataSet ds = Scripts.ExecuteScript(conn, Scripts.GetParametryScript(db.DbName));
                db.Licencja = ParametryLic.Parse(ds.Tables[0]);
            }
            // Zachowujemy datę ostatniej kopii
            foreach (DatabaseDetails db in dbs)
            {
                foreach (DatabaseDetails biznesDb in _bazy)
                {
                    if (db.DbName == biznesDb.DbName)
                        db.LastBackup = biznesDb.LastBackup;
                }
            }

            // Must come after the copy loop above, which reads the previous entries before they
            // are dropped.
            _bazy.Clear();
            IsSysUsrModyfication = false;
            DataAbn = DateTime.MinValue;
            foreach (DatabaseDetails db in dbs)
            {
                _bazy.Add(db);
                if (!String.IsNullOrEmpty(db.Licencja?.nip))
                    DbNip = db.Licencja.nip;
                // Replaced whenever its Full is lower than a database's VersionCompare, so it ends
                // at the highest value seen despite its name.
                if (DbMinVersion == null || DbMinVersion.Full < db.VersionCompare)
                    DbMinVersion = new BiznesVersion(db.VersionFull);
                IsSysUsrModyfication |= !String.IsNullOrEmpty(db.SysUsrMod);
                // MinValue serves as unset, so the earliest data_abn across all databases is kept.
                if (DataAbn == DateTime.MinValue || db.Licencja.data_abn < DataAbn)
                    DataAbn = db.Licencja.data_abn;
            }

            versionUrlInit();

            return _bazy;
        }

        public enum FileType
        {
            Db, Upgrade
        }

        public Download_file GetFileUrl(Version wersja, FileType fileType)
        {
            // DataFile is null until the version listing has been loaded.
            if (DataFile == null)
                throw new TypeInitializationException(this.GetType().Name, null);

            foreach (Wersja v in DataFile.wersje)
            {
                if (v.db_version == wersja)
                {
                    switch (fileType)
                    {
                        case FileType.Db:
                            // Db files target the absolute current directory, while upgrade files
                            // get the relative ".".
                            return new Download_file(BaseUrl + URL_WERSJE + "/" + wersja.ToString(3) + "/" + v.db_file,
                                                    Path.GetFullPath("."), v.db_file_id);

                        case FileType.Upgrade:
                            return new Download_file(BaseUrl + URL_WERSJE + "/" + wersja.ToString(3) + "/" + v.upgrade_file,
                                                    ".", v.upgrade_file_id);
                    }
                }
            }
            throw new Exception("Nie znaleziono wersji " + wersja.ToString());
        }

        public Download_file GetBiznesFilesUrls(Version wersja, String file)
        {
            if (DataFile == null)
                throw new TypeInitializationException(this.GetType().Name, null);

            foreach (Wersja v in DataFile.wersje)
            {
                if (v.db_version == wersja)
                {
                    foreach (Plik f in v.pliki)
                    {
                        // A file matches by name without extension, or by name plus "_" and the
                        // three-part version as prefix: "raport.xml" with version 1.2.3 matches
                        // "raport_1.2.3.zip". The first matching entry wins.
                        if (Path.GetFileNameWithoutExtension(f.path) == Path.GetFileNameWithoutExtension(file) ||
                            Path.GetFileNameWithoutExtension(f.path).StartsWith(Path.GetFileNameWithoutExtension(file) + "_" + wersja.ToString(3)))
                            return new Download_file(BaseUrl + URL_WERSJE + "/" + wersja.ToString(3) + "/" + f.path, "", f.id);
                    }
                    // Once the version is found but holds no matching file, this throws without
                    // checking later entries.
                    throw new FileNotFoundException("!!! nie znaleziono pliku !!!", file);
                }
            }
            throw new Exception("Nie znaleziono wersji " + wersja.ToString());
        }
    }
}
