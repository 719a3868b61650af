/*
 * Builds the B3 pairing-key request, whose third and fourth fields hold the encrypted key and its
 * check value as uppercase hex, drawing a fresh token from the shared counter when constructed.
 */
using System;

namespace POS.Protocols.ECR_EFT_1_6
{
    public class EcrEftRequestPairKey : EcrEftFrame
    {
        public Byte[] Key
        {
            get
            {
                return this.ConvertToByte(this.Fields[2]);
            }
            private set
            {
                Fields[2] = ConvertToString(value);
            }
        }

        public byte[] KCV
        {
            get
            {
                return this.ConvertToByte(this.Fields[3]);
            }
            private set
            {
                Fields[3] = ConvertToString(value);
            }
        }


        /// <summary>
        /// Allocates four fields (token, ID, key, check value), which the key setters rely on.
        /// </summary>
        public EcrEftRequestPairKey():base(EcrEftFrame.generateToken(),EcrEftFrame.pair_key_request,4)
        {

        }

        public EcrEftRequestPairKey(Byte[] key,Byte[] kcv):this()
        {
            this.Key = key;
            this.KCV = kcv;
        }
    }
}
