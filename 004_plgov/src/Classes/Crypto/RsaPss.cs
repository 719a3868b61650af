/*
 * Wraps Windows CNG (NCrypt) calls that decrypt and encrypt with RSA OAEP padding and sign a hash
 * with PSS padding, all using the handle of a CngKey. Each method calls its NCrypt function twice.
 * The first call passes a null output buffer to learn the size needed, and the second fills a
 * buffer of that size. A nonzero status from either call is thrown as a CryptographicException
 * that carries the code. The methods share no state, and the hash algorithm's name goes into each
 * padding structure.
 */
using System;
using System.Security.Cryptography;
using System.Net.Http.Headers;

namespace pl.gov.Classes.Crypto
{
    public static class RsaPss
    {
        public static byte[] Decrypt(byte[] cipherText, CngKey key, CngAlgorithm hash)
        {
            // calc max size of decrypted text due parameters
            int cbInput = cipherText.Length;
            // The same padding structure is passed by ref to both calls, so the size query and the
            // real decryption use the same parameters.
            BCrypt.BCRYPT_OAEP_PADDING_INFO paddingInfo = new BCrypt.BCRYPT_OAEP_PADDING_INFO(hash.Algorithm);
            uint cbOutputMaxSize = 0;
            // With a null buffer and zero length, this call only writes the maximum plaintext size
            // into cbOutputMaxSize.
            uint resDecrypt = NCrypt.NCryptDecrypt(key.Handle, cipherText, cbInput, ref paddingInfo, null, 0, out cbOutputMaxSize, 4u);
            if (resDecrypt != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Decrypt() (plaintext buffer size) failed with status code:{0}", resDecrypt));
            }
            // decrypt
            byte[] plainText = new byte[cbOutputMaxSize];
            uint cbOutput = 0;
            resDecrypt = NCrypt.NCryptDecrypt(key.Handle, cipherText, cbInput, ref paddingInfo, plainText, cbOutputMaxSize, out cbOutput, 4u);
            if (resDecrypt != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Decrypt() failed with status code:{0}", resDecrypt));
            }
            // The real plaintext can be shorter than the maximum. For example, if 256 bytes are
            // reported and 32 are written, the array is resized to 32.
            if (cbOutput < cbOutputMaxSize)
            {
                Array.Resize(ref plainText, (int)cbOutput);
            }
            return plainText;
        }

        public static byte[] Encrypt(byte[] plainText, CngKey key, CngAlgorithm hash)
        {
            // calc max size of output text due parameters
            int plainTextSize = plainText.Length;
            BCrypt.BCRYPT_OAEP_PADDING_INFO paddingInfo = new BCrypt.BCRYPT_OAEP_PADDING_INFO(hash.Algorithm);

            // set rigth buffer size
            uint bufferSize1 = 0;
            // As in Decrypt, this call gets no buffer and only reports the ciphertext size to
            // allocate.
            uint res1 = NCrypt.NCryptEncrypt(key.Handle, plainText, plainTextSize, ref paddingInfo, null, 0, out bufferSize1, 4u);
            if (res1 != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Encrypt() (ciphertext buffer size) failed with status code:{0}", res1));
            }

            // encrypt
            byte[] cipherText = new byte[bufferSize1];
            uint bufferSize2 = 0;
            uint resEncrypt = NCrypt.NCryptEncrypt(key.Handle, plainText, plainTextSize, ref paddingInfo, cipherText, bufferSize1, out bufferSize2, 4u);
            if (resEncrypt != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Encrypt() failed with status code:{0}", resEncrypt));
            }
            return cipherText;
        }
        public static byte[] SignHash(byte[] bytesToSign, CngKey key, CngAlgorithm hash)
        {
            // NCryptSignHash signs a hash value, so bytesToSign is expected to be a digest made
            // with the named algorithm.
            BCrypt.BCRYPT_PSS_PADDING_INFO padding = new BCrypt.BCRYPT_PSS_PADDING_INFO(hash.Algorithm, 32);

            // set rigth buffer size
            uint bufferSize1 = 0;
            uint res1 = NCrypt.NCryptSignHash(key.Handle, ref padding, bytesToSign, bytesToSign.Length, null, 0, out bufferSize1, 8u);
            if (res1 != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Encrypt() (ciphertext buffer size) failed with status code:{0}", res1));
            }

            // sign
            byte[] cipherText = new byte[bufferSize1];
            uint bufferSize2 = 0;
            // This call writes the signature into the buffer sized by the first call, and the
            // array is returned at that size without trimming.
            uint resEncrypt = NCrypt.NCryptSignHash(key.Handle, ref padding, bytesToSign, bytesToSign.Length, cipherText, (int)bufferSize1, out bufferSize2, 8u);
            if (resEncrypt != 0)
            {
                throw new CryptographicException(String.Format("NCrypt.Encrypt() failed with status code:{0}", resEncrypt));
            }
            return cipherText;
        }
    }
}
