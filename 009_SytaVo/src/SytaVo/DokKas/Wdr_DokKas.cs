/*
 * Builds the printout of one cash document. PrepareRaport fills a new ds_dokkas with the report
 * row and the document's lines, writes each line's amount in words, and only then calls the base
 * preparation. A failure resets the cursor, shows a message and returns before that base step.
 * Nazwa takes its title from the two flags, and the opening-balance flag wins over KP or KW.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Items;

namespace SytaVo.DokKas
{
    /// <summary>
    /// One cash document (KP, KW or opening balance): its report row (pDokKasRap_lst) and the
    /// document (pDokKasRap_lst_poz) with its amount in words, in the cash printouts' data set.
    /// </summary>
    public class Wdr_DokKas : eBiznesRaport
    {
        private readonly long _dokkas_id;
        private readonly bool _czy_bo;
        private readonly bool _czy_kp;

        public override String Nazwa { get { return _czy_bo ? "Bilans otwarcia" : _czy_kp ? "KP" : "KW"; } }

        public override String Wersja { get { return "0"; } }

        /// <summary>
        /// The name is built from the class's namespace, for example
        /// SytaVo.DokKas.rap_dok_kas.rdlc, so moving the class changes it.
        /// </summary>
        public override String Raport { get { return this.GetType().Namespace + ".rap_dok_kas.rdlc"; } }

        public Wdr_DokKas(Form okno, long dokkas_id, bool czy_bo, bool czy_kp) : base(okno)
        {
            _dokkas_id = dokkas_id;
            _czy_bo = czy_bo;
            _czy_kp = czy_kp;
        }

        public override void PrepareRaport()
        {
            var ds = new ds_dokkas();
            this.DataSet = ds;
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                ds.raport.Merge(SytaVo.SQL.DokKas.pDokKasRap_lst(App.SQLConnection, _dokkas_id, 0, 0, 0, "", 0, 0), false, MissingSchemaAction.Add);
                // Ignore merges only the columns that the dokkas table already declares, while Add
                // above lets the raport table take every column of its query.
                ds.dokkas.Merge(SytaVo.SQL.DokKas.pDokKasRap_lst_poz(App.SQLConnection, _dokkas_id), false, MissingSchemaAction.Ignore);
                // Field<decimal> throws when kwota is null, which sends control to the catch below
                // and skips the printout.
                foreach (DataRow row in ds.dokkas.Rows) row.SetField<String>(ds.dokkas.kwota_slownieColumn, Kwota.kwotaSlownie(row.Field<decimal>(ds.dokkas.kwotaColumn)));
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            base.PrepareRaport();
        }
    }
}
