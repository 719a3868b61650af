/*
 * WCF client for the ISKUPNetAPI service with two ways to call it. The explicit interface members
 * go through the WCF channel. The public identification, payment and Check methods instead use
 * WebClient against the endpoint's listen URI and parse the XML reply themselves. Create builds a
 * client for a given address on a BasicHttpBinding with security mode None and no client
 * credential type.
 */
namespace POS.Bitel {
    
    
    public class SKUPNetAPIClient : System.ServiceModel.ClientBase<POS.Bitel.ISKUPNetAPI>, POS.Bitel.ISKUPNetAPI {
        
        public SKUPNetAPIClient() {
        }
        
        public SKUPNetAPIClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public SKUPNetAPIClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SKUPNetAPIClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public SKUPNetAPIClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        public static SKUPNetAPIClient Create(System.ServiceModel.EndpointAddress remoteAddress) {
            var baseHttpBinding = new System.ServiceModel.BasicHttpBinding();
            baseHttpBinding.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.None;
            baseHttpBinding.Security.Transport.ClientCredentialType = System.ServiceModel.HttpClientCredentialType.None;
            return new SKUPNetAPIClient(baseHttpBinding, remoteAddress);
        }
        
        /// <summary>
        /// Runs only through an ISKUPNetAPI reference. Calling identification on the class type
        /// runs the HTTP method below instead.
        /// </summary>
        IdentificationResponse POS.Bitel.ISKUPNetAPI.identification() {
            return base.Channel.identification();
        }
        
        /// <summary>
        /// Like identification, this channel call is reached only through the interface; the
        /// class's own payment takes a contract code and an amount.
        /// </summary>
        PaymentResponse POS.Bitel.ISKUPNetAPI.payment(PaymentRequest request) {
            return base.Channel.payment(request);
        }
        
        /// <summary>
        /// Bypasses the WCF channel: posts an empty form to "identification" under the endpoint's
        /// listen URI and deserializes the XML reply. The raw reply is also written to lll.txt in
        /// the working directory, overwriting it on each call; a failed write is ignored.
        /// </summary>
        public IdentificationResponse identification() {
            IdentificationResponse ret = null;

            using (var webClient = new System.Net.WebClient())
            {
                var address = new System.Uri(Endpoint.ListenUri.OriginalString);
                System.Uri.TryCreate(address, "identification", out address);
                var response = webClient.UploadValues(address, "POST", new System.Collections.Specialized.NameValueCollection());
                try { System.IO.File.WriteAllBytes("lll.txt", response); }
                catch (System.IO.IOException) { }
                catch (System.UnauthorizedAccessException) { }
                using (var stream = new System.IO.MemoryStream(response))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(IdentificationResponse));
                    ret = (IdentificationResponse)serializer.Deserialize(stream);
                }
            }

            return ret;
        }

        public PaymentResponse payment(int contractCode, decimal amount)
        {
            PaymentResponse ret = null;

            using (var webClient = new System.Net.WebClient())
            {
                var address = new System.Uri(Endpoint.ListenUri.OriginalString);
                // Resolves "payment" against the listen URI, so the last path segment is replaced
                // unless the URI ends in a slash. A base path ending in /api/ gives /api/payment,
                // while one ending in /api gives /payment.
                System.Uri.TryCreate(address, "payment", out address);
                var data = new System.Collections.Specialized.NameValueCollection();
                data.Add("ContractCode", contractCode.ToString());
                // The amount is sent in hundredths, truncated toward zero: 12.34 and 12.345 both
                // give 1234. Amounts above 21,474,836.47 make the decimal-to-int cast throw
                // OverflowException.
                data.Add("Amount", ((int)(amount*100)).ToString());
                var response = webClient.UploadValues(address, "POST", data);
                // As in identification, the raw reply overwrites lll.txt. Only IOException and
                // UnauthorizedAccessException from the write are ignored; other errors propagate.
                try { System.IO.File.WriteAllBytes("lll.txt", response); }
                catch (System.IO.IOException) { }
                catch (System.UnauthorizedAccessException) { }
                using (var stream = new System.IO.MemoryStream(response))
                {
                    var serializer = new System.Xml.Serialization.XmlSerializer(typeof(PaymentResponse));
                    // A reply that is not a matching XML document makes Deserialize throw
                    // InvalidOperationException, and nothing is returned.
                    ret = (PaymentResponse)serializer.Deserialize(stream);
                }
            }

            return ret;
        }

        public string Check()
        {
            var ret = "";
            using (var webClient = new System.Net.WebClient())
            {
                var address = new System.Uri(Endpoint.ListenUri.OriginalString);
                // Issues a GET to the listen URI itself, with no path added, and returns the body
                // as text. Network and HTTP errors surface as WebException.
                ret = webClient.DownloadString(address);

            }
            return ret;
        }
    }
}
