/*
 * Wraps a SytaVo.SQL.ObiektAtrDefPoz record as an editable item that raises change notifications
 * for binding. The new properties hide the base members with their own backing fields, so a value
 * set through this type is not seen through a reference typed as the base class, and vice versa.
 * Each setter calls the inherited OnPropertyChanged only when the value actually changes, except
 * DaneD, which calls it on every set. HasChanged is a separate flag that these setters never
 * touch; callers set and clear it.
 */
using System;
using System.ComponentModel;

namespace miroTra.Classes
{
    public class ObiektAtrDefPozClass : SytaVo.SQL.ObiektAtrDefPoz, INotifyPropertyChanged
    {
        private long _atrybut_id;
        [DefaultValue(0)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new long Atrybut_id
        {
            get { return _atrybut_id; }
            set
            {
                if (_atrybut_id != value)
                {
                    _atrybut_id = value;
                    OnPropertyChanged("Atrybut_id");
                }
            }
        }
        /// <summary>
        /// The Dane properties each hold a value of a different type. All start as null except
        /// DaneO, which starts as an empty string even though its DefaultValue attribute says null.
        /// </summary>
        private decimal? _daneW;
        [DefaultValue(typeof(decimal?), null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new decimal? DaneW
        {
            get { return _daneW; }
            set
            {
                if (_daneW != value)
                {
                    _daneW = value;
                    OnPropertyChanged("DaneW");
                }
            }
        }
        private DateTime? _daneD;
        [DefaultValue(typeof(DateTime?), null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new DateTime? DaneD
        {
            get { return _daneD; }
            set
            {
                if (_daneD != value)
                {
                    _daneD = value;
                }
                // Notifies even when the value is unchanged, unlike the other setters.
                OnPropertyChanged("DaneD");
            }
        }
        private string _daneO = "";
        [DefaultValue(null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new string DaneO
        {
            get { return _daneO; }
            set
            {
                if (_daneO != value)
                {
                    _daneO = value;
                    OnPropertyChanged("DaneO");
                }
            }
        }
        private bool? _daneB;
        [DefaultValue(typeof(bool?), null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new bool? DaneB
        {
            get { return _daneB; }
            set
            {
                if (_daneB != value)
                {
                    _daneB = value;
                    OnPropertyChanged("DaneB");
                }
            }
        }
        private long? _daneC;
        [DefaultValue(typeof(long?), null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public new long? DaneC
        {
            get { return _daneC; }
            set
            {
                if (_daneC != value)
                {
                    _daneC = value;
                    OnPropertyChanged("DaneC");
                }
            }
        }
        /// <summary>
        /// Text is a plain auto-property and raises no change notification.
        /// </summary>
        [DefaultValue(null)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public String Text { get; set; }

        private bool _hasChanged = false;
        [DefaultValue(false)]
        [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool HasChanged
        {
            get { return _hasChanged; }
            set
            {
                if (_hasChanged != value)
                {
                    _hasChanged = value;
                    OnPropertyChanged("HasChanged");
                }
            }
        }

        public ObiektAtrDefPozClass()
            : base(0, 0, 0, "", 1, "", "", true)
        {

        }

        /// <summary>
        /// Copies the eight base fields from poz. Atrybut_id and the Dane values are not copied and
        /// keep their initial values, because here they are this class's hidden fields, not the
        /// base ones.
        /// </summary>
        public ObiektAtrDefPozClass(SytaVo.SQL.ObiektAtrDefPoz poz)
            : base(poz.Obiektatrpoz_id, poz.Obiektatr_id, poz.Sort, poz.Nazwa, poz.Rodzaj_id, poz.Format, poz.Exesql, poz.Czy_edit)
        {
            base.OnPropertyChanged();
        }
    }
}
