/*
 * Holds shared keyboard shortcut settings as static state and turns a key combination into
 * readable text such as "CTRL+N". SetParametrySys overwrites the configurable shortcut and also
 * pushes the inactive colour and italic flag into VisualSettings.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo
{
    public class Konfiguracja
    {
        #region klawisze/akcje
        public static Keys Skrklaw_podp_tow { get { return skrklaw_podp_tow; } }
        public static Keys Sktklaw_new_poz { get { return sktklaw_new_poz; } }
        public static string Sktklaw_new_poz_string { get { return KeyToString(new PreviewKeyDownEventArgs(Sktklaw_new_poz)); } }
        #endregion

        /// <summary>
        /// Stays Keys.None until SetParametrySys supplies a value.
        /// </summary>
        private static Keys skrklaw_podp_tow = Keys.None;
        private static Keys sktklaw_new_poz = (Keys.N | Keys.Control);

        public static void SetParametrySys(
            Keys skrklaw_podp_tow,
            System.Drawing.Color nie_aktywny_kolor, Boolean nie_aktywny_italic)
        {
            Konfiguracja.skrklaw_podp_tow = skrklaw_podp_tow;

            VisualSettings.Colors.Nie_aktywny_kolor = nie_aktywny_kolor;
            VisualSettings.Nie_aktywny_italic = nie_aktywny_italic;
        }

        /// <summary>
        /// konwertuje skrót klawiaturowy do string
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public static string KeyToString(PreviewKeyDownEventArgs e)
        {
            // KeyValue holds only the key code without modifier bits, so the modifiers are added
            // back from the Shift, Alt and Control flags.
            var key = (Keys)e.KeyValue;
            var key_text = key.ToString();
            if (e.Shift) { key_text = "SHIFT+" + key_text; }
            if (e.Alt) { key_text = "ALT+" + key_text; }
            // Each modifier is prepended, so the last one checked comes first: Ctrl+Shift+N gives
            // "N", then "SHIFT+N", then "CTRL+SHIFT+N".
            if (e.Control) { key_text = "CTRL+" + key_text; }
            return key_text;
        }
    }
}
