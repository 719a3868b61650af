/*
 * Builds the payment confirmation report over a ds_lista_rozl supplied by the caller. The
 * constructor adds one firma row. PrepareRaport asks whether to print the paid or the remaining
 * amount. Yes copies kwota_zap into kwota for every kompensata row, No leaves kwota as it is, and
 * Cancel sets a flag. IsReadyToShow checks that flag before it checks for an empty table.
 */
using System.Windows.Forms;
using System.Data;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.RozDok
{
    public class WdrPotPrzelew : eBiznesRaport
    {
        ds_lista_rozl _dataSet;
        /// <summary>
        /// Set only by Cancel in PrepareRaport and never cleared, so once set this instance always
        /// refuses to show.
        /// </summary>
        private bool cancel;

        #region Properties
        public override string Nazwa
        {
            get { return "Potwierdzenie zapłaty"; }
        }
        public override string Wersja
        {
            get { return "0"; }
        }
        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                if (value is ds_lista_rozl)
                    _dataSet = (ds_lista_rozl)value;
            }
        } 
        #endregion


        public WdrPotPrzelew(Form okno, ds_lista_rozl ds)
            : base(okno)
        {
            _raport = this.GetType().Namespace + ".rap_pot_przelew.rdlc";
            _dataSet = ds;

            _dataSet.firma.AddfirmaRow(App.Firma.Adres_pelny, App.Firma.Nazwa, App.Firma.Nip, App.Firma.Miejscowosc, App.Firma.Konto);
        }

        public override void PrepareRaport()
        {
            DialogResult dlg = MessageBox.Show(null, "Czy wydrukować kwotę \"Zapłacono\"?" + System.Environment.NewLine +
                "TAK - \"Zapłacono\"" + System.Environment.NewLine + "NIE - \"Pozostało\"", Nazwa,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            // Both the Cancel and No answers leave kwota untouched.
            if (dlg == DialogResult.Cancel)
                cancel = true;
            else
            {
                // The change is made in place in the caller's data set and is not undone
                // afterwards.
                if (dlg == DialogResult.Yes)
                    foreach (DataRow r in _dataSet.Tables["kompensata"].Rows)
                        r["kwota"] = r["kwota_zap"];
            }

            DataSet = _dataSet;
            // Runs even after Cancel; the refusal comes later, from IsReadyToShow.
            base.PrepareRaport();
        }

        public override bool IsReadyToShow()
        {
            if (cancel)
                return false;

            if (_dataSet.kompensata.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return base.IsReadyToShow();
        }
    }
}
