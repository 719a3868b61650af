using System.Collections.Generic;
using System.Runtime.Serialization;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Zapisana odpowiedź wykazu podatników VAT (json przy sprawdzeniu kontrahenta): wynik z
    /// listą podmiotów i odpowiedzią, czy rachunek jest na wykazie.
    /// </summary>
    [DataContract]
    public class KontrahentCheck
    {
        [DataMember] public KontrahentCheckResult result;
    }

    [DataContract]
    public class KontrahentCheckResult
    {
        [DataMember] public List<Subject> subjects;
        [DataMember] public string accountAssigned;
        [DataMember] public string requestId;
    }

    /// <summary>
    /// Podmiot z wykazu podatników VAT.
    /// </summary>
    [DataContract]
    public class Subject
    {
        [DataMember] public string name;
        [DataMember] public string nip;
        [DataMember] public string pesel;
        [DataMember] public string statusVat;
        [DataMember] public string regon;
        [DataMember] public string krs;
        [DataMember] public string workingAddress;
        [DataMember] public string residenceAddress;
        [DataMember] public string registrationLegalDate;
        [DataMember] public string registrationDenialDate;
        [DataMember] public string registrationDenialBasis;
        [DataMember] public string removalDate;
        [DataMember] public string removalBasis;
        [DataMember] public string restorationDate;
        [DataMember] public string restorationBasis;
        [DataMember] public List<string> accountNumbers;
    }
}
