/*
 * Talks to a terminal over HTTP: each operation POSTs form fields to a path under a base address
 * built in the constructor and deserializes the XML reply. DoPayment converts the amount to
 * hundredths and calls Payment. Payment and Identyfication both go through Send, which reports the
 * request text and the UTF-8 reply through ReadEvent. They then map the returned bytes onto
 * PaymentResponse or IdentificationResponse, which share the ResponseBase fields.
 */
namespace POS
{
    namespace Bitel
    {
        using POS.BaseClasses;
        using System;
        using System.Collections.Specialized;
        using System.IO;
        using System.Net;
        using System.Xml.Serialization;

        public class FLEX7000 : TerminalSKUP
        {
            private Uri _url;

            protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo((ushort)8000);

            public override BaseClasses.TerminalConnectionInfo DefaultConnectionInfo
            {
                get { return _defaultConnectionInfo; }
            }

            public override event TerminalReadWriteEventHandler WriteEvent;

            public override event TerminalReadWriteEventHandler ReadEvent;

            public override string Name
            {
                get { return "Teminal Bitel FLEX7000"; }
            }

            private FLEX7000()
            {
            }

            /// <summary>
            /// The base URI gets the http scheme, the address text, the port and the root path '/',
            /// against which Send resolves names such as payment.
            /// </summary>
            public FLEX7000(IPAddress adress, Int16 port) : this()
            {
                UriBuilder builder = new UriBuilder(Uri.UriSchemeHttp, adress.ToString(), port);

                _url = builder.Uri;
            }

            /// <summary>
            /// Nothing to open or close here: each Send creates and disposes its own WebClient.
            /// </summary>
            public override void PortInit()
            {
            }

            public override void PortClose()
            {
            }

            /// <summary>
            /// The cast to Int32 drops fractions below a hundredth, so 12.345 is sent as 1234, and
            /// it throws OverflowException above Int32.MaxValue hundredths. Both branches carry the
            /// response's StatusCode as the second argument, which is 0 for an accepted payment,
            /// with the full response attached.
            /// </summary>
            public override DoPaymentResult DoPayment(string contractCode, decimal amount)
            {
                try
                {
                    var response = Payment(contractCode, (Int32)(amount * 100));

                    if (response.StatusCode == 0 ) //transakcja zaakceptowana
                        return new DoPaymentResult(0, 0,null,response);
                    else
                        return new DoPaymentResult(0,response.StatusCode, null, response);


                }catch(Exception ex)
                {
                    throw ex;
                }
            }

            /// <summary>
            /// A null or empty contract code leaves the ContractCode field out, while Amount is
            /// always sent. A reply whose root element differs from PaymentResponse's XmlRoot makes
            /// Deserialize throw InvalidOperationException.
            /// </summary>
            public PaymentResponse Payment(string contractCode, Int32 amount)
            {
                NameValueCollection parametry = new NameValueCollection();


                if (!String.IsNullOrEmpty(contractCode))
                    parametry.Add("ContractCode", contractCode);

                parametry.Add("Amount", amount.ToString());

                using (var ms = new MemoryStream(this.Send("payment", parametry)))
                {
                    var ser = new XmlSerializer(typeof(PaymentResponse));
                    return (PaymentResponse)ser.Deserialize(ms);
                }
            }

            public IdentificationResponse Identyfication()
            {

                using (var ms = new MemoryStream(this.Send("identification", new NameValueCollection())))
                {
                    var ser = new XmlSerializer(typeof(IdentificationResponse));
                    return (IdentificationResponse)ser.Deserialize(ms);
                }
            }


            /// <summary>
            /// When ReadEvent has handlers, the request is logged as for example 'payment(
            /// ContractCode=A1, Amount=1234)': each field adds 'key=value, ' and Substring removes
            /// the final comma and space. UploadValues throws WebException on connection or HTTP
            /// errors, and that exception reaches the caller.
            /// </summary>
            private byte[] Send(string relativeUri, NameValueCollection parameters)
            {
                using (WebClient webClient = new WebClient())
                {
                    Uri uri = new Uri(_url, relativeUri);

                    if (ReadEvent != null)
                    {
                        var s = relativeUri + "( ";

                        if (parameters != null && parameters.Count>0)
                        {
                            foreach (var key in parameters.AllKeys)
                            {
                                s += key + "=" + parameters[key] + ", ";
                            }
                            s = s.Substring(0, s.Length - 2);
                        }
                        s += ")";

                        ReadEvent(this, new TerminalReadWriteEventArgs(s));
                    }

                    var responceBytes = webClient.UploadValues(uri, "POST", parameters);

                    if (ReadEvent != null)
                        ReadEvent(this, new TerminalReadWriteEventArgs(System.Text.Encoding.UTF8.GetString(responceBytes)));

                    return responceBytes;
                }
            }
        }


        public class PaymentRequest
        {

            public Int32 ContractCode;
            public Int32 Amount;

            public PaymentRequest()
            {
            }
            public PaymentRequest(int contractCode, int amount)
            {
                ContractCode = contractCode;
                Amount = amount;
            }
        }

        /// <summary>
        /// XmlSerializer fills each public field from the child element with exactly the same name
        /// in either reply type, and leaves the field at its default when that element is missing.
        /// </summary>
        public class ResponseBase
        {
            public string StatusMessage;
            public Int32 StatusCode;
            public Int32 TerminalId;
            public DateTime Date;
            public string CardPAN;
            public string CardExpiration;

            public ResponseBase()
            {
            }
        }


        [XmlRoot("NetAPIPaymentResponse")]
        public class PaymentResponse :ResponseBase
        {
            public int ContractCode;
            public int Amount;
            public string GIT;

            public PaymentResponse()
            {
            }
        }


        [XmlRoot("NetAPIIdentificationResponse")]
        public class IdentificationResponse : ResponseBase
        {
            public TPersonalData PersonalData;
            public IdentificationResponse(){}
        }


        public class TPersonalData
        {
            public string firstName;
            public string surName;
            public string pesel;
            public string nip;
            public string birthDate;
            public string birthPlace;
            public string address;
            public string schoolOrJobAddress;

            public TPersonalData()
            {
            }
        }
    }
}
