/*
 * Runs an OpenVPN tunnel from a locally stored, encrypted profile and keeps the standard database
 * login settings in line with it. init rebuilds _local from the cloud settings file and _remote
 * from its decrypted profile. PreInit imports any .ovpn files, then asks the portal for a
 * refreshed profile and reloads. Open writes the profile lines to a temporary file, starts OpenVPN
 * through the wrapper, deletes the file, and on success copies the server and credentials into the
 * standard configuration.
 */
using System;
using System.Text;
using System.Diagnostics;
using System.Xml.Serialization;
using miroTra.Cloud;
using System.Windows.Forms;
using System.IO;
using System.ComponentModel;

namespace miroTra.Cloud
{
    public class CloudConnector : IDisposable
    {
        public event ProgressChangedEventHandler StartMessage;
        /// <summary>
        /// Handlers are attached straight to the wrapper's event, so they receive its log messages
        /// with no relaying in this class.
        /// </summary>
        public event StringEventHandler LogMessage { 
            add {
                _openVPNWrapper.LogMessage += value;
            }
            remove {
                _openVPNWrapper.LogMessage -= value;
            }
        }

        private OpenVPNWrapper _openVPNWrapper;

        private CloudConfig _local_;
        private CloudConfigOpenVpn _local;
        private OpenVpnConfigData _remote;

        private string _tmpConfigPath;
        private Process _process;
        private BackgroundWorker _worker;

        public static bool AreUsage()
        {
            if (CloudConfig.FileExists())
                return true;
            if (System.IO.Directory.GetFiles(".", "*.ovpn").Length > 0)
                return true;
            return false;
        }
        /// <summary>
        /// Each .ovpn file in turn replaces the stored profile, so when there are several files the
        /// last one read wins. Every error during the import is swallowed, and the method returns
        /// false in all cases.
        /// </summary>
        public bool PreInit(Form form)
        {
            if (_local == null)
            {
                _local = new CloudConfigOpenVpn();
                _local.OpenVPN = new CloudOpenVpnConfig();
                _local.OpenVPN.Interface = "";
                _local.OpenVPN.Path = _openVPNWrapper.OpenVPNAppPath;

                _local_ = new CloudConfigOpenVpn();
                 
            }
            try
            {
            
                var files = Directory.GetFiles(".", "*.ovpn");
                foreach (var filename in files)
                {
                    _local.CreateBasedOnProfile(File.ReadAllText(filename));
                    if (MessageBox.Show(form, "Konfiguracja Cloud została zapisana." + Environment.NewLine + "Czy usunąć plik konfiguracyjny ?" + Environment.NewLine + filename, "Konfiguracja Cloud", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        File.Delete(filename);
                    }
                }
            }
            catch
            { }
            init(true);
            PreInitsLink();
            return false;
        }
        private void PreInitsLink()
        {
            try
            {
                if (StartMessage != null)
                {
                    StartMessage(this, new ProgressChangedEventArgs(0, "Weryfikacja konfiguracji"));
                }

                // The copy leaves out OvpnData, so only the six parameter fields are serialized
                // and sent. An empty UID falls back to the read key.
                var req = _remote.CreateCopy();
                if (string.IsNullOrEmpty(req.UID))
                {
                    req.UID = eu.miroTra.OpenVPNConfigObject.SKEY_OVPN_READ;
                }
                var reqText = req.Serialize();
                var ovpnOnjcet = new eu.miroTra.OpenVPNConfigObject(false);
                var appver = System.Reflection.Assembly.GetEntryAssembly();
                var bytes = ovpnOnjcet.SendLicense(appver.GetName().Version.ToString(), req.UID, reqText);
                if (bytes != null && bytes.Length > 0)
                {
                    var hashedData = System.Text.Encoding.UTF8.GetString(bytes);
                    // The reply is Base64 text of an encrypted profile. It is decoded and
                    // decrypted, then re-encrypted into the settings file by CreateBasedOnProfile,
                    // and init rereads it so that _remote reflects the new profile. Any exception
                    // here is swallowed.
                    hashedData = new Konfigurator.Encryptor().Decrypt(System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(hashedData)));
                    _local.CreateBasedOnProfile(hashedData);
                    init(true);
                }
            }
            catch
            {

            }
        }
        public CloudConnector()
        {
            _worker = new BackgroundWorker();
            _openVPNWrapper = new OpenVPNWrapper();

        
            init(false);
        }
        /// <summary>
        /// If the file is missing and create is false, _local stays null. When no profile can be
        /// read, _remote becomes an empty OpenVpnConfigData, so _remote is never null after a
        /// normal return.
        /// </summary>
        private void init(bool create)
        {
            _local = null;
            _remote = null;
            if (CloudConfig.FileExists())
            {
                _local = (CloudConfigOpenVpn) CloudConfig.Parse();
            }
            else if (create)
            {
                _local = new CloudConfigOpenVpn();
                _local.OpenVPN = new CloudOpenVpnConfig();
                _local.OpenVPN.Interface = "";
                _local.OpenVPN.Path = _openVPNWrapper.OpenVPNAppPath;
            }
            if (_local != null)
            {
                if (_local.OpenVPN != null)
                    _remote = _local.OpenVPN.ParseHashedData();
            }
            if (_remote == null)
            {
                _remote = new OpenVpnConfigData();
            }
        }
        private void dellConfigFile()
        {
            if (!string.IsNullOrEmpty(_tmpConfigPath) && File.Exists(_tmpConfigPath))
            {
                File.Delete(_tmpConfigPath);
                _tmpConfigPath = null;
            }
        }
        public bool Open()
        {
            // When the wrapper reports another connection for _remote.Server, all of its OpenVPN
            // processes are killed before a new one is started.
            if (_openVPNWrapper.IsAnotherConnectionToServer(_remote.Server))
            {
                _openVPNWrapper.KillAllProcess();
            }
            return openInternal();
        }
        public void Close()
        {
            closeInternal(true);
        }
        private void closeInternal(bool delConfig)
        {
            // Only a still-running process is stopped. A graceful close is tried first, and Kill
            // is the fallback if the process has not exited afterwards.
            if (_process != null && !_process.HasExited)
            {
                _openVPNWrapper.CloseProcess(_process);
                if (!_process.HasExited)
                    _process.Kill();
                _process.Dispose();
                _process = null;
            }

            if (delConfig)
            {
                dellConfigFile();
            }
        }

