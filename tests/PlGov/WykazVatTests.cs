/*
 * Tests the Bramka client's Nip lookup against a one-shot HTTP server on loopback. Prefix picks a
 * free port, and Bramka.Adres is pointed at it. Each Serve call answers exactly one request. The
 * first exchange checks the request path and the parsed reply. The second returns status 400 with
 * an error body, which must surface as an ApiException carrying the service's code and the status.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using pl.gov.mf.api;
using Xunit;

namespace Tests.PlGov
{
    public class WykazVatTests
    {
        // Answers one request on loopback with the given status and JSON body; returns the path asked for.
        internal static Task<string> Serve(string prefix, int status, string json)
        {
            var http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            return Task.Run(() =>
            {
                var ctx = http.GetContext();
                byte[] b = Encoding.UTF8.GetBytes(json);
                ctx.Response.StatusCode = status;
                ctx.Response.ContentLength64 = b.Length;
                // Turning off keep-alive and stopping the listener afterwards frees the prefix, so
                // a later Serve on the same prefix can start again.
                ctx.Response.KeepAlive = false;
                ctx.Response.OutputStream.Write(b, 0, b.Length);
                ctx.Response.Close();
                http.Stop();
                return ctx.Request.Url.PathAndQuery;
            });
        }

        /// <summary>
        /// Binding to port 0 lets the OS choose a free port. The port is read and the socket
        /// stopped again, so the HttpListener can take it.
        /// </summary>
        internal static string Prefix()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string prefix = "http://localhost:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            return prefix;
        }

        [Fact]
        public void Nip_ReadsStatus_AndServiceErrorBecomesApiException()
        {
            string prefix = Prefix();
            // Adres is static and is set before Create, so the client built at the next call goes
            // to the loopback server.
            Bramka.Adres = prefix;

            var asked = Serve(prefix, 200, "{\"result\":{\"subject\":{\"name\":\"Firma\",\"nip\":\"5260001246\",\"statusVat\":\"Czynny\"},\"requestId\":\"r1\"}}");
            // GetAwaiter().GetResult() blocks and rethrows the task's own exception rather than an
            // AggregateException. That is what lets Assert.Throws below match ApiException
            // directly.
            EntityResponse r = Bramka.Create(false).Nip("5260001246", new DateTime(2025, 3, 4)).GetAwaiter().GetResult();
            // The date goes into the query in year-month-day form, after the NIP in the path.
            Assert.Equal("/api/search/nip/5260001246?date=2025-03-04", asked.Result);
            // The reply's "Czynny" text matches the STATUS_VAT_CZYNNY constant.
            Assert.Equal(Entity.STATUS_VAT_CZYNNY, r.Result.Subject.StatusVat);
            Assert.Equal("r1", r.Result.RequestId);

            // Reuses the prefix freed by the first Serve; the returned task is not awaited.
            Serve(prefix, 400, "{\"code\":\"WL-113\",\"message\":\"Pole 'NIP' ma nieprawidłową długość.\"}");
            var ex = Assert.Throws<ApiException<pl.gov.mf.api.Exception>>(() => Bramka.Create(false).Nip("1", DateTime.Today).GetAwaiter().GetResult());
            // Result holds the error body read from the 400 reply, so its code matches the one
            // sent.
            Assert.Equal("WL-113", ex.Result.Code);
            Assert.Equal(400, ex.StatusCode);
        }
    }
}
