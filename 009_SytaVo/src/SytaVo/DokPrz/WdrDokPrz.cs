/*
 * Builds the printout of a single receipt document. The constructor stores the document id and
 * symbol and points the report at an embedded RDLC resource in this class's namespace.
 * PrepareRaport fills a typed dataset's header and line-item tables from the two result tables of
 * one database call, then hands over to the base class. If loading fails, the error is reported
 * and the base preparation is skipped.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.DocDataSets;

namespace SytaVo.DokPrz
{
    public class WdrDokPrz : eBiznesRaport
    {
        public override TypEnum Typ { get { return TypEnum.DokPrzyjecia; } }
        public override string Nazwa { get { return "Dokument przyjęcia"; } }
        public override string Wersja { get { return "0"; } }
        public override Obiekt Obiekt { get { return Obiekt.DokPrz; } }
        protected string Symbol;
        /// <summary>
        /// The default export file name is the report name, a space, then the symbol passed to the
        /// constructor.
        /// </summary>
        public override string ExportDefaultFileName { get { return Nazwa + " " + Symbol; } }

        public long Dokprz_id { get; set; }

        public WdrDokPrz(Form okno, long rodzaj_id, long dokprz_id , string symbol): base ( okno, rodzaj_id)
        {
            Rodzaj_id = rodzaj_id;
            Dokprz_id = dokprz_id;
            Symbol = symbol;
            // The resource name is derived from the namespace, so in SytaVo.DokPrz it resolves to
            // "SytaVo.DokPrz.rap_dokprz.rdlc".
            _raport = this.GetType().Namespace + ".rap_dokprz.rdlc";
        }

        public override void PrepareRaport()
        {
            ds_dokprz ds_doc = new ds_dokprz();
            DataSet = ds_doc;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                System.Data.DataSet ds = SQL.DokPrz.rDokPrz(App.SQLConnection, null, Dokprz_id, Usr_id);
                // The result-table order matters: table 0 feeds naglowek and table 1 feeds
                // pozycje. With MissingSchemaAction.Ignore, columns the typed tables lack are
                // dropped.
                ds_doc.naglowek.Merge(ds.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                ds_doc.pozycje.Merge(ds.Tables[1], false, System.Data.MissingSchemaAction.Ignore);
            }
            catch (Exception err)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", err);
                // Returning here skips base.PrepareRaport, so no report is produced from the
                // partly filled dataset.
                return;
            }

            base.PrepareRaport();
        }
    }
}
