/*
 * Body of the finish-upload call, holding a reference number and blob names. Bramka.FinishUpload
 * sends the JSON that ToString produces, and Parse reads such JSON back with
 * DataContractJsonSerializer.
 */
using System.Text;
using System.Runtime.Serialization.Json;
using System.IO;

namespace pl.gov.eDokumenty
{
    public class FinishUploadRequest
    {

        private string referenceNumberField;

        private string[] azureBlobNameListField;

        public static FinishUploadRequest Parse(string json)
        {
            var ser = new DataContractJsonSerializer(typeof(FinishUploadRequest));
            return ser.ReadObject(new MemoryStream(Encoding.Default.GetBytes(json))) as FinishUploadRequest;
        }

        /// <summary>
        /// With no DataContract attributes, the serializer writes the public read/write properties
        /// under their own names, ReferenceNumber and AzureBlobNameList. Its bytes are turned into
        /// text with Encoding.Default, the same encoding Parse uses to turn text back into bytes.
        /// </summary>
        public override string ToString()
        {
            var ser = new DataContractJsonSerializer(typeof(FinishUploadRequest));

            using (MemoryStream ms = new MemoryStream())
            {
                ser.WriteObject(ms, this);
                return Encoding.Default.GetString(ms.ToArray());
            }
        }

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
    }
}
