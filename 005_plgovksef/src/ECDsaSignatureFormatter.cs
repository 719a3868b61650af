/*
 * Adapts an ECDsa key to the AsymmetricSignatureFormatter API and signs an already computed hash
 * with SignHash. The algorithm name is not kept, so the caller's hash alone decides what is
 * signed.
 */
using System.Security.Cryptography;

namespace pl.gov.ksef
{
    public class ECDsaSignatureFormatter : AsymmetricSignatureFormatter
    {
        private ECDsa _ecdsaKey;

        public ECDsaSignatureFormatter(ECDsa key)
        {
            _ecdsaKey = key;
        }

        public override void SetKey(AsymmetricAlgorithm key)
        {
            // Any key that is not ECDsa sets the field to null, so CreateSignature then throws.
            _ecdsaKey = key as ECDsa;
        }

        public override void SetHashAlgorithm(string strName)
        {
            //W przypadku ECDSA, parametr hash jest ignorowany.
        }

        public override byte[] CreateSignature(byte[] rgbHash)
        {
            if (_ecdsaKey == null)
                throw new CryptographicException("Brak klucza ECDSA");
            return _ecdsaKey.SignHash(rgbHash);
        }
    }
}
