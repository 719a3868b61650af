/*
 * Produces an Image for a file, trying in turn the file's own picture, the icon associated with
 * its extension and the first icon embedded in the file, and falling back to Resources.Empty.
 * IconExtension reads icons with Shell32 ExtractIconEx, finding an extension's icon location in
 * HKEY_CLASSES_ROOT. It hands out managed copies and destroys the native handles. PlikObraz turns
 * to the icon lookups only after loading the file as an image fails, and it also builds images
 * from byte arrays.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using SytaVo.Items.Properties;
using System;
using Microsoft.Win32;

namespace SytaVo.Pliki
{
    public class IconExtension
    {
        [DllImport("Shell32", CharSet = CharSet.Auto)]
        static extern int ExtractIconEx([MarshalAs(UnmanagedType.LPTStr)] string lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons);

        [DllImport("User32")]
        static extern bool DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Both arrays must hold at least one element; returns null when the large handle is zero
        /// and destroys the small handle either way, which is why callers also call it on the paths
        /// that return null.
        /// </summary>
        private static Icon TakeIcon(IntPtr[] large, IntPtr[] small)
        {
            Icon result = null;
            if (large[0] != IntPtr.Zero)
            {
                using (Icon tmp = Icon.FromHandle(large[0]))
                {
                    result = (Icon)tmp.Clone();
                }
                DestroyIcon(large[0]);
            }
            if (small[0] != IntPtr.Zero)
            {
                DestroyIcon(small[0]);
            }
            return result;
        }

        /// <summary>
        /// Metoda ³aduje ikonê powi±zan± ze wskazanym rozszerzeniem
        /// </summary>
        /// <param name="extension">Rozszerzenie (z kropk± lub bez)</param>
        /// <returns>Obiekt ikony.</returns>
        public static Icon IconFromExtension(string extension)
        {
            // An extension without a leading dot gets one, so "xlsx" and ".xlsx" behave the same;
            // an empty string throws here.
            if (extension[0] != '.')
            {
                extension = "." + extension;
            }

            RegistryKey key1, key2;
            key1 = Microsoft.Win32.Registry.ClassesRoot;
            // A missing registry key makes OpenSubKey return null and the calls that follow throw;
            // GetImage catches this.
            key2 = key1.OpenSubKey(extension);
            key2.GetValueNames();

            // The default value of the extension key names a ProgID, whose key is opened next.
            key1 = key1.OpenSubKey(key2.GetValue("").ToString());
            RegistryKey key3 = null;
            try {
                // If the ProgID has a CurVer subkey, its default value names the current version's
                // ProgID and that key is used instead; a missing CurVer throws and is ignored.
                key3 = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey(key1.OpenSubKey("CurVer").GetValue("").ToString());
            } catch (Exception) { }
            if (key3 != null)
            {
                key1 = key3;
            }

            key2 = key1.OpenSubKey("DefaultIcon");
            // DefaultIcon holds a path, optionally followed by a comma and an icon index:
            // "app.exe,2" gives the file app.exe and icon index 2, while a value with no comma
            // uses index 0.
            string[] iconname = key2.GetValue("").ToString().Split(',');
            int index = 0;
            if (iconname.Length > 1)
            {
                index = 1;
            }
            else
            {
                index = 0;
            }
            if (iconname[index] == null)
            {
                iconname[index] = "0";
            }
            IntPtr[] icos = new IntPtr[1], icoms = new IntPtr[1];
            // Only the large icon is returned; the small-icon handle is destroyed.
            ExtractIconEx(iconname[0], index > 0 ? Convert.ToInt32(iconname[index]) : 0, icoms, icos, 1);
            if (icoms[0] != IntPtr.Zero)
            {
                // Icon.FromHandle does not take ownership, so an owned copy is returned and the
                // native handles are destroyed.
                return TakeIcon(icoms, icos);
            }
            TakeIcon(icoms, icos);
            return null;
        }


        /// <summary>
        /// Metoda ³aduje ikonê powi±zan±ze wskazanym plikiem programu
        /// </summary>
        /// <param name="file">Nazwa pliku programu (.exe; .dll)</param>
        /// <returns>Obiekt ikony.</returns>
        public static Icon IconFromFile(string file)
        {
            IntPtr[] icos = new IntPtr[1], icoms = new IntPtr[1];
            // Takes the icon at index 0, the first icon in an .exe or .dll; returns null when the
            // file has none.
            ExtractIconEx(file, 0, icoms, icos, 1);
            if (icoms[0] != IntPtr.Zero)
            {
                return TakeIcon(icoms, icos);
            }
            TakeIcon(icoms, icos);
            return null;
        }
    }


    /// <summary>
    /// Klasa do tworzenia obrazów Image.
    /// </summary>
    public class PlikObraz
    {
        /// <summary>
        /// Metoda zwraca wskazany rozmiar obrazu z pliku o podanej ¶cie¿ce.
        /// </summary>
        /// <param name="width">Szeroko¶æ obrazu</param>
        /// <param name="height">Wysoko¶æ obrazu</param>
        /// <param name="plik">(Pe³na)nazwa i ¶cie¿ka pliku obrazu</param>
        /// <returns>Obrazek (plik)</returns>
        public static Image GetImage(int width, int height, string plik)
        {
            Image ikonka = null;

            try
            {
                Image img = Image.FromFile(plik);
                // An image larger than the limit in either dimension is drawn into a new bitmap
                // two pixels smaller than the limit each way, without keeping its proportions:
                // 100x50 with limits 32x32 becomes 30x30.
                if (img.Width > width || img.Height > height)
                {
                    ikonka = new Bitmap(width - 2, height - 2);
                    using (Graphics gr = Graphics.FromImage(ikonka))
                    {
                        gr.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                        gr.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                        gr.DrawImage(img, 0, 0, ikonka.Width, ikonka.Height);
                    }
                    img.Dispose();
                }
                else
                {
                    // An image within the limits is returned as loaded; Image.FromFile keeps the
                    // file open until that image is disposed.
                    ikonka = img;
                }
            }
            catch
            {
                // Any failure here, including a file that is not an image or a limit of 2 or less,
                // falls through to the icon lookups.
                ikonka = null;
            }
            if (ikonka == null)
            {
                try
                {
                    // First fallback: the icon registered for the file's extension; any exception
                    // from the registry lookup is ignored.
                    Icon ico = IconExtension.IconFromExtension(Path.GetExtension(plik));
                    if (ico != null)
                    {
                        ikonka = ico.ToBitmap();
                    }
                }
                catch
                {
                }
            }
            if (ikonka == null)
            {
                try
                {
                    // Second fallback: the first icon embedded in the file itself.
                    Icon ico = IconExtension.IconFromFile(plik);
                    if (ico != null)
                    {
                        ikonka = ico.ToBitmap();
                    }
                }
                catch
                {
                }
            }
            if (ikonka != null)
            {
                return ikonka;
            }


            return Resources.Empty; //pe³na przezroczysto¶æ
        }

        /// <summary>
        /// Metoda zwraca obrazek z przekazanej tabelki bitów.
        /// </summary>
        /// <param name="width">Szeroko¶æ obrazka</param>
        /// <param name="height">Wysoko¶æ obrazka</param>
        /// <param name="ikonkaArr">Tablica bitów mapy </param>
        /// <returns>Obrazek</returns>
        public static Image GetImageFromByteArray(int width, int height, byte[] ikonkaArr)
        {

            Image ikonka = null;

            try
            {

                // The stream is left open because Image.FromStream needs it for as long as the
                // returned image is used.
                MemoryStream ms = new MemoryStream();
                ms.Write(ikonkaArr, 0, ikonkaArr.Length);
                ms.Position = 0;
                // Null or invalid data throws here and is swallowed, which leads to
                // Resources.Empty.
                ikonka = Image.FromStream(ms);
            }
            catch
            {
            }

            if (ikonka != null)
            {
                return ikonka;
            }


            return Resources.Empty; //pe³na przezroczysto¶æ
        }
    }
}
