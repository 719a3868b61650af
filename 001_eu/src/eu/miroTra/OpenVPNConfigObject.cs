/*
 * Posts an OpenVPN configuration request to link 00851 and returns the server's raw reply bytes,
 * leaving all decoding to the caller.
 */
using System;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Specialized;

namespace eu.miroTra
{
    public class OpenVPNConfigObject : SLinkObject
    {
        public const string SKEY_OVPN_READ = "OVPN-READ-KEY-PLACEHOLDER";

        public OpenVPNConfigObject(bool useLocalRepository)
            : base(useLocalRepository)
        { }

        /// <summary>
        /// version is added as a query parameter only when non-empty. configData is sent
        /// Base64-encoded as the ovpn field, and uid is sent as skey.
        /// </summary>
        public byte[] SendLicense(string version, string uid, string configData)
        {
            var URL = CreateSlink(SLINK_OVPN_CONFIGGET);
            if (!string.IsNullOrEmpty(version))
            {
                URL += "&version=" + version;
            }

            WebClient client = new WebClient();
            var reqparm = new System.Collections.Specialized.NameValueCollection();
            reqparm.Add("skey", uid);
            reqparm.Add("ovpn", Convert.ToBase64String(Encoding.UTF8.GetBytes(configData)));
            client.Headers["Content-Type"] = "application/x-www-form-urlencoded";

            return client.UploadValues(URL, "POST", reqparm);
        }
    }
}
