using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public class WdrFinOdsetki : eBiznesRaport
    {
        #region Zmienne
        
        private ds_odsetki _dataSet;
        /// <summary>
        /// Fixed by the constructor; every branch of PrepareRaport, Nazwa, Obiekt and Typ depends
        /// on it.
        /// </summary>
        private WezwanieTyp _typ;
        private long _plan_id;
        /// <summary>
        /// Starts as today's date and is replaced by the date chosen in Show.
        /// </summary>
        private DateTime _data;
        private DDane _dane;
        /// <summary>
        /// Null means no bound. The date bounds are passed only to rFinOdsetki; the two RozDok
        /// kinds do not use them.
        /// </summary>
        private DateTime? _data_ksi_od;
        private DateTime? _data_ksi_do;
        private DateTime? _data_dok_od;
        private DateTime? _data_dok_do;
        private DateTime? _data_pla_od;
        private DateTime? _data_pla_do;
        

        #endregion

        #region Właściwości

        /// <summary>
        /// ID obiektu aktualnie używanego.
        /// </summary>
        public override Obiekt Obiekt
        {
            get 
            {
                // The four values listed are every member of WezwanieTyp, so base.Obiekt is
                // returned only for a value outside the enum.
                if (_typ == WezwanieTyp.WezwanieDoZaplaty || _typ == WezwanieTyp.WezwanieRozDok || _typ == WezwanieTyp.NotaOdsetkowa || _typ == WezwanieTyp.NotaOdsetkowaRozDok)
                    return Obiekt.Fin;
                else
                    return base.Obiekt;
            }
        }

        /// <summary>
        /// Typ wydruku w systemie.
        /// </summary>
        public override TypEnum Typ
        {
            get 
            {
                // Two kinds map to each document type. The base value is used only for a value
                // outside the enum.
                if (_typ == WezwanieTyp.WezwanieDoZaplaty || _typ == WezwanieTyp.WezwanieRozDok)
                    return TypEnum.FinanseWezwanieDoZaplaty;
                else if (_typ == WezwanieTyp.NotaOdsetkowa || _typ == WezwanieTyp.NotaOdsetkowaRozDok)
                    return TypEnum.FinanseNotaOdsetkowa;
                else
                    return base.Typ;

            }
        }

        /// <summary>
        /// Nazwa raportu, używany do wydruków.
        /// </summary>
        public override string Nazwa
        {
            get
            {
                // Any kind that is not a note, such as WezwanieRozDok, is named as a demand for
                // payment.
                if (_typ == WezwanieTyp.NotaOdsetkowa || _typ == WezwanieTyp.NotaOdsetkowaRozDok)
                    return "Nota odsetkowa";
                
                return "Wezwanie do zapłaty"; 
            }
        }

        /// <summary>
        /// Wersja raportu, używane do obsługi transformacji.
        /// </summary>
        public override string Wersja
        {
            get { return "0"; }
        }

        /// <summary>
        /// DataSource dla raportu.
        /// </summary>
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set { if (value is ds_odsetki) _dataSet = (ds_odsetki)value; }
        }
        #endregion

        #region Metody

        public WdrFinOdsetki(Form okno, WezwanieTyp typ, long plan_id, DateTime? data_ksi_od, DateTime? data_ksi_do, DateTime? data_dok_od, DateTime? data_dok_do, DateTime? data_pla_od, DateTime? data_pla_do, DDane dane)
            : base(okno)
        {
            // Set in the constructor through the inherited _raport field, instead of an override
            // of Raport, because the layout depends on the constructor argument.
            if (typ == WezwanieTyp.NotaOdsetkowa || typ == WezwanieTyp.NotaOdsetkowaRozDok)
                _raport = this.GetType().Namespace + ".rap_nota_odsetkowa.rdlc";
            else
                _raport = this.GetType().Namespace + ".rap_odsetki_wezwanie.rdlc";

            // A single instance is kept for the object's lifetime, so calling PrepareRaport again
            // adds to the rows already there.
            _dataSet = new ds_odsetki();
            
            _typ = typ;
            _plan_id = plan_id;

            _data_ksi_od = data_ksi_od;
            _data_ksi_do = data_ksi_do;
            _data_dok_od = data_dok_od;
            _data_dok_do = data_dok_do;
            _data_pla_od = data_pla_od;
            _data_pla_do = data_pla_do;

            _dane = dane;
            // Acts as the default if PrepareRaport runs without Show. Show overwrites it when the
            // user confirms the date.
            _data = DateTime.Today;  
        }

        /// <summary>
        /// Przygotowanie danych do raportu.
        /// </summary>
        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // The bool argument separates the two kinds. WezwanieDoZaplaty passes false and
                // NotaOdsetkowa passes true. Both fill the passed dataset directly.
                if (_typ == WezwanieTyp.WezwanieDoZaplaty)
                    SytaVo.SQL.Finanse.FinRoz.rFinOdsetki(App.SQLConnection, null, _dane, _plan_id, _data, false, _data_ksi_od, _data_ksi_do, _data_dok_od, _data_dok_do, _data_pla_od, _data_pla_do, this.DataSet);
                else if (_typ == WezwanieTyp.NotaOdsetkowa)
                    SytaVo.SQL.Finanse.FinRoz.rFinOdsetki(App.SQLConnection, null, _dane, _plan_id, _data, true, _data_ksi_od, _data_ksi_do, _data_dok_od, _data_dok_do, _data_pla_od, _data_pla_do, this.DataSet);
                else if (_typ == WezwanieTyp.NotaOdsetkowaRozDok)
                    _dataSet.dane.Merge(SytaVo.SQL.RozDok.rRozDokWezwanie(App.SQLConnection, null, this._dane, this._data, true), false, MissingSchemaAction.Ignore);
                else
                    _dataSet.dane.Merge(SytaVo.SQL.RozDok.rRozDokWezwanie(App.SQLConnection, null, this._dane, this._data, false), false, MissingSchemaAction.Ignore);

                // Adds the company's full address, name and NIP as one row on each successful
                // call.
                _dataSet.firma.AddfirmaRow(App.Firma.Adres_pelny, App.Firma.Nazwa, App.Firma.Nip);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + err.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            base.PrepareRaport();
        }

        public override void Show()
        {
            // The prompt text depends only on whether the kind is a note.
            String _pyt = "Wezwanie do zapłaty na dzień.";
            if (this._typ == WezwanieTyp.NotaOdsetkowa || this._typ == WezwanieTyp.NotaOdsetkowaRozDok)
                _pyt = "Nota odsetkowa na dzień";

            using (frm_data f = new frm_data(_pyt, DateTime.Today))
            {
                // If the dialog is cancelled, nothing is shown and _data keeps its previous value.
                if (f.ShowDialog() == DialogResult.OK)
                {
                    this._data = f.SelectedData;
                    base.Show();
                }
            }
            
        }

        public override bool IsReadyToShow()
        {
            // Every kind ends up in the dane table, so this one check covers all four.
            if (_dataSet.dane.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return base.IsReadyToShow();
        }
        #endregion

        #region Wewnetrzne

        /// <summary>
        /// Rodzaj wezwania.
        /// </summary>
        public enum WezwanieTyp
        {
            WezwanieDoZaplaty,
            WezwanieRozDok,
            NotaOdsetkowa,
            NotaOdsetkowaRozDok
        }
        #endregion
    }
}
