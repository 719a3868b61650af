/*
 * A Person that also carries a company name, used for entity partners.
 */
using System.Runtime.Serialization;
namespace pl.gov.mf.api
{
    [DataContract]
public class EntityPerson : Person
    {
        [DataMember(Name = "companyName")]
        public string CompanyName { get; set; }

    }
}
