using System.Security.Cryptography;

namespace pl.gov.ksef.Utils
{
    /// <summary>
    /// Signatures for KSeF verification links.
    /// </summary>
    public static class Crypto
    {
        /// <summary>
        /// RSASSA-PSS over the SHA-256 hash of the data (salt of 32 bytes).
        /// </summary>
        public static byte[] HashSHA256AndSignRSAPSS(AsymmetricAlgorithm privateKey, byte[] data)
        {
            RSA rsa = (RSA)privateKey;
            if (rsa is RSACryptoServiceProvider)
            {
                // The CryptoAPI provider has no PSS padding; the same key is used through CNG.
                var cng = new RSACng();
                cng.ImportParameters(rsa.ExportParameters(true));
                rsa = cng;
            }
            return rsa.SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pss);
        }
    }
}
