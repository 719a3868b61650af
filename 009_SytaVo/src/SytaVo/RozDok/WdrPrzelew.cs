/*
 * Builds the transfer report over a ds_lista_rozl supplied by the caller, resolving
 * rap_przelew.rdlc from the class namespace. The constructor adds one firma row with the company's
 * details to that shared data set. PrepareRaport reassigns DataSet and then calls the base.
 * IsReadyToShow shows a stop message and returns false when kompensata is empty.
 */
using System.Windows.Forms;
using System.Data;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.RozDok
{
    public class WdrPrzelew : eBiznesRaport
    {
        ds_lista_rozl _dataSet;

        #region Properties
        public override string Nazwa
        {
            get { return "Przelew"; }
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
                // A value of any other type, or null, leaves the current data set unchanged.
                if (value is ds_lista_rozl)
                    _dataSet = (ds_lista_rozl)value;
            }
        } 
        #endregion

        public WdrPrzelew(Form okno, ds_lista_rozl ds)
            : base(okno)
        {
            _raport = this.GetType().Namespace + ".rap_przelew.rdlc";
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
            // The rows this report needs come from the kompensata table.
            if (_dataSet.kompensata.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return base.IsReadyToShow();
        }
    }
}
