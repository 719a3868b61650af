/*
 * Wraps a hash_algorithm created with "SHA1" and forwards every Encrypt and Decrypt call to it,
 * together with one fixed set of protected parameters.
 */
using System.Security.Cryptography;
using Encrypt;

namespace Konfigurator
{
    public class Encryptor
    {

        internal hash_algorithm hash;
        /// <summary>
        /// Encrypt and Decrypt both pass these five fields, so editing one changes both directions
        /// of every call.
        /// </summary>
        protected string passPhrase = "PASSPHRASE_PLACEHOLDER";
        protected string saltValue = "SALT_PLACEHOLDER";
        protected string initVector = "@1B2c3D4e5F6g7H8";
        protected int passwordIterations = 2;
        protected int keySize = 256;

        public Encryptor()
        {
            hash = new hash_algorithm("SHA1");
        }

        public string Encrypt(string value)
        {
            return hash.Encrypt(value, passPhrase, saltValue, passwordIterations, initVector, keySize);
        }

        public string Decrypt(string value)
        {
            return hash.Decrypt(value, passPhrase, saltValue, passwordIterations, initVector, keySize);
        }

    }
}
