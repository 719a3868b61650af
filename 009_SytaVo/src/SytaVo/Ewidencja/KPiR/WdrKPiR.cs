/*
 * Defines a report that fills a typed dataset with ledger rows for one period and passes it to the
 * base report class to render. PrepareRaport loads the rows for Okres_id and Dane, adds one row of
 * period text and filters and one row of company name and address, then calls the base method.
 * Raport picks the layout resource from Okres_rok.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;

using SytaVo.SQL;

namespace SytaVo.Ewidencja.KPiR {
    public class WdrKPiR : eBiznesRaport {
        private String _okres = "";
        private String _filtry = "";
        private long _okres_id;
        private int _okres_rok;
        private SytaVo.SQL.Typy.DDane _dane;
        public override String Nazwa { get { return "Księga przychodów i rozchodów"; } }
        public String Okres { get => _okres; set => _okres = value; }
        public String Filtry { get => _filtry; set => _filtry = value; }
        public long Okres_id { get => _okres_id; set => _okres_id = value; }
        public int Okres_rok { get => _okres_rok; set => _okres_rok = value; }
        public SytaVo.SQL.Typy.DDane Dane { get => _dane; set => _dane = value; }
        public override String Wersja => "1";
        public override String Raport {
            get {
                string v = this.GetType().Namespace;
                // The unset default year 0 also gets the older layout; 2025 gives the plain name,
                // 2026 or later the _2026 one.
                if (_okres_rok < 2026)
                    return v + ".rap_KPiR.rdlc";
                else
                    return v + ".rap_KPiR_2026.rdlc";
            }
        }
        public HashSet<DataRow> Rows { get; set; }
        public WdrKPiR(Form okno) : base(okno) {
            Rows = new HashSet<DataRow>();
        }
        public override void PrepareRaport() {
            DS ds = new DS();
            DataSet = ds;
            try {
                _okno.Cursor = Cursors.WaitCursor;
                // Ignore drops query columns that the kpir table lacks instead of adding them.
                ds.kpir.Merge(SytaVo.SQL.KPiR.rKsiKPiR_lst(App.SQLConnection, null, _okres_id, _dane), false, MissingSchemaAction.Ignore);
                ds.okres_rozl.Addokres_rozlRow(Okres, Filtry);
                ds.firma.AddfirmaRow(App.Firma.Nazwa, App.Firma.Adres_pelny);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex) {
                // On failure the error is reported and base.PrepareRaport is skipped, so nothing
                // is rendered.
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            base.PrepareRaport();
        }
    }
}
