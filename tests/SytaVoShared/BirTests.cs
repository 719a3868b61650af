/*
 * Checks the REGON lookup against an HttpListener on the loopback address. The listener answers
 * each SOAP call with a fixed result, chosen by operation name and wrapped in an MTOM multipart
 * reply. It runs on a background task until the logout call stops it. BIRHelper.Adres is pointed
 * at the listener and restored in finally. The test then checks the fields read from the full
 * report and that the NIP appeared in a request.
 */
using System.Collections.Generic;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using GUS.UslugaBIR;
using Tests.PlGov;
using Xunit;

namespace Tests.SytaVoShared
{
    public class BirTests
    {
        // The contractor editor's REGON lookup: logs in, searches by NIP, reads the legal entity's
        // full report and logs out, against a loopback stand-in of the BIR service.
        [Fact]
        public void Get_SearchesByNip_AndReadsTheFullReport()
        {
            string prefix = WykazVatTests.Prefix().Replace("localhost", "127.0.0.1");
            // Fixed results keyed by operation name. Their nested XML is escaped before it goes
            // into the result element.
            var odp = new Dictionary<string, string>
            {
                { "Zaloguj", "sid1" }, { "SprawdzCaptcha", "true" }, { "Wyloguj", "true" },
                { "DaneSzukaj", "<root><dane><Regon>012345678</Regon><Nazwa>FIRMA</Nazwa><Typ>P</Typ></dane></root>" },
                { "DanePobierzPelnyRaport", "<root><dane><praw_regon14>01234567800000</praw_regon14><praw_nip>5260001246</praw_nip><praw_nazwa>FIRMA SA</praw_nazwa>"
                    + "<praw_adSiedzKodPocztowy>00950</praw_adSiedzKodPocztowy><praw_adSiedzMiejscowosc_Nazwa>Warszawa</praw_adSiedzMiejscowosc_Nazwa></dane></root>" },
            };
            var http = new HttpListener();
            http.Prefixes.Add(prefix);
            http.Start();
            var zapytania = new StringBuilder();
            var serwer = Task.Run(() =>
            {
                while (http.IsListening)
                {
                    // GetContext blocks until a request arrives. Stop is called right after the
                    // logout reply, so the loop ends without waiting again.
                    var ctx = http.GetContext();
                    string body = new System.IO.StreamReader(ctx.Request.InputStream).ReadToEnd();
                    zapytania.Append(body);
                    // The operation name is taken from the action in the Content-Type or in the
                    // body, whichever comes first in the joined text.
                    string op = Regex.Match(ctx.Request.ContentType + body, @"IUslugaBIRzewnPubl/(\w+)").Groups[1].Value;
                    string xml = "<s:Envelope xmlns:s=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:a=\"http://www.w3.org/2005/08/addressing\">"
                        + "<s:Header><a:Action s:mustUnderstand=\"1\">http://CIS/BIR/PUBL/2012/06/IUslugaBIRzewnPubl/" + op + "Response</a:Action></s:Header>"
                        + "<s:Body><" + op + "Response xmlns=\"http://CIS/BIR/PUBL/2012/06\"><" + op + "Result>" + SecurityElement.Escape(odp[op])
                        + "</" + op + "Result></" + op + "Response></s:Body></s:Envelope>";
                    // The binding reads MTOM: the envelope goes as the one part of a multipart/related answer.
                    byte[] b = Encoding.UTF8.GetBytes("--b\r\nContent-ID: <p0>\r\nContent-Transfer-Encoding: 8bit\r\n"
                        + "Content-Type: application/xop+xml;charset=utf-8;type=\"application/soap+xml\"\r\n\r\n" + xml + "\r\n--b--\r\n");
                    // The content type names boundary b, start part p0 and the SOAP type, matching
                    // the single part written above.
                    ctx.Response.ContentType = "multipart/related;type=\"application/xop+xml\";start=\"<p0>\";boundary=\"b\";start-info=\"application/soap+xml\"";
                    ctx.Response.ContentLength64 = b.Length;
                    ctx.Response.OutputStream.Write(b, 0, b.Length);
                    ctx.Response.Close();
                    if (op == "Wyloguj") http.Stop();
                }
            });
            string dawny = BIRHelper.Adres;
            // The static address is replaced for this test only. The old value, saved above, is
            // put back in finally, which also stops the listener if the logout never came.
            BIRHelper.Adres = prefix + "wsBIR/UslugaBIRzewnPubl.svc";
            try
            {
                using (var okno = new Form())
                {
                    var r = BIRHelper.Get(okno, "5260001246", "");
                    Assert.Null(r.Exception);
                    Assert.Equal("FIRMA SA", r.Nazwa);
                    Assert.Equal("5260001246", r.Nip);
                    Assert.Equal("01234567800000", r.Regon);
                    // The postal code 00950 from the report comes back as 00-950.
                    Assert.Equal("00-950", r.Kodpoczt);
                    Assert.Equal("Warszawa", r.AdrMiejscowosc);
                    Assert.Contains("5260001246", zapytania.ToString());
                }
            }
            finally { BIRHelper.Adres = dawny; if (http.IsListening) http.Stop(); }
        }
    }
}
