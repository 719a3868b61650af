/*
 * Loads and saves the cloud settings file config_cloud.xml, resolved against the current working
 * directory. CloudConfig.Parse peeks at the root's first child to decide the concrete type, then
 * lets XmlSerializer read the file as CloudConfigOpenVpn. CreateBasedOnProfile encrypts a profile
 * text into OpenVPN.ConfigData and writes the whole object back.
 * CloudOpenVpnConfig.ParseHashedData reverses this by decrypting and parsing the stored profile,
 * and returns null when nothing is stored.
 */
using System;
using System.Xml.Serialization;
using System.Xml;
using System.IO;

namespace miroTra.Cloud
{
    [XmlRoot("Cloud")]
    public class CloudConfig
    {
        public const string FILE_NAME = @"config_cloud.xml";

        [XmlAttribute("version")]
        public int Version { get; set; } = 1;

        public static bool FileExists()
        {
            return File.Exists(FILE_NAME);
        }

        public static CloudConfig Parse()
        {
            var xml = new XmlDocument();
            xml.XmlResolver = null;
            xml.Load(FILE_NAME);
            // FirstChild is the first node of any kind, so a comment placed before the OpenVPN
            // element makes Parse return null. On success the file is read twice: once here and
            // once by the serializer.
            var xmlChild = xml.DocumentElement.FirstChild;

            if (xmlChild.Name == "OpenVPN")
                return CloudConfigOpenVpn.Parse(FILE_NAME);

            return null;
        }
    }


    [XmlRoot("Cloud")]
    public class CloudConfigOpenVpn : CloudConfig
    {
        [XmlElement("OpenVPN")]
        public CloudOpenVpnConfig OpenVPN { get; set; }

        public static CloudConfigOpenVpn Parse(string filename)
        {
            XmlSerializer ser = new XmlSerializer(typeof(CloudConfigOpenVpn));
            using (var fs = File.OpenRead(filename))
            {
                return (CloudConfigOpenVpn)ser.Deserialize(fs);
            }
        }
        /// <summary>
        /// OpenVPN must already be set. Every call overwrites the settings file with the new
        /// encrypted profile.
        /// </summary>
        public void CreateBasedOnProfile(string profileData)
        {
            var hashed = new Konfigurator.Encryptor().Encrypt(profileData);
            OpenVPN.ConfigData = hashed;
            Save();
        }
        public void Save()
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;
            XmlSerializer serializer = new XmlSerializer(typeof(CloudConfigOpenVpn));
            XmlSerializerNamespaces xsn = new XmlSerializerNamespaces();
            // An empty prefix-to-namespace mapping stops the serializer from writing xsi and xsd
            // namespace declarations on the root element.
            xsn.Add(string.Empty, string.Empty);

            using (XmlWriter writer = XmlWriter.Create(FILE_NAME, settings))
            {
                serializer.Serialize(writer, this, xsn);
            }
        }
    }

    [XmlRoot("OpenVPN")]
    public class CloudOpenVpnConfig
    {
        public string Path { get; set; }
        public string Interface { get; set; }
        public string ConfigHash { get; set; }
        public string ConfigData { get; set; }

        public OpenVpnConfigData ParseHashedData()
        {
            if (!string.IsNullOrEmpty(ConfigData))
            {
                string txt = ConfigData;

                txt = new Konfigurator.Encryptor().Decrypt(txt);
                return OpenVpnConfigData.Parse(txt);
            }
            return null;
        }

    }


}
