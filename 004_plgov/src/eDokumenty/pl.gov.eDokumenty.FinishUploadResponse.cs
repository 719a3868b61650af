/*
 * Reply to the finish-upload call, carrying message, errors and request id. Bramka.FinishUpload
 * parses both success and error bodies into it.
 */
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace pl.gov.eDokumenty
{
    public class FinishUploadResponse
    {

        private string messageField;

        private string errorsField;
        private string requestIdField;


        /// <summary>
        /// Decodes the text as UTF-8. With no DataContract attributes, public read/write properties
        /// are matched by name, and keys absent from the JSON leave them null. A null json throws.
        /// </summary>
        public static FinishUploadResponse Parse(string json)
        {
            var ser = new DataContractJsonSerializer(typeof(FinishUploadResponse));
            return ser.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))) as FinishUploadResponse;
        }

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
    }
}
