/*
 * Error payload with a message of up to 256 characters and a code. Its name hides System.Exception
 * inside this namespace, which is why ApiException writes System.Exception in full.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
namespace pl.gov.mf.api
{
    [DataContract]
public class Exception
    {
        [DataMember(Name = "message")]
        [StringLength(maximumLength: 256)]
        [Required(AllowEmptyStrings = true)]
        public string Message { get; set; }

        [DataMember(Name = "code")]
        [Required(AllowEmptyStrings = true)]
        public string Code { get; set; }
    }
}
