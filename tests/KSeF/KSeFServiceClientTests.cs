/*
 * Runs KSeFServiceClient against a local HttpListener that plays back canned replies in a fixed
 * order, one reply per request. The first test records each request's path and body, so it can
 * check the invoice encryption and hash and how a service error becomes an ApiException. The
 * second test checks that an export part whose size differs from the advertised size ends the
 * download with an error.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using pl.gov.ksef;
using pl.gov.ksef.WebServiceV2;
using Xunit;

namespace Tests.KSeF
{
    public class KSeFServiceClientTests
    {
        [Fact]
        public void Invoice_goes_encrypted_with_the_session_key_and_service_errors_come_back_with_their_details()
        {
            // The OS gives a free port to a listener bound to port 0; it is read, released and
            // then reused as the HttpListener prefix.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/v2/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            var received = new List<string>();
            var answers = new[] { new KeyValuePair<int, string>(202, "{\"referenceNumber\":\"20250101-EE-1\"}"),
                new KeyValuePair<int, string>(400, "{\"exception\":{\"exceptionDetailList\":[{\"exceptionCode\":21405,\"exceptionDescription\":\"Błąd walidacji\"}]}}") };
            // Answers exactly one request per queued reply, in order, then closes the listener so
            // server.Wait() can return.
            var server = Task.Run(() =>
            {
                foreach (var answer in answers)
                {
                    var context = listener.GetContext();
                    using (var reader = new StreamReader(context.Request.InputStream))
                        received.Add(context.Request.Url.AbsolutePath + " " + reader.ReadToEnd());
                    byte[] body = Encoding.UTF8.GetBytes(answer.Value);
                    context.Response.StatusCode = answer.Key;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                listener.Close();
            });
            var client = new KSeFServiceClient(url, new HttpClient(KSeFHttpClientHandler.Create(1, "Test"))) { SessionReferneceNumber = "20250101-SO-1" };
            client.BaseClient.AccessToken = new TokenInfo { Token = "abc" };
            byte[] faktura = Encoding.UTF8.GetBytes("<Faktura/>");

            // This call must fail without using up a queued reply, because the assertions below
            // expect the 202 to answer the next call.
            Assert.Throws<Exception>(() => new KSeFServiceClient(url, new HttpClient()).InvoiceSend(faktura, null, false));
            SendInvoiceResponse sent = client.InvoiceSend(faktura, null, false);
            Assert.Equal("20250101-EE-1", client.InvoiceSendReferneceNumber);
            // The second queued reply is a 400 whose detail list carries code 21405.
            var error = Assert.Throws<ApiException>(() => client.InvoiceSend(faktura, null, false));
            // Waiting for the server task ensures every request body is in received before it is
            // read.
            server.Wait();

            Assert.Equal("20250101-EE-1", sent.ReferenceNumber);
            Assert.StartsWith("/v2/sessions/online/20250101-SO-1/invoices ", received[0]);
            var body0 = JObject.Parse(received[0].Substring(received[0].IndexOf(' ') + 1));
            // Newtonsoft turns the base64 JSON string back into bytes when cast to byte[].
            byte[] encrypted = (byte[])body0["encryptedInvoiceContent"];
            // Decrypting with the client's own Cryptografy object must give back the original
            // invoice bytes, which shows the content was encrypted with the session key.
            using (var decryptor = client.BaseClient.Cryptografy.CreateDecryptor())
                Assert.Equal(faktura, decryptor.TransformFinalBlock(encrypted, 0, encrypted.Length));
            Assert.Equal(SHA256.Create().ComputeHash(faktura), (byte[])body0["invoiceHash"]);
            Assert.Equal("Błąd walidacji", error.Message);
            // StatusCode holds the service's exceptionCode, not the HTTP status 400.
            Assert.Equal(21405, error.StatusCode);
            // After the failed send, the stored reference number is reset to empty.
            Assert.Equal("", client.InvoiceSendReferneceNumber);
        }

        [Fact]
        public void An_export_part_of_the_wrong_size_stops_the_download_instead_of_giving_an_empty_package()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/v2/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // The status reply announces one part, p1, of 16 bytes at this listener, but the part
            // request gets only the 3 bytes of "abc".
            var answers = new[] { "{\"status\":{\"code\":200},\"package\":{\"parts\":[{\"ordinalNumber\":1,\"partName\":\"p1\",\"url\":\"" + url + "p1\",\"encryptedPartSize\":16}]}}", "abc" };
            var server = Task.Run(() =>
            {
                foreach (var answer in answers)
                {
                    var context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(answer);
                    // An explicit length makes the short part body arrive as exactly 3 bytes.
                    context.Response.ContentLength64 = body.Length;
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                listener.Close();
            });
            var client = new KSeFServiceClient(url, new HttpClient(KSeFHttpClientHandler.Create(1, "Test")));
            client.BaseClient.AccessToken = new TokenInfo { Token = "abc" };

            var error = Assert.Throws<Exception>(() => client.InvoiceExportDownload("20250101-EX-1"));
            server.Wait();
            // The size check names the part that failed.
            Assert.Equal("Nieprawdłowa wielkość częsci paczki p1", error.Message);
        }
    }
}