        private bool openInternal()
        {

            // The temporary file is written only when no path is held. dellConfigFile clears the
            // path after deleting the file, so each open writes a fresh copy.
            if (string.IsNullOrEmpty(_tmpConfigPath))
            {
                _tmpConfigPath = Path.GetTempFileName();
                File.WriteAllLines(_tmpConfigPath, _remote.OvpnData);
            }
            _openVPNWrapper.ConfigFile = _tmpConfigPath;
            _openVPNWrapper.Arguments = _remote.Args;

            if (!string.IsNullOrEmpty(_local?.OpenVPN?.Interface))
            {
                _openVPNWrapper.Interface = _local?.OpenVPN?.Interface;
            }
            else
            {
                //szukaj
                var lstAdap = _openVPNWrapper.GetAdapters();
                // With no configured interface, the adapter named miroTra-cloud is chosen by its
                // GUID. If several adapters match, the last one wins; if none match, the wrapper's
                // Interface is left as it was.
                foreach (var aa in lstAdap)
                {
                    if (aa.Name == "miroTra-cloud")
                    {
                        _openVPNWrapper.Interface = aa.GUID;
                    } 
                }
            }

            bool connected = false;
            _process = _openVPNWrapper.Open(ref connected, StartMessage);

            // The profile file is removed right after the open attempt, whether or not the
            // connection succeeded.
            dellConfigFile();

            if (connected)
            {
                if (!string.IsNullOrEmpty(_remote.Server))
                {
                    Konfigurator.Objects.oStandard cfg = new Konfigurator.Objects.oStandard();
                    try
                    {
                        cfg = Konfigurator.Objects.oStandard.Load();
                    }
                    catch
                    { }

                    // If loading fails, a fresh oStandard is used instead. The settings are saved
                    // only when server, database, user or password differs.
                    if (_remote.Server != cfg.Serwer || _remote.Database != cfg.Baza || _remote.User != cfg.Uzytkownik || _remote.Password != cfg.Haslo)
                    {
                        cfg.Serwer = _remote.Server;
                        cfg.Baza = _remote.Database;
                        cfg.Uzytkownik = _remote.User;
                        cfg.Haslo = _remote.Password;
                        cfg.Zapisz();
                    }
                }

            }
            return connected;
        }


        private bool disposedValue = false; // To detect redundant calls

        /// <summary>
        /// Only an explicit Dispose closes the connection. The finalizer passes false, which only
        /// marks the object as disposed.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Close();
                }

                disposedValue = true;
            }
        }

        ~CloudConnector()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
        }
    }

}
