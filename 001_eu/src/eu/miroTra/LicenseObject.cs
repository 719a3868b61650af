/*
 * Exchanges license data with the portal's slink endpoints. Each call builds a link URL through
 * the base class and adds optional nip and numer query parameters. It then posts a form-encoded
 * body carrying a key and reads the reply as UTF-8 XML into an XML.Licencja. GetLicense
 * authenticates with the fixed read key. SendLicense takes its key from the caller and also
 * uploads a license key.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Specialized;

namespace eu.miroTra
{
    public class LicenseObject : SLinkObject
    {
        public const string SKEY_LIC_READ = "LIC-READ-KEY-PLACEHOLDER";
        public const string SKEY_LIC_WRITE_DEF = "LIC-WRITE-KEY-PLACEHOLDER";
        
        public LicenseObject(bool useLocalRepository)
            : base(useLocalRepository)
        { }

        /// <summary>
        /// Null or empty nip and numer are left out of the query entirely. Given values are
        /// appended as they are, so with both set the URL ends in
        /// linkID=00902&amp;nip=…&amp;numer=….
        /// </summary>
        public XML.Licencja GetLicense(string nip, string numer)
        {
            var URL = CreateSlink(SLINK_LICENCE_DOWNLOAD);
            if (!string.IsNullOrEmpty(nip))
            {
                URL += "&nip=" + nip;
            }
            if (!string.IsNullOrEmpty(numer))
            {
                URL += "&numer=" + numer;
            }
    
            WebClient wc = new WebClient();
            wc.Headers["Content-Type"] = "application/x-www-form-urlencoded";
            var reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("skey", SKEY_LIC_READ);
      
            var res = wc.UploadValues(URL, "POST", reqparm);
            var ser = new System.Xml.Serialization.XmlSerializer(typeof(XML.Licencja));
            using (var ms = new MemoryStream(res))
            {
                var sr = new StreamReader(ms, Encoding.UTF8);
                return (XML.Licencja)ser.Deserialize(sr);
            }
        }

        public XML.Licencja SendLicense(string nip, string numer, string uid,  string klucz)
        {
            var URL = CreateSlink(SLINK_LICENCE_UPLOAD);
            if (!string.IsNullOrEmpty(nip))
            {
                URL += "&nip=" + nip;
            }
            if (!string.IsNullOrEmpty(numer))
            {
                URL += "&numer=" + numer;
            }

            WebClient client = new WebClient();
            var reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("skey", uid);
            // klucz is sent as Base64 of its UTF-8 bytes, so "ab" travels as "YWI=". A null klucz
            // makes GetBytes throw before any request is made.
            reqparm.Add("klucz", Convert.ToBase64String(Encoding.UTF8.GetBytes(klucz)));
            client.Headers["Content-Type"] = "application/x-www-form-urlencoded";
            var res = client.UploadValues(URL, "POST", reqparm);

            var ser = new System.Xml.Serialization.XmlSerializer(typeof(XML.Licencja));
            using (var ms = new MemoryStream(res))
            {
                var sr = new StreamReader(ms, Encoding.UTF8);
                return (XML.Licencja)ser.Deserialize(sr);
            }
        }
    }
}
