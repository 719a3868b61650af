using System.Collections.Generic;

using Newtonsoft.Json;

namespace pl.gov.ksef.WebServiceV2
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("NJsonSchema", "14.6.3.0 (NJsonSchema v11.5.2.0 (Newtonsoft.Json v13.0.0.0))")]
    public class AllowedIps 
    {
        [JsonProperty("ip4Addresses", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Ip4Addresses { get; set; }
        
        [JsonProperty("ip4Ranges", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Ip4Ranges { get; set; }
        
        [JsonProperty("ip4Masks", Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public System.Collections.Generic.List<string> Ip4Masks { get; set; }
    }
}
