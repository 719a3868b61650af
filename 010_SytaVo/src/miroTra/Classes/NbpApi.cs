/*
 * Fetches one day's average exchange-rate table from the HTTP API at BaseUrl and turns its XML
 * into objects. GetForDate builds the URL for a date with CreateLinkFromDate, downloads the body
 * with GetFile and deserializes it with ExchangeRatesTable.Parse. On a not-found response it steps
 * back one day at a time. ExchangeRatesSeries describes the XML shape of a per-currency series of
 * rates. No state is kept between calls.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml.Serialization;
using SytaVo;

namespace miroTra.Classes
{
    public class NbpApi
    {
        #region Stałe i pomocnicze zmienne

        private const string BaseUrl = "api.nbp.pl";
        private const string ApiExchangeratesUrl = "api/exchangerates";
        private const string RatesUrl = "rates";
        private const string TablesUrl = "tables";
        private const string AUrl = "a";

        private const string FormatXml = "format=xml";
        private const string FormatJson = "format=json";

        /// <summary>
        /// The path is built from the API segments plus the date as yyyy-MM-dd, with the XML format
        /// in the query.
        /// </summary>
        private static string CreateLinkFromDate(DateTime data)
        {
            var url = new UriBuilder(Uri.UriSchemeHttp, BaseUrl);
            url.Path = Path.Combine(ApiExchangeratesUrl, TablesUrl, AUrl, data.ToString("yyyy-MM-dd"));
            url.Query = FormatXml;
            return url.ToString();
        }

        /// <summary>
        /// Reads the whole response body as UTF-8 text. HTTP errors surface as WebException from
        /// GetResponse, which GetForDate inspects.
        /// </summary>
        private static string GetFile(string link)
        {
            var request = (HttpWebRequest)WebRequest.Create(link);
            var response = (HttpWebResponse)request.GetResponse();
            string result = "";
            using (var stream = response.GetResponseStream())
            {
                using (var reader = new StreamReader(stream, Encoding.UTF8))
                {
                    result = reader.ReadToEnd();
                    reader.Close();
                }
            }
            response.Close();
            return result;
        }

        #endregion


        #region Notowania typu Table

        public class ExchangeRatesTable
        {
            public static ExchangeRatesTable Parse(string file)
            {
                // A serializer for the array type expects XmlSerializer's default array root,
                // ArrayOfExchangeRatesTable, with ExchangeRatesTable children. Only the first
                // table is returned, and an empty array throws.
                var serializer = new XmlSerializer(typeof(ExchangeRatesTable[]));
                // Commas become dots so decimal values parse in the invariant format XmlSerializer
                // uses; every comma in the text is replaced, including any inside currency names.
                file = file.Replace(",", ".");
                using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(file)))
                {
                    return (serializer.Deserialize(ms) as ExchangeRatesTable[])[0];
                }
            }
            [XmlElement("Table")]
            public string Table { get; set; }
            [XmlElement("No")]
            public string No { get; set; }
            [XmlElement("EffectiveDate")]
            public DateTime EffectiveDate { get; set; }

            [XmlArray("Rates")]
            [XmlArrayItem("Rate")]
            public Rate[] Rates { get; set; }

            public class Rate
            {
                [XmlElement("Currency")]
                public string Currency { get; set; }
                [XmlElement("Code")]
                public string Code { get; set; }
                [XmlElement("Mid")]
                public decimal Mid { get; set; }
            }
        }

        /// <summary>
        /// Pobiera z internetu zestawienie notowań kursów walut za dzień podany jako parametr
        /// </summary>
        /// <param name="date">Dzień zestawienia</param>
        /// <param name="stopIfNotfound">Jeżeli w dniu podanym nie ma notowania to wywala null, w przeciwnym wypadku szuka z poprzednim dniu.</param>
        /// <returns>Tabela z kursami walut lub Null</returns>
        public static ExchangeRatesTable GetForDate(DateTime date, bool stopIfNotfound = false)
        {
            // At most 7 requests are made. With stopIfNotfound false, each 404 moves the date back
            // one day, so a request for a Sunday tries Saturday next, then Friday. A WebException
            // other than 404 leaves file null and retries the same date until the limit, and other
            // exception types propagate.
            var limit = 7;
            string file = null;
            while (limit > 0)
            {
                limit--;
                var link = CreateLinkFromDate(date);
                try
                {
                    file = GetFile(link);
                }
                catch (WebException e)
                {
                    if (e.Status == WebExceptionStatus.ProtocolError)
                    {
                        var response = e.Response as HttpWebResponse;
                        if (response != null && response.StatusCode == HttpStatusCode.NotFound)
                        {
                            if (stopIfNotfound == true)
                                return null;
                            else
                            {
                                date = date.AddDays(-1);
                                continue;
                            }
                        }
                    }
                }
                // An empty body counts as no result and uses up one attempt on the same date.
                if (!String.IsNullOrEmpty(file))
                    return ExchangeRatesTable.Parse(file);
            }
            // Reached once all 7 attempts have failed.
            return null;
        }
#endregion

        #region Notowania typu Series
#endregion
        /// <summary>
        /// Mirrors a per-currency series: one currency with a list of dated mid rates, each
        /// carrying its table number.
        /// </summary>
        public class ExchangeRatesSeries
        {
            [XmlElement("Table")]
            public string Table { get; set; }
            [XmlElement("Currency")]
            public string Currency { get; set; }
            [XmlElement("Code")]
            public string Code { get; set; }
            [XmlArray("Rates")]
            [XmlArrayItem("Rate")]
            public Rate[] Rates { get; set; }

            public class Rate
            {
                [XmlElement("No")]
                public string No { get; set; }
                [XmlElement("EffectiveDate")]
                public DateTime EffectiveDate { get; set; }
                [XmlElement("Mid")]
                public decimal Mid { get; set; }

            }
        }
    }
}
