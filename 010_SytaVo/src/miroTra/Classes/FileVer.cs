/*
 * Reads a plain-text version file into a main Version plus a list of named module versions. The
 * first line must parse as a Version. Each later non-empty line must be exactly a name and a
 * version separated by one space, and lines that don't fit are skipped. An empty file or an
 * unparsable first line yields version 1.0 with no modules.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace miroTra.Classes
{
    public class FileVer
    {
        public Version MainVersion { get; private set; }
        public FileVersionModule[] ModulesVeriosns { get; private set; }

        /// <summary>
        /// Chains to the two-argument constructor with an empty array, so ModulesVeriosns is not
        /// null on this path.
        /// </summary>
        public FileVer(Version mainVersion) : this(mainVersion, new FileVersionModule[] { })
        {
            MainVersion = mainVersion;
        }
        public FileVer(Version mainVersion, FileVersionModule[] modulesVeriosns)
        {
            MainVersion = mainVersion;
            ModulesVeriosns = modulesVeriosns;
        }
        public class FileVersionModule
        {
            public Version Version { get; private set; }
            public string ModuleName { get; private set; }
            public FileVersionModule(Version version, string moduleName)
            {
                Version = version;
                ModuleName = moduleName;
            }

        }
        public static FileVer Read(string filename)
        {
            // ReadAllLines throws if the file is missing or unreadable; the 1.0 fallback does not
            // cover that case.
            var fileContent = System.IO.File.ReadAllLines(filename);
            Version mainVer;
            if (fileContent.Length > 0 && Version.TryParse(fileContent[0], out mainVer))
            {
                var modules = new List<FileVersionModule>();
                for (int i=1; i < fileContent.Length; i++)
                    if (!String.IsNullOrEmpty(fileContent[i]))
                    {
                        // Example: "Core 1.4" splits into ["Core", "1.4"] and becomes module Core
                        // at 1.4, while "Core  1.4" with two spaces gives three parts and is
                        // dropped.
                        var values = fileContent[i].Split(new char[] { ' ' });
                        Version ver;
                        if (values.Length == 2 && Version.TryParse(values[1], out ver))
                            modules.Add( new FileVersionModule(ver, values[0]));
                    }

                return new FileVer(mainVer, modules.ToArray());
            }
            else
                return new FileVer(new Version(1,0));
        }
    }
}
