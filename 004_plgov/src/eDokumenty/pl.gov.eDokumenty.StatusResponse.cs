using System.IO;
using System.Runtime.Serialization.Json;
using System.Text;

namespace pl.gov.eDokumenty
{
    /// <summary>
    /// Reply of Status/{referenceNumber}: the processing status code of a sent document, its
    /// description and, once accepted, the UPO.
    /// </summary>
    public class StatusResponse
    {
        public int Code { get; set; }
        public string Description { get; set; }
        public string Details { get; set; }
        public string Upo { get; set; }
        public string Timestamp { get; set; }

        public static StatusResponse Parse(string json)
        {
            var ser = new DataContractJsonSerializer(typeof(StatusResponse));
            return ser.ReadObject(new MemoryStream(Encoding.UTF8.GetBytes(json))) as StatusResponse;
        }
    }
}
