/*
 * Register entry that extends a purchase register row. It can also be built from a sales row, and
 * it carries display strings and a VAT rate object. Parse builds entries from a DataTable and then
 * fills the extra columns by row position. A change to Netto or Brutto routes through
 * OnPropertyChanged, which recomputes VAT and the other amount at the current rate, either always
 * or only when those amounts are still zero.
 */
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using System;
using System.Collections.Generic;
using System.Data;

namespace SytaVo.Classes
{
    // ewidencje różnią się między zakupowymi i sprzedażowymi
    public class EwidencjaPoz : DDokEwdZak.Poz
    {
        /// <summary>
        /// When false, a new Netto or Brutto recalculates the other amounts only if both of them
        /// are still zero; when true, it recalculates every time.
        /// </summary>
        public bool AutoCalculate { get; set; }
        public long EwdZak_id { get; set; }
        public long EwdSpr_id { get; set; }

        /// <summary>
        /// The display strings below are set to empty by the copy constructors and filled from
        /// query columns only by Parse.
        /// </summary>
        protected string _okres;
        public string Okres
        {
            get { return _okres; }
            set
            {
                _okres = value;
                OnPropertyChanged("Okres");
            }
        }
        protected string _typ_rej;
        public string Typ_rej
        {
            get { return _typ_rej; }
            set
            {
                _typ_rej = value;
                OnPropertyChanged("Typ_rej");
            }
        }
        protected string _typ_ksi;
        public string Typ_ksi
        {
            get { return _typ_ksi; }
            set
            {
                _typ_ksi = value;
                OnPropertyChanged("Typ_ksi");
            }
        }
        protected string _typ_vat;
        public string Typ_vat
        {
            get { return _typ_vat; }
            set
            {
                _typ_vat = value;
                OnPropertyChanged("Typ_vat");
            }
        }
        protected string _typ;
        public string Typ
        {
            get { return _typ; }
            set
            {
                _typ = value;
                OnPropertyChanged("Typ");
            }
        }
        protected bool _aktywny;
        public bool Aktywny
        {
            get { return _aktywny; }
            set
            {
                _aktywny = value;
                OnPropertyChanged("Aktywny");
            }
        }
        protected long _grupa_id;
        public long Grupa_id
        {
            get { return _grupa_id; }
            set
            {
                _grupa_id = value;
                OnPropertyChanged("Grupa_id");
            }
        }
        /// <summary>
        /// Setting a rate copies its id into the base Vat_id, recomputes from Netto, then notifies
        /// every rate-derived property name.
        /// </summary>
        private StawkaVAT _VATsTawka;
        public StawkaVAT VATSTawka
        {
            get { return _VATsTawka; }
            set
            {
                this._VATsTawka = value;
                base.Vat_id = _VATsTawka.Vat_id;
                CalculateFromVat();
                OnPropertyChanged(new string[] { "Vat_id", "Vat_prc", "VATKod", "VATNazwa", "VATSt" });
            }
        }
        /// <summary>
        /// These read from the rate object rather than from the base fields, so they need
        /// _VATsTawka to be set.
        /// </summary>
        public long Vat_id { get { return _VATsTawka.Vat_id; } }
        public decimal Vat_prc { get { return (decimal)_VATsTawka.Procent; } }
        public string VATKod { get { return _VATsTawka.Kod; } }
        public string VATNazwa { get { return _VATsTawka.Nazwa; } }
        public string VATSt { get { return _VATsTawka.Kod + " " + _VATsTawka.Procent + "%"; } }
        /// <summary>
        /// Deductible VAT: when either coefficient differs from 100, VAT is rounded, scaled by
        /// Vat_wsp_pre, then by _vat_wsp, rounding to 2 places at each step; for example 23.00 with
        /// 100 and 50 gives 23.00 and then 11.50. With both at 100 the raw _vat is returned.
        /// </summary>
        public decimal Vat_odl { get { return (_vat_wsp != 100 || Vat_wsp_pre != 100) ? decimal.Round(decimal.Round(decimal.Round(_vat, 2, MidpointRounding.AwayFromZero) * _vat_wsp_pre / 100m, 2, MidpointRounding.AwayFromZero) * _vat_wsp / 100m, 2, MidpointRounding.AwayFromZero) : _vat; } }


