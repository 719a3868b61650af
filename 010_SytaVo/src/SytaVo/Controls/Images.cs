/*
 * Gives named static access to images stored in the SytaVo.Items resources. It also adds helpers
 * that turn images into byte arrays and back, stretch them to a given size and shrink them to a
 * fifth. Each property getter returns whatever the resource accessor returns on every call. The
 * byte helpers treat null and empty data alike, so a null image saved with BytesFromImage reads
 * back as null through ImageFromBytes.
 */
using System.IO;
using System.Drawing;
namespace SytaVo.Controls
{
    /// <summary>
    /// Klasa wszystkich obrazków wykorzystywanych w programie
    /// </summary>
    public class Images
    {
        #region nawigacja
        /// <summary>
        /// Property names describe the action while resource names describe the picture, so they
        /// often differ: Close returns Lock, Open returns Unlock and KPiR returns Yes.
        /// </summary>
        public static Image Refresh
        {
            get { return SytaVo.Items.Properties.Resources.Diagram; }
        }
        public static Image Select
        {
            get { return SytaVo.Items.Properties.Resources.Green_pin; }
        }
        public static Image Create
        {
            get { return SytaVo.Items.Properties.Resources.add; }
        }
        public static Image Edit
        {
            get { return SytaVo.Items.Properties.Resources.edit; }
        }
        public static Image Del
        {
            get { return SytaVo.Items.Properties.Resources.delete; }
        }
        public static Image Preview
        {
            get { return SytaVo.Items.Properties.Resources.Text_preview; }
        }
        public static Image Close
        {
            get { return SytaVo.Items.Properties.Resources.Lock; }
        }
        public static Image Open
        {
            get { return SytaVo.Items.Properties.Resources.Unlock; }
        }
        public static Image KPiR
        {
            get { return SytaVo.Items.Properties.Resources.Yes; }
        }
        public static Image KPiRDel
        {
            get { return SytaVo.Items.Properties.Resources.Erase; }
        }
        public static Image Print
        {
            get { return SytaVo.Items.Properties.Resources.Print; }
        }

        public static Image OK
        {
            get { return SytaVo.Items.Properties.Resources.OK; }
        }

        public static Image Cancel
        {
            get { return SytaVo.Items.Properties.Resources.No_entry; }
        }

        public static Image Synchonize
        {
            get { return SytaVo.Items.Properties.Resources.Sync; }
        }

        public static Image Upload
        {
            get { return SytaVo.Items.Properties.Resources.Upload; }
        }

        public static Image Download
        {
            get { return SytaVo.Items.Properties.Resources.Download; }
        }

        public static Image Copy
        {
            get { return SytaVo.Items.Properties.Resources.Copy; }
        }

        public static Image Up
        {
            get { return SytaVo.Items.Properties.Resources.up_1; }
        }

        public static Image Down
        {
            get { return SytaVo.Items.Properties.Resources.down_1; }
        }

        public static Image Notes
        {
            get { return SytaVo.Items.Properties.Resources.Blue_tag; }
        }

        public static Image Next
        {
            get { return SytaVo.Items.Properties.Resources.right; }
        }

        public static Image Previus
        {
            get { return SytaVo.Items.Properties.Resources.left; }
        }

        public static Image CheckData
        {
            get { return SytaVo.Items.Properties.Resources.Thumbs_up; }
        }

        public static Image Find
        {
            get { return SytaVo.Items.Properties.Resources.lista_get; }

        }
        #endregion

        /// <summary>
        /// Accepts any object, as a database field value would be. Anything that is not a byte
        /// array, such as DBNull, and any array shorter than two bytes gives null.
        /// </summary>
        public static Image ImageFromBytes(object img)
        {
            Image imgNew = null;
            byte[] imgBytes = img as byte[];
            if (imgBytes != null && imgBytes.Length > 1)
            {
                // The stream is left open because GDI+ needs it for the image's lifetime.
                MemoryStream ms = new MemoryStream(imgBytes);
                imgNew = Image.FromStream(ms);

            }
            return imgNew;
        }

        /// <summary>
        /// This overload writes BMP. A null image gives an empty array, which ImageFromBytes turns
        /// back into null. GetBuffer hands back the stream's internal array rather than a copy.
        /// </summary>
        public static byte[] BytesFromImage(Image img)
        {
            if (img != null)
            {
                MemoryStream ms = new MemoryStream();
                img.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                return ms.GetBuffer();

            }
            else
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Same as above but with the caller's format, for example ImageFormat.Png to keep
        /// transparency.
        /// </summary>
        public static byte[] BytesFromImage(Image img, System.Drawing.Imaging.ImageFormat format)
        {
            if (img != null)
            {
                MemoryStream ms = new MemoryStream();
                img.Save(ms, format);
                return ms.GetBuffer();

            }
            else
            {
                return new byte[0];
            }
        }

        /// <summary>
        /// Stretches to exactly width by height without keeping the aspect ratio, so 400x300 to
        /// 100x100 squashes the width fourfold and the height threefold. The source resolution is
        /// copied so the DPI metadata matches. The caller owns the returned bitmap.
        /// </summary>
        public static Bitmap ResizeImage(Image image, int width, int height)
        {
            var destRect = new Rectangle(0, 0, width, height);
            var destImage = new Bitmap(width, height);

            destImage.SetResolution(image.HorizontalResolution, image.VerticalResolution);

            using (var graphics = Graphics.FromImage(destImage))
            {
                // SourceCopy writes source pixels, alpha included, instead of blending them over
                // the empty bitmap.
                graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
                graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

                using (var wrapMode = new System.Drawing.Imaging.ImageAttributes())
                {
                    // Mirrored tiling gives the interpolation real pixels beyond the edges, which
                    // keeps a dark or transparent border from appearing along them.
                    wrapMode.SetWrapMode(System.Drawing.Drawing2D.WrapMode.TileFlipXY);
                    graphics.DrawImage(image, destRect, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, wrapMode);
                }
            }

            return destImage;

        }

        public static Image GetSizedImage(Image img)
        {
            if (img == null) return null;
            // Uses integer division: 640x480 gives 128x96, and a side under 5 pixels gives 0, for
            // which the Bitmap constructor throws ArgumentException.
            return new Bitmap(img, img.Width / 5, img.Height / 5);
        }
    }
}
