/*
 * Hands out blank bitmaps by name, creating each on first request and caching it, so every
 * property returns the same Bitmap instance for its name. The lookup and insert run under a lock,
 * so concurrent first requests for one name still yield a single bitmap. Most images are 16 by 16
 * pixels; eB_down1 and eB_up1 ask for 32.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SytaVo.Items.Properties
{
    /// <summary>
    /// The images of the program, blank placeholders drawn in code: the original image files are not
    /// part of these sources.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Keyed by name only. The size is used just when the entry is first made, so a later
        /// request for the same name with another size gets the first bitmap.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> _images = new Dictionary<string, Bitmap>();

        private static Bitmap Image(string name, int size = 16)
        {
            Bitmap b;
            lock (_images)
                if (!_images.TryGetValue(name, out b))
                    _images[name] = b = new Bitmap(size, size);
            // The returned bitmap is owned by the cache and shared by all callers, so a caller
            // that disposed it would break later users of the same name.
            return b;
        }

        internal static Bitmap Blue_tag { get { return Image("Blue_tag"); } }
        internal static Bitmap Copy { get { return Image("Copy"); } }
        internal static Bitmap Diagram { get { return Image("Diagram"); } }
        internal static Bitmap Download { get { return Image("Download"); } }
        internal static Bitmap Empty { get { return Image("Empty"); } }
        internal static Bitmap Erase { get { return Image("Erase"); } }
        internal static Bitmap Green_pin { get { return Image("Green_pin"); } }
        internal static Bitmap Lock { get { return Image("Lock"); } }
        internal static Bitmap No_entry { get { return Image("No_entry"); } }
        internal static Bitmap OK { get { return Image("OK"); } }
        internal static Bitmap Print { get { return Image("Print"); } }
        internal static Bitmap Sync { get { return Image("Sync"); } }
        internal static Bitmap Text_preview { get { return Image("Text_preview"); } }
        internal static Bitmap Thumbs_up { get { return Image("Thumbs_up"); } }
        internal static Bitmap Unlock { get { return Image("Unlock"); } }
        internal static Bitmap Upload { get { return Image("Upload"); } }
        internal static Bitmap Yes { get { return Image("Yes"); } }
        internal static Bitmap _Close16x16 { get { return Image("_Close16x16"); } }
        internal static Bitmap add { get { return Image("add"); } }
        internal static Bitmap delete { get { return Image("delete"); } }
        internal static Bitmap down_1 { get { return Image("down_1"); } }
        internal static Bitmap eB_down1 { get { return Image("eB_down1", 32); } }
        internal static Bitmap eB_up1 { get { return Image("eB_up1", 32); } }
        internal static Bitmap edit { get { return Image("edit"); } }
        internal static Bitmap edit_small16 { get { return Image("edit_small16"); } }
        internal static Bitmap left { get { return Image("left"); } }
        internal static Bitmap lista_get { get { return Image("lista_get"); } }
        internal static Bitmap right { get { return Image("right"); } }
        internal static Bitmap up_1 { get { return Image("up_1"); } }
    }
}
