/*
 * Loads tax entries for one tax, period and taxpayer into a fresh typed dataset and then hands off
 * to the base report preparation. The constructor stores the three ids, which PrepareRaport passes
 * to the query. On any exception the user sees an error box and base preparation does not run.
 */
using PrintClient;
using SytaVo.Ewidencja;

namespace SytaVo.Ksi
{
    public class WdrKsiPod : eBiznesRaport
    {
        public override string Nazwa { get { return "Podatek"; } }
        public override string Wersja { get { return "0"; } }
        /// <summary>
        /// Resolves to the layout named after this class's namespace, e.g.
        /// "SytaVo.Ksi.rap_KsiPod.rdlc".
        /// </summary>
        public override string Raport { get { return this.GetType().Namespace + ".rap_KsiPod.rdlc"; } }
        public System.Collections.Generic.HashSet<System.Data.DataRow> Rows { get; set; }
        public string Okres { get { return okres; } set { okres = value; } }
        private string okres = "";
        public long _podatek_id;
        public long _okres_id;
        public long _podatnik_id;
        public WdrKsiPod(System.Windows.Forms.Form okno, long podatek_id, long okres_id, long podatnik_id) : base(okno)
        {
            Rows = new System.Collections.Generic.HashSet<System.Data.DataRow>();
            _podatek_id = podatek_id;
            _okres_id = okres_id;
            _podatnik_id = podatnik_id;
        }
        public override void PrepareRaport()
        {
            var dataSet = new SytaVo.Ewidencja.DS();
            this.DataSet = dataSet;
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                short _err = (short)-255;
                string _errmsg = "";
                System.Data.DataTable dt = SytaVo.SQL.KsiPod.pKsiPod_lst(App.SQLConnection, _podatek_id, _okres_id, _podatnik_id, ref _err, ref _errmsg);
                // ImportRow copies each returned row into the dataset's KsiPod table, so the
                // column names must match.
                foreach (System.Data.DataRow r in dt.Rows) dataSet.KsiPod.ImportRow(r);
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (System.Exception err)
            {
                // The cursor is reset here too, because an exception skips the reset inside the
                // try block.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno,"Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + err.Message + "]", Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                // Returning here skips base.PrepareRaport.
                return;
            }
            this.DataSet = dataSet;
            base.PrepareRaport();
        }
        public override void Show()
        {
            base.Show();
        }
    }
}
