/*
 * Produces a demand analysis report in either a summary or a detailed form, chosen once in the
 * constructor. The flag switches both the report title and the .rdlc definition, and PrepareRaport
 * runs the matching query. Query parameters travel in the DDane object exposed by Dane, which is
 * handed as is to the query. Results land in a ds_DokZaoSklStan created together with the object.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    public class WdrDokZaoSklStan : SytaVo.Controls.RaportBase
    {
        private ds_DokZaoSklStan _dataSet;
        private DDane _dane;
        private bool _czy_all;

        public override string Nazwa
        {
            get 
            {
                if (_czy_all)
                    return "Analiza zapotrzebowania - szczegółowa";
                else return "Analiza zapotrzebowania";
            }
        }

        public override string Raport
        {
            get 
            {
                if (_czy_all)
                    return GetType().Namespace + ".rap_DokZaoSklStanAll.rdlc";
                else return GetType().Namespace + ".rap_DokZaoSklStan.rdlc";
            }
        }

        /// <summary>
        /// Values that aren't a ds_DokZaoSklStan, null included, are ignored.
        /// </summary>
        public override DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                if (value is ds_DokZaoSklStan)
                    _dataSet = (ds_DokZaoSklStan)value;
            }
        }

        /// <summary>
        /// This is a read-only reference to the one DDane instance. Whatever is set on it before
        /// PrepareRaport is what the query receives.
        /// </summary>
        public DDane Dane
        {
            get { return _dane; }
        }

        public WdrDokZaoSklStan(Form okno, bool czy_all)
            : base(okno)
        {
            _dataSet = new ds_DokZaoSklStan();
            _dane = new DDane();
            _czy_all = czy_all;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // A true flag runs rDokZaoSklStanAll and a false one runs rDokZaoSklStan, matching
                // the definition that Raport returns.
                if (_czy_all)
                    SQL.DokZao.rDokZaoSklStanAll(App.SQLConnection, null, _dane, DataSet);
                else
                    SQL.DokZao.rDokZaoSklStan(App.SQLConnection, null, _dane, DataSet);
                _okno.Cursor = Cursors.Default;
                
            }
            catch (Exception e2)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + e2.Message + "]",
                                Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips base.PrepareRaport, so no report is built after a failed
                // query.
                return;
            }

            base.PrepareRaport();
        }
    }
}
