using System;
using System.Reflection;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Security.Principal;
using System.Security.AccessControl;

namespace SytaVo.Modules
{
    /// <summary>
    /// Starts the external updater. Upgrade does nothing until PrepareUpgrade has created the
    /// process.
    /// </summary>
    public class ModuleUpdaterBase
    {
        protected Process upgradeProces;

        /// <summary>
        /// Właściwość definiuje stałe listy plików programu.
        /// Celem sprawdzenia tej listy, jest sprawdzenie spójności wszystkich plików długiej aplikacji wraz m-dukami
        /// Sprawdzenie obejmuje 2 aspekty:
        /// - czy wszystkie wymienione pliki istnieją
        /// - czy wersje podstawowych plików odpowiada wersji wszystkich zainstalowanych m-dułów
        /// </summary>
        public virtual string[] FilesToCheck { get { return new string[] {}; } }

        /// <summary>
        /// Has an empty body.
        /// </summary>
        private void FilesToUpdateFinds(string filename)
        {
        }

        /// <summary>
        /// metoda przygotowuje proces aktualizacji.
        /// Argumentem jest ścieżka do katalogu, w którym powinny się znajdować pliki.
        /// </summary>
        /// <param name="katalog"></param>
        protected virtual void PrepareUpgrade(string katalog)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            // The name comes from the assembly holding this class, not from the entry executable.
            string appname = asm.GetName().Name;

            upgradeProces = new Process();
            // This is a relative file name, resolved by the shell at start.
            upgradeProces.StartInfo.FileName = "RalberiaUpdate.exe";
            upgradeProces.StartInfo.Arguments = "-a \"" + appname + "\"";
            upgradeProces.StartInfo.Arguments += " -f \"" + katalog + "\"";
            // UseShellExecute must be true for the "runas" verb to request elevation.
            upgradeProces.StartInfo.UseShellExecute = true;
            upgradeProces.StartInfo.CreateNoWindow = true;

            // The check is made on the folder holding this assembly. If the current user cannot
            // write there, the updater is started elevated so it can replace files.
            if (!checkDirectoryPermision(Path.GetDirectoryName(asm.Location)))
            {
                // wymagane podniesienie poziomu dostępu
                upgradeProces.StartInfo.Verb = "runas";
            }
        }

        public virtual void Upgrade(string katalog)
        {
            // The main window is closed and Application.Exit is called before Start, because the
            // updater must replace files this process still uses. Start still runs after Exit,
            // because Exit only posts the shutdown.
            if (upgradeProces != null)
            {
                //zamknięcie okna Glownego
                App.OknoGlowne.CloseImediality();
                //wywołanie zdefiniowanego wcześniej upgradera plików
                Application.Exit();
                upgradeProces.Start();
            }
        }

        /// <summary>
        /// Returns true only if some rule for a group of the current user allows WriteData and no
        /// such matching rule denies it. A matching Deny returns false at once, whatever order the
        /// rules come in.
        /// </summary>
        private bool checkDirectoryPermision(string pstrPath)
        {
            try
            {
                bool flgCanWrite = false;

                WindowsPrincipal objUserPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());

                foreach (FileSystemAccessRule objAccRule in Directory.GetAccessControl(pstrPath).GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier)))
                    if (objUserPrincipal.IsInRole(objAccRule.IdentityReference as SecurityIdentifier))
                        if (((int)FileSystemRights.WriteData & (int)objAccRule.FileSystemRights) == (int)FileSystemRights.WriteData)
                            if (objAccRule.AccessControlType == AccessControlType.Allow)
                                flgCanWrite = true;
                            else if (objAccRule.AccessControlType == AccessControlType.Deny)
                                return false;
                return flgCanWrite;
            }
            catch (UnauthorizedAccessException)
            {
                // If the ACL cannot be read, the folder is treated as not writable, so the updater
                // asks for elevation.
                return false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Any other error is shown to the user, and the folder is then treated as
                // writable, so no elevation is requested.
                return true;
            }
        }
    }
}
