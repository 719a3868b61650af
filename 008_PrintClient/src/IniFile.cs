/*
 * Reads and writes single values in an ini-style text file. Each call rereads the whole file, so
 * the only state held is the path. Both reading and writing locate the key through Find, which
 * matches section and key ignoring case and surrounding spaces. A missing file makes
 * File.ReadAllLines throw.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace PrintClient
{
    /// <summary>
    /// Settings file of "[section]" headers and "key=value" lines. Every write saves the file at
    /// once; a missing key reads as an empty string.
    /// </summary>
    public class IniFile
    {
        private readonly string _fileName;

        public IniFile(string fileName)
        {
            _fileName = fileName;
        }

        public string ReadString(string section, string key)
        {
            var lines = File.ReadAllLines(_fileName);
            int i = Find(lines, section, key);
            // Returns the text after the first '=', trimmed: "port = COM3 " gives "COM3".
            return i < 0 ? "" : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        public void WriteString(string section, string key, string value)
        {
            var lines = new List<string>(File.ReadAllLines(_fileName));
            int i = Find(lines.ToArray(), section, key);
            if (i >= 0)
                lines[i] = key + "=" + value;
            else
            {
                // A new key goes directly under its section header. If the section is absent, a
                // header is appended at the end of the file first.
                int s = lines.FindIndex(l => l.Trim().Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase));
                if (s < 0)
                {
                    lines.Add("[" + section + "]");
                    s = lines.Count - 1;
                }
                lines.Insert(s + 1, key + "=" + value);
            }
            File.WriteAllLines(_fileName, lines);
        }

        /// <summary>
        /// Index of the key's line inside the section, or -1.
        /// </summary>
        private static int Find(string[] lines, string section, string key)
        {
            bool inSection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                // Any line starting with '[' ends the previous section. With duplicate section
                // headers, the first matching key in file order wins.
                if (line.StartsWith("["))
                    inSection = line.Equals("[" + section + "]", StringComparison.OrdinalIgnoreCase);
                else if (inSection && line.Contains("=") && line.Substring(0, line.IndexOf('=')).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                    return i;
            }
            return -1;
        }
    }
}
