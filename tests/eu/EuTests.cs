/*
 * Tests the version downloader and the file downloader against a local HttpListener, and also
 * round-trips a cloud profile through encryption and parsing. Each network test starts a
 * TcpListener on port 0 to get a free port from the system and stops it so that HttpListener can
 * bind to that port. A background task then answers only the first request with a canned body, and
 * the test waits for that task before it asserts.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using eu.miroTra;
using miroTra.Cloud;
using Xunit;

namespace Tests.eu
{
    public class EuTests
    {
        // The version list is asked for at an slink of the portal; here a listener on loopback.
        private class LocalDownloader : DownloaderBiznes
        {
            public static string Url;
            public LocalDownloader() : base(false) { }
            /// <summary>
            /// The slink id is appended to the static Url, which must be set before Init because
            /// Init is the call that makes the request.
            /// </summary>
            protected override string CreateSlink(string slink) { return Url + slink; }
        }

        [Fact]
        public async Task Downloader_ReadsVersionList_AndFindsUpgradeFile()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                http.Start();
                var served = Task.Run(() =>
                {
                    var ctx = http.GetContext();
                    var xml = Encoding.UTF8.GetBytes("<miroTra>" +
                        "<wersja db_ver=\"1.2.3.0\" app_ver=\"1.2.3.4\" data_pub=\"2024-01-01T00:00:00\" upgrade_file=\"up.zip\" upgrade_file_id=\"12\" />" +
                        "<wersja db_ver=\"1.1.0.0\" app_ver=\"1.1.0.0\" data_pub=\"2023-01-01T00:00:00\" upgrade_file=\"old.zip\" upgrade_file_id=\"11\" />" +
                        "</miroTra>");
                    ctx.Response.OutputStream.Write(xml, 0, xml.Length);
                    ctx.Response.Close();
                });
                LocalDownloader.Url = "http://127.0.0.1:" + port + "/slink?linkID=";

                var downloader = new LocalDownloader();
                downloader.Init();
                await served;

                Assert.Equal(new Version(1, 2, 3, 4), downloader.MaxSupportedVersion.Full);
                var file = downloader.GetFileUrl(new Version(1, 2, 3, 0), DownloaderBiznes.FileType.Upgrade);
                Assert.Equal(downloader.BaseUrl + "/wersje/1.2.3/up.zip", file.link);
                Assert.Equal("12", file.id);
            }
        }

        // The tools and business lookups give files without a target folder: they land in the working folder.
        [Fact]
        public void Downloader_FileWithoutTargetFolder_IsUnpackedInWorkingFolder()
        {
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            int port = ((IPEndPoint)tcp.LocalEndpoint).Port;
            tcp.Stop();
            using (var http = new HttpListener())
            {
                http.Prefixes.Add("http://127.0.0.1:" + port + "/");
                http.Start();
                var served = Task.Run(() =>
                {
                    var ctx = http.GetContext();
                    // The served body is an archive, which the assertions below expect to unpack
                    // into one text file holding "ok".
                    var zip = Convert.FromBase64String("UEsDBBQAAAAAAFABjl1H3dx5AgAAAAIAAAAUAAAAZXUtZG93bmxvYWQtdGVzdC50eHRva1BLAQIUAxQAAAAAAFABjl1H3dx5AgAAAAIAAAAUAAAAAAAAAAAAAACAAQAAAABldS1kb3dubG9hZC10ZXN0LnR4dFBLBQYAAAAAAQABAEIAAAA0AAAAAAA=");
                    ctx.Response.OutputStream.Write(zip, 0, zip.Length);
                    ctx.Response.Close();
                });

                // The returned name is relative, which is why File.ReadAllText finds the file in
                // the working folder and the test deletes it afterwards.
                string file = new Downloader(false).DownloadFile(new Download_file("http://127.0.0.1:" + port + "/eu-download-test.zip", "", null));
                // Wait is used because this test is synchronous, and it makes sure that the
                // listener task has finished.
                served.Wait();

                Assert.Equal("eu-download-test.txt", file);
                Assert.Equal("ok", File.ReadAllText(file));
                File.Delete(file);
            }
        }

        [Fact]
        public void CloudProfile_StoredEncrypted_GivesDatabaseAndVpnLines()
        {
            // The middle line, which starts with "#", carries the database settings as XML, and
            // the other two are plain OpenVPN lines.
            string profile = "client\n#<configprm><server>localhost</server><database>miroTra</database><user>u</user><pass>p</pass></configprm>\nremote localhost 1194";
            var config = new CloudOpenVpnConfig { ConfigData = new global::Konfigurator.Encryptor().Encrypt(profile) };
            // The stored data must not show the settings tag in plain text.
            Assert.DoesNotContain("configprm", config.ConfigData);

            // ParseHashedData decrypts the data, reads the four settings from the "#" line and
            // returns only the other lines as OvpnData.
            var data = config.ParseHashedData();
            Assert.Equal(new[] { "localhost", "miroTra", "u", "p" }, new[] { data.Server, data.Database, data.User, data.Password });
            Assert.Equal(new[] { "client", "remote localhost 1194" }, data.OvpnData);
        }
    }
}
