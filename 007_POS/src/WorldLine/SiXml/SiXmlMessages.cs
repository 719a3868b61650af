/*
 * Defines the data shapes that XmlSerializer maps to and from parts of SiXml messages. Properties
 * marked XmlAttribute become attributes of their element, and XmlText properties become its text
 * content. The Constant strings carry the sixml prefix that SiXmlWriter binds to its namespace
 * when it serializes.
 */
using System.Xml.Serialization;
using POS.DataExchange;

namespace POS.WorldLine.SiXml
{
    /// <summary>
    /// SiXmlException holds an instance of this. ErrorCode is an int, so a missing attribute leaves
    /// it 0 and non-numeric text makes deserialization fail.
    /// </summary>
    public class NativeError
    {
        [XmlAttribute]
        public int ErrorCode { get; set; }

        [XmlAttribute]
        public string ErrorMessage { get; set; }

        [XmlAttribute]
        public string ErrorSource { get; set; }
    }


    public class DisplayLine
    {
        [XmlAttribute]
        public int LineNum { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class ProtocolOption
    {
        [XmlAttribute]
        public string OptionType { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class PrintOptions
    {
        [XmlAttribute]
        public string Recipient { get; set; }

        [XmlAttribute]
        public string PrintFormat { get; set; }

        [XmlAttribute]
        public int PrintWidth { get; set; }

        [XmlAttribute]
        public int PrintFlags { get; set; }
    }

    /// <summary>
    /// Currency, Exponent and Value are kept exactly as they arrive. Nothing here scales Value by
    /// Exponent, so any conversion to a decimal amount is left to the code that reads this class.
    /// </summary>
    public class Amount
    {
        [XmlAttribute]
        public string Currency { get; set; }

        [XmlAttribute]
        public int Exponent { get; set; }

        [XmlText]
        public int Value { get; set; }
    }

    /// <summary>
    /// Every field is a string, so timestamps, sequence numbers and references pass through without
    /// parsing or format checks.
    /// </summary>
    public class TransactionInformation
    {
        [XmlAttribute]
        public string PosEntryMode { get; set; }

        [XmlAttribute]
        public string Cvm { get; set; }

        [XmlAttribute]
        public string MerchantAction { get; set; }

        [XmlAttribute]
        public string AuthCode { get; set; }

        [XmlAttribute]
        public string TimeStamp { get; set; }

        [XmlAttribute]
        public string TransSeq { get; set; }

        [XmlAttribute]
        public string TransRef { get; set; }

        [XmlAttribute]
        public string AcqId { get; set; }

        [XmlAttribute]
        public string TrmTransRef { get; set; }

        [XmlAttribute]
        public string AcqTransRef { get; set; }

    }

    /// <summary>
    /// All fields are strings kept as received. This class does no masking, decryption or
    /// validation of the card number fields.
    /// </summary>
    public class CardData
    {
        [XmlAttribute]
        public string PosEntryMode { get; set; }

        [XmlAttribute]
        public string CardNumberPrintable { get; set; }

        [XmlAttribute]
        public string CardNumberEnc { get; set; }

        [XmlAttribute]
        public string CardNumberEncKeyIndex { get; set; }

        [XmlAttribute]
        public string CardExpiryDate { get; set; }

        [XmlAttribute]
        public string BrandName { get; set; }

        [XmlAttribute]
        public string TenderName { get; set; }

        [XmlAttribute]
        public string CardNumberPrintableCardholder { get; set; }

        [XmlAttribute]
        public string Aid { get; set; }

        [XmlAttribute]
        public string Acc { get; set; }

        [XmlAttribute]
        public string CardRef { get; set; }
    }

    /// <summary>
    /// Recipient here is typed as Recipient rather than string, unlike PrintOptions.Recipient. The
    /// serializer therefore converts the attribute through that type instead of passing it through
    /// as text.
    /// </summary>
    public class Receipt
    {
        [XmlAttribute]
        public Recipient Recipient { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class Feature
    {
        [XmlAttribute]
        public string FeatureType { get; set; }

        [XmlText]
        public string Value { get; set; }
    }

    public class Constant
    {
        public const string OptionAutoCommit = "sixml:AutoCommit";
        public const string OptionProtocolLevel = "sixml:ProtocolLevel";
        public const string OptionGuides = "sixml:Guides";
    }
}
