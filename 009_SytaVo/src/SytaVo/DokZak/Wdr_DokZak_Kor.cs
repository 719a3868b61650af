/*
 * Builds the printable report for a purchase invoice correction. The constructor stores the
 * document id and symbol and selects the main report definition, which uses three sub-report
 * definitions. PrepareRaport fills a fresh ds_dokzak set from the database and adds the gross
 * amount in words to each header row. Only after that does it hand over to the base class to
 * render. If loading fails, an error message is shown and the base step is skipped.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data.SqlClient;
using System.Data;
using SytaVo.Items;

namespace SytaVo.DokZak
{
    public class Wdr_DokZak_Kor : eBiznesRaport
    {
        protected string Symbol;

        public long DokZak_id { get; set; }

        public override TypEnum Typ { get { return TypEnum.DokZakupuKorekta; } }
        public override string Nazwa { get { return "Korekta faktury"; } }
        public override string Wersja { get { return "0"; } }
        /// <summary>
        /// Each sub-report path is built from this class's namespace in the same way as the main
        /// report in the constructor, so all of them must sit in that namespace.
        /// </summary>
        public override string[] SubRaports { get { return new string[] { GetType().Namespace + ".raps_DokZak_plat.rdlc", GetType().Namespace + ".raps_DokZak_poz.rdlc", GetType().Namespace + ".raps_DokZak_sum.rdlc" }; } }
        public override Obiekt Obiekt { get { return Obiekt.DokZak; } }
        public override string ExportDefaultFileName
        {
            // Symbol is set only by the constructor, so the default export name is, for example,
            // "Korekta faktury " followed by the document symbol.
            get { return Nazwa + " " + Symbol; }
        }

        public Wdr_DokZak_Kor(Form okno, long rodzaj_id, long dokzak_id, string symbol)
            : base(okno, rodzaj_id)
        {
            this.DokZak_id = dokzak_id;
            this.Rodzaj_id = rodzaj_id;
            this.Symbol = symbol;

            // The base class reads _raport as the main report definition, alongside the
            // sub-reports listed in SubRaports.
            base._raport = GetType().Namespace + ".rap_DokZakKor.rdlc";
        }

        public override void PrepareRaport()
        {
            ds_dokzak ds = new ds_dokzak();
            this.DataSet = ds;
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // No transaction is passed here, and the set is filled for this document and the
                // current user.
                SQL.DokZak.rDokZakKor(App.SQLConnection, null, this.DokZak_id, this.Usr_id, this.DataSet);
                foreach (DataRow row in ds.naglowek.Rows)
                {
                    // If n_brutto holds DBNull, Field<decimal> throws, and the catch below handles
                    // it like any other load failure.
                    row.SetField(ds.naglowek.zaplata_slownieColumn, Items.Kwota.kwotaSlownie(row.Field<decimal>(ds.naglowek.n_bruttoColumn)));
                }
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas pobierania danych !" + "\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                // Returning here skips base.PrepareRaport, so no report is built from a partly
                // filled set.
                return;
            }
            base.PrepareRaport();
        }
    }
}
