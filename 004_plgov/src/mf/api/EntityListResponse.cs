/*
 * Response wrapper that pairs an EntityList result with an error object of this namespace's own
 * Exception type.
 */
using System.Runtime.Serialization;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityListResponse 
    {

        [DataMember(Name = "exception")]
        public Exception Exception { get; set; }


        [DataMember(Name = "result")]
        public EntityList Result { get; set; }

    }
}
