// Stand-in for the client of the e-invoice printout web service (its address is the KSeF
// setting WdrApi), which no registry serves: it posts the invoice XML with the printout's
// settings to that address and returns the PDF bytes that the service answers.
using System;
using System.Net.Http;
using System.Text;

namespace solsaZa.pl.gov.Shared_NET45.KSeF
{
    public static class GenerateKSeFDok
    {
        public enum DocumentType { Invoice }
    }

    public class Client
    {
        private readonly string _baseUrl;
        private readonly HttpClient _http;

        public Client(string baseUrl, HttpClient http)
        {
            _baseUrl = baseUrl;
            _http = http;
        }

        public byte[] GenerateKSeFDoc(GenerateKSeFDok.DocumentType type, string xml, string ksefNr, string qrCode, bool offline, string qrCodeOffline, DateTime? acquisitionDate)
        {
            string url = _baseUrl.TrimEnd('/') + "/" + type + "?ksefNr=" + Uri.EscapeDataString(ksefNr ?? "")
                + "&qrCode=" + Uri.EscapeDataString(qrCode ?? "") + "&offline=" + offline
                + "&qrCodeOffline=" + Uri.EscapeDataString(qrCodeOffline ?? "")
                + "&acquisitionDate=" + (acquisitionDate.HasValue ? acquisitionDate.Value.ToString("s") : "");
            using (HttpResponseMessage response = _http.PostAsync(url, new StringContent(xml, Encoding.UTF8, "application/xml")).Result)
            {
                response.EnsureSuccessStatusCode();
                return response.Content.ReadAsByteArrayAsync().Result;
            }
        }
    }
}
