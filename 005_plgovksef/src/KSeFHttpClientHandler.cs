/*
 * Wraps an inner HTTP handler so each outgoing request and its response can be reported through
 * debug events. Before sending, it raises RequestPrepared with the method, URI and body text.
 * After the inner handler replies, it raises ResponseRecived with the status code and body. Create
 * builds the handler over a new HttpClientHandler, tries to enable TLS 1.2 and 1.1, and records a
 * user id and name.
 */
using pl.gov.ksef.WebServiceV2;
using System;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
namespace pl.gov.ksef
{
    public class KSeFHttpClientHandler : DelegatingHandler
    {
        #region Debug

        public event WebServiceV2.DebugEventHandler RequestPrepared;
        public event WebServiceV2.DebugEventHandler ResponseRecived;

        #endregion

        /// <summary>
        /// Identyfikator u¿ytkownika
        /// </summary>
        public Int64 UsrId { get; private set; }

        /// <summary>
        /// Nazwa u¿ytkownika
        /// </summary>
        public string UsrNazwa { get; private set; }

        public KSeFHttpClientHandler(HttpMessageHandler innerHandler) : base(innerHandler)
        {

        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, System.Threading.CancellationToken cancellationToken)
        {
            // The request text is built only when someone subscribes, and any failure while
            // reading the body or inside a subscriber is swallowed, so logging cannot stop the
            // send.
            if (RequestPrepared != null)
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(request.Method.ToString());
                    sb.Append(" ");
                    sb.Append(request.RequestUri.ToString());
                    if (request.Content != null)
                    {
                        sb.AppendLine();
                        sb.Append(await request.Content.ReadAsStringAsync());
                    }
                    RequestPrepared(this, new WebServiceV2.DebugEventArgs(sb.ToString()));
                }
                catch { }
            }
            var response = await base.SendAsync(request, cancellationToken);
            // Copying the delegate to a local keeps the null check and the call on the same
            // instance. Unlike the request side, an exception here reaches the caller.
            var responseHandler = ResponseRecived;
            if (responseHandler != null)
            {
                responseHandler(this, new WebServiceV2.DebugEventArgs($"{response.StatusCode} : {await response.Content.ReadAsStringAsync()}"));
            }
            return response;
        }

        public static KSeFHttpClientHandler Create(Int64 usrId, string usrNazwa)
        {
            // SslProtocols is set by reflection. Where the property does not exist, GetProperty
            // returns null and the resulting exception is swallowed, leaving the default
            // protocols.
            System.Net.Http.HttpClientHandler cliHandler = new HttpClientHandler();
            //zapewnienie obs³ugi nowszych protoko³ów TLS 
            try
            {
                //protoko³y TLS1.1 oraz TLS1.2
                typeof(System.Net.Http.HttpClientHandler).GetProperty("SslProtocols", BindingFlags.Instance | BindingFlags.Public)
                    .SetValue(cliHandler, SslProtocols.Tls12 | SslProtocols.Tls11, null);
            }
            catch { }
            KSeFHttpClientHandler baseHandler = new KSeFHttpClientHandler(cliHandler);
            // These values can only be set here; the handler's own code never reads them.
            baseHandler.UsrId = usrId;
            baseHandler.UsrNazwa = usrNazwa;
            return baseHandler;
        }
    }
}
