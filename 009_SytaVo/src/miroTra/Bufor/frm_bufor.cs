/*
 * Shows the current user's purchase buffer and lets the user add and delete its lines. The list is
 * read by pBufor_lst after the window is first shown and on every refresh. Adding takes two
 * windows in turn: the goods picker, then frm_bufor_add for the picked position, and the list is
 * reloaded only when the second closes with OK. Deleting asks for confirmation, runs pBufor_del
 * through FormListaSiatka.Wykonaj and reloads on success. The static AddToBufor lets other forms
 * save one position into a given buffer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;

namespace miroTra.Bufor
{
    /// <summary>
    /// The user's purchase buffer (pBufor_lst under BUFOR_ID_NAD_ZAKUP): goods put aside to be
    /// bought, deleted by pBufor_del; Dodaj puts goods chosen in the goods picker into it through
    /// frm_bufor_add. AddToBufor saves a goods position into a buffer (pBufor).
    /// </summary>
    public class frm_bufor : SytaVo.Controls.FormList
    {
        private readonly DataGridView dtg_lista;

        public frm_bufor()
        {
            Text = "Bufor zakupu";
            Size = new System.Drawing.Size(800, 450);
            dtg_lista = FormListaSiatka.Siatka(this);
            // The menu is rebuilt on each selection change because DellItemClick depends on the
            // bufor_id of the selected row.
            dtg_lista.SelectionChanged += delegate { OnTopMenuItemsChanged(); };
        }

        /// <summary>Saves the position into the buffer; returns the id of the buffer line, 0 when it was not saved.</summary>
        public static long AddToBufor(Form okno, DokumentPoz towar, long bufor_id_nad, long bufor_id)
        {
            // bufor_id is passed by ref, so the value the procedure writes back is what the method
            // returns on success. The user's id and name come from PS_Usr.
            bool ok = FormListaSiatka.Wykonaj(okno, "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                miroTra.SQL.Bufor.pBufor(App.SQLConnection, t, ref bufor_id, bufor_id_nad, PS_Usr.UsrId, towar.Magazyn_id, towar.Towar_id, towar.Towar,
                    towar.Ilosc, towar.Jm_id, towar.Cenbaz, towar.Cena, towar.Rabat, towar.Cenan, towar.Cenab, towar.Vat_id, towar.Vat_prc,
                    towar.Netto, towar.Vat, towar.Brutto, towar.Opis, PS_Usr.Nazwa, null, ref blad, ref info));
            // On failure this returns 0, whatever bufor_id holds by then.
            return ok ? bufor_id : 0;
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }

        public override EventHandler AddItemClick { get { return delegate { Dodaj(); }; } }

        private void Dodaj()
        {
            // The picker is an MDI child, not a modal dialog, so its result is handled in
            // FormClosed rather than right here.
            var wybor = App.OknoGlowne.ShowMdiChildForm(new SytaVo.Towary.frm_towar_select_magazyn(0, SytaVo.SQL.Obiekt.Unknown, false, DateTime.Today, null, null, 0), this);
            wybor.FormClosed += delegate
            {
                // Does nothing if this list was closed while the picker was open, if the picker
                // was cancelled, or if no position was picked.
                if (IsDisposed || wybor.DialogResult != DialogResult.OK || wybor.Pozycja == null)
                    return;
                var okno = App.OknoGlowne.ShowMdiChildForm(new frm_bufor_add(wybor.Pozycja), this);
                // The list is reloaded only when the add window closes with OK and this form still
                // exists.
                okno.FormClosed += delegate { if (!IsDisposed && okno.DialogResult == DialogResult.OK) dtg_lista_load(); };
            };
        }

        public override EventHandler DellItemClick
        {
            // Gives no handler when no row is selected or the row's bufor_id is not above 0.
            get { return FormListaSiatka.Wartosc<long>(dtg_lista, "bufor_id") > 0 ? (EventHandler)delegate { Usun(); } : null; }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // The load runs after the base OnShown, so the window is already on screen when
            // reading starts.
            dtg_lista_load();
        }

        private void dtg_lista_load()
        {
            DataSet ds = null;
            try
            {
                ds = miroTra.SQL.Bufor.pBufor_lst(App.SQLConnection, null, PS_Usr.UsrId, 0, miroTra.SQL.Bufor.BUFOR_ID_NAD_ZAKUP);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
            // After a read error, or when no table comes back, the grid is cleared instead of
            // keeping old rows.
            dtg_lista.DataSource = ds != null && ds.Tables.Count > 0 ? ds.Tables[0] : null;
        }

        private void Usun()
        {
            // The id is read before the question is asked, so the row selected when delete was
            // chosen is the one that gets deleted.
            long bufor_id = FormListaSiatka.Wartosc<long>(dtg_lista, "bufor_id");
            if (MessageBox.Show(this, "Czy usunąć pozycję z bufora?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            // The list is reloaded only when Wykonaj reports success.
            if (FormListaSiatka.Wykonaj(this, "usuwania", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                miroTra.SQL.Bufor.pBufor_del(App.SQLConnection, t, bufor_id, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info)))
                dtg_lista_load();
        }
    }
}
