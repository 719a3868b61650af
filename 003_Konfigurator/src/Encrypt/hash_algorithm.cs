/*
 * Encrypts and decrypts text with Rijndael in CBC mode. Encrypt and Decrypt each build a new
 * algorithm from the pass phrase, salt, iteration count, IV text and key size. They then run the
 * bytes through one CryptoStream pass and convert between UTF-8 text and Base64. Decryption gives
 * back the text only when every argument matches the one used to encrypt, including the hash name
 * given to the constructor.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Encrypt
{
    /// <summary>
    /// Szyfrowanie tekstu algorytmem Rijndael (AES, CBC). Klucz powstaje z hasła i soli (PBKDF2,
    /// funkcja skrótu podana w konstruktorze), wynik jest zapisywany w Base64.
    /// </summary>
    public class hash_algorithm
    {
        private readonly string hashName;

        public hash_algorithm(string hashName)
        {
            this.hashName = hashName;
        }

        public string Encrypt(string plainText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            using (var alg = Create(passPhrase, saltValue, passwordIterations, initVector, keySize))
                return Convert.ToBase64String(Transform(alg.CreateEncryptor(), Encoding.UTF8.GetBytes(plainText)));
        }

        public string Decrypt(string cipherText, string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            using (var alg = Create(passPhrase, saltValue, passwordIterations, initVector, keySize))
                return Encoding.UTF8.GetString(Transform(alg.CreateDecryptor(), Convert.FromBase64String(cipherText)));
        }

        private SymmetricAlgorithm Create(string passPhrase, string saltValue, int passwordIterations, string initVector, int keySize)
        {
            var alg = new RijndaelManaged();
            alg.Mode = CipherMode.CBC;
            // keySize is in bits, so 256 gives a 32-byte key, and Rijndael accepts 128, 192 or
            // 256. The salt is taken as ASCII bytes, and Rfc2898DeriveBytes needs at least 8 of
            // them.
            using (var password = new Rfc2898DeriveBytes(passPhrase, Encoding.ASCII.GetBytes(saltValue), passwordIterations, new HashAlgorithmName(hashName)))
                alg.Key = password.GetBytes(keySize / 8);
            // The ASCII bytes of initVector become the IV. Their count must equal the block size,
            // 16 bytes by default, or the setter throws.
            alg.IV = Encoding.ASCII.GetBytes(initVector);
            return alg;
        }

        private static byte[] Transform(ICryptoTransform transform, byte[] data)
        {
            // The transform is disposed once the data has passed through it.
            using (transform)
            using (var ms = new MemoryStream())
            {
                // The CryptoStream is disposed before ms.ToArray, so its final block, with padding
                // when encrypting, reaches ms first.
                using (var cs = new CryptoStream(ms, transform, CryptoStreamMode.Write))
                    cs.Write(data, 0, data.Length);
                return ms.ToArray();
            }
        }
    }
}
