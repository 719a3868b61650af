/*
 * Data contract for the reply to the upload-initialisation call, read from JSON by Parse with
 * DataContractJsonSerializer. Each property is a DataMember without a Name, so JSON keys must
 * match the property names exactly. Members missing from the JSON keep their defaults: null for
 * strings and arrays, DateTime.MinValue for dates. Bramka.InitUploadSigned parses every reply body
 * with it, error replies included, and uses Code and Message to build its exception text. The
 * nested HeaderType is the key/value pair type that Bramka.PutBlob applies as HTTP headers.
 */
using System;
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace pl.gov.eDokumenty
{
    [System.Runtime.Serialization.DataContractAttribute()]
    public partial class InitUploadResponse
    {
        private FormType formField;
        /// <summary>
        /// DataContractJsonSerializer reads dates in its \/Date(milliseconds)\/ form, and other
        /// date text makes ReadObject throw.
        /// </summary>
        private System.DateTime referenceNumberDateField;
        private string referenceNumberField;
        private string[] azureBlobNameListField;
        private System.DateTime azureBlobNameListExpirationTimeField;
        private string messageField;
        /// <summary>
        /// When Message is non-empty, InitUploadSigned puts Code, a space and Message at the start
        /// of its exception text.
        /// </summary>
        private string codeField;
        private string errorsField;
        private string requestIdField;

        [System.Runtime.Serialization.DataMemberAttribute()]
        public FormType Form
        {
            get
            {
                return this.formField;
            }
            set
            {
                this.formField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ReferenceNumberDate
        {
            get
            {
                return this.referenceNumberDateField;
            }
            set
            {
                this.referenceNumberDateField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ReferenceNumber
        {
            get
            {
                return this.referenceNumberField;
            }
            set
            {
                this.referenceNumberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] AzureBlobNameList
        {
            get
            {
                return this.azureBlobNameListField;
            }
            set
            {
                this.azureBlobNameListField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AzureBlobNameListExpirationTime
        {
            get
            {
                return this.azureBlobNameListExpirationTimeField;
            }
            set
            {
                this.azureBlobNameListExpirationTimeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Message
        {
            get
            {
                return this.messageField;
            }
            set
            {
                this.messageField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Code
        {
            get
            {
                return this.codeField;
            }
            set
            {
                this.codeField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Errors
        {
            get
            {
                return this.errorsField;
            }
            set
            {
                this.errorsField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RequestId
        {
            get
            {
                return this.requestIdField;
            }
            set
            {
                this.requestIdField = value;
            }
        }

        /// <summary>
        /// The text is re-encoded with Encoding.UTF8 before deserializing. A null json throws
        /// ArgumentNullException from GetBytes.
        /// </summary>
        public static InitUploadResponse Parse(string json)
        {
            // ReadObject throws SerializationException on malformed JSON.
            var ser = new DataContractJsonSerializer(typeof(InitUploadResponse));
            return ser.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))) as InitUploadResponse;
        }

        [System.Runtime.Serialization.DataContractAttribute()]
        public partial class HeaderType
        {
            /// <summary>
            /// One header as a key/value pair. Bramka.PutBlob sets each pair on the blob PUT,
            /// replacing any existing header with the same key.
            /// </summary>
            private string keyField;
            private string valueField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Key
            {
                get { return keyField; }
                set { keyField = value; }
            }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Value
            {
                get { return this.valueField; }
                set { this.valueField = value; }
            }
        }
        [System.Runtime.Serialization.DataContractAttribute()]
        public partial class HeadersListType
        {
            /// <summary>
            /// Wraps an array of HeaderType under the JSON key HeadersList.
            /// </summary>
            private HeaderType[] headersListField;

            [System.Runtime.Serialization.DataMemberAttribute()]
            public HeaderType[] HeadersList
            {
                get { return this.headersListField; }
                set { this.headersListField = value; }
            }
        }
    }
}
