/*
 * Each search builds a path from its escaped key and hands it to Get, which adds the date query,
 * sends one GET, keeps the raw body in LastResponseString and then either deserializes the body
 * into the reply type or throws ApiException with the status code, body and headers. Instances
 * come only from Create, which fixes the base address for the instance's lifetime.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Threading.Tasks;

namespace pl.gov.mf.api
{
    /// <summary>
    /// Klient wykazu podatników VAT (API REST Ministerstwa Finansów): wyszukiwanie po NIP, REGON
    /// i numerze rachunku. Adres usługi można nadpisać ustawieniem aplikacji "pl.gov.mf.api.Adres".
    /// </summary>
    public class Bramka
    {
        public const string ADRES = "https://wl-api.mf.gov.pl";
        public const string ADRES_TEST = "https://wl-test.mf.gov.pl";

        /// <summary>
        /// Adres usługi z ustawień; pusty oznacza adres produkcyjny albo testowy MF
        /// </summary>
        public static string Adres = ConfigurationManager.AppSettings["pl.gov.mf.api.Adres"];

        private readonly string _adres;

        /// <summary>
        /// Treść ostatniej odpowiedzi usługi
        /// </summary>
        public string LastResponseString { get; private set; }

        /// <summary>
        /// Trailing slashes are trimmed so that appending a path starting with "/" never gives a
        /// double slash.
        /// </summary>
        private Bramka(string adres)
        {
            _adres = adres.TrimEnd('/');
        }

        public static Bramka Create(bool test)
        {
            // A non-empty setting wins over the test flag; only a null or empty setting lets test
            // choose between the two constants.
            return new Bramka(String.IsNullOrEmpty(Adres) ? (test ? ADRES_TEST : ADRES) : Adres);
        }

        public Task<EntityResponse> Nip(string nip, DateTime data)
        {
            return Get<EntityResponse>("/api/search/nip/" + Uri.EscapeDataString(nip), data);
        }

        public Task<EntityResponse> Regon(string regon, DateTime data)
        {
            return Get<EntityResponse>("/api/search/regon/" + Uri.EscapeDataString(regon), data);
        }

        public Task<EntityListResponse> BankAccount(string konto, DateTime data)
        {
            // Spaces are removed before escaping, so "12 3456" and "123456" query the same
            // account.
            return Get<EntityListResponse>("/api/search/bank-account/" + Uri.EscapeDataString(konto.Replace(" ", "")), data);
        }

        private async Task<T> Get<T>(string sciezka, DateTime data)
        {
            using (HttpClient client = new HttpClient())
            using (HttpResponseMessage response = await client.GetAsync(_adres + sciezka + "?date=" + data.ToString("yyyy-MM-dd")).ConfigureAwait(false))
            {
                string body = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                // Set before the status check, so it also holds the body of a failed call; every
                // call on the same instance overwrites it.
                LastResponseString = body;
                var headers = response.Headers.ToDictionary(h => h.Key, h => h.Value);
                if (!response.IsSuccessStatusCode)
                {
                    Exception error = null;
                    try
                    {
                        // A body that can't be read as this error type leaves error null, and the
                        // generic exception below reports the HTTP failure instead.
                        error = Read<Exception>(body);
                    }
                    catch (System.Exception) { }
                    if (error != null && error.Message != null)
                        throw new ApiException<Exception>(error.Message, (int)response.StatusCode, body, headers, error, null);
                    throw new ApiException("Błąd usługi wykazu podatników VAT", (int)response.StatusCode, body, headers, null);
                }
                try
                {
                    return Read<T>(body);
                }
                catch (System.Exception ex)
                {
                    // A success status whose body doesn't deserialize still surfaces as
                    // ApiException, with the reading error as inner exception.
                    throw new ApiException("Nieprawidłowa odpowiedź usługi wykazu podatników VAT", (int)response.StatusCode, body, headers, ex);
                }
            }
        }

        private static T Read<T>(string json)
        {
            using (MemoryStream ms = new MemoryStream(Encoding.UTF8.GetBytes(json)))
                return (T)new DataContractJsonSerializer(typeof(T)).ReadObject(ms);
        }
    }
}
