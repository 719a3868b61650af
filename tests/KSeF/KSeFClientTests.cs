/*
 * Runs an HttpListener on loopback that answers scripted (status, body) pairs in turn. It checks
 * that ServiceClientBase, through the handler from KSeFHttpClientHandler.Create, parses a session
 * status and reports request and response to the handler's events. It also checks that a 400
 * answer becomes an ApiException carrying the service's exception details.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using pl.gov.ksef;
using pl.gov.ksef.WebServiceV2;
using Xunit;

namespace Tests.KSeF
{
    public class KSeFClientTests
    {
        /// <summary>Answers each request on loopback with the next (status, body) pair.</summary>
        private static string Serve(params KeyValuePair<int, string>[] answers)
        {
            // A listener on port 0 gets a free port from the system. It is stopped at once so
            // HttpListener can take that port, which another process could grab in between.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/v2/";
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            // Answers are served in order on a background task, one request each. The listener
            // closes after the last one, so any further request fails.
            Task.Run(() =>
            {
                foreach (var answer in answers)
                {
                    var context = listener.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes(answer.Value);
                    context.Response.StatusCode = answer.Key;
                    context.Response.ContentType = "application/json";
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                }
                listener.Close();
            });
            return url;
        }

        [Fact]
        public void Session_status_goes_through_the_logging_handler_and_service_errors_keep_their_details()
        {
            string url = Serve(new KeyValuePair<int, string>(200, "{\"status\":{\"code\":100,\"description\":\"Sesja otwarta\"},\"invoiceCount\":2}"),
                new KeyValuePair<int, string>(400, "{\"exception\":{\"exceptionDetailList\":[{\"exceptionCode\":21405,\"exceptionDescription\":\"Błąd walidacji\"}]}}"));
            var handler = KSeFHttpClientHandler.Create(1, "Test");
            var log = new List<string>();
            handler.RequestPrepared += (s, e) => log.Add(e.DebugInfo);
            handler.ResponseRecived += (s, e) => log.Add(e.DebugInfo);
            var client = new ServiceClientBase(url, new HttpClient(handler)) { AccessToken = new TokenInfo { Token = "abc" } };

            SessionStatusResponse status = client.SessionsGET3("20250101-SO-1");
            var error = Assert.Throws<ApiException<ExceptionResponse>>(() => client.SessionsGET3("x"));

            Assert.Equal(100, status.Status.Code);
            Assert.Equal(2, status.InvoiceCount);
            // The first log entry is the method and full URL of the request. The second is the
            // response, prefixed with its status text.
            Assert.Equal("GET " + url + "sessions/20250101-SO-1", log[0]);
            Assert.StartsWith("OK : {", log[1]);
            Assert.Equal(400, error.StatusCode);
            Assert.Equal(21405, error.Result.Exception.ExceptionDetailList[0].ExceptionCode);
        }
    }
}
