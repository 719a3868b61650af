/*
 * Sends a fix request to one of two service endpoints and returns the reply as text. The
 * constructor stores the nip and version; RunStep picks endpoint and key by step number, appends
 * the stored values as query parameters and POSTs the key together with the caller's fix_data.
 */
using System;
using System.Collections.Specialized;
using System.Net;
using System.Text;

namespace eu.miroTra
{
    public class SysVerFixObject : SLinkObject
    {
        public const string SKEY_FIX1 = "<SYSVERFIX1_SKEY>";
        public const string SKEY_FIX2 = "<SYSVERFIX2_SKEY>";

        string _nip = "";
        string _version = "";

        public SysVerFixObject(string nip, string version, bool useLocalRepository = false) :
            base(useLocalRepository)
        {
            _nip = nip;
            _version = version;
        }

        
        public string RunStep(int step, string fix_data)
        {
            string url = "";
            string skey = "";
            // Only steps 1 and 2 exist; any other value throws ArgumentOutOfRangeException before
            // a request is made.
            switch (step)
            {
                case 1:                    
                    url = SLINK_SYSVERFIX1;
                    skey = SKEY_FIX1;
                    break;
                case 2:
                    url = SLINK_SYSVERFIX2;
                    skey = SKEY_FIX2;
                    break;                
                default:
                    throw new ArgumentOutOfRangeException("Nieprawidłowa wartość step");                    
            }


            string url_get = CreateSlink(url);
            // Empty values are left out of the query, e.g. a blank nip adds only the version
            // parameter.
            if (!String.IsNullOrEmpty(_version))
                url_get = url_get + "&version=" + _version;
            if (!String.IsNullOrEmpty(_nip))
                url_get = url_get + "&nip=" + _nip;
            
            WebClient client = new WebClient();
            client.Headers["Content-Type"] = "application/x-www-form-urlencoded";

            NameValueCollection data = new NameValueCollection();
            data.Add("skey", skey);
            data.Add("fix_data", fix_data);

            byte[] resultBytes = client.UploadValues(url_get, "POST", data);
            // The reply is decoded as ASCII, so any non-ASCII byte becomes '?'.
            string resultString = ASCIIEncoding.ASCII.GetString(resultBytes);

            return resultString;
        }
    }
}
