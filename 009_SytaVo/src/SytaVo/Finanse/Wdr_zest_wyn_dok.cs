/*
 * Builds the zbiorczy dziennik księgowań report. PrepareRaport shows a dialog for its options and
 * loads the matching journal rows into the ds_finanse set. It then adds one filter row with the
 * dates and plan passed to the constructor, and hands over to the base class. The dialog's
 * pozabilans choice is kept and later picks which of two templates Raport returns, so
 * PrepareRaport has to run before Raport is read. IsReadyToShow returns false when the dialog was
 * cancelled or no rows came back.
 */
using System.Windows.Forms;
using SytaVo.SQL.Typy;
using System.Data;
using SytaVo.SQL.Finanse;
using ZenriBex;
using SytaVo.SQL;
using System;

namespace SytaVo.Finanse
{
    public class Wdr_zest_wyn_dok : eBiznesRaport
    {

        public override string Nazwa
        {
            get { return "Zbiorczy dziennik księgowań"; }
        }
        public override string Wersja
        {
            get { return "0"; }
        }
        public string Filtry
        {
            get { return _filtry; }
            set { _filtry = value; }
        }
        
        /// <summary>
        /// Reads _czy_poazabilans, which stays false until PrepareRaport copies it from the dialog,
        /// so before that the rap_dok_zap_syn template name is returned.
        /// </summary>
        public override string Raport
        {
            get
            {
                if (_czy_poazabilans)
                {
                   return this.GetType().Namespace + ".rap_dok_zap_syn_pozabil.rdlc";
                }
                else
                {
                    return this.GetType().Namespace + ".rap_dok_zap_syn.rdlc";
                }
            }
        }

        public override System.Data.DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                // A DataSet of any other type is ignored and the current set is kept.
                if (value is ds_finanse)
                {
                    _dataSet = (ds_finanse)value;
                }
            }
        }

        private string _filtry = "";
        private string _plan_kont = "";

        private ds_finanse _dataSet;
        private DDane _dane;
        private DateTime _data_od;
        private DateTime _data_do;
        /// <summary>
        /// Starts true and only PrepareRaport clears it.
        /// </summary>
        private bool isReady = true;
        private bool _czy_poazabilans;


        public Wdr_zest_wyn_dok(Form okno, DDane dane, string plan, DateTime data_od, DateTime data_do) : base(okno)
        {
            _dataSet = new ds_finanse();
            
            _dane = dane;
            _plan_kont = plan;
            _data_od = data_od;
            _data_do = data_do;
        }

        public override void PrepareRaport()
        {
            
            DataSet = _dataSet;

            try
            {
                using (frm_wdr_dok_zap_syn wdr_dok_zap_syn = new frm_wdr_dok_zap_syn())
                {
                    // On cancel the method returns from inside the using block, so the dialog is
                    // still disposed but base.PrepareRaport is not called.
                    if (!(wdr_dok_zap_syn.ShowDialog() == DialogResult.OK))
                    {
                        isReady = false;
                        return;
                    }

                    _okno.Cursor = Cursors.WaitCursor;

                    // A Liczba_analityk of 0 is passed as null, while 3 is passed as 3.
                    // OverwriteChanges makes incoming values replace both the current and the
                    // original values of rows already in the table that have the same key.
                    _dataSet.dziennik2.Load(
                       FinDok.rFinDokZapSyn( 
                           App.SQLConnection,
                           null,
                           _dane,
                           wdr_dok_zap_syn.Czy_konto_syn,
                           wdr_dok_zap_syn.Czy_analityka,
                           wdr_dok_zap_syn.Liczba_analityk != 0 ? wdr_dok_zap_syn.Liczba_analityk : (Int16?)null,
                           wdr_dok_zap_syn.Czy_pozabilans
                           )
                       .CreateDataReader(),
                    LoadOption.OverwriteChanges
                    );

                    // Set only after loading succeeds, so an exception thrown during loading
                    // leaves the previous template choice.
                    _czy_poazabilans = wdr_dok_zap_syn.Czy_pozabilans;
                }

                if (_dataSet.dziennik2.Rows.Count < 1)
                {
                    isReady = false;
                }

                // Added whether or not journal rows were found, and each call appends one more
                // row.
                _dataSet.dziennik_filtry.Adddziennik_filtryRow(_data_od, _data_do, _plan_kont);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // Any failure restores the cursor, shows the message and returns without calling
                // base.PrepareRaport; isReady keeps whatever value it had.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            
            base.PrepareRaport();
        }
        public override bool IsReadyToShow()
        {
            return isReady;
        }
    }  
}
