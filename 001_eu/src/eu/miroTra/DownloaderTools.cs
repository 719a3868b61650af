/*
 * Resolves the tools package download from the listing named by SLINK_VERSION_TOOLS.
 */
using eu.miroTra.XML;
using System;

namespace eu.miroTra
{
    public class DownloaderTools : Downloader
    {
        private const String URL_TOOLS = "/tools";

        public DownloaderTools(Boolean useLocalRepository)
            : base(useLocalRepository)

        {
            versionXmlUrl = CreateSlink(SLINK_VERSION_TOOLS);
        }

        /// <summary>
        /// Without a version it uses MaxSupportedVersion.Full; matching uses app_version, returns
        /// the first listed file, and throws for an unknown version or one with no files.
        /// </summary>
        public Download_file GetFileUrl(Version version = null)
        {
            if (version == null)
                version = MaxSupportedVersion.Full;

            foreach (Wersja v in DataFile.wersje)
            {
                if (v.app_version == version)
                {
                    if (v.pliki.Count < 1)
                        throw new Exception("Nie znaleziono wersji " + version.ToString());
                    return new Download_file(BaseUrl + URL_TOOLS + "/" + v.pliki[0].path, "", v.pliki[0].id);
                }
            }
            throw new Exception("Nie znaleziono wersji " + version.ToString());
        }
    }
}
