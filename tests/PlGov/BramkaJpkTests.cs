/*
 * Runs the JPK gateway client Bramka end to end against an HttpListener gateway run as a task. The
 * test builds and encrypts a V7M file, fills and schema-checks an InitUploadRequest and signs it
 * with XAdES-BES. It then calls InitUploadSigned, PutBlob, FinishUpload and Status in that order,
 * because the gateway keeps the reference number, the declared MD5 of each part and whether the
 * upload finished. Once the gateway has ended, the same prefix answers with an error so the
 * client's failure path can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using pl.gov.briletec.JPK;
using pl.gov.eDokumenty;
using pl.gov.Utils.Xades;
using Xunit;

namespace Tests.PlGov
{
    public class BramkaJpkTests
    {
        // A JPK gateway on loopback: takes the signed InitUpload (with its signer's certificate) and gives a
        // reference number and an address for each part, takes each part against the MD5 the request
        // declared, finishes the upload when all parts are in, and answers the status with a UPO once finished.
        static Task Gateway(string prefix)
        {
            var http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            return Task.Run(() =>
            {
                // refnr, kod, md5 and zakonczone carry state from one request to the next, and md5
                // holds an entry for each announced part until that part arrives.
                string refnr = Guid.NewGuid().ToString("N"), kod = null;
                var md5 = new Dictionary<string, string>();
                bool zakonczone = false;
                try
                {
                    // The loop serves any number of requests and ends after the first one that
                    // matches none of the named paths, which the status call does.
                    for (bool status = false; !status;)
                    {
                        var ctx = http.GetContext();
                        string path = ctx.Request.Url.AbsolutePath;
                        byte[] body;
                        using (var ms = new MemoryStream()) { ctx.Request.InputStream.CopyTo(ms); body = ms.ToArray(); }
                        object odp = null;
                        int code = 200;
                        if (path.EndsWith("/InitUploadSigned"))
                        {
                            var doc = new XmlDocument();
                            doc.LoadXml(Encoding.UTF8.GetString(body));
                            // A request counts as signed only when it holds exactly one
                            // X509Certificate element in the XML-DSig namespace.
                            bool podpisany = doc.GetElementsByTagName("X509Certificate", SignedXml.XmlDsigNamespaceUrl).Count == 1;
                            var files = new List<object>();
                            foreach (XmlElement f in doc.GetElementsByTagName("FileSignature", InitUploadRequest.NAMESPACE))
                            {
                                // Each part is named by the reference number and its ordinal, so
                                // part 1 becomes refnr-1, and its upload address sits under blob/
                                // on the same prefix.
                                string blob = refnr + "-" + f["OrdinalNumber", InitUploadRequest.NAMESPACE].InnerText;
                                md5[blob] = f["HashValue", InitUploadRequest.NAMESPACE].InnerText;
                                files.Add(new { BlobName = blob, FileName = f["FileName", InitUploadRequest.NAMESPACE].InnerText, Url = prefix + "blob/" + blob, Method = "PUT",
                                    HeaderList = new[] { new { Key = "Content-MD5", Value = md5[blob] } } });
                            }
                            kod = doc.GetElementsByTagName("FormCode", InitUploadRequest.NAMESPACE)[0].InnerText;
                            // An unsigned request gets status 400 with code 120 and no reference
                            // number.
                            odp = podpisany ? new { ReferenceNumber = refnr, TimeoutInSec = 60, RequestToUploadFileList = files } : (object)new { Code = "120", Message = "Podpis niepoprawny" };
                            code = podpisany ? 200 : 400;
                        }
                        else if (path.StartsWith("/blob/"))
                        {
                            string blob = path.Substring(6);
                            // A part is accepted with 201 only when both the Content-MD5 header
                            // and the MD5 of the received bytes match the hash declared in
                            // InitUpload. Only then is the part removed from md5, because removing
                            // the empty key changes nothing.
                            code = ctx.Request.Headers["Content-MD5"] == md5[blob] && Convert.ToBase64String(MD5.Create().ComputeHash(body)) == md5[blob] ? 201 : 400;
                            md5.Remove(code == 201 ? blob : "");
                        }
                        else if (path.EndsWith("/FinishUpload"))
                        {
                            // Finishing succeeds only for the current reference number and only
                            // when no declared part is still outstanding.
                            zakonczone = (string)JObject.Parse(Encoding.UTF8.GetString(body))["ReferenceNumber"] == refnr && md5.Count == 0;
                            code = zakonczone ? 200 : 400;
                            odp = new { Message = zakonczone ? "Wysyłka zakończona" : "Brak plików" };
                        }
                        else
                        {
                            status = true;
                            // A UPO with the reference number and form code comes back only after
                            // a successful finish and only for this reference number; any other
                            // status request gets code 300.
                            odp = zakonczone && path.EndsWith("/Status/" + refnr)
                                ? new { Code = 200, Description = "Przetwarzanie dokumentu zakończone poprawnie", Upo = "<Potwierdzenie><NumerReferencyjny>" + refnr + "</NumerReferencyjny><KodFormularza>" + kod + "</KodFormularza><DataWplyniecia>" + DateTime.Now.ToString("s") + "</DataWplyniecia></Potwierdzenie>" }
                                : (object)new { Code = 300, Description = "Brak dokumentu" };
                        }
                        // Branches that set no odp, such as the part uploads, answer with an empty
                        // body.
                        byte[] b = Encoding.UTF8.GetBytes(odp == null ? "" : JsonConvert.SerializeObject(odp));
                        ctx.Response.StatusCode = code;
                        ctx.Response.ContentLength64 = b.Length;
                        ctx.Response.OutputStream.Write(b, 0, b.Length);
                        ctx.Response.Close();
                    }
                }
                finally
                {
                    // Closing the listener in finally frees the prefix even when handling a
                    // request throws.
                    http.Close();
                }
            });
        }

        // The JPK list's send (frm_jpk_lista.Send) apart from its records in the database, in its order: the
        // file's AES key under the gateway's key, the init request checked with its schema and signed, the
        // reference number, the encrypted part up, the upload finished; its status then brings the UPO.
        [Fact]
        public void Send_GetsReferenceNumber_StatusBringsUpo()
        {
            string prefix = WykazVatTests.Prefix();
            // The client's address is put under the prefix the gateway listens on, so its requests
            // reach the gateway started next.
            Bramka.Adres = prefix + "api/Storage";
            var br = new Bramka(true);
            var gateway = Gateway(prefix);

            JPKBase jpk = JPKBase.Create("V7M", 3, "1-0E");
            jpk.LoadData(JpkTests.V7Data("3", DBNull.Value));
            byte[] data = Encoding.UTF8.GetBytes(jpk.Serialize());
            JPKNaglowekInfo nag = jpk.DeSerialize(data).NaglowekInfo;
            byte[] part;
            var ir = new InitUploadRequest { DocumentType = InitUploadRequest.InitUploadTypeDocumentType.ORYGINAL };
            using (var rd = new RijndaelManaged())
            {
                // The AES key is encrypted with what br.GetMFCert returns, and the same key and IV
                // encrypt the part while rd is still in scope.
                ir.EncryptionKey = new InitUploadRequest.InitUploadTypeEncryptionKey { Value = Convert.ToBase64String(br.GetMFCert().Encrypt(rd.Key, false)) };
                part = br.EncryptAes(data, rd.Key, rd.IV);
                // The document's SHA-256 is taken over the plain data, but the part's MD5 over the
                // encrypted bytes, since those are what PutBlob sends and the gateway hashes.
                ir.DocumentList = new InitUploadRequest.ArrayOfDocumentType { Document = new InitUploadRequest.ArrayOfDocumentTypeDocument
                {
                    FormCode = new InitUploadRequest.DocumentTypeFormCode { Value = nag.KodFormularza.Value.ToString(), systemCode = nag.KodFormularza.kodSystemowy, schemaVersion = nag.KodFormularza.wersjaSchemy },
                    FileName = "JPK_V7M.xml", ContentLength = data.Length,
                    HashValue = new InitUploadRequest.HashValueSHAType { Value = Convert.ToBase64String(SHA256.Create().ComputeHash(data)) },
                    FileSignatureList = new InitUploadRequest.DocumentTypeFileSignatureList
                    {
                        filesNumber = 1, Packaging = new InitUploadRequest.ArrayOfFileSignatureTypePackaging { Item = new InitUploadRequest.ArrayOfFileSignatureTypePackagingSplitZip() },
                        Encryption = new InitUploadRequest.ArrayOfFileSignatureTypeEncryption { Item = new InitUploadRequest.ArrayOfFileSignatureTypeEncryptionAES { IV = new InitUploadRequest.ArrayOfFileSignatureTypeEncryptionAESIV { Value = Convert.ToBase64String(rd.IV) } } },
                        FileSignature = new[] { new InitUploadRequest.FileSignatureType { OrdinalNumber = 1, FileName = "JPK_V7M.xml.zip", ContentLength = data.Length,
                            HashValue = new InitUploadRequest.HashValueMD5Type { Value = Convert.ToBase64String(MD5.Create().ComputeHash(part)) } } },
                    },
                } };
            }
            var xml = new StringWriter();
            new XmlSerializer(typeof(InitUploadRequest)).Serialize(xml, ir);
            // Validate checks the serialized request against its schema, and swapping ORYGINAL for
            // KOPIA must make it fail.
            ir.Validate(xml.ToString());
            Assert.ThrowsAny<Exception>(() => ir.Validate(xml.ToString().Replace("ORYGINAL", "KOPIA")));
            var doc = new XmlDocument();
            doc.LoadXml(xml.ToString());
            // The signature carries the signer's certificate, and the gateway needs that
            // certificate before it gives a reference number.
            var x = new XadesBES(doc) { SigningCertificate = SignTests.Cert() };
            x.ComputeSignature();

            InitUploadResponse iur = br.InitUploadSigned(x.GetSignedDocument().OuterXml);
            Assert.False(string.IsNullOrEmpty(iur.ReferenceNumber));
            // The first listed part goes to its own URL with the header list the gateway returned,
            // whose Content-MD5 equals the declared hash.
            br.PutBlob(part, iur.RequestToUploadFileList[0].Url, iur.TimeoutInSec, iur.RequestToUploadFileList[0].HeaderList);
            br.FinishUpload(new FinishUploadRequest { ReferenceNumber = iur.ReferenceNumber, AzureBlobNameList = new[] { iur.RequestToUploadFileList[0].BlobName } });
            StatusResponse s = br.Status(iur.ReferenceNumber);
            // Status is the request that ends the gateway's loop, and Wait also rethrows anything
            // the gateway task threw.
            gateway.Wait();
            Assert.Equal(200, s.Code);
            pl.gov.UPO upo = pl.gov.UPO.Parse(s.Upo);
            Assert.Equal(iur.ReferenceNumber, upo.NumerReferencyjny);
            // The UPO's form code is the FormCode text that the gateway read from the signed
            // request.
            Assert.Equal("JPK_V7M", upo.KodFormularza);

            // With the gateway closed, the same prefix answers 400 with an error body.
            // InitUploadSigned must then throw a message that begins with the code and text, and
            // it must keep the status code.
            WykazVatTests.Serve(prefix, 400, "{\"Code\":\"120\",\"Message\":\"Podpis niepoprawny\"}");
            var ex = Assert.ThrowsAny<System.Exception>(() => br.InitUploadSigned("<InitUpload/>"));
            Assert.StartsWith("120 Podpis niepoprawny", ex.Message);
            Assert.Equal(System.Net.HttpStatusCode.BadRequest, br.LastResponseStatusCode);
        }
    }
}
