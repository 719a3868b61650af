/*
 * Lists income tax advances from pKsiPod_lst and attaches add, edit, print and delete actions to
 * the FormListaSiatka base. Lista serves both the grid, called with 0, and the nested Zaliczka
 * editor, called with that editor's Id. Adding runs pKsiPod_add for the current period through
 * Wykonaj and reloads the list only if that call returns true. Deleting runs pKsiPod_del for the
 * row's podatek_id. Zaliczka shows the stored amounts read-only and saves them back through
 * pKsiPod. Only the deduction, the health contribution correction and the three descriptions take
 * their values from the user.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Ksi
{
    /// <summary>
    /// The list of income tax advances (main menu): Dodaj adds the advances of the current period
    /// (pKsiPod_add), Edytuj opens an advance, whose deductions and corrections are saved and the
    /// advance computed again through pKsiPod; prints the chosen one (WdrKsiPod) and deletes.
    /// </summary>
    public class frm_KsiPod_lst : FormListaSiatka
    {
        public frm_KsiPod_lst()
            : base("Zaliczki na podatek dochodowy", "podatek_id", () => Lista(0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Zaliczka(id), this);
            // Usuwanie turns a grid row into a callback that receives the transaction and the
            // error code and message by ref. The id comes from the row's podatek_id cell.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                KsiPod.pKsiPod_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["podatek_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        private static DataTable Lista(long podatek_id)
        {
            short blad = 0;
            string info = "";
            DataTable dt = KsiPod.pKsiPod_lst(App.SQLConnection, podatek_id, 0, 0, ref blad, ref info);
            // Any negative code is treated as failure and thrown with the procedure's message.
            // Zero or a positive code returns the table.
            if (blad < 0) throw new Exception(info);
            return dt;
        }

        public override EventHandler AddItemClick
        {
            get
            {
                return delegate
                {
                    if (Wykonaj(this, "dodawania", (SqlTransaction t, ref short blad, ref string info) =>
                        KsiPod.pKsiPod_add(App.SQLConnection, t, App.OkresBierzacy.Okres_id, PS_Usr.Nazwa, ref blad, ref info)))
                        LoadData(0);
                };
            }
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                long id = Wybrany_id;
                // With no row selected, meaning an id of 0 or less, the getter returns null
                // instead of a handler.
                if (id <= 0) return null;
                // The period and taxpayer ids are read when the getter runs. The handler keeps
                // those values even if the selection changes before it is invoked.
                long okres_id = Wybrany(dtg_lista, "okres_id"), podatnik_id = Wybrany(dtg_lista, "podatnik_id");
                return delegate { new WdrKsiPod(this, id, okres_id, podatnik_id).Show(); };
            }
        }

        /// <summary>
        /// An advance: its amounts as computed, the deduction from tax and the correction of the
        /// health contribution with their descriptions, and a description; the rest goes back as read.
        /// </summary>
        private class Zaliczka : OknoEdycji
        {
            private readonly NumericUpDown num_podatek_odl, num_korekta_ubz;
            private readonly TextBox txt_podatek_odl_opis, txt_korekta_ubz_opis, txt_opis;

            public Zaliczka(long podatek_id) : base("Zaliczka na podatek dochodowy", podatek_id)
            {
                // Each entry is "column|label". For example, "dochod|Dochód" gives the label
                // Dochód bound to the column dochod. These fields are disabled because they only
                // display stored results.
                foreach (var k in new[] { "przychod|Przychód", "koszty|Koszty", "dochod|Dochód", "podstawa|Podstawa", "pod_nalicz|Podatek naliczony", "zaliczka|Zaliczka" })
                    Liczba(k.Split('|')[1], k.Split('|')[0], 2).Enabled = false;
                num_podatek_odl = Liczba("Odliczenie od podatku", "podatek_odl", 2);
                txt_podatek_odl_opis = Tekst("Opis odliczenia", "podatek_odl_opis");
                num_korekta_ubz = Liczba("Korekta składki zdrowotnej", "korekta_ubz", 2);
                txt_korekta_ubz_opis = Tekst("Opis korekty", "korekta_ubz_opis");
                txt_opis = Tekst("Opis", "opis");
            }

            protected override DataTable Lista() { return frm_KsiPod_lst.Lista(Id); }

            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                DataRow r = Rekord;
                // Every amount is taken from the loaded row except podatek_odl and korekta_ubz,
                // which come from the editable controls.
                decimal przychod = D(r, "przychod"), koszty = D(r, "koszty"), przychod_in = D(r, "przychod_in"), koszty_in = D(r, "koszty_in"),
                    dodl_zwol = D(r, "dodl_zwol"), dodl_sklspol = D(r, "dodl_sklspol"), dodl_sklzdr = D(r, "dodl_sklzdr"), dodl_inne = D(r, "dodl_inne"),
                    dodl_strata = D(r, "dodl_strata"), dochod = D(r, "dochod"), doch_add = D(r, "doch_add"), podstawa = D(r, "podstawa"),
                    pod_nalicz = D(r, "pod_nalicz"), podl_sklzdr = D(r, "podl_sklzdr"), podl_inne = D(r, "podl_inne"), podatek_rok = D(r, "podatek_rok"),
                    podatek_old = D(r, "podatek_old"), podatek_msc = D(r, "podatek_msc"), podatek_odl = num_podatek_odl.Value, zaliczka = D(r, "zaliczka"),
                    korekta_ubz = num_korekta_ubz.Value;
                // The user name is sent as user_ins on every save, for a new record or an existing
                // one alike.
                string podatek_odl_opis = txt_podatek_odl_opis.Text, korekta_ubz_opis = txt_korekta_ubz_opis.Text, opis = txt_opis.Text, user_ins = PS_Usr.Nazwa;
                // Id and every amount are passed by ref, so the procedure may overwrite them. The
                // amount locals are not read again after the call. Okres_id, podatnik_id and
                // procent come straight from the row.
                KsiPod.pKsiPod(App.SQLConnection, t, ref Id, true, L(r, "okres_id"), ref przychod, ref koszty, ref przychod_in, ref koszty_in, ref dodl_zwol, ref dodl_sklspol,
                    ref dodl_sklzdr, ref dodl_inne, ref dodl_strata, ref dochod, ref doch_add, ref podstawa, ref pod_nalicz, ref podl_sklzdr, ref podl_inne,
                    ref podatek_rok, ref podatek_old, ref podatek_msc, ref podatek_odl, ref podatek_odl_opis, ref zaliczka, ref korekta_ubz, ref korekta_ubz_opis,
                    ref opis, ref user_ins, L(r, "podatnik_id"), D(r, "procent"), ref blad, ref info);
            }
        }
    }
}
