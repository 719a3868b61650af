/*
 * Data contract for a person, with length limits on the names and fixed lengths for the
 * identifiers; these rules apply only when DataAnnotations validation runs.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
namespace pl.gov.mf.api
{
    [DataContract]
public class Person
    {
        [DataMember(Name = "firstName")]
        [StringLength(maximumLength: 60)]
        public string FirstName { get; set; }

        [DataMember(Name = "lastName")]
        [StringLength(maximumLength: 160)]
        public string LastName { get; set; }

        /// <summary>
        /// When present, each identifier must have exactly its set length: 11 characters for pesel
        /// and 10 for nip. Null passes StringLength.
        /// </summary>
        [DataMember(Name = "pesel")]
        [StringLength(maximumLength: 11, MinimumLength = 11)]
        public string Pesel { get; set; }

        [DataMember(Name = "nip")]
        [StringLength(maximumLength: 10, MinimumLength = 10)]
        public string Nip { get; set; }

    }
}
