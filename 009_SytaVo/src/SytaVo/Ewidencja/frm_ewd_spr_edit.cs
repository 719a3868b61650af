/*
 * Edits or previews a sales VAT register entry: a header panel of text, date and check fields
 * above a grid of lines bound to a DDokEwdSpr list. Header fields are registered by column name in
 * _pola, so Wczytaj can fill them from the same-named columns of the first pEwdSpr_lst row, while
 * every header value is also kept in _naglowek. Lines from pEwdSpr_lst_poz are copied into Poz
 * objects by reflection through Przepisz; in copy mode their ids are cleared. Zapisz sends the
 * header fields, the kept ids and split amounts, and the line list to pEwdSpr in one transaction
 * and keeps the returned id.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Ewd;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// A sales VAT register entry (the main window's editor and preview of DokEwidencjaSprzedazy):
    /// the header fields over the lines, read by pEwdSpr_lst and pEwdSpr_lst_poz and saved with
    /// its lines through pEwdSpr. Given ewdnag_id_copy, a new entry starts as a copy of that one.
    /// </summary>
    public class frm_ewd_spr_edit : BaseForm
    {
        /// <summary>
        /// Zero or less for a new entry, also when copying; replaced by the saved id after a
        /// commit.
        /// </summary>
        private long _ewdnag_id;
        private readonly long _typ_rej_id;
        private readonly bool _czy_podglad;
        /// <summary>Header values that have no field here (ids, split amounts), kept from the entry read.</summary>
        private readonly Dictionary<string, object> _naglowek = new Dictionary<string, object>();
        /// <summary>
        /// Header controls keyed by column name; Wczytaj fills them and Tekst, Data and Znacznik
        /// read them.
        /// </summary>
        private readonly Dictionary<string, Control> _pola = new Dictionary<string, Control>();
        private readonly DDokEwdSpr _poz = new DDokEwdSpr();
        private readonly DataGridView dtg_poz = FormListaSiatka.Siatka();
        private readonly TableLayoutPanel pnl_naglowek = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 4 };

        public long EwdNag_id { get { return _ewdnag_id; } }

        public frm_ewd_spr_edit(long ewdnag_id, long ewdnag_id_copy, long typ_rej_id, bool czy_podglad)
        {
            Name = "frm_ewd_spr_edit";
            DokTyp = Obiekt.DokEwidencjaSprzedazy;
            _ewdnag_id = ewdnag_id;
            _typ_rej_id = typ_rej_id;
            _czy_podglad = czy_podglad;
            Rodzaj = czy_podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            Text = "Ewidencja sprzedaży - " + (czy_podglad ? "podgląd" : ewdnag_id > 0 ? "edycja" : "nowa");
            ClientSize = new Size(900, 560);

            // The field names double as pEwdSpr_lst column names; the labels show them with '_'
            // turned into spaces.
            foreach (string pole in new[] { "symbol", "ksefnr", "ksefozn", "kontrahent_nazwa", "kontrahent_adres", "kontrahent_nip", "kontrahent_pesel" })
                Pole(pole, new TextBox { Width = 250 });
            foreach (string pole in new[] { "data_spr", "data_wys", "data_pla" })
                Pole(pole, new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 });
            foreach (string pole in new[] { "czy_detal", "czy_fv_paragon", "czy_fvwdr", "czy_vat_zd", "czy_split_payment" })
                Pole(pole, new CheckBox());

            dtg_poz.DataSource = _poz;
            dtg_poz.ReadOnly = czy_podglad;
            dtg_poz.AllowUserToAddRows = dtg_poz.AllowUserToDeleteRows = !czy_podglad;
            dtg_poz.SelectionMode = DataGridViewSelectionMode.CellSelect;
            // A line added in the grid gets the form's register type and the sale date showing at
            // the moment it is added, not at save.
            _poz.AddingNew += delegate (object s, System.ComponentModel.AddingNewEventArgs e)
            {
                e.NewObject = new DDokEwdSpr.Poz { Typ_rej_id = _typ_rej_id, DataEwd = ((DateTimePicker)_pola["data_spr"]).Value.Date };
            };
            var btn_zapisz = new Button { Text = "Zapisz", Dock = DockStyle.Bottom, Visible = !czy_podglad };
            btn_zapisz.Click += delegate { Zapisz(); };
            Controls.Add(dtg_poz);
            Controls.Add(btn_zapisz);
            Controls.Add(pnl_naglowek);
            // An existing entry is read by its own id; a new one with a copy id is read from that
            // entry in copy mode; otherwise nothing is read. (0, 15) reads entry 15 as a copy,
            // while (7, 15) reads entry 7 normally.
            Load += delegate { Wczytaj(ewdnag_id > 0 ? ewdnag_id : ewdnag_id_copy, ewdnag_id <= 0 && ewdnag_id_copy > 0); };
        }

        private void Pole(string nazwa, Control pole)
        {
            pole.Name = nazwa;
            pole.Enabled = !_czy_podglad;
            _pola[nazwa] = pole;
            pnl_naglowek.Controls.Add(new Label { Text = nazwa.Replace('_', ' '), AutoSize = true, Anchor = AnchorStyles.Left });
            pnl_naglowek.Controls.Add(pole);
        }

        /// <summary>Sets each settable property of the object from the column of the same name (case and '_' aside).</summary>
        public static void Przepisz(DataRow row, object cel)
        {
            // Names match ignoring '_' and case, so column ewdpoz_id fills property EwdPoz_id.
            // Null columns and read-only properties are skipped, and values are converted to the
            // property type, or to T for a Nullable<T>. Columns that match no property are
            // ignored, and a value that cannot be converted throws.
            foreach (PropertyInfo p in cel.GetType().GetProperties())
                foreach (DataColumn c in row.Table.Columns)
                    if (p.CanWrite && row[c] != DBNull.Value && string.Equals(p.Name.Replace("_", ""), c.ColumnName.Replace("_", ""), StringComparison.OrdinalIgnoreCase))
                        p.SetValue(cel, Convert.ChangeType(row[c], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
        }

        private void Wczytaj(long id, bool kopia)
        {
            // An id of 0 or less leaves an empty new form.
            if (id <= 0) return;
            try
            {
                DataTable nag = EwdSpr.pEwdSpr_lst(App.SQLConnection, id, 0, null, null, null, null, null, null, 0, 0, 0, 0, 0,
                    null, false, null, null, null, null, null, null, null, -1, -1, 0, null, null);
                if (nag.Rows.Count == 0) return;
                foreach (DataColumn c in nag.Columns)
                {
                    object v = nag.Rows[0][c];
                    // Every column, DBNull included, is kept here, so columns without a field
                    // still reach Zapisz through Id and Kwota.
                    _naglowek[c.ColumnName] = v;
                    Control pole;
                    // Null values and columns without a field leave the control at its default.
                    if (v == DBNull.Value || !_pola.TryGetValue(c.ColumnName, out pole)) continue;
                    if (pole is DateTimePicker) ((DateTimePicker)pole).Value = Convert.ToDateTime(v);
                    else if (pole is CheckBox) ((CheckBox)pole).Checked = Convert.ToBoolean(v);
                    else pole.Text = Convert.ToString(v);
                }
                foreach (DataRow r in EwdSpr.pEwdSpr_lst_poz(App.SQLConnection, id).Rows)
                {
                    var poz = new DDokEwdSpr.Poz();
                    Przepisz(r, poz);
                    // In copy mode each line id is reset to 0 so the lines save as new; the header
                    // is saved with id 0 too, since _ewdnag_id stays 0.
                    if (kopia) poz.EwdPoz_id = 0;
                    _poz.Add(poz);
                }
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Returns 0 for a column missing from the read header or holding DBNull, as for every
        /// column of a new entry that is not a copy.
        /// </summary>
        private long Id(string kolumna)
        {
            object v;
            return _naglowek.TryGetValue(kolumna, out v) && v != DBNull.Value ? Convert.ToInt64(v) : 0;
        }

        private decimal Kwota(string kolumna)
        {
            object v;
            return _naglowek.TryGetValue(kolumna, out v) && v != DBNull.Value ? Convert.ToDecimal(v) : 0;
        }

        /// <summary>
        /// These read the current control value by column name; a name never registered through
        /// Pole throws KeyNotFoundException.
        /// </summary>
        private string Tekst(string pole) { return _pola[pole].Text; }
        private DateTime Data(string pole) { return ((DateTimePicker)_pola[pole]).Value.Date; }
        private bool Znacznik(string pole) { return ((CheckBox)_pola[pole]).Checked; }

        private void Zapisz()
        {
            SqlTransaction transakcja = null;
            try
            {
                // EndEdit first, so a value still being typed into a grid cell reaches _poz before
                // the list is sent.
                dtg_poz.EndEdit();
                short blad = -255;
                string info = "";
                long id = _ewdnag_id;
                transakcja = App.SQLConnection.BeginTransaction();
                // Document, kind, payment type, cash desk and contractor ids and the split amounts
                // come from _naglowek, not from fields, so they are saved as read, or as 0 for a
                // new entry.
                EwdSpr.pEwdSpr(App.SQLConnection, transakcja, ref id, Id("dokspr_id"), Id("rodzaj_id"), Znacznik("czy_detal"), Znacznik("czy_fv_paragon"), Znacznik("czy_fvwdr"),
                    Tekst("symbol"), Tekst("ksefnr"), Tekst("ksefozn"), Data("data_spr"), Data("data_wys"), Id("platnosc_typ_id"), Data("data_pla"), Id("kasa_id"),
                    Id("kontrahent_id"), Tekst("kontrahent_nazwa"), Tekst("kontrahent_adres"), Tekst("kontrahent_nip"), Tekst("kontrahent_pesel"),
                    Znacznik("czy_vat_zd"), Znacznik("czy_split_payment"), Kwota("split_netto"), Kwota("split_vat"), Kwota("split_brutto"),
                    _poz, PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                // On failure _ewdnag_id and the form stay unchanged, so the user can correct and
                // save again.
                if (blad <= -100)
                {
                    transakcja.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                transakcja.Commit();
                _ewdnag_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                // transakcja is null if BeginTransaction threw; the rollback error is ignored so
                // the original exception is reported.
                try { transakcja.Rollback(); } catch { }
                App.OnError(this, "podczas zapisu", ex);
            }
        }
    }
}
