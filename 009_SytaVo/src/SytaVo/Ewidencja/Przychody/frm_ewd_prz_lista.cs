/*
 * Lists the revenue register of the current period and edits its entries in the nested Przychod
 * form. The list is filled from pEwdPrz_lst with the current period id. Edycja opens Przychod for
 * the chosen id, and Usuwanie deletes through pEwdPrz_del with the entry id wrapped in a DDane.
 * Przychod reads its entry by id, builds one amount field per flat rate and saves every field,
 * plus the sales document id kept from the record, through pEwdPrz.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using SytaVo.SQL.Ewd;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Ewidencja.Przychody
{
    /// <summary>
    /// The revenue register of the current period (main menu, pEwdPrz_lst): added and changed
    /// through pEwdPrz, deleted through pEwdPrz_del (the entry's id as its one dDane row).
    /// </summary>
    public class frm_ewd_prz_lista : FormListaSiatka
    {
        public frm_ewd_prz_lista()
            : base("Ewidencja przychodów", "ewdprz_id", () => EwdPrz.pEwdPrz_lst(App.SQLConnection, null, 0, App.OkresBierzacy.Okres_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Przychod(id), this);
            // Usuwanie maps a grid row to a delete action run later with a transaction; the row's
            // ewdprz_id cell is read only when that action runs.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                EwdPrz.pEwdPrz_del(App.SQLConnection, t, new DDane(Convert.ToInt64(row.Cells["ewdprz_id"].Value), ""), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>
        /// An entry: number, dates, document and its KSeF number, contractor, the revenue at each
        /// flat rate and remarks; the sales document it came from is kept as read.
        /// </summary>
        private class Przychod : OknoEdycji
        {
            /// <summary>
            /// Stawki holds the column suffixes (kwota20 to kwota02) and Procenty the captions,
            /// matched by index, so both must keep the same length and order: num_kwoty is sized
            /// from Stawki and the save passes amounts by position. Index 4 pairs column kwota125
            /// with caption 12,5.
            /// </summary>
            private static readonly string[] Stawki = { "20", "17", "15", "14", "125", "12", "10", "08", "05", "03", "02" };
            private static readonly string[] Procenty = { "20", "17", "15", "14", "12,5", "12", "10", "8,5", "5,5", "3", "2" };
            private readonly NumericUpDown num_numer;
            private readonly DateTimePicker dtp_data_wpr, dtp_data_prz;
            private readonly TextBox txt_dokument, txt_ksefnr, txt_uwagi;
            private readonly ComboKontrahentEx cmb_kontrahent;
            private readonly NumericUpDown[] num_kwoty = new NumericUpDown[Stawki.Length];

            public Przychod(long ewdprz_id) : base("Przychód", ewdprz_id, "ewdprz_id", null)
            {
                num_numer = Liczba("Numer", "numer");
                dtp_data_wpr = Pole("Data wpisu", "data_wpr", new DateTimePicker { Value = DateTime.Today });
                dtp_data_prz = Pole("Data przychodu", "data_prz", new DateTimePicker { Value = DateTime.Today });
                txt_dokument = Tekst("Dokument", "dokument");
                txt_ksefnr = Tekst("Numer KSeF", "ksefnr");
                cmb_kontrahent = Pole("Kontrahent", new ComboKontrahentEx());
                // One amount field per rate, in Stawki order; index 7 gives caption "Przychód 8,5
                // %" on column kwota08.
                for (int i = 0; i < Stawki.Length; i++)
                    num_kwoty[i] = Liczba("Przychód " + Procenty[i] + " %", "kwota" + Stawki[i], 2);
                txt_uwagi = Tekst("Uwagi", "uwagi");
            }

            /// <summary>
            /// Reads the one entry by Id; the list calls the same query with id 0 and the period
            /// id.
            /// </summary>
            protected override DataTable Lista() { return EwdPrz.pEwdPrz_lst(App.SQLConnection, null, Id, 0); }

            protected override void Wczytaj()
            {
                // Both dates default to the current document date before the base reads the
                // record.
                dtp_data_wpr.Value = dtp_data_prz.Value = App.BierzacaDataDok;
                base.Wczytaj();
                // The contractor is chosen by id only after the base has read Rekord.
                if (Rekord != null)
                    cmb_kontrahent.SelectedItemID = L(Rekord, "kontrahent_id");
            }


            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
                // Amounts are copied in field order, so kw[0] to kw[10] follow Stawki.
                decimal[] kw = Array.ConvertAll(num_kwoty, n => n.Value);
                // dokspr_id is sent as read from the record, so an entry tied to a sales document
                // keeps that link; with no contractor chosen, country 0 and an empty NIP are sent.
                EwdPrz.pEwdPrz(App.SQLConnection, t, ref Id, (int)num_numer.Value, dtp_data_wpr.Value.Date, dtp_data_prz.Value.Date, txt_dokument.Text, txt_ksefnr.Text,
                    L(Rekord, "dokspr_id"), cmb_kontrahent.SelectedItemID, k != null ? k.Kraj_id : 0, k != null ? k.Nip : "",
                    kw[0], kw[1], kw[2], kw[3], kw[4], kw[5], kw[6], kw[7], kw[8], kw[9], kw[10], txt_uwagi.Text, PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
