/*
 * Signs XML with an RSA test certificate loaded from an embedded PKCS#12 blob and checks the
 * result two ways. The first test signs a declaration into an enveloping signature, verifies it
 * with the Xades reader, reads the signed content back out, and shows that changing one value
 * inside that content makes verification fail. The second signs a request with an enveloped
 * XAdES-BES signature and repeats the check by hand. The reference digest must equal an
 * exclusive-C14N SHA-256 digest of the unsigned document, and the signature value must verify
 * under the certificate's public key. Digest computes both canonical digests.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using pl.gov.briletec;
using pl.gov.Utils.Xades;
using Xunit;

namespace Tests.PlGov
{
    public class SignTests
    {
        // Self-signed RSA test certificate (CN=Test), password "test".
        const string Pfx = "MIIJYQIBAzCCCScGCSqGSIb3DQEHAaCCCRgEggkUMIIJEDCCA8cGCSqGSIb3DQEHBqCCA7gwggO0AgEAMIIDrQYJKoZIhvcNAQcBMBwGCiqGSIb3DQEMAQMwDgQI5opc7jlrIeYCAggAgIIDgBfpjcdFHQX0tcIanOgY/o68nYy4nmLILGvwyYohQ6r3prPlpu8E7LAjlMJu+QrIKHrXxLfRFZKnrWU8B7pTs8GbX57/mqpTh4tat+dMgkKzXrZG+BwTb3qyg6J3VGNq1sZ4EcWwt0zQX5GYMZaO2iHQ2+HLficzKoL33XnUPYxDEtyjg4x7c0imaNNjtFdvGi4DwbgZ1f0ZCqwU60gW8UdVpeQS1+aSzYw6eHvGudFRl71ZZ1Edvur00NQRRMVyX13aORDzRqyDcWTops6WrqQjCFcPAdJGPDMByZZiWvwqnptsqXyBNTl1pzO7ZNl50FaLliIOIlN6KF+wJ05X3gW1qs4ArY5aO5REoX17I38GLe2GVW7WO+5sJgZcHnILdwwt88tGmIb0fSUUjfPvi/4pRqsOOj6sB45+oGqOensNzSWkqoa0NOFAmiF18TUrzoqpObLXL0dHiS+7Xbnv+25tIlMlvbwVxpoP90ZLJt/aQwOFkbaSiEukWB4BXCcid8DHaoY0ODlsAzYktT+Kf/J8YOEpcefHjV62ddSfRqF2wUNVLUs9NVAvaHUfesuYDOgzOBmQyXgHIIHCgCn9SaNPddHM3RsyZYEg4Cl8wHBWfVAXge89lMdglm7C+XkNqhmkMOpOfwtBPZYGKJUkrB7tspkuHHlW87dxDY5B638vAxeTcZ/0sR9Xoso6eh781cezXa32g/DHEWXEzFJI6kpYgJDBu8l+ZCzcDCn73VrRqyeFD/EOiEnK7lvlA5ii9Kb3dC+95NtAsxYgsUWxt1kz12FmSGQ/6po7Oeg8dMcn9cPk+0gtaW3IuTfNHRtpM4VzjbFT5n/99VXbhaT/z/r304wX0RMP1DoKt4WlDi5KVUr5fwFl3BNwUsdUoOfRHAxlfdKfkDEddVko23NxbWnclrLJppmRzOpS/VI9Dlnn+XhXvvMyHIbOVaLFaYa9uplKfN3ngzCc9lynz8jf6Vb/1rggHOk3mr7+uHY6je7bHBR+6eAa0HP2T+Ob+Zcncy550AsnF/DLL8OnzMJZei/w95NMzWJCX5VB9K8R8l5nf0xy3ht8e2RlmpUPU+DKuP0ONsGbcuLXzUQsYAr8o9OXMuhPlSyGlQKW74qjyEB6CKQipI9bprYlTGF1TIQqO9iSbLYwJera6OypvmzYBpsBaqGVlFBgj9Qi5GsN/ULvMIIFQQYJKoZIhvcNAQcBoIIFMgSCBS4wggUqMIIFJgYLKoZIhvcNAQwKAQKgggTuMIIE6jAcBgoqhkiG9w0BDAEDMA4ECEHLFUjYIW2DAgIIAASCBMgFogdJmpHuvyb/toayIITiE6knISYcpNYxJ7qSOmJpzMTgsXtC6TZQCgnnMO4vsAyGAW0rw1mCDWvRGgJHQIyORuOJEzPSecbR7CvVe2GJcmev/UXDaZqG2z4/MkpPoSry7B4bG4ga8hKdVv+8xXV2Z6sOBCA0T7kqmghwSpDlC4a5PzrKjN9WYAnuujDdJncy+Z7ofCUoUA62hIW2rtO4rIx9CENKW4D/ja2IZEecnuWp05CEoqnEuFQO6hRYd3INvmORqIkHXfTkZ0ZvnCiQWmFy4Jx6+7ddfIBgRdeCdt5BWWpkh4OGJN+bqwxMCTfyvM8KES7W8Z3nNqI863lboVmp2Au0WEfPfqFzj+vucbfzuvYGyIQSaMOUqfLBF1sbZqA2PN189XPUp0jmCb2HAmLqPfVY0mXRHBKu0Ee0Ey+ckz9mA0oG4e0lAmYwAqmBu49i2yvGa2orKqn5hfi+XeD5AWPENiKZwdMnFRRtcqGEM6S4DiEpoygaqWZ02Ib7Q4Y0KLT8tmpinrx6ycihxfEQLxeQOi8XUQ8/KZakab+8YnU9diRIpSISVclOwdKjMV+O88Y/lPOBCa+mQ92qzR1/4Bhe8juZk17+9kIMr0O6yxN8hB4M39F8DmQXcCRKFby3RZr+VGMpN3H+Qxee+U8L3ueEEcczGIgOE3ZEDyi0m3X3Jor2KYeETunbbQjG5FmPW3GPD5OYTyl0zGzk0H0yC7SchAPfVD87y8eX5aK6zM8WJRdI70M7JWuYtsz0rJ450DaEDddrlNGDM9pHTSca89AlQcCuPiEoXGfIfQVnVlZns94FowraoVhK7EAghAIPng+5JJBVtzCMFkNl8Lv1sksq5u0Wm+yGsGCbSSHzkIG9DANFqZHtGEvY8NvkM6WF6CeONgkBDrYYP2Jq5vQqtb2km4X57hNXzHGNJLjcOu9D9jgnUdTdKSV+xKhVdQNmr0sbX7sOt4PMaqcEmnlqvgAP2uCacrFo+9cBVajgfEs8c/1YSCWImUAOO0JaiRo/V8YFAuLd1FB1irdQnoQQ4sFd/N9stbDtFLDbeo8peuZorKs15NZDdlGCMGAX2paW44/2O6L8zU/VMZtv2y+ceb+qRBWpI9u1U6vv0b0hYTHP3gSHvxR9ev8ekAADFa5gKhhvaLd579ryirGHTTTNJZeb6+fsWi5t6Kp3ZbfRiXBdrX843j7cX4V470Tr/qv5JtVkfKnWAwnC6YIHTLlPPbXELWsq4jol89+awdcEsjXFbT9bimX+mIfCUcl1HBIfuGnKYoTkZ8qvk+3VSpB0uyBwrpm2++PZa1nAJRdl6Akeuy83qhV09nu3tcZwfpSQblzGLA7XYvaOZse9QhpfZgRO5sBrFiuWVejeuC0xNBPm1LatRQ8hezr0wx6uHjuk9/6jrj2QqCPprjPKTeg741FiKjgMdUy2bb4CbjrEi/MTLL3ToKTaGmKG3lJC3bJ92r1i36LGuWuf62s9JO+AVLu6JMFukf9Ck3ROif+H2gnQmdjuzIJBZYK9SpCjdMpc+MqRiUj6So+k15KPHeJ6NFxMWSKthV77iUrXYeVhjB/NQ4S5Stb+KuS6TqBC+A+VetubnQKrFiKg89seWA6Elf/mwUQxJTAjBgkqhkiG9w0BCRUxFgQU8rEhAvJQTY7YHFaSsN6mPykDJocwMTAhMAkGBSsOAwIaBQAEFAA4p39vmXN5LRyR/fLb92qzIOObBAgKCE4XNaFvMwICCAA=";

        /// <summary>
        /// Builds a new certificate object from the base64 PFX on every call. It is internal
        /// static, so other classes of the test assembly can reach it.
        /// </summary>
        internal static X509Certificate2 Cert()
        {
            return new X509Certificate2(Convert.FromBase64String(Pfx), "test", X509KeyStorageFlags.Exportable);
        }

        /// <summary>
        /// Applies exclusive C14N without comments and hashes with SHA-256. The input is either a
        /// whole XmlDocument or an XmlNodeList. For a node list, only the nodes in the list are
        /// written out, which is why the SignedInfo selection below includes attribute and
        /// namespace nodes.
        /// </summary>
        static byte[] Digest(object input)
        {
            var t = new XmlDsigExcC14NTransform();
            t.LoadInput(input);
            return t.GetDigestedOutput(SHA256.Create());
        }

        /// <summary>
        /// Minimal concrete declaration: LoadData reports success without reading anything and
        /// KodSystemowy is fixed, so Sign can be called on literal XML.
        /// </summary>
        class Deklaracja : DeklaracjaBase
        {
            public override bool LoadData(DataTable dt) { return true; }
            public override string KodSystemowy { get { return "T"; } }
        }

        [Fact]
        public void Declaration_SignedEnveloping_VerifiesAndBreaksOnChange()
        {
            var cert = Cert();
            string signed = new Deklaracja().Sign("<Deklaracja xmlns=\"urn:t\"><P_1>10</P_1></Deklaracja>", cert);

            // PreserveWhitespace keeps the text exactly as signed; changed whitespace inside the
            // signed content would change its canonical form and its digest.
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(signed);
            // An enveloping signature is the root element and holds the signed content inside it.
            Assert.Equal("Signature", doc.DocumentElement.LocalName);
            var xa = new Xades();
            xa.LoadXml(doc.DocumentElement);
            Assert.True(xa.CheckSignature(cert, true));
            // Dokument gives back the content that was signed, and P_1 being its first child shows
            // the payload came through unchanged.
            Assert.Equal("P_1", xa.Dokument.DocumentElement.FirstChild.LocalName);
            // The signing certificate is a qualifying property in the ETSI XAdES namespace, so its
            // presence shows the XAdES properties were added.
            Assert.NotNull(doc.GetElementsByTagName("SigningCertificate", "http://uri.etsi.org/01903/v1.3.2#")[0]);

            // Only the P_1 value changes from 10 to 11. The reference digest no longer matches, so
            // the same certificate must now fail. The document keeps PreserveWhitespace from its
            // first load.
            doc.LoadXml(signed.Replace(">10<", ">11<"));
            // A fresh reader is used for the altered text, so nothing carries over from the first
            // check.
            xa = new Xades();
            xa.LoadXml(doc.DocumentElement);
            Assert.False(xa.CheckSignature(cert, true));
        }

        [Fact]
        public void JpkRequest_XadesBesEnveloped_Verifies()
        {
            var cert = Cert();
            var doc = new XmlDocument();
            doc.LoadXml("<InitUpload xmlns=\"urn:t\"><A>1</A></InitUpload>");
            // The certificate is set on XadesBES before ComputeSignature, and GetSignedDocument
            // returns the document with the signature added.
            var x = new XadesBES(doc);
            x.SigningCertificate = cert;
            x.ComputeSignature();
            XmlDocument signed = x.GetSignedDocument();

            // What the gateway checks: the digest of the document without the signature, and the
            // signature value over the canonical SignedInfo.
            var ns = new XmlNamespaceManager(signed.NameTable);
            // Maps the ds prefix to the XML-DSig namespace for the XPath queries below.
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            // A fresh parse of the same unsigned text. The enveloped reference excludes the
            // signature, so its digest must equal the digest of this plain document.
            var plain = new XmlDocument();
            plain.LoadXml("<InitUpload xmlns=\"urn:t\"><A>1</A></InitUpload>");
            // The reference with an empty URI is the one covering the whole document.
            Assert.Equal(Convert.ToBase64String(Digest(plain)), signed.SelectSingleNode("//ds:Reference[@URI='']/ds:DigestValue", ns).InnerText);
            // Takes every node, attribute and namespace node of the SignedInfo subtree as the
            // node-set to canonicalise. Without namespace::*, the inherited ds declaration would
            // be missing from the output and the digest would differ.
            var info = signed.SelectSingleNode("//ds:SignedInfo", ns).SelectNodes("descendant-or-self::node()|descendant-or-self::node()/@*|descendant-or-self::node()/namespace::*");
            byte[] value = Convert.FromBase64String(signed.SelectSingleNode("//ds:SignatureValue", ns).InnerText);
            // Checks the value as an RSA PKCS#1 v1.5 signature over the SHA-256 digest of the
            // canonical SignedInfo.
            var rsa = (RSA)cert.PublicKey.Key;
            Assert.True(rsa.VerifyHash(Digest(info), value, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
            // The signature was added without displacing the content: A is still the root's first
            // child.
            Assert.Equal("A", signed.DocumentElement.FirstChild.LocalName);
        }
    }
}
