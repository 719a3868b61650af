/*
 * Fetches a version catalogue and downloads files over HTTP. Init fills DataFile through
 * GetWersjeXML unless it is already set, then takes the highest app_version as
 * MaxSupportedVersion. DownloadFile turns a Download_file into a URL, saves it under its path and
 * unpacks zip archives there.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Collections.Specialized;
using System.Net.Mime;
using eu.miroTra.XML;
using System.Xml.Serialization;
using System.IO.Compression;

namespace eu.miroTra
{
    public class Downloader : SLinkObject
    {
        private const string skey = "<DOWNLOADER_SKEY>";

        /// <summary>
        /// Read by Init only while DataFile is null; this class never assigns it, so a subclass
        /// must.
        /// </summary>
        protected string versionXmlUrl;

        public Wersje DataFile { get; protected set; }

        public BiznesVersion MaxSupportedVersion { get; private set; }

        public Downloader(bool useLocalRepository) :
            base(useLocalRepository)
        {
            MaxSupportedVersion = new BiznesVersion();
        }

        public virtual void Init()
        {
            // Fetched only once; a DataFile already set through the protected setter is kept.
            if (DataFile == null)
            {
                DataFile = GetWersjeXML(versionXmlUrl);
            }

            //Ustalenie wersji maksymalnej, jaka system jest w stanie obsłużyć
            MaxSupportedVersion = new BiznesVersion();
            // Keeps the largest app_version; with >= an equal later entry replaces the earlier
            // one. Example: 1.2.0, 1.3.5, 1.3.0 give 1.3.5, and an empty list leaves 0.0.0. A
            // missing or malformed app_ver throws here.
            foreach (Wersja wersja in DataFile.wersje)
            {
                if (wersja.app_version >= MaxSupportedVersion.Full)
                {
                    MaxSupportedVersion = new BiznesVersion(wersja.app_version);
                }
            }
        }

        public Wersje GetWersjeXML(string url)
        {
            NameValueCollection values = GetValuesSite(url);
            using (WebClient client = new WebClient())
            {
                client.Headers.Add("Content-Type", "application/x-www-form-urlencoded");

                // Posts the form; the raw response bytes, not the string built below, are what get
                // deserialized.
                byte[] res = client.UploadValues(url, values);
                string responseInString = client.Encoding.GetString(res);
                foreach (string key in client.ResponseHeaders.AllKeys)
                {
                    responseInString += Environment.NewLine + key + ":" + client.ResponseHeaders[key];
                }

                using (MemoryStream memoryStream = new MemoryStream(res))
                {
                    // The response root must be miroTra, as mapped on Wersje, or Deserialize
                    // throws.
                    XmlSerializer serializer = new XmlSerializer(typeof(Wersje));
                    return (Wersje)serializer.Deserialize(memoryStream);
                }
            }
        }


        public string DownloadFile(Download_file f)
        {
            string fileName = "";
            string localFilePath = "";
            string url = "";

            // An id wins over link and is appended to BaseUrl plus URL_BASE_SLINK; otherwise link
            // is used verbatim.
            if (!String.IsNullOrEmpty(f.id))
            {
                url = BaseUrl + URL_BASE_SLINK + f.id;
            }
            else
            {
                url = f.link;
            }

            if (!String.IsNullOrEmpty(f.path) && !Directory.Exists(f.path))
            {
                Directory.CreateDirectory(f.path);
            }

            // TLS 1.2 is added to the process-wide protocols only for this transfer; the finally
            // block restores the previous set even when the transfer throws.
            SecurityProtocolType storeProtocol = ServicePointManager.SecurityProtocol;
            try
            {
                // fix for Tls1.2, "Could not create SSL/TLS secure channel
                ServicePointManager.SecurityProtocol = ServicePointManager.SecurityProtocol | SecurityProtocolType.Tls12;

                using (WebClient client = new WebClient())
                {
                    string dispositionHeader = client.Headers["Content-Disposition"];
                    // Without a Content-Disposition value in client.Headers, the name is the last
                    // segment of f.link, e.g. a link ending in /a/setup.zip gives setup.zip.
                    if (string.IsNullOrWhiteSpace(dispositionHeader))
                    {
                        fileName = Path.GetFileName(f.link);
                    }
                    else
                    {
                        ContentDisposition contentDisposition = new ContentDisposition(dispositionHeader);
                        fileName = contentDisposition.FileName;
                    }

                    localFilePath = Path.Combine(f.path, fileName);
                    // Service links are POSTed with the GetValuesSite form and the reply bytes
                    // written out; other URLs are a plain GET saved straight to disk.
                    if (url.Contains(BaseUrl + URL_BASE_SLINK))
                    {
                        byte[] res = client.UploadValues(url, GetValuesSite(url));
                        File.WriteAllBytes(localFilePath, res);
                    }
                    else
                    {
                        client.DownloadFile(url, localFilePath);
                    }
                }
            }
            finally
            {
                ServicePointManager.SecurityProtocol = storeProtocol;
            }

            // Unpacking depends on the extension of f.link, compared case-sensitively, not on the
            // resolved URL.
            if (Path.GetExtension(f.link) == ".zip")
            {
                string extractFileName = "";
                using (ZipArchive archive = ZipFile.OpenRead(localFilePath))
                {
                    // Files named like the entries are deleted first because ExtractToDirectory
                    // will not overwrite them; only the entry's file name is checked, not folders
                    // inside the archive.
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        extractFileName = entry.Name;
                        if (File.Exists(Path.Combine(f.path, extractFileName)))
                        {
                            File.Delete(Path.Combine(f.path, extractFileName));
                        }
                    }
                    archive.Dispose();
                }

                ZipFile.ExtractToDirectory(localFilePath, String.IsNullOrEmpty(f.path) ? "." : f.path);
                File.Delete(localFilePath);

                // Returns the last listed entry: entries lib.dll then app.exe give f.path combined
                // with app.exe.
                localFilePath = Path.Combine(f.path, extractFileName);
            }

            return localFilePath;
        }

        protected NameValueCollection GetValuesSite(string url)
        {
            NameValueCollection values = new NameValueCollection();
            return values;
        }
    }
}