        /// <summary>
        /// A new entry starts at the default rate, with the base Vat_id kept in step.
        /// </summary>
        public EwidencjaPoz() : base()
        {
            _VATsTawka = StawkiVAT.Default;
            base.Vat_id = _VATsTawka.Vat_id;
        }
        /// <summary>
        /// Built from a sales row; purchase-only fields such as Typ_ksi, the VAT coefficients and
        /// Konto are not copied, and the rate is looked up from the copied vat id.
        /// </summary>
        public EwidencjaPoz(DDokEwdSpr.Poz poz) : base()
        {
            _okres_id = poz.Okres_id;
            _okres = "";
            _typ_id = poz.Typ_id;
            _typ = "";
            _typ_rej_id = poz.Typ_rej_id;
            _typ_rej = "";
            _typ_vat_id = poz.Typ_vat_id;
            _typ_vat = "";
            _vat_id = poz.Vat_id;
            _data_ewd = poz.DataEwd;
            _netto = poz.Netto;
            _vat = poz.Vat;
            _brutto = poz.Brutto;
            _waluta_id = poz.Waluta_id;
            _kurs_id = poz.Kurs_id;
            _kurs = poz.Kurs;
            _netto_pln = poz.Netto_pln;
            _vat_pln = poz.Vat_pln;
            _brutto_pln = poz.Brutto_pln;
            _opis = poz.Opis;
            _uwagi = poz.Uwagi;
            _towar_rodzaj_id = poz.Towar_rodzaj_id;
            _magazyn_id = poz.Magazyn_id;
            _dokkas_rodzaj_id = poz.Dokkas_rodzaj_id;
            _czy_vat_marza = poz.Czy_vat_marza;
            _gtu = poz.Gtu;
            _odp = poz.Odp;
            _ods = poz.Ods;

            _VATsTawka = StawkiVAT.Get(_vat_id);
        }
        /// <summary>
        /// Built from a purchase row, copying all of its stored fields; the rate is looked up from
        /// the copied vat id.
        /// </summary>
        public EwidencjaPoz(DDokEwdZak.Poz poz) : base()
        {
            _okres_id = poz.Okres_id;
            _okres = "";
            _typ_id = poz.Typ_id;
            _typ = "";
            _typ_rej_id = poz.Typ_rej_id;
            _typ_rej = "";
            _typ_ksi_id = poz.Typ_ksi_id;
            _typ_ksi = "";
            _typ_vat_id = poz.Typ_vat_id;
            _typ_vat = "";
            _typ_vat_poz_id = poz.Typ_vat_poz_id;
            _czy_brutto = poz.Czy_brutto;
            _vat_id = poz.Vat_id;
            _data_ewd = poz.DataEwd;
            _netto = poz.Netto;
            _vat = poz.Vat;
            _brutto = poz.Brutto;
            _waluta_id = poz.Waluta_id;
            _kurs_id = poz.Kurs_id;
            _kurs = poz.Kurs;
            _netto_pln = poz.Netto_pln;
            _vat_pln = poz.Vat_pln;
            _brutto_pln = poz.Brutto_pln;
            _opis_id = poz.Opis_id;
            _opis = poz.Opis;
            _uwagi = poz.Uwagi;
            _towar_rodzaj_id = poz.Towar_rodzaj_id;
            _magazyn_id = poz.Magazyn_id;
            _dokkas_rodzaj_id = poz.Dokkas_rodzaj_id;
            _vat_wsp_pre = poz.Vat_wsp_pre;
            _vat_wsp = poz.Vat_wsp;
            _vat_nie = poz.Vat_nie;
            _vat_nie_koryguj = poz.Vat_nie_koryguj;
            _koszty_wsp = poz.Koszty_wsp;
            _konto = poz.Konto;
            _dane = poz.Dane;
            _czy_vat_marza = poz.Czy_vat_marza;
            _gtu = poz.Gtu;
            _odp = poz.Odp;
            _ods = poz.Ods;
            _czy_imp = poz.Czy_imp;
            _czy_mpp = poz.Czy_mpp;
            _odn = poz.Odn;

            _VATsTawka = StawkiVAT.Get(_vat_id);
        }
        public static List<EwidencjaPoz> Parse(DataTable dt)
        {
            List<EwidencjaPoz> lst = new List<EwidencjaPoz>();

            // The base parser reads the rows in table order, so lst[i] corresponds to dt.Rows[i]
            // in the loop below.
            foreach (DDokEwdZak.Poz nag in DDokEwdZak.Poz.Parse(dt.CreateDataReader()))
            {
                lst.Add(new EwidencjaPoz(nag));
            }
            // An index of -1 means the column is absent from the table.
            int i_EwdZak_id = -1;
            int i_EwdSpr_id = -1;
            int i_aktywny = -1;
            int i_miesiac = -1;
            int i_typ = -1;
            int i_typ_rej = -1;
            int i_typ_ksi = -1;
            int i_typ_vat = -1;
            int i_Grupa_id = -1;

            foreach (DataColumn column in dt.Columns)
            {
                if (column.ColumnName == "ewdzak_id")
                    i_EwdZak_id = column.Ordinal;
                if (column.ColumnName == "ewdspr_id")
                    i_EwdSpr_id = column.Ordinal;
                if (column.ColumnName == "aktywny")
                    i_aktywny = column.Ordinal;
                if (column.ColumnName == "okres")
                    i_miesiac = column.Ordinal;
                if (column.ColumnName == "typ")
                    i_typ = column.Ordinal;
                if (column.ColumnName == "typ_rej")
                    i_typ_rej = column.Ordinal;
                if (column.ColumnName == "typ_ksi")
                    i_typ_ksi = column.Ordinal;
                if (column.ColumnName == "typ_vat")
                    i_typ_vat = column.Ordinal;
                if (column.ColumnName == "grupa_id")
                    i_Grupa_id = column.Ordinal;
            }
            
            // The extra columns are applied only when an "okres" column exists; otherwise every
            // entry keeps zero, false and empty strings for them.
            if (i_miesiac >= 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // An absent column or a DBNull gives 0, false or ""; otherwise the cell is
                    // unboxed directly, so the column type must be exactly long, bool or string.
                    lst[i].EwdZak_id = (i_EwdZak_id >= 0 && !dt.Rows[i].IsNull(i_EwdZak_id)) ? (long)dt.Rows[i].ItemArray[i_EwdZak_id] : 0;
                    lst[i].EwdSpr_id = (i_EwdSpr_id >= 0 && !dt.Rows[i].IsNull(i_EwdSpr_id)) ? (long)dt.Rows[i].ItemArray[i_EwdSpr_id] : 0;
                    lst[i]._aktywny = (i_aktywny >= 0 && !dt.Rows[i].IsNull(i_aktywny)) ? (bool)dt.Rows[i].ItemArray[i_aktywny] : false;
                    lst[i]._okres = (i_miesiac >= 0 && !dt.Rows[i].IsNull(i_miesiac)) ? (string)dt.Rows[i].ItemArray[i_miesiac] : "";
                    lst[i]._typ = (i_typ >= 0 && !dt.Rows[i].IsNull(i_typ)) ? (string)dt.Rows[i].ItemArray[i_typ] : "";
                    lst[i]._typ_rej = (i_typ_rej >= 0 && !dt.Rows[i].IsNull(i_typ_rej)) ? (string)dt.Rows[i].ItemArray[i_typ_rej] : "";
                    lst[i]._typ_ksi = (i_typ_ksi >= 0 && !dt.Rows[i].IsNull(i_typ_ksi)) ? (string)dt.Rows[i].ItemArray[i_typ_ksi] : "";
                    lst[i]._typ_vat = (i_typ_vat >= 0 && !dt.Rows[i].IsNull(i_typ_vat)) ? (string)dt.Rows[i].ItemArray[i_typ_vat] : "";
                    lst[i]._grupa_id = (i_Grupa_id >= 0 && !dt.Rows[i].IsNull(i_Grupa_id)) ? (long)dt.Rows[i].ItemArray[i_Grupa_id] : 0;
                    // The entry id comes from whichever register id is positive; if both are
                    // positive, the sales id wins because it is assigned last.
                    if (lst[i].EwdZak_id > 0)
                        lst[i]._ewdpoz_id = lst[i].EwdZak_id;
                    if (lst[i].EwdSpr_id > 0)
                        lst[i]._ewdpoz_id = lst[i].EwdSpr_id;
                }
            }
            // Refreshes the rate object of each entry from its vat id after all fields are in
            // place.
            foreach (EwidencjaPoz dokpoz in lst)
            {
                dokpoz._VATsTawka = StawkiVAT.Get(dokpoz.Vat_id);
            }
            return lst;
        }
        /// <summary>
        /// A Netto or Brutto notification first recalculates the dependent amounts. The
        /// recalculations notify their counterpart through the base method directly, so Netto and
        /// Brutto cannot trigger each other in a loop.
        /// </summary>
        protected override void OnPropertyChanged(params string[] propertyName)
        {
            foreach (string pr in propertyName)
            {
                if (pr == "Netto" && _VATsTawka != null)
                {
                    CalculateFromNetto();
                }
                if (pr == "Brutto" && _VATsTawka != null)
                {
                    CalculateFromBrutto();
                }
            }
            base.OnPropertyChanged(propertyName);
        }
        /// <summary>
        /// From net: with Netto 100.00 at 23%, VAT becomes 23.00 and Brutto 123.00. Vat_nie is the
        /// part of VAT left after the deductible Vat_odl.
        /// </summary>
        protected virtual void CalculateFromNetto()
        {
            if (AutoCalculate || (_brutto == 0 && _vat == 0))
            {
                _vat = decimal.Round(_netto * _VATsTawka.Procent / 100, 2, MidpointRounding.AwayFromZero);
                _vat_nie = _vat - Vat_odl;
                _brutto = _netto + _vat;
                base.OnPropertyChanged("Brutto");
                OnPropertyChanged("Vat");
                OnPropertyChanged("Vat_nie");
                OnPropertyChanged("Vat_odl");
            }
        }
        /// <summary>
        /// From gross: with Brutto 123.00 at 23%, VAT is 123 - 12300/123 = 23.00 and Netto is
        /// 100.00.
        /// </summary>
        protected virtual void CalculateFromBrutto()
        {
            if (AutoCalculate || (_netto == 0 && _vat == 0))
            {
                _vat = decimal.Round(_brutto - _brutto * 100 / (_VATsTawka.Procent + 100), 2, MidpointRounding.AwayFromZero);
                _vat_nie = _vat - Vat_odl;
                _netto = Brutto - _vat;
                base.OnPropertyChanged("Netto");
                OnPropertyChanged("Vat");
                OnPropertyChanged("Vat_nie");
                OnPropertyChanged("Vat_odl");
            }
        }
        /// <summary>
        /// A rate change follows the net path, so Brutto is regenerated only under the same
        /// AutoCalculate or zero-amount condition.
        /// </summary>
        protected virtual void CalculateFromVat()
        {
                CalculateFromNetto();
        }
    }
}
