/*
 * Builds paths for files and writes, copies, deletes and opens them on disk. When
 * Sys.Plik_czy_baza is set, paths point into the temp folder and the Delete and Create methods do
 * nothing; otherwise files live in Sys.Plik_folder. Open writes any bytes it is given to the built
 * path, then starts a process on that path. Failures are reported through App.OnError with the
 * form as owner.
 */
using SytaVo;
using System;
using System.IO;
using System.Windows.Forms;

namespace miroTra.Classes
{
    public class ObiektPlik
    {
        public static string CreateFilePath(string fileName)
        {
            // With the flag set, "a.pdf" resolves to the user's temp folder plus "a.pdf".
            if (SytaVo.App.Parametry.Sys.Plik_czy_baza)
                return Path.Combine(Path.GetTempPath(), fileName);
            else
                return Path.Combine(App.Parametry.Sys.Plik_folder, fileName);
        }

        public static void Delete(Form form, string plik)
        {
            if (!SytaVo.App.Parametry.Sys.Plik_czy_baza)
                File.Delete(CreateFilePath(plik));
        }

        public static void Create(Form form, string plik, byte[] fileBytes)
        {
            if (!SytaVo.App.Parametry.Sys.Plik_czy_baza)
                File.WriteAllBytes(CreateFilePath(plik), fileBytes);
        }

        public static bool Create(Form form, string plik, string orginalPlik)
        {
            if (SytaVo.App.Parametry.Sys.Plik_czy_baza)
                return true;
            try
            {
                form.Cursor = Cursors.WaitCursor;
                // File.Copy is called without overwrite, so an existing target throws and the
                // method returns false.
                File.Copy(orginalPlik, CreateFilePath(plik));
                form.Cursor = Cursors.Default;
                return true;
            }
            catch (Exception ex)
            {
                // The cursor is reset on both paths so the form is not left showing the wait
                // cursor.
                form.Cursor = Cursors.Default;
                App.OnError(form, "zapisu pliku na dysku", ex);
                return false;
            }
        }

        public static string CreateDefaultPlikName(Form form, string plik)
        {
            // Names over 30 characters are cut to 30 while keeping the extension: a 40-character
            // name ending in ".pdf" keeps 26 base characters plus ".pdf".
            if (plik.Length > 30)
            {
                string ext = System.IO.Path.GetExtension(plik);
                plik = System.IO.Path.GetFileNameWithoutExtension(plik).Substring(0,30-ext.Length) + ext;
            }
            return plik;
        }

        public static void Open(Form form, string plik, byte[] fileBytes)
        {
            try
            {
                string fullpath = CreateFilePath(plik);
                // Null or empty bytes skip the write, so a file already on disk is opened as it
                // is.
                if (fileBytes != null && fileBytes.Length > 0)
                    File.WriteAllBytes(fullpath, fileBytes);
                // A missing file gets a message and no process is started.
                if(!File.Exists(fullpath))
                {
                    MessageBox.Show(form, "Nie znaleziono pliku " + fullpath, form.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                System.Diagnostics.Process process = new System.Diagnostics.Process();
                process.StartInfo.FileName = fullpath;
                process.Start();
            }
            catch (Exception ex)
            {
                App.OnError(form, "otwierania pliku", ex);
            }
        }
    }
}
