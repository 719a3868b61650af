/*
 * Builds the compensation report over a ds_lista_rozl supplied by the caller. The constructor
 * writes straight into that data set by adding one firma row with the current company's details.
 * PrepareRaport reassigns DataSet and then defers to the base class. IsReadyToShow warns and
 * refuses when the kompensata table has no rows.
 */
using System.Windows.Forms;
using System.Data;
using SytaVo.SQL;

namespace SytaVo.RozDok
{
    public class WdrKompensata : eBiznesRaport
    {
        ds_lista_rozl _dataSet;

        #region Properties
        public override Obiekt Obiekt { get { return Obiekt.Fin; } }
        public override TypEnum Typ { get { return TypEnum.FinanseKompensata; } }
        public override string Nazwa
        {
            get { return "Kompensata"; }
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
                // A value that is not a ds_lista_rozl, null included, is silently ignored and the
                // previous data set stays.
                if (value is ds_lista_rozl)
                    _dataSet = (ds_lista_rozl)value;
            }
        } 
        #endregion

        public WdrKompensata(Form okno, ds_lista_rozl ds)
            : base(okno)
        {
            // The embedded report name comes from the namespace, e.g.
            // "SytaVo.RozDok.rap_kompensata.rdlc".
            _raport = this.GetType().Namespace + ".rap_kompensata.rdlc";
            _dataSet = ds;

            _dataSet.firma.AddfirmaRow(App.Firma.Adres_pelny, App.Firma.Nazwa, App.Firma.Nip, App.Firma.Miejscowosc, App.Firma.Konto);
        }

        public override void PrepareRaport()
        {
            DataSet = _dataSet;
            base.PrepareRaport();
        }

        public override bool IsReadyToShow()
        {
            if (_dataSet.kompensata.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return base.IsReadyToShow();
        }
    }
}
