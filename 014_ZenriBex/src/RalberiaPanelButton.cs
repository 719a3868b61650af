using System.ComponentModel;

namespace ZenriBex
{
    /// <summary>
    /// Button of a RalberiaPanel; its type gives it the standard caption.
    /// </summary>
    public class RalberiaPanelButton : RalberiaButton
    {
        public enum PanelButtonType
        {
            Undefinied, Standardowy, OK, Anuluj, Zamknij, Zapisz, Usun, Dodaj, Edytuj,
            // Other spellings found in forms, kept as the same types.
            Ok = OK, akceptuj = OK, anuluj = Anuluj, CLOSE = Zamknij
        }

        private PanelButtonType _typ;

        [Category("Appearance"), DefaultValue(PanelButtonType.Undefinied)]
        public PanelButtonType Typ
        {
            get { return _typ; }
            set
            {
                _typ = value;
                string text = Caption(value);
                if (text != null)
                    Text = text;
            }
        }

        /// <summary>
        /// Standard caption of a type; null for the types that keep their own text.
        /// </summary>
        public static string Caption(PanelButtonType typ)
        {
            switch (typ)
            {
                case PanelButtonType.OK: return "OK";
                case PanelButtonType.Anuluj: return "Anuluj";
                case PanelButtonType.Zamknij: return "Zamknij";
                case PanelButtonType.Zapisz: return "Zapisz";
                case PanelButtonType.Usun: return "Usuń";
                case PanelButtonType.Dodaj: return "Dodaj";
                case PanelButtonType.Edytuj: return "Edytuj";
                default: return null;
            }
        }
    }
}
