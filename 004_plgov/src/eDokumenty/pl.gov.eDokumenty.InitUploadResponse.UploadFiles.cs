/*
 * Describes the data returned when an upload is started: a list of upload instructions, one per
 * encrypted part, plus a timeout. Each instruction gives the blob and file names, target URL,
 * request method and headers for sending that part.
 */
namespace pl.gov.eDokumenty
{
    public partial class InitUploadResponse
    {
        /// <summary>
        /// Where and how each encrypted part is to be uploaded
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public RequestToUploadFileType[] RequestToUploadFileList { get; set; }

        /// <summary>
        /// Plain int with no range check, so zero or negative values pass through unchanged.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int TimeoutInSec { get; set; }

        [System.Runtime.Serialization.DataContractAttribute()]
        public partial class RequestToUploadFileType
        {
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string BlobName { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string FileName { get; set; }

            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Url { get; set; }

            /// <summary>
            /// Kept as a string, so any method text in the message is accepted without validation.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public string Method { get; set; }

            /// <summary>
            /// Stays null when absent from the deserialized message.
            /// </summary>
            [System.Runtime.Serialization.DataMemberAttribute()]
            public HeaderType[] HeaderList { get; set; }
        }
    }

    /// <summary>
    /// Form of the document as the gateway recognised it
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute()]
    public class FormType
    {
    }
}
