// Stand-in for the old Windows Azure storage client library (Microsoft.WindowsAzure.StorageClient),
// which no registry serves in that version: only the blob PUT request that the e-Dokumenty
// gateway client builds. Written from its caller.
using System;
using System.Net;

namespace Microsoft.WindowsAzure.StorageClient
{
    public enum BlobType
    {
        Unspecified,
        PageBlob,
        BlockBlob,
    }

    public class BlobProperties
    {
        public string ContentType { get; set; }
    }
}

namespace Microsoft.WindowsAzure.StorageClient.Protocol
{
    public static class BlobRequest
    {
        /// <summary>
        /// PUT request that uploads a whole blob of the given length to uri.
        /// </summary>
        public static HttpWebRequest Put(Uri uri, int timeout, BlobProperties properties, BlobType blobType, string leaseId, long contentLength)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
            request.Method = "PUT";
            request.Timeout = timeout * 1000;
            request.ContentLength = contentLength;
            if (!String.IsNullOrEmpty(properties.ContentType))
                request.ContentType = properties.ContentType;
            request.Headers.Add("x-ms-blob-type", blobType == BlobType.PageBlob ? "PageBlob" : "BlockBlob");
            if (!String.IsNullOrEmpty(leaseId))
                request.Headers.Add("x-ms-lease-id", leaseId);
            return request;
        }
    }
}
