/*
 * Serializable messages for the payment terminal protocol. Every message carries three root
 * attributes: function group, function and sequence number. Requests fix the first two in their
 * constructors. Responses are read through SiXmlResponseBase.Deserialize, which inspects the
 * Response element's attributes before choosing which subclass XmlSerializer should build.
 * Notifications are read as their own root type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using POS.WorldLine.SiXml;

namespace POS.DataExchange
{
    /// <summary>
    /// Message exchanged with the terminal: a request, a response or a notification. Function,
    /// function group and sequence number are attributes of the root element, so a response is
    /// matched to its request on these three.
    /// </summary>
    public abstract class SiXmlMessageBase
    {
        /// <summary>
        /// Shared by all message types in the process. Interlocked.Increment gives each new message
        /// a distinct number (1, 2, 3, …) even across threads, and wraps to negative past
        /// int.MaxValue.
        /// </summary>
        private static int _lastSequenceNumber;

        [XmlAttribute]
        public FunctionGroup FunctionGroup { get; set; }

        [XmlAttribute]
        public Function Function { get; set; }

        [XmlAttribute]
        public int SequenceNumber { get; set; }

        /// <summary>
        /// XmlSerializer also calls this constructor when reading a response or notification, so
        /// deserializing uses up a number too; the SequenceNumber attribute read from the XML then
        /// overwrites it.
        /// </summary>
        protected SiXmlMessageBase()
        {
            SequenceNumber = Interlocked.Increment(ref _lastSequenceNumber);
        }

        /// <summary>
        /// Chaining to this() means typed requests draw a sequence number as well.
        /// </summary>
        protected SiXmlMessageBase(FunctionGroup group, Function function) : this()
        {
            FunctionGroup = group;
            Function = function;
        }
    }

    [XmlRoot("Notification", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlNotification : SiXmlMessageBase
    {
        [XmlAttribute]
        public TransactionStatus TransactionStatus { get; set; }

        [XmlAttribute]
        public ConnectionStatus ConnectionStatus { get; set; }

        [XmlAttribute]
        public ManagementStatus ManagementStatus { get; set; }

        /// <summary>
        /// Each entry is serialized as a DisplayLine element inside a DisplayContent element.
        /// </summary>
        [XmlArrayItem("DisplayLine")]
        public DisplayLine[] DisplayContent { get; set; }
    }

    [XmlRoot("Response", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlResponseBase : SiXmlMessageBase
    {
        /// <summary>
        /// The reader stands on the Response element. A result code other than Ok gives
        /// SiXmlResponseError; otherwise the function picks the type of the answer.
        /// </summary>
        public static SiXmlResponseBase Deserialize(XmlReader reader)
        {
            Type type = typeof(SiXmlResponseBase);
            // The attribute is compared with the enum member's name as a string, and a missing or
            // empty ResultCode counts as success. For example, ResultCode "Ok" with Function
            // "Purchase" yields SiXmlResponsePurchase. Any other successful function falls back to
            // the base type, which keeps only the three common attributes.
            string code = reader.GetAttribute("ResultCode");
            if (!string.IsNullOrEmpty(code) && code != ResultCode.Ok.ToString())
                type = typeof(SiXmlResponseError);
            else if (reader.GetAttribute("Function") == Function.Purchase.ToString())
                type = typeof(SiXmlResponsePurchase);
            else if (reader.GetAttribute("Function") == Function.FeatureRequest.ToString())
                type = typeof(SiXmlResponseFeatureRequest);

            // The reader must still be on the Response element here, because every subclass
            // declares the same root name and namespace.
            return (SiXmlResponseBase)new XmlSerializer(type).Deserialize(reader);
        }
    }

    [XmlRoot("Response", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlResponseError : SiXmlResponseBase
    {
        /// <summary>
        /// The XML attribute name comes from the argument, so the property's own name never appears
        /// in the document.
        /// </summary>
        [XmlAttribute("ResultCode")]
        public ResultCode ResultCode_ { get; set; }

        [XmlAttribute]
        public string ErrorMessage { get; set; }

        public NativeError NativeError { get; set; }
    }

    [XmlRoot("Response", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlResponseFeatureRequest : SiXmlResponseBase
    {
        /// <summary>
        /// Starts as an empty list, so a response without features gives a list with no items
        /// rather than null.
        /// </summary>
        [XmlArrayItem("Feature")]
        public List<Feature> Features { get; set; } = new List<Feature>();
    }

    [XmlRoot("Response", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlResponsePurchase : SiXmlResponseBase
    {
        public TransactionInformation TransactionInformation { get; set; }

        public CardData CardData { get; set; }

        /// <summary>
        /// Terminal time of the transaction, or null when it is missing or unreadable.
        /// </summary>
        public DateTime? ConvertTimeStamp()
        {
            DateTime time;
            // Parsing uses the invariant culture, so the result does not depend on the machine's
            // regional settings. An unparsable value returns null instead of throwing.
            if (TransactionInformation != null && DateTime.TryParse(TransactionInformation.TimeStamp, CultureInfo.InvariantCulture, DateTimeStyles.None, out time))
                return time;
            return null;
        }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestStatus : SiXmlMessageBase
    {
        /// <summary>
        /// Uses the FeatureRequest function, so a successful answer deserializes as
        /// SiXmlResponseFeatureRequest.
        /// </summary>
        public SiXmlRequestStatus() : base(FunctionGroup.Status, Function.FeatureRequest) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestLogin : SiXmlMessageBase
    {
        [XmlAttribute]
        public string IntegratorId { get; set; }

        /// <summary>
        /// Each option becomes a ProtocolOption element inside a ProtocolOptionList element.
        /// </summary>
        [XmlArrayItem("ProtocolOption")]
        public List<ProtocolOption> ProtocolOptionList { get; set; } = new List<ProtocolOption>();

        public SiXmlRequestLogin() : base(FunctionGroup.Admin, Function.Login) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestLogout : SiXmlMessageBase
    {
        public SiXmlRequestLogout() : base(FunctionGroup.Admin, Function.Logout) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestActivate : SiXmlMessageBase
    {
        [XmlAttribute]
        public int UsrId { get; set; }

        public SiXmlRequestActivate() : base(FunctionGroup.Admin, Function.Activate) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestDeactivate : SiXmlMessageBase
    {
        public SiXmlRequestDeactivate() : base(FunctionGroup.Admin, Function.Deactivate) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestReconciliation : SiXmlMessageBase
    {
        public SiXmlRequestReconciliation() : base(FunctionGroup.Admin, Function.Reconciliation) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestPurchase : SiXmlMessageBase
    {
        [XmlAttribute]
        public int UsrId { get; set; }

        public Amount Amount { get; set; }

        public SiXmlRequestPurchase() : base(FunctionGroup.FinTransaction, Function.Purchase) { }
    }

    [XmlRoot("Request", Namespace = SiXmlWriter.SIXPAYMENT_NAMESPACE)]
    public class SiXmlRequestReceiptRequest : SiXmlMessageBase
    {
        [XmlAttribute]
        public ReceiptRequestType ReceiptRequestType { get; set; }

        public SiXmlRequestReceiptRequest() : base(FunctionGroup.Admin, Function.ReceiptRequest) { }
    }
}
