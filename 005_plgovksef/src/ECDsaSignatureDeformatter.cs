/*
 * Adapts an ECDsa key to the AsymmetricSignatureDeformatter API, so a signature over an already
 * computed hash can be checked through it. VerifyHash takes the bare hash, so no algorithm name is
 * kept.
 */
using System.Security.Cryptography;

namespace pl.gov.ksef
{
    public class ECDsaSignatureDeformatter : AsymmetricSignatureDeformatter
    {
        private ECDsa _ecdsaKey;

        public ECDsaSignatureDeformatter(ECDsa key)
        {
            _ecdsaKey = key;
        }

        public override void SetKey(AsymmetricAlgorithm key)
        {
            // A key that is not ECDsa sets the field to null, and VerifySignature then throws.
            _ecdsaKey = key as ECDsa;
        }

        public override void SetHashAlgorithm(string strName)
        {
            //W przypadku ECDSA, parametr hash jest ignorowany.
        }

        public override bool VerifySignature(byte[] rgbHash, byte[] rgbSignature)
        {
            if (_ecdsaKey == null)
                throw new CryptographicException("Brak klucza ECDSA");
            return _ecdsaKey.VerifyHash(rgbHash, rgbSignature);
        }
    }
}
