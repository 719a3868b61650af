/*
 * Signing is a chain of steps, each of which stops the chain when it fails. The user picks a
 * certificate, and the server generates the return's XML from the identifying values. The XML is
 * signed locally, and the signed text is stored in a transaction together with the same values and
 * the user. The list of sent documents is then reloaded. Cancelling the certificate choice stops
 * before any database call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_lista
    {
        /// <summary>
        /// Signs a closed return: its XML document from the server is signed (XAdES) with a certificate
        /// that the user picks and stored for sending; the sent documents' grid then shows it.
        /// </summary>
        private void podpisz(long dane_id, long dekvat_id, long dekprm_id, long dekvat_ue_id, long dekvat_27_id,
            long okres_id, short rok, short okres, short numer, bool czy_kwartal)
        {
            // A cancelled choice returns null and nothing else happens.
            X509Certificate2 cert = AppUtils.ShowSelectSignetureCertForm(this, "Podpis deklaracji", "Wybierz certyfikat do podpisu deklaracji", "");
            if (cert == null)
                return;
            SqlTransaction t = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dt = DekVatXMLPodpis.pDekVatXML_gen(App.SQLConnection, null, dane_id, dekvat_id, dekprm_id, dekvat_ue_id, dekvat_27_id, okres_id, rok, okres, numer, czy_kwartal);
                // Exactly one row is expected, because only a single XML document can be signed.
                if (dt.Rows.Count != 1)
                    throw new Exception("Procedura pDekVatXML_gen zwróciła nieprawidłową liczbę wierszy - " + dt.Rows.Count + ".");
                // The instance is created only for its Sign method, so its system code is left
                // empty.
                string xml_podpis = new DekVat7FormJPK_V7x("").Sign(dt.Rows[0]["xml"].ToString(), cert);

                // The start value -255 is kept unless the procedure sets the code.
                short blad = -255;
                string info = "";
                t = App.SQLConnection.BeginTransaction();
                DekVatXMLPodpis.pDekVatXML_add(App.SQLConnection, t, dane_id, dekvat_id, dekprm_id, dekvat_ue_id, dekvat_27_id, okres_id, rok, okres, numer, czy_kwartal,
                    xml_podpis, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                Cursor = Cursors.Default;
                // A code of -100 or less counts as a failure. Higher codes commit and may still
                // carry a message, which is then shown as information.
                if (blad <= -100)
                {
                    t.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu podpisanej deklaracji !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                t.Commit();
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The grid is reloaded so the newly signed document appears.
                dtg_dekvat_xml_load(0);
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // A failed rollback is ignored so that the original exception is the one reported.
                try { t.Rollback(); } catch { }
                App.OnError(this, "podpisu deklaracji", ex);
            }
        }
    }
}
