/*
 * Data contract for a taxpayer entity: identifiers, VAT status, addresses, linked people,
 * registration dates and account numbers. Each DataMember name sets the key used on the wire. The
 * DataAnnotations attributes state length and format rules, and these take effect only when a
 * validator checks the object.
 */
namespace pl.gov.mf.api
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel.DataAnnotations;
    [DataContract]
public class Entity
    {
        /// <summary>
        /// AllowEmptyStrings lets an empty name pass Required, while null still fails.
        /// </summary>
        [DataMember(Name = "name")]
	    [Required(AllowEmptyStrings = true)]
        public string Name { get; set; }

        [DataMember(Name = "nip")]
		[StringLength(maximumLength:10, MinimumLength=10)]
        public string Nip { get; set; }

        [DataMember(Name = "statusVat")]
        public string StatusVat { get; set; }

		/// <summary>
		/// Constants to compare StatusVat against; StatusVat itself is a plain string, so any other
		/// value is kept as received.
		/// </summary>
		public const string STATUS_VAT_CZYNNY = "Czynny";

		public const string STATUS_VAT_ZWOLNIONY = "Zwolniony";

		public const string STATUS_VAT_NIEZAREJESTROWANY = "Niezarejestrowany";

        /// <summary>
        /// Accepts exactly 9 or exactly 14 digits, e.g. "123456789"; 10 digits, or any letter,
        /// fails.
        /// </summary>
        [DataMember(Name = "regon")]
		[RegularExpression("^\\d{9}$|^\\d{14}$")]
        public string Regon { get; set; }

        [DataMember(Name = "pesel")]
		[StringLength(maximumLength:11, MinimumLength=11)]
        public string Pesel { get; set; }

        [DataMember(Name = "krs")]
		[StringLength(maximumLength:10, MinimumLength=10)]
        public string Krs { get; set; }

        [DataMember(Name = "residenceAddress")]
        [StringLength(maximumLength: 200)]
        public string ResidenceAddress { get; set; }

        [DataMember(Name = "workingAddress")]
        [StringLength(maximumLength: 200)]
        public string WorkingAddress { get; set; }

        [DataMember(Name = "representatives")]
        public  ICollection<Person> Representatives { get; set; }

        [DataMember(Name = "authorizedClerks")]
        public  ICollection<Person> AuthorizedClerks { get; set; }

        /// <summary>
        /// Partners use EntityPerson, which adds a company name to the Person fields.
        /// </summary>
        [DataMember(Name = "partners")]
        public  ICollection<EntityPerson> Partners { get; set; }

        /// <summary>
        /// The registration, denial, restoration and removal dates are kept as strings and are not
        /// parsed here.
        /// </summary>
        [DataMember(Name = "registrationLegalDate")]
        public string RegistrationLegalDate { get; set; }

        [DataMember(Name = "registrationDenialDate")]
        public string RegistrationDenialDate { get; set; }

        [DataMember(Name = "registrationDenialBasis")]
        [StringLength(maximumLength: 200)]
        public string RegistrationDenialBasis { get; set; }

        [DataMember(Name = "restorationDate")]
        public string RestorationDate { get; set; }

        [DataMember(Name = "restorationBasis")]
        [StringLength(maximumLength: 200)]
        public string RestorationBasis { get; set; }

        [DataMember(Name = "removalDate")]
        public string RemovalDate { get; set; }

        [DataMember(Name = "removalBasis")]
        [StringLength(maximumLength: 200)]
        public string RemovalBasis { get; set; }

        [DataMember(Name = "accountNumbers")]
        public ICollection<string> AccountNumbers { get; set; }

        /// <summary>
        /// A missing key leaves the default value, false.
        /// </summary>
        [DataMember(Name = "hasVirtualAccounts")]
        public bool HasVirtualAccounts { get; set; }

    }
}
