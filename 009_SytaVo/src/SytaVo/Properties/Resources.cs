/*
 * Serves each named image as a square Bitmap. The bitmap is created on the first request and kept
 * in a shared dictionary, so every later request for that name returns the same object. The
 * properties differ only in the name and the size they pass. Most use the default 16 pixels, the
 * eB_ images and firma_logo_brak ask for 32, and logo_42x42 asks for 42.
 */
using System.Collections.Generic;
using System.Drawing;

namespace SytaVo.Properties
{
    /// <summary>
    /// The images of the program, blank placeholders drawn in code: the original image files are not
    /// part of these sources.
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Keyed by the exact name each property passes. Nothing removes or disposes an entry, so
        /// the cache holds each bitmap for the life of the process.
        /// </summary>
        private static readonly Dictionary<string, Bitmap> _images = new Dictionary<string, Bitmap>();

        /// <summary>
        /// Returns the cached bitmap for name, or creates a size by size one. Size matters only on
        /// the first request for a name: a cached entry is returned whatever size is asked later.
        /// </summary>
        private static Bitmap Image(string name, int size = 16)
        {
            Bitmap b;
            // The lookup and the insert run under one lock. Two threads asking for a new name at
            // once therefore cannot each create a bitmap; the second finds the entry the first
            // stored.
            lock (_images)
                if (!_images.TryGetValue(name, out b))
                    _images[name] = b = new Bitmap(size, size);
            // The returned object is shared. Drawing on it changes it for every user of the name,
            // and the cache stays its owner.
            return b;
        }

