/*
 * Edits a correction note: date, contractor, the old and new text, and a grid of the documents it
 * corrects, kept in _dokumenty. Wczytaj lets the base load the header, then fills _dokumenty from
 * pDokNota_lst_dok. Dokument opens the editor for one document and merges its result when that
 * window closes. Zapisz sends the header, the contractor's details and _dokumenty to pDokNota,
 * with Id passed by reference.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.DokZak
{
    /// <summary>
    /// A correction note of the note list: date of issue, contractor, the text corrected and the
    /// correct one, and the documents it corrects (pDokNota_lst_dok; each added or edited in
    /// frm_dok_nota_poz_edit), saved together through pDokNota. In preview nothing can be changed.
    /// </summary>
    public class frm_dok_nota_edit : OknoEdycji
    {
        private readonly DateTimePicker dtp_data_wys = new DateTimePicker { Format = DateTimePickerFormat.Short };
        private readonly ComboKontrahent cmb_kontrahent = new ComboKontrahent();
        private readonly TextBox txt_tresc_old = new TextBox { Multiline = true, Height = 60 }, txt_tresc_new = new TextBox { Multiline = true, Height = 60 };
        /// <summary>
        /// This list is the grid's data source, so adding or removing an item updates the grid.
        /// </summary>
        private readonly DDokNotaDok _dokumenty = new DDokNotaDok();
        private readonly DataGridView dtg_dok = FormListaSiatka.Siatka();

        public frm_dok_nota_edit(long nota_id, bool czy_podglad)
            : base("Nota korygująca", nota_id, czy_podglad, " - nowa")
        {
            DokTyp = Obiekt.NotaKorygujaca;
            Width = 700;
            Height = 560;
            Pole("Data wystawienia", "data_wys", dtp_data_wys);
            Pole("Kontrahent", cmb_kontrahent);
            Pole("Treść korygowana", "tresc_old", txt_tresc_old);
            Pole("Treść prawidłowa", "tresc_new", txt_tresc_new);
            dtg_dok.DataSource = _dokumenty;
            Panel dokumenty = OknoDokumentu.Lista(dtg_dok, czy_podglad, Tuple.Create("Dodaj dokument", (Action)(() => Dokument(null))),
                Tuple.Create("Edytuj dokument", (Action)(() => Dokument(dtg_dok.CurrentRow != null ? dtg_dok.CurrentRow.DataBoundItem as DDokNotaDok.Poz : null))),
                Tuple.Create("Usuń dokument", (Action)(() => { if (dtg_dok.CurrentRow != null) _dokumenty.Remove(dtg_dok.CurrentRow.DataBoundItem as DDokNotaDok.Poz); })));
            dokumenty.Dock = DockStyle.Bottom;
            dokumenty.Height = 200;
            Controls.Add(dokumenty);
            // Docking follows the order of Controls, so this index decides how the documents panel
            // shares the window's edges with the other controls; changing it changes the layout.
            Controls.SetChildIndex(dokumenty, 1);
        }

        protected override DataTable Lista() { return DokNota.pDokNota_lst(App.SQLConnection, null, Id, 0, 0); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // A new note has no record, so it stops here with an empty list of documents.
            if (Rekord == null)
                return;
            cmb_kontrahent.SelectedItemID = L(Rekord, "kontrahent_id");
            Text += " " + S(Rekord, "symbol");
            foreach (DataRow r in DokNota.pDokNota_lst_dok(App.SQLConnection, null, Id).Rows)
                _dokumenty.Add(new DDokNotaDok.Poz { Symbol = S(r, "symbol"), Dokument = S(r, "dokument"), Data_dok = Data(r, "data_dok"), Data_wys = Data(r, "data_wys"), Data_prz = Data(r, "data_prz") });
        }

        private static DateTime Data(DataRow r, string kolumna)
        {
            // A missing column or a non-date value such as DBNull gives today's date; a note row
            // with a null data_prz shows today.
            return r.Table.Columns.Contains(kolumna) && r[kolumna] is DateTime ? (DateTime)r[kolumna] : DateTime.Today;
        }

        /// <summary>A new document (null) is added when its editor closes with OK; an edited one is changed in place.</summary>
        private void Dokument(DDokNotaDok.Poz poz)
        {
            var okno = new frm_dok_nota_poz_edit(poz);
            // The handler runs when the editor closes and compares against the captured poz to
            // choose between adding and refreshing.
            okno.FormClosed += delegate
            {
                // Nothing changes if this window is already disposed or the editor closed without
                // OK.
                if (IsDisposed || okno.DialogResult != DialogResult.OK)
                    return;
                if (poz == null)
                    _dokumenty.Add(okno.Poz);
                else
                    _dokumenty.ResetBindings();
            };
            App.OknoGlowne.ShowMdiChildForm(okno, this);
        }


        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // With no contractor chosen from the list, the id is 0, the name is the combo's typed
            // text, and the address and NIP are empty.
            Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
            DokNota.pDokNota(App.SQLConnection, t, ref Id, dtp_data_wys.Value.Date, k?.Kontrahent_id ?? 0, k?.Nazwa ?? cmb_kontrahent.Text, k?.AdresCaly ?? "", k?.Nip ?? "",
                txt_tresc_old.Text, txt_tresc_new.Text, PS_Usr.Nazwa, PS_Usr.Nazwa, _dokumenty, ref blad, ref info);
        }
    }
}
