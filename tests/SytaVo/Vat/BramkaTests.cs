/*
 * Checks the e-declaration gateway client against an HttpListener on loopback that acts as the
 * SOAP service. Serve answers a fixed list of calls in order on a worker task and keeps each
 * request body. The test points eDeklaracje.Bramka.Adres at the listener, sends a return, asks for
 * its UPO, then checks the recorded bodies. The gateway address is static, so it is saved first
 * and put back in finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Xunit;

namespace Tests.SytaVo.Vat
{
    public class BramkaTests
    {
        /// <summary>
        /// S is the SOAP 1.1 envelope namespace: requests are read in it and answers are written in
        /// it. G is the namespace given to the return element of every answer.
        /// </summary>
        static readonly XNamespace S = "http://schemas.xmlsoap.org/soap/envelope/", G = "http://briletec.gov.pl/wzor/2013/05/31/3472/";

        // Answers each SOAP call on loopback with the given return text, in turn, its part in the namespace the
        // call used (Mono's WCF writes it in none); gives back the request bodies.
        static Task<List<XElement>> Serve(HttpListener http, params string[] answers)
        {
            return Task.Run(() =>
            {
                var asked = new List<XElement>();
                // There is one GetContext per answer, so the task ends only after exactly as many
                // calls as answers. If a call never comes, asked.Result keeps waiting.
                foreach (string answer in answers)
                {
                    var ctx = http.GetContext();
                    // The first child of the Body is the operation element. It is recorded, and
                    // its name and namespace also name the answer.
                    var body = XDocument.Load(ctx.Request.InputStream).Root.Element(S + "Body").Elements().First();
                    asked.Add(body);
                    var envelope = new XElement(S + "Envelope", new XElement(S + "Body",
                        new XElement(body.Name.Namespace + (body.Name.LocalName + "Response"), new XElement(G + "return", answer))));
                    byte[] b = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
                    ctx.Response.ContentType = "text/xml; charset=utf-8";
                    ctx.Response.ContentLength64 = b.Length;
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                }
                return asked;
            });
        }

        // The VAT returns list sends the signed return and keeps the gateway's reference number,
        // then asks for the UPO by that number and saves the status, its text and the UPO read from the answer.
        [Fact]
        public void Wyslij_KeepsRefId_GetUpo_ReadsStatusAndUpo()
        {
            // Port 0 lets the system pick a free port. The TcpListener is stopped at once so the
            // HttpListener can take that port under its prefix.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            string prefix = "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/";
            l.Stop();
            string adres = eDeklaracje.Bramka.Adres;
            var http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            try
            {
                eDeklaracje.Bramka.Adres = prefix + "uslugi/dokumenty";
                string upo = new XElement("Potwierdzenie", new XElement("NumerReferencyjny", "REF-1")).ToString();
                // The second answer is a getUPO element written out as text, with the UPO as
                // escaped XML in the value of the upo param. GetUpo must read the status, the
                // message and the UPO back out of it.
                var asked = Serve(http, "REF-1",
                    new XElement("getUPO", new XAttribute("referenceNumber", "REF-1"), new XAttribute("statusCode", "200"),
                        new XAttribute("message", "Przetwarzanie dokumentu zakończone poprawnie"),
                        new XElement("param", new XAttribute("name", "upo"), new XAttribute("value", upo))).ToString());

                const string xml_podpis = "<Deklaracja><Pozycje><P_10>100</P_10></Pozycje></Deklaracja>";
                var wyslana = eDeklaracje.Bramka.Wyslij(xml_podpis);
                Assert.Equal("REF-1", wyslana.RefId);

                var r = eDeklaracje.Bramka.GetUpo(wyslana.RefId);
                Assert.Equal("REF-1", r.RefId);
                Assert.Equal(200, r.Status);
                Assert.Equal("Przetwarzanie dokumentu zakończone poprawnie", r.StatusOpis);
                Assert.Equal(upo, r.Upo);

                var bodies = asked.Result;
                // The first call carries the signed XML in arg0 as Base64 of its UTF-8 bytes. The
                // second call carries only the reference number.
                Assert.Equal(xml_podpis, Encoding.UTF8.GetString(Convert.FromBase64String(bodies[0].Elements().First(e => e.Name.LocalName == "arg0").Value)));
                Assert.Equal("REF-1", bodies[1].Elements().First(e => e.Name.LocalName == "arg0").Value);
            }
            finally
            {
                eDeklaracje.Bramka.Adres = adres;
                http.Close();
            }
        }
    }
}
