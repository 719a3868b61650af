/*
 * Response wrapper that pairs an EntityCheck result with an error object of this namespace's own
 * Exception type.
 */
using System.Runtime.Serialization;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityCheckResponse 
    {

        [DataMember(Name = "exception")]
        public Exception Exception { get; set; }


        [DataMember(Name = "result")]
        public EntityCheck Result { get; set; }

    }
}
