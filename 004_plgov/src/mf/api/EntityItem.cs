/*
 * Wraps a single Entity under the subject key, together with a request identifier of at most 18
 * characters.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityItem 
    {

        [DataMember(Name = "subject")]
        public Entity Subject { get; set; }

        [DataMember(Name = "requestId")]
        [StringLength(maximumLength: 18)]
        public string RequestId { get; set; }

    }
}
