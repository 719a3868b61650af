/*
 * Asks which KSeF send mode to use for one sales document and then runs it. The window is built
 * only through the static Show. Show first checks the user's KSeF connection, reads the document's
 * modes, and returns false without showing anything when the read fails, no mode comes back or the
 * document is not for KSeF. The dialog has a button for each mode the user may use, plus
 * "Później". A mode button stores its item and closes with OK, after which Show runs that item and
 * returns true.
 */
using System;
using System.Data;
using System.Windows.Forms;
using miroTra.Classes;
using miroTra.DokKSeF;
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL.User;

namespace miroTra.Forms.DokKSeF
{
    /// <summary>
    /// Wysyłka dokumentu sprzedaży do KSeF po zatwierdzeniu: tryby z pDokSprKSef_ksef, na które
    /// użytkownik ma prawo, jeden przycisk na tryb (jak menu KSeF listy dokumentów sprzedaży).
    /// </summary>
    public class frm_dok_ksef_opcje : BaseForm
    {
        /// <summary>
        /// Set only by a mode button; Show reads it only after OK, so it is filled there.
        /// </summary>
        private KSeFHelper.ItemData _wybrany;

        private frm_dok_ksef_opcje(long dokspr_id, DataTable tryby)
        {
            Text = "KSeF";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel pan = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            foreach (DataRow item in tryby.Rows)
            {
                object val = item["ksef_tryb_id"];
                // Rows whose ksef_tryb_id is not a long, or whose mode the user may not use, get
                // no button. The dialog can end up with only "Później".
                if (!(val is long) || !CzyTryb((long)val))
                    continue;
                KSeFHelper.ItemData dki = KSeFHelper.ItemData.Create((long)val, dokspr_id, item["ksefnr"].ToString(), item["sesja"].ToString());
                Button btn = new Button { Text = item["ksef_tryb"].ToString(), Width = 260, Height = 30 };
                // Setting DialogResult closes the modal dialog with OK.
                btn.Click += (s, e) => { _wybrany = dki; DialogResult = DialogResult.OK; };
                pan.Controls.Add(btn);
            }
            Button btn_anuluj = new Button { Text = "Później", Width = 260, Height = 30, DialogResult = DialogResult.Cancel };
            pan.Controls.Add(btn_anuluj);
            CancelButton = btn_anuluj;
            Controls.Add(pan);
        }

        /// <summary>
        /// Tryby 0-3 wymagają własnych uprawnień, tryby powyżej 999 są zawsze dostępne.
        /// </summary>
        private static bool CzyTryb(long ksef_tryb_id)
        {
            // Example: mode 2 appears only with DokKSeFSendOffline, mode 1000 always appears, and
            // modes 4 to 999 and negative modes never do.
            return (ksef_tryb_id == 0 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSendOnline)) ||
                (ksef_tryb_id == 1 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSendOffline24)) ||
                (ksef_tryb_id == 2 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSendOffline)) ||
                (ksef_tryb_id == 3 && PS_Usr.Prawo(UsrPrawa.Uprawnienie.DokKSeFSendAwaria)) ||
                ksef_tryb_id > 999;
        }

        public static bool Show(Form owner, long dokspr_id)
        {
            return Show(owner, dokspr_id, null);
        }

        /// <summary>
        /// Zwraca true, gdy wybrano tryb i uruchomiono go (runAfter po jego zakończeniu); bez
        /// połączenia z KSeF lub dla dokumentu spoza KSeF okno się nie pokazuje.
        /// </summary>
        public static bool Show(Form owner, long dokspr_id, Action runAfter)
        {
            // Without initialized KSeF parameters, or without a saved document id, nothing is
            // shown.
            if (PS_Usr.ParametryKSeF == null || !KSeFConnector.IsInitialized(PS_Usr.ParametryKSeF) || dokspr_id <= 0)
                return false;
            DataTable tryby;
            try
            {
                tryby = SytaVo.SQL.DokSprKSeF.pDokSprKSef_ksef(App.SQLConnection, null, dokspr_id, PS_Usr.UsrId, "", KSeFConnector.DokKsefUsr.Ksef_usr_id);
            }
            catch (Exception ex)
            {
                App.OnError(owner, "pobierania trybów wysyłki", ex);
                return false;
            }
            // Only the first row's czy_ksef decides whether the document goes to KSeF at all.
            if (tryby.Rows.Count == 0 || !(tryby.Rows[0]["czy_ksef"] is bool) || !(bool)tryby.Rows[0]["czy_ksef"])
                return false;
            using (frm_dok_ksef_opcje okno = new frm_dok_ksef_opcje(dokspr_id, tryby))
            {
                if (okno.ShowDialog(owner) != DialogResult.OK)
                    return false;
                // The chosen item runs after the dialog has closed but before it is disposed. When
                // the owner is not a BaseForm, the dialog itself is the form passed to Run.
                okno._wybrany.Run((owner as BaseForm) ?? okno, owner, EventArgs.Empty, runAfter == null ? null : new MethodInvoker(runAfter));
            }
            // True means a mode was picked and Run was called; it does not report how that run
            // ended.
            return true;
        }
    }
}
