/*
 * Adds Newtonsoft.Json helpers to HttpClient: one reads a URI's body as a string and deserializes
 * it into T, the other serializes an object and posts it as UTF-8 JSON, returning the raw
 * response.
 */
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace solsaZa.pl.gov.Shared_NET45.KSeF
{
    static class HtppClientExtensions
    {
        /// <summary>
        /// Shared default settings keep serialization and deserialization consistent across both
        /// helpers.
        /// </summary>
        static JsonSerializerSettings _serializerSettings = new JsonSerializerSettings();
        public static async Task<T> GetFromJsonAsync<T>(this HttpClient client, string uri)
        {
            var result = await client.GetStringAsync(uri);
            var res = JsonConvert.DeserializeObject<T>(result, _serializerSettings); ;
            return res;
        }

        public static async Task<HttpResponseMessage> PostAsJsonAsync<T>(this HttpClient client, string uri, T obj)
        {
            var json = JsonConvert.SerializeObject(obj, _serializerSettings);
            var content = new StringContent(json, Encoding.UTF8, "application/json");
            // The status code is not checked here, so callers must inspect the response
            // themselves.
            var result = await client.PostAsync(uri, content);
            return result;
        }
    }
}
