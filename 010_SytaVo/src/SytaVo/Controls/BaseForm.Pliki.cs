/*
 * Opens the files, notes and allocation windows of a record as MDI children, and shows a record's
 * notes in a tooltip at the mouse.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// The commands that list and edit windows share: the files, notes and allocations of a record.
    /// </summary>
    public partial class BaseForm
    {
        #region pliki, notatki, alokacja

        /// <summary>
        /// The record kind defaults to this window's DokTyp.
        /// </summary>
        public void ShowFiles(OknoGlowneForm okno, Form parent, long dane_id)
        {
            ShowFiles(DokTyp, okno, parent, dane_id);
        }

        public void ShowFiles(SytaVo.SQL.Obiekt obiekt, OknoGlowneForm okno, Form parent, long dane_id)
        {
            okno.ShowMdiChildForm(new Pliki.frm_plik_lista(obiekt, dane_id), parent);
        }

        public void ShowNotes(OknoGlowneForm okno, Form parent, long dane_id)
        {
            okno.ShowMdiChildForm(new Pliki.frm_nota_lista(DokTyp, dane_id), parent);
        }

        /// <summary>
        /// Shows the notes of the record at the mouse.
        /// </summary>
        public void ShowNotesToolTip(long dane_id)
        {
            string tekst;
            try
            {
                // The notes are fetched for the current user and this window's DokTyp.
                tekst = SytaVo.SQL.ObiektNota.GetText(App.SQLConnection, null, 0, (long)DokTyp, dane_id, PS_Usr.UsrId);
            }
            catch (Exception ex)
            {
                // A failed read is reported and no tooltip appears, and empty notes also show
                // nothing.
                App.OnError(this, "pobierania notatek", ex);
                return;
            }
            if (string.IsNullOrEmpty(tekst))
                return;
            ToolTip tip = new ToolTip { ToolTipTitle = "Notatki" };
            // The tip attaches to the child control under the mouse, or to the form itself, and
            // stays for 8000 ms.
            Control c = GetChildAtPoint(PointToClient(Cursor.Position)) ?? this;
            tip.Show(tekst, c, c.PointToClient(Cursor.Position), 8000);
        }

        public void ShowAlokacja(long doknag_id)
        {
            // Unlike ShowFiles, this always opens under App.OknoGlowne.
            App.OknoGlowne.ShowMdiChildForm(new frm_alokacja(doknag_id, DokTyp), this);
        }

        #endregion
    }
}
