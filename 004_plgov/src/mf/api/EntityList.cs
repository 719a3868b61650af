/*
 * Carries several Entity records under the subjects key, plus a request identifier of at most 18
 * characters.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using System.ComponentModel.DataAnnotations;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityList 
    {

        [DataMember(Name = "subjects")]
        public ICollection<Entity> Subjects { get; set; }

        [DataMember(Name = "requestId")]
        [StringLength(maximumLength: 18)]
        public string RequestId { get; set; }

    }
}
