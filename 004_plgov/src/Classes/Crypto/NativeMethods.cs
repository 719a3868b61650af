/*
 * Declares the CNG padding structures and the three ncrypt.dll entry points used for RSA OAEP
 * encryption and decryption and for PSS signing of a hash. The structs use sequential layout and
 * Unicode strings so that they match their C counterparts when passed by reference.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;

namespace pl.gov.Classes.Crypto
{
    /// <summary>
    /// Padding structures of bcrypt.h that RsaPss hands to NCrypt.
    /// </summary>
    public static class BCrypt
    {
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct BCRYPT_OAEP_PADDING_INFO
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszAlgId;
            /// <summary>
            /// No OAEP label is used: a zero pointer with length zero.
            /// </summary>
            public IntPtr pbLabel;
            public int cbLabel;

            public BCRYPT_OAEP_PADDING_INFO(string alg)
            {
                pszAlgId = alg;
                pbLabel = IntPtr.Zero;
                cbLabel = 0;
            }
        }

        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct BCRYPT_PSS_PADDING_INFO
        {
            [MarshalAs(UnmanagedType.LPWStr)]
            public string pszAlgId;
            /// <summary>
            /// The PSS salt length, in bytes.
            /// </summary>
            public int cbSalt;

            public BCRYPT_PSS_PADDING_INFO(string alg, int saltSize)
            {
                pszAlgId = alg;
                cbSalt = saltSize;
            }
        }
    }

    /// <summary>
    /// NCrypt calls of ncrypt.dll (Windows CNG) that RsaPss uses; each returns SECURITY_STATUS, 0 on success.
    /// </summary>
    public static class NCrypt
    {
        /// <summary>
        /// As CNG defines it, a null pbOutput makes the call return only the needed size in
        /// pcbResult. dwFlags selects the padding, which must match the padding info passed.
        /// </summary>
        [DllImport("ncrypt.dll")]
        public static extern uint NCryptEncrypt(SafeNCryptKeyHandle hKey, byte[] pbInput, int cbInput, ref BCrypt.BCRYPT_OAEP_PADDING_INFO pPaddingInfo, byte[] pbOutput, uint cbOutput, out uint pcbResult, uint dwFlags);

        [DllImport("ncrypt.dll")]
        public static extern uint NCryptDecrypt(SafeNCryptKeyHandle hKey, byte[] pbInput, int cbInput, ref BCrypt.BCRYPT_OAEP_PADDING_INFO pPaddingInfo, byte[] pbOutput, uint cbOutput, out uint pcbResult, uint dwFlags);

        /// <summary>
        /// pbHashValue is a hash that has already been computed, and its algorithm must be the one
        /// named in pszAlgId.
        /// </summary>
        [DllImport("ncrypt.dll")]
        public static extern uint NCryptSignHash(SafeNCryptKeyHandle hKey, ref BCrypt.BCRYPT_PSS_PADDING_INFO pPaddingInfo, byte[] pbHashValue, int cbHashValue, byte[] pbSignature, int cbSignature, out uint pcbResult, uint dwFlags);
    }
}