        /// <summary>
        /// Each property goes through Image, so reading the same property twice gives the same
        /// Bitmap instance, not a copy.
        /// </summary>
        internal static Bitmap Black_pin { get { return Image("Black_pin"); } }
        internal static Bitmap Blue_pin { get { return Image("Blue_pin"); } }
        internal static Bitmap Blue_tag { get { return Image("Blue_tag"); } }
        internal static Bitmap Copy { get { return Image("Copy"); } }
        internal static Bitmap Diagram { get { return Image("Diagram"); } }
        internal static Bitmap Dollar { get { return Image("Dollar"); } }
        internal static Bitmap Download { get { return Image("Download"); } }
        internal static Bitmap Empty { get { return Image("Empty"); } }
        internal static Bitmap Erase { get { return Image("Erase"); } }
        internal static Bitmap Go_forward { get { return Image("Go_forward"); } }
        internal static Bitmap Green_pin { get { return Image("Green_pin"); } }
        internal static Bitmap Lock { get { return Image("Lock"); } }
        internal static Bitmap No_entry { get { return Image("No_entry"); } }
        internal static Bitmap OK { get { return Image("OK"); } }
        internal static Bitmap Paste { get { return Image("Paste"); } }
        internal static Bitmap Print { get { return Image("Print"); } }
        /// <summary>
        /// Print and Print1 are different keys, so they are two separate bitmaps of the same size.
        /// </summary>
        internal static Bitmap Print1 { get { return Image("Print1"); } }
        internal static Bitmap Rocket { get { return Image("Rocket"); } }
        internal static Bitmap Storno { get { return Image("Storno"); } }
        internal static Bitmap Sync { get { return Image("Sync"); } }
        internal static Bitmap Table { get { return Image("Table"); } }
        internal static Bitmap Text_preview { get { return Image("Text_preview"); } }
        internal static Bitmap Thumbs_up { get { return Image("Thumbs_up"); } }
        internal static Bitmap Unlock { get { return Image("Unlock"); } }
        internal static Bitmap Upload { get { return Image("Upload"); } }
        internal static Bitmap Yes { get { return Image("Yes"); } }
        /// <summary>
        /// The underscore and size suffix are just part of the key. The bitmap is still made at the
        /// default 16 pixels.
        /// </summary>
        internal static Bitmap _Close16x16 { get { return Image("_Close16x16"); } }
        /// <summary>
        /// Keys are compared with the dictionary's default case-sensitive comparison, so a name
        /// differing only in letter case would be a separate bitmap.
        /// </summary>
        internal static Bitmap add { get { return Image("add"); } }
        internal static Bitmap blad { get { return Image("blad"); } }
        internal static Bitmap blokada { get { return Image("blokada"); } }
        internal static Bitmap bufor { get { return Image("bufor"); } }
        internal static Bitmap del6 { get { return Image("del6"); } }
        internal static Bitmap delete { get { return Image("delete"); } }
        internal static Bitmap dok_lista { get { return Image("dok_lista"); } }
        internal static Bitmap down03 { get { return Image("down03"); } }
        internal static Bitmap down_1 { get { return Image("down_1"); } }
        /// <summary>
        /// The eB_ images are asked for at 32 pixels, twice the default, so callers get 32 by 32
        /// bitmaps.
        /// </summary>
        internal static Bitmap eB_DokPrz { get { return Image("eB_DokPrz", 32); } }
        internal static Bitmap eB_DokWyd { get { return Image("eB_DokWyd", 32); } }
        internal static Bitmap eB_administracja2 { get { return Image("eB_administracja2", 32); } }
        internal static Bitmap eB_alokacja { get { return Image("eB_alokacja", 32); } }
        internal static Bitmap eB_bank { get { return Image("eB_bank", 32); } }
        internal static Bitmap eB_dekret { get { return Image("eB_dekret", 32); } }
        internal static Bitmap eB_down1 { get { return Image("eB_down1", 32); } }
        internal static Bitmap eB_finanse { get { return Image("eB_finanse", 32); } }
        internal static Bitmap eB_kontrahenci2 { get { return Image("eB_kontrahenci2", 32); } }
        internal static Bitmap eB_ksef { get { return Image("eB_ksef", 32); } }
        internal static Bitmap eB_ksiegowosc { get { return Image("eB_ksiegowosc", 32); } }
        internal static Bitmap eB_magazyn2 { get { return Image("eB_magazyn2", 32); } }
        internal static Bitmap eB_pwrsonel { get { return Image("eB_pwrsonel", 32); } }
        internal static Bitmap eB_raporty1 { get { return Image("eB_raporty1", 32); } }
        internal static Bitmap eB_sprzedaz { get { return Image("eB_sprzedaz", 32); } }
        internal static Bitmap eB_sprzedaz_fast { get { return Image("eB_sprzedaz_fast", 32); } }
        internal static Bitmap eB_towary2 { get { return Image("eB_towary2", 32); } }
        internal static Bitmap eB_up1 { get { return Image("eB_up1", 32); } }
        internal static Bitmap eB_user1 { get { return Image("eB_user1", 32); } }
        internal static Bitmap eB_zakupy2 { get { return Image("eB_zakupy2", 32); } }
        internal static Bitmap eB_zamowienia { get { return Image("eB_zamowienia", 32); } }
        internal static Bitmap edit { get { return Image("edit"); } }
        internal static Bitmap edit_small16 { get { return Image("edit_small16"); } }
        internal static Bitmap fi_numer { get { return Image("fi_numer"); } }
        internal static Bitmap filtr { get { return Image("filtr"); } }
        internal static Bitmap fin_dekret_import { get { return Image("fin_dekret_import"); } }
        internal static Bitmap fin_konta { get { return Image("fin_konta"); } }
        internal static Bitmap fin_kontoR { get { return Image("fin_kontoR"); } }
        internal static Bitmap findok_BO { get { return Image("findok_BO"); } }
        internal static Bitmap finskor { get { return Image("finskor"); } }
        /// <summary>
        /// Like the eB_ group, this one is made at 32 pixels.
        /// </summary>
        internal static Bitmap firma_logo_brak { get { return Image("firma_logo_brak", 32); } }
        /// <summary>
        /// The flag images are ordinary 16-pixel entries keyed by their full names.
        /// </summary>
        internal static Bitmap flaga_BE { get { return Image("flaga_BE"); } }
        internal static Bitmap flaga_DE { get { return Image("flaga_DE"); } }
        internal static Bitmap flaga_EN { get { return Image("flaga_EN"); } }
        internal static Bitmap flaga_FR { get { return Image("flaga_FR"); } }
        internal static Bitmap flaga_RU { get { return Image("flaga_RU"); } }
        internal static Bitmap flaga_UA { get { return Image("flaga_UA"); } }
        internal static Bitmap fontmatrix { get { return Image("fontmatrix"); } }
        internal static Bitmap import { get { return Image("import"); } }
        internal static Bitmap komplet { get { return Image("komplet"); } }
        internal static Bitmap krgkos1 { get { return Image("krgkos1"); } }
        internal static Bitmap krgkos2 { get { return Image("krgkos2"); } }
        internal static Bitmap krgkos3 { get { return Image("krgkos3"); } }
        internal static Bitmap left { get { return Image("left"); } }
        internal static Bitmap lista_get { get { return Image("lista_get"); } }
        /// <summary>
        /// The only 42-pixel image in the class.
        /// </summary>
        internal static Bitmap logo_42x42 { get { return Image("logo_42x42", 42); } }
        internal static Bitmap message { get { return Image("message"); } }
        internal static Bitmap message_new { get { return Image("message_new"); } }
        internal static Bitmap metryka { get { return Image("metryka"); } }
        internal static Bitmap money_add { get { return Image("money_add"); } }
        internal static Bitmap money_delete { get { return Image("money_delete"); } }
        internal static Bitmap przelew { get { return Image("przelew"); } }
        internal static Bitmap right { get { return Image("right"); } }
        internal static Bitmap run { get { return Image("run"); } }
        internal static Bitmap szuflada { get { return Image("szuflada"); } }
        internal static Bitmap test { get { return Image("test"); } }
        internal static Bitmap trans_sprzedaz { get { return Image("trans_sprzedaz"); } }
        internal static Bitmap up03 { get { return Image("up03"); } }
        internal static Bitmap up_1 { get { return Image("up_1"); } }
        internal static Bitmap znaczek3 { get { return Image("znaczek3"); } }
    }
}
