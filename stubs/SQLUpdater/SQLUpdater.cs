// Stand-in for RalberiaSQLUpdater (the maker's database upgrade library: not in these files, and
// served by no registry), written from the calls of miroTraTools. An upgrade file is an assembly
// whose SQLUpdaterDataMiroTra classes carry the T-SQL that takes a database from VersjaFrom to
// VersjaTo; an older one, miroTraUpgrade_FFF_TTT.exe, carries its scripts as embedded .sql files.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace RalberiaSQLUpdater.Primitives
{
    public abstract class SQLUpdaterData
    {
        public string VersjaFrom { get; protected set; }
        public string VersjaTo { get; protected set; }

        /// <summary>
        /// The scripts of the step, run in this order; a line "GO" parts a script into batches.
        /// </summary>
        public abstract string[] Scripts { get; }
    }

    public class SQLUpdaterDataMiroTra : SQLUpdaterData
    {
        private readonly string[] _scripts;

        protected SQLUpdaterDataMiroTra() { }

        public SQLUpdaterDataMiroTra(string versjaFrom, string versjaTo, string[] scripts)
        {
            VersjaFrom = versjaFrom;
            VersjaTo = versjaTo;
            _scripts = scripts;
        }

        public override string[] Scripts
        {
            get { return _scripts; }
        }

        /// <summary>
        /// One updater for each public class of the file that derives from this one. The file is
        /// read into memory, so it is not locked and can be deleted afterwards.
        /// </summary>
        public static SQLUpdaterDataMiroTra[] LoadFromAssembly(string file)
        {
            return Assembly.Load(File.ReadAllBytes(file)).GetExportedTypes()
                .Where(t => typeof(SQLUpdaterDataMiroTra).IsAssignableFrom(t) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
                .Select(t => (SQLUpdaterDataMiroTra)Activator.CreateInstance(t))
                .ToArray();
        }

        /// <summary>
        /// miroTraUpgrade_253_260.exe goes from 2.5.3 to 2.6.0 with its .sql resources in name order.
        /// </summary>
        public static SQLUpdaterDataMiroTra LoadFromOldVersion(string file)
        {
            Match m = SQLUpdaterOptions.OldFileName.Match(Path.GetFileName(file));
            if (!m.Success)
                throw new ArgumentException("To nie jest plik aktualizacji: " + file);
            Assembly a = Assembly.Load(File.ReadAllBytes(file));
            List<string> scripts = new List<string>();
            foreach (string name in a.GetManifestResourceNames().Where(n => n.EndsWith(".sql", StringComparison.OrdinalIgnoreCase)).OrderBy(n => n))
            {
                using (StreamReader reader = new StreamReader(a.GetManifestResourceStream(name)))
                    scripts.Add(reader.ReadToEnd());
            }
            return new SQLUpdaterDataMiroTra(string.Join(".", m.Groups[1].Value.ToCharArray()), string.Join(".", m.Groups[2].Value.ToCharArray()), scripts.ToArray());
        }
    }

    /// <summary>
    /// An updater read from a downloaded upgrade file, handed on by the install wizard.
    /// </summary>
    public class SQLUpdaterDataMiroTraProxy : SQLUpdaterData
    {
        private readonly SQLUpdaterData _data;

        public SQLUpdaterDataMiroTraProxy(SQLUpdaterData data)
        {
            _data = data;
            VersjaFrom = data.VersjaFrom;
            VersjaTo = data.VersjaTo;
        }

        public override string[] Scripts
        {
            get { return _data.Scripts; }
        }

        public static List<SQLUpdaterDataMiroTraProxy> LoadFromAssembly(string file)
        {
            return SQLUpdaterDataMiroTra.LoadFromAssembly(file).Select(d => new SQLUpdaterDataMiroTraProxy(d)).ToList();
        }
    }

    public static class SQLUpdaterOptions
    {
        internal static readonly Regex OldFileName = new Regex(@"^miroTraUpgrade_(\d{3})_(\d{3})\.exe$", RegexOptions.IgnoreCase);

        public static bool IsUpdater(string file)
        {
            return OldFileName.IsMatch(Path.GetFileName(file));
        }
    }

    /// <summary>
    /// Runs one updater on one database.
    /// </summary>
    public class SQLUpdaterMain
    {
        private static readonly Regex Go = new Regex(@"^\s*GO\s*$", RegexOptions.IgnoreCase | RegexOptions.Multiline);
        private readonly SQLUpdaterData _data;

        /// <summary>
        /// Where each batch is written before it runs; none when empty.
        /// </summary>
        public string File_log { get; set; }

        public SQLUpdaterMain(SQLUpdaterData data)
        {
            _data = data;
        }

        /// <summary>
        /// Empty when the database (the connection's) stands at the version the updater starts
        /// from; else what stands in the way.
        /// </summary>
        public string UpgradeCheck(SqlConnection connection, string dbName)
        {
            using (SqlCommand command = new SqlCommand("SELECT TOP 1 wersja FROM dbo.SysVer ORDER BY sysver_id DESC", connection))
            {
                object wersja = command.ExecuteScalar();
                if (wersja == null || wersja == DBNull.Value)
                    return "Baza " + dbName + " nie ma zapisanej wersji !";
                if (new Version(wersja.ToString()).ToString(3) != new Version(_data.VersjaFrom).ToString(3))
                    return "Baza " + dbName + " jest w wersji " + wersja + ", aktualizacja jest z wersji " + _data.VersjaFrom + " !";
            }
            return "";
        }

        public void Upgrade(SqlConnection connection, string dbName, ProgressChangedEventHandler progress)
        {
            string[] scripts = _data.Scripts;
            for (int i = 0; i < scripts.Length; i++)
            {
                foreach (string batch in Go.Split(scripts[i]).Where(b => b.Trim().Length > 0))
                {
                    if (!string.IsNullOrEmpty(File_log))
                        File.AppendAllText(File_log, batch + Environment.NewLine + "GO" + Environment.NewLine);
                    using (SqlCommand command = new SqlCommand(batch, connection) { CommandTimeout = 0 })
                        command.ExecuteNonQuery();
                }
                if (progress != null)
                    progress(this, new ProgressChangedEventArgs((i + 1) * 100 / scripts.Length, dbName));
            }
        }
    }
}
