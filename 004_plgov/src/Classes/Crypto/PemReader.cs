/*
 * Reads a PKCS#8 private key from a PEM-style text file and returns it as an RSA or ECDsa key
 * object. If the text is detected as encrypted PKCS#8, it is decrypted with a password first.
 * ReadPrivateKeyFromFile gets DER bytes, either straight from AsnFormatter or from Decrypt, and
 * walks the outer structure with an Asn1Reader. It then hands that same reader, still on the
 * algorithm OID, to ReadECDsaCngKey or ReadRSAKey, which keep walking from there. Every failed
 * structural check goes through ThrowException, and getBytesFromAsn1Integer reshapes integer bytes
 * for RSAParameters.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Medo.Security.Cryptography;
using Ralberia.Crypto.Asn1Parser;
using Ralberia.Crypto.Asn1Parser.Universal;

namespace pl.gov.Classes.Crypto
{
    /// <summary>
    /// Modyfikacja klasy z nuGet dzięki której możliwe jest wczytanie certyfikatów 
    /// RSA z zaszyfrowanym kluczem
    /// </summary>
    public static class PemReader
    {
        /// <summary>
        /// Funkcja odczytuje klucz prywatny z pliku
        /// </summary>
        /// <param name="fileName">Plik z kluczem</param>
        /// <param name="password">Hasło którym zaszyfrowany jest klucz</param>
        /// <returns></returns>
        public static AsymmetricAlgorithm ReadPrivateKeyFromFile(string fileName, string password)
        {
            var content = File.ReadAllText(fileName);
            byte[] decoded = null;
            // AsnFormatter.TestInputString classifies the text, and only the encrypted PKCS#8 form
            // takes the password path.
            EncodingType encType = AsnFormatter.TestInputString(content);
            if (encType == EncodingType.PemPkcs8Encrypted)
            {
                // Decrypt parses the same text again and returns plaintext DER. The code below
                // expects that result and the else branch's bytes to share one layout.
                decoded = Decrypt(content, password);
            }
            else
                decoded = AsnFormatter.StringToBinary(content, encType);

            // The walk expects a sequence holding a version, an algorithm sequence and the key
            // octet string. MoveNext is used to step into a constructed element's first child, so
            // each call goes one level deeper or on to the next element in order.
            var reader = new Asn1Reader(decoded);
            if (!reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext())
                ThrowException();

            var id = reader.GetTagObject() as Asn1Integer;
            if (id != null)
            {
                // Only version 0 is accepted.
                if (id.Value != 0)
                    ThrowException();
            }
            else
                ThrowException();

            // This element must be the algorithm sequence, so the following MoveNext lands on its
            // OID.
            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext())
                ThrowException();
            var id2 = reader.GetTagObject() as Asn1ObjectIdentifier;
            // The reader is passed on still positioned at this OID, and each reader method
            // continues from there with MoveNextSibling to the algorithm parameters. An unmatched
            // or missing OID falls through to ThrowException.
            if (id2 != null)
            {
                if (id2.Value.Value == "1.2.840.10045.2.1")
                {
                    return ReadECDsaCngKey(reader);
                }
                if (id2.Value.Value == "1.2.840.113549.1.1.1")
                {
                    return ReadRSAKey(reader);
                }
            }
            ThrowException();
            return null;
        }
        /// <summary>
        /// Funkcja odszyfrowuje klucz prywatny
        /// </summary>
        /// <param name="encryptedText">Tekst klucza do odszyfrowania</param>
        /// <param name="pass">hasło</param>
        /// <returns></returns>
        public static byte[] Decrypt(string encryptedText, string pass)
        {
            byte[] passKey = new byte[32];
            byte[] salt = null;
            int rounds = 0;
            byte[] iv = null;
            byte[] encryptedBytes = null;
            HMAC hmac;

            // The PBKDF2 password is at least 32 bytes. UTF-8 passwords longer than 32 bytes are
            // used as they are, and shorter ones are copied into the zero-filled
            // buffer, so "abc" becomes 61 62 63 followed by 29 zero bytes.
            if (UTF8Encoding.UTF8.GetByteCount(pass) > 32)
            {
                passKey = UTF8Encoding.UTF8.GetBytes(pass);
            }
            else
            {
                Encoding.UTF8.GetBytes(pass).CopyTo(passKey, 0);
            }

            // The text is turned back into DER for a sequence made of an algorithm sequence (PBES2
            // OID plus parameters) and an encrypted-data octet string.
            byte[] encBytes = AsnFormatter.StringToBinary(encryptedText, EncodingType.PemPkcs8Encrypted);

            // HMAC-SHA1 is the PRF kept when the PBKDF2 parameters carry no PRF element, and it is
            // replaced further down only when one is present.
            hmac = new HMACSHA1();

            Asn1Reader r = new Asn1Reader(encBytes);
            if (!r.IsConstructed)
                ThrowException();
            if (!r.MoveNext())
                ThrowException();

            if (!r.IsConstructed)
                ThrowException();
            if (!r.MoveNext())
                ThrowException();

            var oid = r.GetTagObject() as Asn1ObjectIdentifier;
            if (oid != null)
            {
                if (oid.Value.Value != "1.2.840.113549.1.5.13") // PBES2
                    ThrowException();
            }
            else
                ThrowException();

            // Two nested sequences follow: the PBES2 parameters and, inside them, the
            // key-derivation sequence whose first child is the PBKDF2 OID.
            if (!r.MoveNext() || !r.IsConstructed)
                ThrowException();

            if (!r.MoveNext() || !r.IsConstructed)
                ThrowException();

            if (!r.MoveNext())
                ThrowException();

            var oid2 = r.GetTagObject() as Asn1ObjectIdentifier;
            if (oid2 != null)
            {
                if (oid2.Value.Value != "1.2.840.113549.1.5.12") // PBKDF2
                    ThrowException();
            }
            else
                ThrowException();
            // MoveNextSibling moves from the OID to its parameter sequence without descending.
            // That sequence's children are the salt, the iteration count and an optional PRF
            // sequence, in that order.
            if (!r.MoveNextSibling() || !r.IsConstructed)
                ThrowException();

            if (!r.MoveNext())
            {
                ThrowException();
            }
            var os = r.GetTagObject() as Asn1OctetString;
            if (os != null)
                salt = os.Value;
            else
                ThrowException();

            if (!r.MoveNextSibling())
            {
                ThrowException();
            }
            var @int = r.GetTagObject() as Asn1Integer;
            if (@int != null)
                rounds = (int)@int.Value;
            else
                ThrowException();

            // A further sibling means a PRF sequence is present, and the one PRF OID accepted
            // switches the HMAC to SHA-256.
            if (r.MoveNextSibling())
            {
                if (!r.IsConstructed)
                    ThrowException();
                if (!r.MoveNext())
                    ThrowException();

                var oid3 = r.GetTagObject() as Asn1ObjectIdentifier;
                if (oid3 != null)
                {
                    if (oid3.Value.Value != "1.2.840.113549.2.9")
                    {
                        ThrowException();
                    }
                }
                else
                    ThrowException();
                hmac = new HMACSHA256();
            }

            // This step lands on the PRF's NULL parameter when a PRF sequence was read, or on the
            // encryption-scheme sequence when it was not. In the NULL case the next line steps
            // once more, so both cases reach the encryption-scheme sequence.
            if (!r.MoveNext())
                ThrowException();
            if (r.GetTagObject().Tag == (int)Asn1Reader.TagType.Null && !r.MoveNext())
                ThrowException();
            if (!r.IsConstructed)
                ThrowException();

            if (!r.MoveNext())
                ThrowException();

            // The scheme must be the AES OID, and its sibling octet string is used as the CBC IV.
            var oid4 = r.GetTagObject() as Asn1ObjectIdentifier;
            if (oid4 != null)
            {
                if (oid4.Value.Value != "2.16.840.1.101.3.4.1.42") //AES
                    ThrowException();
            }
            else
                ThrowException();
            if (!r.MoveNextSibling())
                ThrowException();

            var os2 = r.GetTagObject() as Asn1OctetString;
            if (os2 != null)
                iv = os2.Value;
            else
                ThrowException();

            // After the IV, the next element in order is the top-level encrypted-data octet
            // string.
            if (!r.MoveNext())
            {
                ThrowException();
            }
            var os3 = r.GetTagObject() as Asn1OctetString;
            if (os3 != null)
                encryptedBytes = os3.Value;
            else
                ThrowException();
            r = null;

            // PBKDF2 combines the chosen HMAC, the padded password, the salt and the iteration
            // count. Taking 32 derived bytes gives a 256-bit AES key.
            var prf = new Medo.Security.Cryptography.Pbkdf2(hmac, passKey, salt, rounds);

            var decryptor = Aes.Create();
            decryptor.Padding = PaddingMode.PKCS7;
            decryptor.Mode = CipherMode.CBC;
            decryptor.Key = prf.GetBytes(32);
            decryptor.IV = iv;

            // -- DECRYPT
            using (var msDecrypt = new MemoryStream())
            {
                using (CryptoStream csDecrypt = new CryptoStream(msDecrypt, decryptor.CreateDecryptor(),
                    CryptoStreamMode.Write))
                {
                    csDecrypt.Write(encryptedBytes, 0, encryptedBytes.Length);
                    csDecrypt.Flush();
                    // Closing the CryptoStream writes the final block and strips the PKCS7
                    // padding, so reading msDecrypt before this would lose the last block. A wrong
                    // password can surface here as a cryptographic padding error instead of
                    // through ThrowException.
                    csDecrypt.Close();
                    return msDecrypt.ToArray();
                }
            }
        }
        /// <summary>
        /// Continues from the algorithm OID. It requires the curve OID as the sibling, enters the
        /// key octet string and the sequence inside it, checks version 1 and takes the private-key
        /// octet string. It then reads the public-key bit string from inside the next constructed
        /// element.
        /// </summary>
        private static AsymmetricAlgorithm ReadECDsaCngKey(Asn1Reader reader)
        {
            byte[] publicKey = null;
            byte[] privateKey = null;
            if (!reader.MoveNextSibling())
                ThrowException();
            var id3 = reader.GetTagObject() as Asn1ObjectIdentifier;
            if (id3 != null)
            {
                if (id3.Value.Value != "1.2.840.10045.3.1.7") //-- ECDsa SecP256 r1
                    ThrowException();
            }
            else
                ThrowException();

            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext())
                ThrowException();

            var id4 = reader.GetTagObject() as Asn1Integer;
            if (id4 != null)
            {
                if (id4.Value != 1)
                    ThrowException();
            }
            else
                ThrowException();
            if (!reader.MoveNext())
                ThrowException();

            var id7 = reader.GetTagObject() as Asn1OctetString;

            if (id7 != null)
            {
                privateKey = id7.Value;
            }
            else
                ThrowException();

            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext())
                ThrowException();
            var id8 = reader.GetTagObject() as Asn1BitString;
            if (id8 != null)
            {
                publicKey = id8.Value;
            }
            else
                ThrowException();
            // x and y are fixed at 32 bytes, while d keeps the private octet string's own length.
            byte[] x = new byte[32], y = new byte[32];
            byte[] d = new byte[privateKey.Length];
            // Byte 0 of the public key is skipped, bytes 1 to 32 become x and bytes 33 to 64
            // become y, so the bit string must hold at least 65 bytes.
            Buffer.BlockCopy(publicKey, 1, x, 0, 32);
            Buffer.BlockCopy(publicKey, 33, y, 0, y.Length);
            Buffer.BlockCopy(privateKey, 0, d, 0, d.Length);
            // The three parts go to RsaKey.CodeCngKey, and its result is wrapped in an ECDsaCng
            // instance.
            return new ECDsaCng(RsaKey.CodeCngKey(x, y, d));
        }
        /// <summary>
        /// Continues from the algorithm OID: its sibling must be NULL, then the key octet string
        /// and the sequence inside it are entered and version 0 is checked. Eight integers are then
        /// read in PKCS#1 order: modulus, public exponent, private exponent, P, Q, DP, DQ and
        /// InverseQ.
        /// </summary>
        private static AsymmetricAlgorithm ReadRSAKey(Asn1Reader reader)
        {
            RSAParameters p = new RSAParameters();

            if (!reader.MoveNextSibling())
                ThrowException();
            if (reader.GetTagObject().Tag != (int)Asn1Reader.TagType.Null)
                ThrowException();

            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            if (!reader.MoveNext() || !reader.IsConstructed)
                ThrowException();

            // This passes only if MoveNext succeeds, the object is an integer and its value is
            // zero; anything else throws.
            if (reader.MoveNext() && (reader.GetTagObject() as Asn1Integer) is var v && v != null && v.Value == 0)
            {
                //----- ok
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f)
            {
                p.Modulus = getBytesFromAsn1Integer(f);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f2)
            {
                p.Exponent = getBytesFromAsn1Integer(f2);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f3)
            {
                p.D = getBytesFromAsn1Integer(f3);

                // D is forced to the length of Modulus, because RSA
                // parameter import expects D as long as Modulus. DER drops leading zero bytes, so
                // a D one byte shorter gets one zero byte in front.
                if (p.D.Length != p.Modulus.Length)
                    p.D = getBytesFromAsn1Integer(f3, p.Modulus.Length);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f4)
            {
                p.P = getBytesFromAsn1Integer(f4);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f5)
            {
                p.Q = getBytesFromAsn1Integer(f5);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f6)
            {
                p.DP = getBytesFromAsn1Integer(f6);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f7)
            {
                p.DQ = getBytesFromAsn1Integer(f7);
            }
            else
                ThrowException();

            if (reader.MoveNext() && reader.GetTagObject() is Asn1Integer f8)
            {
                p.InverseQ = getBytesFromAsn1Integer(f8);
            }
            else
                ThrowException();

            // Errors raised by ImportParameters are not turned into the format exception.
            RSA rsa = RSA.Create();
            rsa.ImportParameters(p);

            return rsa;
        }
        /// <summary>
        /// Returns an integer's big-endian bytes for RSAParameters, with size -1 meaning no fixed
        /// size. If a size is given and differs from the byte count, the value is right-aligned in
        /// a zero-filled array of that size and loses leading bytes when longer. For example, 12 34
        /// 56 with size 4 gives 00 12 34 56, and 00 AB CD with size 2 gives AB CD. Otherwise one
        /// leading zero byte is dropped, so 00 80 01 becomes 80 01.
        /// </summary>
        private static byte[] getBytesFromAsn1Integer(Asn1Integer integer, int size = -1)
        {

            byte[] bytes = integer.ValueBytes;
            
            if (size != -1 && bytes.Length != size)
            {
                //-- binary of other length than size. Align to the end, fill with zeros at begining.
                byte[] newStr = new byte[size];
                int count = bytes.Length > size ? size : bytes.Length;
                Array.Copy(bytes, bytes.Length - count, newStr, size - count, count);
                return newStr;
            }
            else if (bytes.Length != 0 && bytes[0] == 0)
            {
                //-- if integer begins by 0x00 is does not fit in byte[] structure
                byte[] newStr = new byte[bytes.Length - 1];
                Array.Copy(bytes, 1, newStr, 0, newStr.Length);
                return newStr;
            }
            return bytes;
        }
        private static void ThrowException()
        {
            // Every failed structural check ends here with one plain Exception and one message, so
            // callers cannot tell which check failed.
            throw new Exception("Niepoprawny format pliku");
        }

    }
}
