/*
 * Lists the computed flat-rate tax of the current period and lets the user compute, correct or
 * delete it. Adding opens no form: it runs pEwdPrzPod for the current period through Wykonaj and
 * reloads the list only when that succeeds. Editing opens Podatek, which saves the correction of
 * the health contribution and then computes the tax of the record's period again in the same
 * transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Ewd;

namespace SytaVo.Ewidencja.Przychody
{
    /// <summary>
    /// The flat-rate tax of the revenue register (main menu, pEwdPrzPod_lst): Dodaj computes the
    /// tax of the current period (pEwdPrzPod), Edytuj corrects its health contribution
    /// (pEwdPrzKorUbz) and computes it again, Usuń through pEwdPrzPod_del.
    /// </summary>
    public class frm_ewd_prz_pod_lista : FormListaSiatka
    {
        public frm_ewd_prz_pod_lista()
            : base("Podatek od przychodów", "podatek_id", () => EwdPrzPod.pEwdPrzPod_lst(App.SQLConnection, null, 0, 0, App.OkresBierzacy.Okres_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Podatek(id), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                EwdPrzPod.pEwdPrzPod_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["podatek_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>
        /// Replaces the base add action with a direct calculation; tax id 0 is passed with the
        /// current period id.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                return delegate
                {
                    // LoadData(0) runs only when Wykonaj reports success, so a failed calculation
                    // leaves the list as it was.
                    if (Wykonaj(this, "obliczania podatku", (SqlTransaction t, ref short blad, ref string info) =>
                        EwdPrzPod.pEwdPrzPod(App.SQLConnection, t, 0, App.OkresBierzacy.Okres_id, ref blad, ref info)))
                        LoadData(0);
                };
            }
        }

        /// <summary>The tax of a period: the correction of the health contribution and its description.</summary>
        private class Podatek : OknoEdycji
        {
            private readonly NumericUpDown num_korekta_ubz;
            private readonly TextBox txt_korekta_ubz_opis;

            public Podatek(long podatek_id) : base("Podatek od przychodów", podatek_id)
            {
                num_korekta_ubz = Liczba("Korekta składki zdrowotnej", "korekta_ubz", 2);
                txt_korekta_ubz_opis = Tekst("Opis korekty", "korekta_ubz_opis");
            }

            /// <summary>
            /// Reads the tax record by its id, given as the second argument; the list passes the
            /// period instead.
            /// </summary>
            protected override DataTable Lista() { return EwdPrzPod.pEwdPrzPod_lst(App.SQLConnection, null, 0, Id, 0); }

            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                EwdPrzPod.pEwdPrzKorUbz(App.SQLConnection, t, Id, txt_korekta_ubz_opis.Text, num_korekta_ubz.Value, PS_Usr.Nazwa, ref blad, ref info);
                // The tax is computed again only when the correction did not fail (code above
                // -100), using the period id from the record read; both calls share transaction t.
                if (blad > -100)
                    EwdPrzPod.pEwdPrzPod(App.SQLConnection, t, Id, L(Rekord, "okres_id"), ref blad, ref info);
            }
        }
    }
}
