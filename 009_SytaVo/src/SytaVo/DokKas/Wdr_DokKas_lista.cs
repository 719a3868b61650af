/*
 * Builds the list of cash documents as a report. PrepareRaport fills a new ds_dokkas from the
 * database for Raport_id and the current user, writes each row's amount in words, then passes
 * control to the base class.
 */
using System;
using System.Data;
using System.Windows.Forms;

using SytaVo.Items;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    public class Wdr_DokKas_lista : eBiznesRaport
    {
        public override String Nazwa { get { return "Lista dokumentów kasowych"; } }

        public override String Wersja { get { return "0"; } }

        public override String Raport { get { return this.GetType().Namespace + ".rap_raport_kasowy.rdlc"; } }

        /// <summary>
        /// The report id given to the list query in PrepareRaport. The constructor does not set it,
        /// so it stays zero unless a caller assigns it first.
        /// </summary>
        public long Raport_id {get;set;}

        public Wdr_DokKas_lista(Form okno, long rodzaj_id) : base(okno, rodzaj_id)
        {
        }

        public override void PrepareRaport()
        {
            var ds = new ds_dokkas();
            this.DataSet = ds;
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                    SytaVo.SQL.DokKas.rDokKas_lista(App.SQLConnection, Raport_id, Usr_id, DataSet);

                // Overwrites kwota_slownie in every dokkas row with the text that
                // Kwota.kwotaSlownie makes from the row's decimal kwota. A null kwota makes
                // Field<decimal> throw, which lands in the catch below.
                foreach (System.Data.DataRow row in ds.dokkas.Rows) row.SetField<String>(ds.dokkas.kwota_slownieColumn, Kwota.kwotaSlownie(row.Field<decimal>(ds.dokkas.kwotaColumn)));
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips base.PrepareRaport, so a failed load does not reach the
                // base report step.
                return;
            }
            base.PrepareRaport();
        }
    }
}
