/*
 * Holds one entry of a report list: a display name, either an icon or a kind, an enabled flag and
 * a click handler. Icon constructors set the kind to Niezdefiniowany, kind constructors leave the
 * icon null, and constructors without an enable argument set it to true.
 */
using System;
using System.Drawing;

namespace IReports {
    public class RaportFormPoz {
        private string _nazwa;
        private Image _ikona;
        private Typ _rodzaj;

        private bool _enable;

        public string Nazwa {
            get { return _nazwa; }
        }

        public Image Ikona {
            get { return _ikona; }
        }

        public Typ Rodzaj {
            get { return _rodzaj; }
        }

        public bool Enable {
            get { return _enable; }
        }

        /// <summary>
        /// A public field, not an event, so any holder of the entry can replace or call the handler
        /// after construction.
        /// </summary>
        public EventHandler Onclick;

        public RaportFormPoz(string nazwa, Image image, EventHandler onclick) {
            _nazwa = nazwa;
            _ikona = image;
            _rodzaj = RaportFormPoz.Typ.Niezdefiniowany;
            _enable = true;

            Onclick = onclick;
        }

        public RaportFormPoz(string nazwa, Image image, EventHandler onclick, bool enable) {
            _nazwa = nazwa;
            _ikona = image;
            _rodzaj = RaportFormPoz.Typ.Niezdefiniowany;
            _enable = enable;

            Onclick = onclick;
        }

        public RaportFormPoz(string nazwa, Typ rodzaj, EventHandler onclick) {
            _nazwa = nazwa;
            _ikona = null;
            _rodzaj = rodzaj;

            _enable = true;

            Onclick = onclick;
        }
        public RaportFormPoz(string nazwa, Typ rodzaj, EventHandler onclick, bool enable) {
            _nazwa = nazwa;
            _ikona = null;
            _rodzaj = rodzaj;

            _enable = enable;

            Onclick = onclick;
        }

        /// <summary>
        /// Niezdefiniowany is the first member, so it is also the enum's default value.
        /// </summary>
        public enum Typ {
            Niezdefiniowany,
            Wydruk,
            Exel
        }
    }
}
