/*
 * XML shape of one wersja catalogue entry; version numbers travel as the string attributes db_ver
 * and app_ver, wrapped by non-serialized Version properties, with files listed as plik children.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace eu.miroTra.XML
{
    [Serializable()]
    public class Wersja
    {
        [XmlAttribute]
        public string db_ver;

        [XmlIgnore]
        public Version db_version
        {
            // Parsed on each read, so a null db_ver throws ArgumentNullException and a malformed
            // one throws too; the setter stores Version.ToString, e.g. 1.2.3.
            get { return new Version(db_ver); }
            set { db_ver = value.ToString(); }
        }

        [XmlAttribute]
        public string app_ver;

        [XmlIgnore]
        public Version app_version
        {
            get { return new Version(app_ver); }
            set { app_ver = value.ToString(); }
        } 
        

        [XmlAttribute]
        public DateTime data_pub { get; set; }

        [XmlAttribute]
        public string upgrade_file { get; set; }

        [XmlAttribute]
        public string upgrade_file_id { get; set; }
        
        [XmlAttribute]
        public string db_file { get; set; }

        [XmlAttribute]
        public string db_file_id { get; set; }

        [XmlAttribute("update_info")]
        public bool UpdateInfo { get; set; }

        [XmlElement("plik")]
        public List<Plik> pliki { get; set; }
    }


}
