using System;

namespace pl.gov.ksef.Utils
{
    /// <summary>
    /// Base64url (RFC 4648 §5, no padding), as KSeF links carry hashes and signatures.
    /// </summary>
    public static class Converter
    {
        /// <summary>From a standard base64 string.</summary>
        public static string ConvertToBase64UrlString(string base64)
        {
            return base64.TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        public static string ConvertToBase64UrlString(byte[] data)
        {
            return ConvertToBase64UrlString(Convert.ToBase64String(data));
        }
    }
}
