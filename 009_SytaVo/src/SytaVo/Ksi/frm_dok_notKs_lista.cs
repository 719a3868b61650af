/*
 * Lists accounting notes and edits one in the nested Nota window. Its header fields and line grid
 * are filled from pDokNotKs_lst and pDokNotKs_lst_poz. The whole note goes to pDokNotKs through
 * its own Zapisz override instead of the base's generic procedure. Deleting passes the row's
 * nota_id and the user name to pDokNotKs_del inside the transaction that Wykonaj opens.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Kontrahenci;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Ksi
{
    /// <summary>
    /// The accounting notes (main menu, pDokNotKs_lst): added and changed through pDokNotKs with
    /// their lines (pDokNotKs_lst_poz), deleted through pDokNotKs_del.
    /// </summary>
    public class frm_dok_notKs_lista : FormListaSiatka
    {
        public frm_dok_notKs_lista()
            : base("Noty księgowe", "nota_id", () => DokNotKs.pDokNotKs_lst(App.SQLConnection, null, 0))
        {
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Nota(id), this);
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                DokNotKs.pDokNotKs_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["nota_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>
        /// A note: its date, contractor, payment and lines (a description and an amount each, sent
        /// as dDaneDod rows: Dane1 the line's id, Opis1, Wart1).
        /// </summary>
        private class Nota : OknoEdycji
        {
            private readonly DateTimePicker dtp_data_wys, dtp_data_pla;
            private readonly ComboKontrahentEx cmb_kontrahent;
            /// <summary>
            /// Bound to platnosc_typ_id, so the base Wczytaj selects the row's value, but only once
            /// the list is its DataSource.
            /// </summary>
            private readonly ComboBox cmb_platnosc = Wybor("platnosc_typ_id");
            private readonly DataGridView dtg_poz = new DataGridView { AutoGenerateColumns = false, Height = 160 };
            /// <summary>
            /// The grid's lines: Dane1 carries the line's id (0 for a line typed in here), Opis1
            /// the description and Wart1 the amount.
            /// </summary>
            private readonly DDaneDod _pozycje = new DDaneDod();

            /// <summary>
            /// Uses the constructor without a save procedure, so the save relies on the Zapisz
            /// override below.
            /// </summary>
            public Nota(long nota_id) : base(nota_id > 0 ? "Nota księgowa - edycja" : "Nota księgowa - nowa", nota_id)
            {
                dtp_data_wys = Pole("Data wystawienia", "data_wys", new DateTimePicker { Value = DateTime.Today });
                cmb_kontrahent = Pole("Kontrahent", new ComboKontrahentEx());
                Pole("Płatność", "platnosc_typ_id", cmb_platnosc);
                dtp_data_pla = Pole("Termin płatności", "data_pla", new DateTimePicker { Value = DateTime.Today });
                dtg_poz.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Opis", DataPropertyName = "Opis1", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
                dtg_poz.Columns.Add(new DataGridViewTextBoxColumn { HeaderText = "Kwota", DataPropertyName = "Wart1", DefaultCellStyle = { Format = "N2" } });
                // A row added in the grid starts as a new line with id 0 and an empty description.
                _pozycje.AddingNew += (s, e) => e.NewObject = new DDaneDod.Poz(0, "");
                _pozycje.AllowNew = true;
                dtg_poz.DataSource = _pozycje;
                Pole("Pozycje", dtg_poz);
            }

            protected override DataTable Lista() { return DokNotKs.pDokNotKs_lst(App.SQLConnection, null, Id); }

            protected override void Wczytaj()
            {
                // Loaded before base.Wczytaj, which sets SelectedValue only on a combo that
                // already has a DataSource.
                cmb_platnosc.DataSource = PlatnoscTyp.pPlatnoscTyp_lst(App.SQLConnection, null, 0);
                // Defaults for a new note; for an existing one base.Wczytaj replaces each date
                // only when the row's value is a DateTime.
                dtp_data_wys.Value = dtp_data_pla.Value = App.BierzacaDataDok;
                base.Wczytaj();
                // A new note has no row, so there is no contractor or line to read.
                if (Rekord == null)
                    return;
                // The contractor is rebuilt from the note's own columns rather than looked up
                // again.
                cmb_kontrahent.SelectedItem = new Classes.Kontrahent(L(Rekord, "kontrahent_id"), S(Rekord, "kontrahent_nazwa"), S(Rekord, "kontrahent_adres"), S(Rekord, "kontrahent_nip"), "");
                foreach (DataRow r in DokNotKs.pDokNotKs_lst_poz(App.SQLConnection, null, Id).Rows)
                    _pozycje.Add(new DDaneDod.Poz(L(r, "nota_poz_id"), S(r, "opis")) { Wart1 = D(r, "kwota") });
            }


            /// <summary>
            /// Overrides the generic save, so the column-bound fields reach pDokNotKs only through
            /// the arguments passed here.
            /// </summary>
            protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
            {
                Classes.Kontrahent k = cmb_kontrahent.SelectedItem;
                // Commits a cell still being edited into _pozycje, so its value is sent too.
                dtg_poz.EndEdit();
                // With no contractor picked, the typed text is the name and the address and NIP
                // are empty. An existing note keeps its issuer (usr_wys), while a new one takes
                // the current user. Id comes back by ref.
                DokNotKs.pDokNotKs(App.SQLConnection, t, ref Id, dtp_data_wys.Value.Date, cmb_kontrahent.SelectedItemID, k != null ? k.Nazwa : cmb_kontrahent.Text,
                    k != null ? k.Adres : "", k != null ? k.Nip : "", Wartosc(cmb_platnosc), dtp_data_pla.Value.Date,
                    Rekord != null ? S(Rekord, "usr_wys") : PS_Usr.Nazwa, PS_Usr.Nazwa, _pozycje, ref blad, ref info);
            }
        }
    }
}
