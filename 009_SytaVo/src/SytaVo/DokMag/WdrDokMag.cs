/*
 * Prints one warehouse document. PrepareRaport fills a fresh DataSet named ds_dokmag from
 * rDokMag_lst, using the document id and the valuation, and then hands over to the base
 * preparation. The layout is the rap_dok_mag.rdlc resource named after the class's namespace. The
 * export file name defaults to the document symbol handed to the constructor.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL.Typy;

namespace SytaVo.DokMag
{
    /// <summary>
    /// One warehouse document as rDokMag_lst gives it for the document's id at the given
    /// valuation (0: the document's own).
    /// </summary>
    public class WdrDokMag : eBiznesRaport
    {
        private readonly long _dokmag_id;
        private readonly long _wycena_id;
        protected readonly string Symbol;

        public override String Nazwa { get { return "Dokument magazynowy"; } }

        public override String Wersja { get { return "0"; } }

        public override SytaVo.SQL.Obiekt Obiekt { get { return SytaVo.SQL.Obiekt.DokMag; } }

        /// <summary>
        /// The resource name is built from the runtime namespace, so moving the class into another
        /// namespace changes the name that is looked up.
        /// </summary>
        public override String Raport { get { return this.GetType().Namespace + ".rap_dok_mag.rdlc"; } }

        public override string ExportDefaultFileName { get { return Symbol; } }

        public WdrDokMag(Form okno, long rodzaj_id, long dokmag_id, string symbol, long wycena_id) : base(okno, rodzaj_id)
        {
            _dokmag_id = dokmag_id;
            _wycena_id = wycena_id;
            Symbol = symbol;
        }

        public override void PrepareRaport()
        {
            DataSet ds = new DataSet("ds_dokmag");
            // The set is attached before the query runs. If the query fails, the report is left
            // holding this empty set.
            this.DataSet = ds;
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                SytaVo.SQL.DokMag.rDokMag_lst(App.SQLConnection, null, new DDane(_dokmag_id, ""), _wycena_id, ds);
                // The cursor is reset on both the success path and the failure path.
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the error is shown to the user instead of being thrown, and the base
                // preparation is skipped.
                return;
            }
            base.PrepareRaport();
        }
    }
}
