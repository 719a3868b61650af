/*
 * Response wrapper that pairs a single EntityItem result with an error object from this namespace.
 */
using System.Runtime.Serialization;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityResponse 
    {

        [DataMember(Name = "exception")]
        public Exception Exception { get; set; }


        [DataMember(Name = "result")]
        public EntityItem Result { get; set; }

    }
}
