/*
 * Lists the current user's KSeF definitions on FormListaSiatka, keyed by ksef_usr_id. Editing goes
 * through the nested Definicja window, and deleting goes through pDokKSeFUsr_del in the
 * transaction the base list supplies. The loader reloads the user's KSeF parameters before each
 * list read, so saved changes reach PS_Usr on the next refresh.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using miroTra.SQL;
using SytaVo;
using SytaVo.Controls;

namespace miroTra.Forms.DokKSeF
{
    /// <summary>
    /// The user's KSeF definitions (main menu, pDokKSeFUsr_lst): added and changed through
    /// pDokKSeFUsr, deleted through pDokKSeFUsr_del; each reading of the list also reads the
    /// user's current definition again (PS_Usr.ParametryKSeFReload).
    /// </summary>
    public class frm_dok_ksef_definicje : FormListaSiatka
    {
        public frm_dok_ksef_definicje()
            : base("KSeF - definicje", "ksef_usr_id", () => { PS_Usr.ParametryKSeFReload(); return DokKSeFUsr.pDokKSeFUsr_lst(App.SQLConnection, null, 0, PS_Usr.UsrId); })
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Definicja(id), this);
            // For each row, the base list receives a delegate; the id is taken from that row's
            // ksef_usr_id cell.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokKSeFUsr.pDokKSeFUsr_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["ksef_usr_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>A definition: the environment (KSeFConnector's 0 test, 1 demo, 2 production), branch, token and marks.</summary>
        private class Definicja : OknoEdycji
        {
            private readonly ComboBox cmb_tryb = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            private readonly TextBox txt_oddzial, txt_token, txt_token_idn;
            private readonly CheckBox chb_aktywny, chb_czy_domyslny;

            public Definicja(long ksef_usr_id) : base("KSeF - definicja", ksef_usr_id)
            {
                // The item index is the stored mode: Zapisz saves it as (short)SelectedIndex and
                // Wczytaj sets it back, so the order of these three items must not change.
                cmb_tryb.Items.AddRange(new object[] { "Test", "Demo", "Produkcja" });
                cmb_tryb.SelectedIndex = 0;
                Pole("Tryb pracy", cmb_tryb);
                txt_oddzial = Tekst("Oddział", "oddzial");
                txt_token = Tekst("Token", "token");
                txt_token_idn = Tekst("Identyfikator tokenu", "token_idn");
                chb_aktywny = Znacznik("Aktywna", "aktywny");
                // A new definition starts active and not marked as default, until Wczytaj loads a
                // record.
                chb_aktywny.Checked = true;
                chb_czy_domyslny = Znacznik("Domyślna", "czy_domyslny");
            }

            /// <summary>
            /// Passing Id asks for that single definition of this user.
            /// </summary>
            protected override DataTable Lista() { return DokKSeFUsr.pDokKSeFUsr_lst(App.SQLConnection, null, Id, PS_Usr.UsrId); }

            protected override void Wczytaj()
            {
                base.Wczytaj();
                // When no record was read, the defaults set in the constructor stay.
                if (Rekord != null)
                    cmb_tryb.SelectedIndex = (int)L(Rekord, "tryb_pracy");
            }

            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                // Id is passed by ref, so the value the procedure writes back becomes the window's
                // Id.
                DokKSeFUsr.pDokKSeFUsr(App.SQLConnection, t, ref Id, chb_aktywny.Checked, chb_czy_domyslny.Checked, PS_Usr.UsrId, (short)cmb_tryb.SelectedIndex,
                    txt_oddzial.Text, txt_token.Text, txt_token_idn.Text, PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
