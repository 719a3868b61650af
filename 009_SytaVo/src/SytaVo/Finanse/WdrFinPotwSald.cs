using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    public class WdrFinPotwSald : eBiznesRaport
    {
        #region Zmienne

        /// <summary>
        /// This field is not created in the constructor; it stays null until PrepareRaport assigns
        /// it.
        /// </summary>
        private ds_odsetki _dataSet;
        private DDane _dKontrahent;
        private DDane _dKonto;
        private long _plan_id;
        /// <summary>
        /// Until Show sets them, these hold DateTime.MinValue and false, and those are the values
        /// the query would receive.
        /// </summary>
        private DateTime _data;
        private bool _czy_zerowe;

        #endregion

        #region Właściwości

        /// <summary>
        /// ID obiektu aktualnie używanego.
        /// </summary>
        public override Obiekt Obiekt
        {
            // Fixed values, unlike the interest report, because this class prints only one kind of
            // document.
            get { return Obiekt.Fin; }
        }

        /// <summary>
        /// Typ wydruku w systemie.
        /// </summary>
        public override TypEnum Typ
        {
            get { return TypEnum.FinansePotwierdzenieSald; }
        }

        /// <summary>
        /// Nazwa raportu, używany do wydruków.
        /// </summary>
        public override string Nazwa
        {
            get { return "Potwierdzenie sald"; }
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

        /// <summary>
        /// Konstruktor raportu.
        /// </summary>
        public WdrFinPotwSald(Form okno, DDane dKontrahent, DDane dKonto, long plan_id)
            : base(okno)
        {
            _raport = this.GetType().Namespace + ".rap_pot_sald.rdlc";
            _dKontrahent = dKontrahent;
            _dKonto = dKonto;
            _plan_id = plan_id;
        }

        /// <summary>
        /// Przygotowanie danych do raportu.
        /// </summary>
        public override void PrepareRaport()
        {
            // A new dataset on every call means that repeated preparations start from empty tables
            // instead of adding to old rows.
            _dataSet = new ds_odsetki();

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Only Tables[0] of the result is used. Columns not in dane are dropped by
                // MissingSchemaAction.Ignore.
                _dataSet.dane.Merge(SytaVo.SQL.Finanse.FinRoz.rFinPotwSald(App.SQLConnection, null, _dKontrahent, _dKonto, _plan_id, _data, _czy_zerowe).Tables[0], false, MissingSchemaAction.Ignore);
                // Company header data is added only after the balances load successfully.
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
            using (frm_fin_potw_sald_print f = new frm_fin_potw_sald_print(DateTime.Today))
            {
                if (f.ShowDialog() == DialogResult.OK)
                {
                    // These values are stored before base.Show, so they are in place when the data
                    // is loaded.
                    this._data = f.Data;
                    this._czy_zerowe = f.CzyZerowe;
                    base.Show();
                }

            }
        }

        /// <summary>
        /// Returns false without calling the base Print, whatever copies or printer_name is given.
        /// </summary>
        public override bool Print(int copies, string printer_name = null)
        {
            return false;
        }

        public override bool IsReadyToShow()
        {
            // Depends on PrepareRaport having run first, because that method creates _dataSet.
            if (_dataSet.dane.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            return base.IsReadyToShow();
        }
        #endregion
    }
}
