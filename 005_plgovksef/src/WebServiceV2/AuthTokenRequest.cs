using Newtonsoft.Json;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace pl.gov.ksef.WebServiceV2
{
    /// <summary>
    /// Serializes with XmlSerializer under this namespace; Newtonsoft.Json ignores it and uses the
    /// JsonProperty names instead.
    /// </summary>
    [XmlRoot(Namespace = "http://ksef.mf.gov.pl/auth/token/2.0")]
    public class AuthTokenRequest
    {

        /// <summary>Dane identyfikujące wysyłającego żądanie uwierzytelnienia jako jeden z identyfikatorów informacji kontekstowej.</summary>
        [JsonProperty("contextIdentifier", Required = Required.Always)]
        [Required]
        public AuthenticationContextIdentifier ContextIdentifier { get; set; } = new AuthenticationContextIdentifier();

        /// <summary>
        /// Required.Always makes Json.NET fail on a missing or null "challenge" in both directions;
        /// AllowEmptyStrings still lets DataAnnotations accept an empty string.
        /// </summary>
        [JsonProperty("challenge", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public string Challenge { get; set; }

        /// <summary>Typ identyfikator podmiotu zawartego w certyfikacie elektronicznego podpisu podającego komunikat do uwierzytelnienia</summary>
        [JsonProperty("subjectIdentifierType", Required = Required.Always)]
        [Required(AllowEmptyStrings = true)]
        public SubjectIdentifierTypeEnum SubjectIdentifierType { get; set; }

        /// <summary>Element określający dodatkowe ograniczenie uprawnień w ramach uwierzytelnienia.</summary>
        [JsonProperty("authorizationPolicy",  Required = Required.Default, NullValueHandling = NullValueHandling.Ignore)]
        public AuthorizationPolicy AuthorizationPolicy { get; set; }

    }
}
