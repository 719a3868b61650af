/*
 * Lists the Intrastat declarations of the current period in the shared grid window. It supplies
 * the editor and the delete operation that FormListaSiatka turns into commands, and adds a print
 * command. The nested Deklaracja editor is opened as an MDI child, and the list reloads when the
 * form it returns closes with OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Intrastat
{
    /// <summary>
    /// The Intrastat declarations (main menu, pDekInt_lst), printed by WdrDekINT: a declaration of
    /// the current period is added and changed through pDekInt and deleted through pDekInt_del.
    /// </summary>
    public class frm_dekint_lista : FormListaSiatka
    {
        /// <summary>
        /// The lambda runs at every LoadData, so a refresh reads whichever period App.OkresBierzacy
        /// holds at that time.
        /// </summary>
        public frm_dekint_lista()
            : base("Deklaracje INTRASTAT", "dekint_id", () => DekInt.pDekInt_lst(App.SQLConnection, null, 0, App.OkresBierzacy.Okres_id))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Deklaracja(id), this);
            // The row is captured when DellItemClick is read, and its dekint_id is converted only
            // when the delete runs inside the transaction that Wykonaj opens.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DekInt.pDekInt_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["dekint_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>The selected declaration's report (DeklaracjaINT.GetRaport: its version and direction as the row gives them).</summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                long id = Wybrany_id;
                // With no selection the getter returns no handler, so printing is unavailable.
                if (id <= 0) return null;
                return delegate (object sender, EventArgs e)
                {
                    WdrDekINT raport;
                    try
                    {
                        // Both values come from the selected row at click time. A missing column
                        // gives null, which Convert turns into "" for the version and 0 for the
                        // type.
                        raport = DeklaracjaINT.GetRaport(this, Convert.ToString(Wartosc<object>(dtg_lista, "wersja")), id,
                            (WdrDekINT.IntrastatTyp)Convert.ToInt32(Wartosc<object>(dtg_lista, "typ")));
                    }
                    catch (Exception err)
                    {
                        App.OnError(this, "wydruku deklaracji", err);
                        return;
                    }
                    // Printing runs outside the try, so only building the report is reported as a
                    // print error here.
                    Drukuj(sender, e, raport);
                };
            }
        }

        /// <summary>A declaration: its direction (WdrDekINT.IntrastatTyp), date and description; its period kept as read, the current one for a new one.</summary>
        private class Deklaracja : OknoEdycji
        {
            private readonly ComboBox cmb_typ = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            private readonly DateTimePicker dtp_data;
            private readonly TextBox txt_opis;

            public Deklaracja(long dekint_id) : base("Deklaracja INTRASTAT", dekint_id, "dekint_id", null)
            {
                cmb_typ.Items.AddRange(new object[] { "Wywóz", "Przywóz" });
                // The combo's indexes stand for IntrastatTyp values. The saved type is
                // SelectedIndex, and Wczytaj sets it back the same way.
                cmb_typ.SelectedIndex = (int)WdrDekINT.IntrastatTyp.Wywoz;
                Pole("Rodzaj", cmb_typ);
                dtp_data = Pole("Data", "data", new DateTimePicker { Value = DateTime.Today });
                txt_opis = Tekst("Opis", "opis");
            }

            protected override DataTable Lista() { return DekInt.pDekInt_lst(App.SQLConnection, null, Id, 0); }

            protected override void Wczytaj()
            {
                base.Wczytaj();
                // Only a loaded record sets the direction, so a new declaration keeps the default.
                if (Rekord != null)
                    cmb_typ.SelectedIndex = (int)L(Rekord, "typ");
            }

            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                // An existing declaration keeps the period it was read with, and only a new one
                // takes the current period. The date is saved without its time part.
                DekInt.pDekInt(App.SQLConnection, t, ref Id, Rekord != null ? L(Rekord, "okres_id") : App.OkresBierzacy.Okres_id, (short)cmb_typ.SelectedIndex,
                    dtp_data.Value.Date, txt_opis.Text, PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
