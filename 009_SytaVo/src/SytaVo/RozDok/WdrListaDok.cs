/*
 * Builds the document list report for the DDane criteria given to the constructor, as of a date
 * the user picks. Show asks for the date in frm_data and stores it only when that dialog returns
 * OK. Only then does it hand over to base.Show. PrepareRaport merges the rows returned by
 * rRozDokDokumenty for that date into lista_dokumentow and adds the company row. IsReadyToShow
 * refuses an empty list.
 */
using System;
using System.Windows.Forms;
using System.Data;
using SytaVo.SQL.Typy;
using SytaVo.SQL;

namespace SytaVo.RozDok
{
    public class WdrListaDok : eBiznesRaport
    {
        ds_lista_rozl _dataSet;
        DDane _dane;
        DateTime _data;

        #region Properties
        public override string Nazwa
        {
            get { return "Lista dokumentów"; }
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

        public WdrListaDok(Form okno, DDane dane)
            : base(okno)
        {
            _dataSet = new ds_lista_rozl();
            _raport = this.GetType().Namespace + ".rap_lista_dok.rdlc";
            _dane = dane;
            // Defaults to today and is replaced only when the date dialog in Show returns OK.
            _data = DateTime.Today;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // With MissingSchemaAction.Ignore, any column the query returns that
                // lista_dokumentow lacks is dropped rather than added to the table.
                _dataSet.lista_dokumentow.Merge(SytaVo.SQL.RozDok.rRozDokDokumenty(App.SQLConnection,null,_dane,_data), false, MissingSchemaAction.Ignore);

                // A company row is added on every successful PrepareRaport.
                _dataSet.firma.AddfirmaRow(App.Firma.Adres_pelny, App.Firma.Nazwa, App.Firma.Nip, App.Firma.Miejscowosc, App.Firma.Konto);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]",
                    Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                // Returning here skips base.PrepareRaport when loading fails; the cursor has
                // already been restored.
                return;
            }
            base.PrepareRaport();
        }

        public override void Show()
        {
            using (frm_data frmd = new frm_data("Wezwanie do zapłaty na dzień.", DateTime.Today) )
            {
                if (frmd.ShowDialog() == DialogResult.OK)
                {
                    // The chosen date only feeds the query that PrepareRaport runs later.
                    _data = frmd.SelectedData;
                    base.Show();
                }
            }
        }

        public override bool IsReadyToShow()
        {
            if (_dataSet.lista_dokumentow.Rows.Count < 1)
            {
                MessageBox.Show(_okno, "Brak danych do raportu !", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return false;
            }

            return base.IsReadyToShow();
        }
    }
}
