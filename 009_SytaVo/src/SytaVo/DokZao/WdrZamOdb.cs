/*
 * Produces the order document for one DokZao_id in three forms: an RDLC report, a plain-text
 * preview or print, and a fiscal-printer run. Every path re-reads the document through
 * SytaVo.SQL.DokZao.rDokZao, whose result holds four tables in a fixed order: header, lines,
 * summary and payment. The RDLC path fills a ds_dokzao in prepareData, and PrepareRaport then
 * hands off to the base class. The text and fiscal paths call separate queries that return ready
 * output rows, passing the header's gross total spelled out in words. Exceptions are caught here
 * and shown or reported to the user rather than propagated.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Data;
using System.Data.SqlClient;

using SytaVo;
using SytaVo.Items;
using SytaVo.SQL;

using SytaVo.Peryferia;

namespace SytaVo.DokZao
{
    public class WdrZamOdb : eBiznesRaport
    {
        public override TypEnum Typ { get { return TypEnum.ZamowienieOdbiorcy; } }
        public override string Nazwa { get { return "Zamówienie"; } }
        public override string Wersja { get { return "0"; } }
        /// <summary>
        /// Resource names are built from the class's namespace, so the embedded .rdlc files must
        /// sit under that same namespace. Moving the class to another namespace changes every one
        /// of these names.
        /// </summary>
        public override string[] SubRaports { get { return new string[] { this.GetType().Namespace + ".raps_zam_odb_plat.rdlc", this.GetType().Namespace + ".raps_zam_odb_poz.rdlc", this.GetType().Namespace + ".raps_zam_odb_sum.rdlc", this.GetType().Namespace + ".raps_zam_odb_poz_netto.rdlc", this.GetType().Namespace + ".raps_zam_odb_sum_netto.rdlc", this.GetType().Namespace + ".raps_zam_odb_poz_proste.rdlc", this.GetType().Namespace + ".raps_zam_odb_sum_proste.rdlc" }; } }
        protected string Symbol;
        public override SytaVo.SQL.Obiekt Obiekt { get { return SytaVo.SQL.Obiekt.DokZao; } }
        /// <summary>
        /// Takes the prefiks of the first header row in the loaded DataSet. If the header table has
        /// no rows, it falls back to the symbol passed to the constructor.
        /// </summary>
        public override string ExportDefaultFileName { get { foreach (ds_dokzao.naglowekRow r in ((ds_dokzao)DataSet).naglowek) { return r.prefiks; } return Symbol; } }
        public long DokZao_id { get; set; }
        public WdrZamOdb(Form okno, long rodzaj_id, long dokzao_id, string symbol)
            : base(okno, rodzaj_id)
        {
            DokZao_id = dokzao_id;
            Rodzaj_id = rodzaj_id;
            Symbol = symbol;
            _raport = this.GetType().Namespace + ".rap_zam_odb.rdlc";
        }
        protected void prepareData()
        {
            ds_dokzao ds;
            ds = new ds_dokzao();
            // DataSet is replaced before the query runs, so if the query fails the report holds an
            // empty ds_dokzao rather than the previously loaded data.
            DataSet = ds;
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // The table indexes below depend on the order of the query result: 0 header, 1
                // lines, 2 summary, 3 payment.
                System.Data.DataSet dataSet = SytaVo.SQL.DokZao.rDokZao(App.SQLConnection, null, DokZao_id, Usr_id);
                ds.naglowek.Merge(dataSet.Tables[0]);
                ds.pozycje.Merge(dataSet.Tables[1]);
                ds.podsumowanie.Merge(dataSet.Tables[2]);
                ds.platnosc.Merge(dataSet.Tables[3]);
                foreach (ds_dokzao.naglowekRow n in ds.naglowek.Rows)
                {
                    // Each header row receives its n_brutto spelled out in three languages, one
                    // column each, for the report layouts to choose from.
                    n.SetField<string>(ds.naglowek.zaplata_slownieColumn, SytaVo.Items.Kwota.kwotaSlownie(n.Field<decimal>(ds.naglowek.n_bruttoColumn)));
                    n.SetField<string>(ds.naglowek.zaplata_slownie_DEColumn, SytaVo.Items.Kwota.kwotaSlownieDe(n.Field<decimal>(ds.naglowek.n_bruttoColumn)));
                    n.SetField<string>(ds.naglowek.zaplata_slownie_ENColumn, SytaVo.Items.Kwota.kwotaSlownieEn(n.Field<decimal>(ds.naglowek.n_bruttoColumn)));
                };
            }
            catch (Exception e)
                {
                    // The exception is swallowed here, so PrepareRaport still calls
                    // base.PrepareRaport afterwards, with whatever data was merged before the
                    // failure.
                    _okno.Cursor = Cursors.Default;
                    MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
        }
        public override void PrepareRaport()
        {
            // The data must be loaded before the base class builds the report from DataSet.
            prepareData();
            base.PrepareRaport();
        }
        public override bool SupportTekstowo { get { return true; } }
        public override void ShowTekstowo()
        {
            _okno.Cursor = Cursors.WaitCursor;
            try
            {
                string wydruk = "";
                // The words use the absolute value of the first header row's n_brutto, so a total
                // of -120.50 is spelled as 120.50. With no header row, Rows[0] throws and the
                // catch reports it.
                string kwota_slownie = SytaVo.Items.Kwota.kwotaSlownie(Math.Abs((decimal)SytaVo.SQL.DokZao.rDokZao(App.SQLConnection, null, DokZao_id, Usr_id).Tables[0].Rows[0]["n_brutto"]));
                foreach (DataRow r in SytaVo.SQL.DokZao.rDokZaoTXT(App.SQLConnection, null, DokZao_id, PS_Usr.UsrId, kwota_slownie).Rows)
                {
                    // The text is formed by joining the first column of every returned row, in the
                    // order the query returns them.
                    wydruk += r[0].ToString();
                }
                
                // The cursor is reset before the modal dialog opens, so the wait cursor does not
                // stay on while the preview is shown.
                _okno.Cursor = Cursors.Default;

                using (SytaVo.Items.frm_wydruk_tekst frm = new SytaVo.Items.frm_wydruk_tekst(wydruk))
                {
                    frm.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania podglądu", ex);
            }
        }
        public override void PrintTekstowo()
        {
            _okno.Cursor = Cursors.WaitCursor;
            try
            {
                string wydruk = "";
                // This builds the same text as ShowTekstowo but sends it straight to printing
                // instead of opening a preview.
                string kwota_slownie = SytaVo.Items.Kwota.kwotaSlownie(Math.Abs((decimal)SytaVo.SQL.DokZao.rDokZao(App.SQLConnection, null, DokZao_id, Usr_id).Tables[0].Rows[0]["n_brutto"]));
                foreach (DataRow r in SytaVo.SQL.DokZao.rDokZaoTXT(App.SQLConnection, null, DokZao_id, PS_Usr.UsrId, kwota_slownie).Rows)
                {
                    wydruk += r[0].ToString();
                }

                _okno.Cursor = Cursors.Default;

                SytaVo.Items.frm_wydruk_tekst.Drukuj(wydruk, null);
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "wydruku", ex);
            }
        }
        public override bool SupportDF
        {
            get
            {
                return true;
            }
        }
        public override void PrintDF()
        {
            _okno.Cursor = Cursors.WaitCursor;
            try
            {
                ds_dokzao ds;
                ds = new ds_dokzao();
                DataSet = ds;
                // err starts at -255, so unless the query sets it through ref, the check below
                // treats the run as failed (-255 ≤ -100).
                System.Int16 err = -255;
                string errMsg = "";
                System.Data.DataSet dataSet = SytaVo.SQL.DokZao.rDokZao(App.SQLConnection, null, DokZao_id, PS_Usr.UsrId);
                // MissingSchemaAction.Ignore drops columns that the typed tables lack;
                // prepareData's plain Merge uses the default action instead.
                ds.naglowek.Merge(dataSet.Tables[0], false, MissingSchemaAction.Ignore);
                ds.pozycje.Merge(dataSet.Tables[1], false, MissingSchemaAction.Ignore);
                ds.podsumowanie.Merge(dataSet.Tables[2], false, MissingSchemaAction.Ignore);
                ds.platnosc.Merge(dataSet.Tables[3], false, MissingSchemaAction.Ignore);
                string kw_slownie = "";
                // With an empty header table, kw_slownie stays empty instead of throwing.
                if (ds.naglowek.Count > 0) kw_slownie = Kwota.kwotaSlownie(Math.Abs(ds.naglowek[0].n_brutto));
                System.Data.DataTable DF_reg = SytaVo.SQL.DokZao.rDokZaoDF(App.SQLConnection, null, DokZao_id,
                                SytaVo.Items.Stanowisko.DrukarkaFiskalna.KomputerDF.Komputer_df_id, PS_Usr.UsrId,
                                kw_slownie, ref err, ref errMsg);

                // An err of -100 or lower means failure: the error text is shown and nothing is
                // printed. A higher err only shows errMsg as information, and printing proceeds
                // when rows came back.
                if (err <= -100)
                {
                    if (string.IsNullOrEmpty(errMsg)) errMsg = "Nieoczekiwany błąd systemu";
                    MessageBox.Show(Okno, errMsg, Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    if (!string.IsNullOrEmpty(errMsg)) MessageBox.Show(Okno, errMsg, Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    if (DF_reg.Rows.Count > 0)
                        PrintDFBase(DF_reg, "", "");
                };
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                _okno.Cursor = Cursors.Default;
                // Any exception, including one from PrintDFBase, ends here with the cursor reset
                // and the message shown.
                MessageBox.Show(_okno, "Wystapił nieoczekiwany błąd podczas wydruku !\n[" + e.Message + "]", "Wydruk drukarki fiskalnej", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
        }
    }
}
