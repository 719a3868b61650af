/*
 * Builds two report objects on eBiznesRaport. Each fills a typed dataset and then hands off to the
 * base PrepareRaport. WdrKPiRRok loads a yearly book summary for the year passed to its
 * constructor and adds a period row holding that year as text. WdrDowod loads one record, chosen
 * by Kpir_id, into a ds_zus dataset. Each Raport value joins the class namespace with an .rdlc
 * file name, so that file must sit in the same namespace as the class.
 */
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.KPiR
{
    public class WdrKPiRRok : eBiznesRaport
    {
        private int _rok;

        public override string Nazwa
        {
            get { return "Księga przychodów i rozchodów - podsumowanie"; }
        }
        public override string Wersja
        {
            get { return "1"; }
        }
        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_KPiR_rok.rdlc"; }
        }

        public WdrKPiRRok(Form okno, int rok)
            : base(okno)
        {
            _rok = rok;
        }

        public override void PrepareRaport()
        {
            DS DataSet = new DS();

            // The new dataset is assigned before it is filled, so the report holds this instance
            // even if loading fails below.
            this.DataSet = DataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Merge with MissingSchemaAction.Ignore drops result columns that KPiR_rok does
                // not define instead of adding them to the table.
                DataSet.KPiR_rok.Merge(SQL.KPiR.rKsiKPiR_rok(App.SQLConnection, null, _rok), false, MissingSchemaAction.Ignore);

                DataSet.okres_rozl.Addokres_rozlRow(_rok.ToString(), "");

                _okno.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                // Returning here skips base.PrepareRaport, so no report is prepared after a load
                // error.
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }

            base.PrepareRaport();
        }
    }

    public class WdrDowod : eBiznesRaport
    {
        private ds_zus _dataSet;
        private long kpir_id;

        public override string Nazwa
        {
            get { return "Dowód"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override string Raport
        {
            get { return this.GetType().Namespace + ".rap_dowod.rdlc"; }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                // A DataSet of any other type is ignored, which leaves the current ds_zus in
                // place.
                if (value is ds_zus)
                    _dataSet = (ds_zus)value;
            }
        }

        public long Kpir_id
        {
            get { return kpir_id; }
            set { kpir_id = value; }
        }

        public WdrDowod(Form okno)
            : base(okno)
        {
            _dataSet = new ds_zus();
        }

        public override void PrepareRaport()
        {
            DataSet = _dataSet;
            // Reads Kpir_id, so it must be set before this call; if it is never set, the value is
            // 0.
            KsiPod.rKsiKPiR(App.SQLConnection, null, Kpir_id, _dataSet);
                                 
            _okno.Cursor = Cursors.Default;

            base.PrepareRaport();
        }

        public override void Show()
        {
            base.Show();
        }


    }
}
