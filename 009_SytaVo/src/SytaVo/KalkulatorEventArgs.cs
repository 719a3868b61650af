/*
 * Carries a control, a tag and a set of decimal price values as event data. All values are set
 * once by the constructors and exposed through read-only properties. The shorter constructors
 * chain into the full one, passing zero for Marza, Narzut and Rabat and an empty string for
 * BtnZamknijText when those are not given.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.Controls;
using ZenriBex;
using miroTra;
using SytaVo.SQL;
using SytaVo.Parametry;


namespace SytaVo
{
    public class KalkulatorEventArgs : EventArgs, IComparer<KalkulatorEventArgs>
    {
        Control _control;
        object _tag;
        decimal _cenaz;
        decimal _vat_prc;
        decimal _cenan;
        decimal _cenab;
        decimal _marza;
        decimal _narzut;
        decimal _rabat;
        
        public Control Control { get {return _control;} }
        public object Tag { get { return _tag; } }
        public decimal Cenaz { get { return _cenaz; } }
        public decimal Vat_prc { get { return _vat_prc; } }
        
        public decimal Cenan { get { return _cenan; } }
        public decimal Cenab { get { return _cenab; } }
        public decimal Marza { get { return _marza; } }
        public decimal Narzut { get { return _narzut; } }
        public decimal Rabat { get { return _rabat; } }
        /// <summary>
        /// The setter is private, so this is assigned only in the constructor; it holds the empty
        /// string when a shorter overload is used.
        /// </summary>
        public String BtnZamknijText { get; private set; }
        
        public KalkulatorEventArgs(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab) 
            : this(control, tag, cenaz, vat_prc, cenan, cenab,0,0,0,"")
        { }

        public KalkulatorEventArgs(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab, decimal marza, decimal narzut, decimal rabat) 
            : this(control, tag, cenaz, vat_prc, cenan, cenab, marza, narzut, rabat, "")
        { }

        public KalkulatorEventArgs(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab, string btnZamknijText)
            : this(control, tag, cenaz, vat_prc, cenan, cenab, 0, 0, 0, btnZamknijText)
        { }

        public KalkulatorEventArgs(Control control, object tag, decimal cenaz, decimal vat_prc, decimal cenan, decimal cenab, decimal marza, decimal narzut, decimal rabat, string btnZamknijText)
        {
            _control = control;
            _tag = tag;
            _cenaz = cenaz;
            _vat_prc = vat_prc;
            _cenan = cenan;
            _cenab = cenab;
            _marza = marza;
            _narzut = narzut;
            _rabat = rabat;
            BtnZamknijText = btnZamknijText;
        }


        /// <summary>
        /// Returns 0 only when both instances refer to the same Control object and the same Tag
        /// object, and 1 otherwise. Both tests compare references, so two equal boxed values used
        /// as tags still give 1. It never returns a negative value, and a null x or y throws on
        /// member access.
        /// </summary>
        public int Compare(KalkulatorEventArgs x, KalkulatorEventArgs y)
        {
            if (x.Control != y.Control || x.Tag != y.Tag)
                return 1;
            else
                return 0;
        }
    }

}
