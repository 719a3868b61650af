using System;
using System.Configuration;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Xml.Serialization;
using pl.gov.edeklaracje.testbramka;

namespace pl.gov.eDeklaracje
{
    /// <summary>
    /// The e-Deklaracje gateway: sends a signed return and asks for its UPO through the gateway's
    /// SOAP client (GateServicePortTypeClient). The address can be set by the application setting
    /// "pl.gov.eDeklaracje.Adres" (one address for both modes).
    /// </summary>
    public static class Bramka
    {
        public const string BRAMKA_URI = "https://bramka.e-deklaracje.mf.gov.pl/uslugi/dokumenty";
        public const string BRAMKA_URI_TEST = "https://test-bramka.edeklaracje.gov.pl/uslugi/dokumenty";

        public static string Adres = ConfigurationManager.AppSettings["pl.gov.eDeklaracje.Adres"];

        /// <summary>
        /// The gateway's answer: the reference number, the status code and its description, and the UPO
        /// (empty until the return is processed).
        /// </summary>
        public class ServiceResponse
        {
            public string RefId { get; set; }
            public int Status { get; set; }
            public string StatusOpis { get; set; }
            public string Upo { get; set; }

            /// <summary>Reads the answer document (getUPO) or, if it is none, takes the text as the reference number.</summary>
            public static ServiceResponse Parse(string odpowiedz, string refId)
            {
                var r = new ServiceResponse { RefId = refId };
                getUPO g = null;
                try { g = (getUPO)new XmlSerializer(typeof(getUPO), new XmlRootAttribute("getUPO")).Deserialize(new StringReader(odpowiedz)); }
                catch (InvalidOperationException) { }
                if (g == null)
                {
                    r.RefId = refId ?? odpowiedz;
                    return r;
                }
                r.RefId = g.referenceNumber ?? refId;
                int status;
                int.TryParse(g.statusCode ?? g.status, out status);
                r.Status = status;
                r.StatusOpis = g.message;
                if (g.param != null)
                    foreach (getUPOParam p in g.param)
                        if (string.Equals(p.name, "upo", StringComparison.OrdinalIgnoreCase))
                            r.Upo = p.value;
                return r;
            }
        }

        private static GateServicePortTypeClient Klient(bool test)
        {
            string adres = !String.IsNullOrEmpty(Adres) ? Adres : test ? BRAMKA_URI_TEST : BRAMKA_URI;
            var binding = new BasicHttpBinding(adres.StartsWith("https", StringComparison.OrdinalIgnoreCase) ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue
            };
            return new GateServicePortTypeClient(binding, new EndpointAddress(adres));
        }

        private static ServiceResponse Wyslij(bool test, string xml_podpis)
        {
            using (var klient = Klient(test))
                return ServiceResponse.Parse(klient.sendDocument(new sendDocument(Encoding.UTF8.GetBytes(xml_podpis), "PL", new string[0])).@return, null);
        }

        private static ServiceResponse GetUpo(bool test, string refId)
        {
            using (var klient = Klient(test))
                return ServiceResponse.Parse(klient.requestUPO(new requestUPO(refId, "PL")).@return, refId);
        }

        public static ServiceResponse Wyslij(string xml_podpis) { return Wyslij(false, xml_podpis); }
        public static ServiceResponse TestWyslij(string xml_podpis) { return Wyslij(true, xml_podpis); }
        public static ServiceResponse GetUpo(string refId) { return GetUpo(false, refId); }
        public static ServiceResponse TestGetUpo(string refId) { return GetUpo(true, refId); }
    }
}
