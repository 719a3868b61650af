using System;
using System.IO;
using System.Security.Cryptography;

namespace pl.gov.Classes.Crypto
{
    /// <summary>
    /// CNG keys made from .NET key parameters, for RsaPss.
    /// </summary>
    public static class RsaKey
    {
        /// <summary>
        /// Imports RSA parameters as a CNG key: a BCRYPT_RSAPUBLIC_BLOB, or a BCRYPT_RSAPRIVATE_BLOB when D is given.
        /// </summary>
        public static CngKey New(RSAParameters p)
        {
            bool prywatny = p.D != null;
            using (var ms = new MemoryStream())
            using (var w = new BinaryWriter(ms))
            {
                w.Write(prywatny ? 0x32415352 : 0x31415352); // "RSA2" / "RSA1"
                w.Write(p.Modulus.Length * 8);
                w.Write(p.Exponent.Length);
                w.Write(p.Modulus.Length);
                w.Write(prywatny ? p.P.Length : 0);
                w.Write(prywatny ? p.Q.Length : 0);
                w.Write(p.Exponent);
                w.Write(p.Modulus);
                if (prywatny)
                {
                    w.Write(p.P);
                    w.Write(p.Q);
                }
                w.Flush();
                return CngKey.Import(ms.ToArray(), prywatny ? CngKeyBlobFormat.GenericPrivateBlob : CngKeyBlobFormat.GenericPublicBlob);
            }
        }
    }
}
