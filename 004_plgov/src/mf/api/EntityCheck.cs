/*
 * Holds a check result: the accountAssigned value as a string and a request identifier of at most
 * 18 characters.
 */
using System.Runtime.Serialization;

using System.ComponentModel.DataAnnotations;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityCheck
    {

        [DataMember(Name = "accountAssigned")]
        public string AccountAssigned { get; set; }

        [DataMember(Name = "requestId")]
        [StringLength(maximumLength: 18)]
        public string RequestId { get; set; }

    }
}
