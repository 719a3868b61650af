using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo
{
    /// <summary>
    /// The plain shape of the small edit windows that no file held: labelled fields in one column,
    /// Zapisz / Anuluj, the record read when shown and, once Sprawdz passes, saved in one transaction
    /// by FormListaSiatka.Wykonaj; OK on success. A field given a column is read from the row of the
    /// same name and sent to the save procedure as "@column", beside the id going in and out as
    /// "@id_column". A window saving through its own wrapper overrides Zapisz(t, ref blad, ref info);
    /// one with a flow of its own overrides Zapisz().
    /// </summary>
    public abstract class OknoEdycji : FormList
    {
        /// <summary>The panel of the labelled fields.</summary>
        protected readonly TableLayoutPanel Pola = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly List<KeyValuePair<string, Control>> _kolumny = new List<KeyValuePair<string, Control>>();
        private readonly string _idKolumna, _procZapisu;
        protected long Id;
        protected DataRow Rekord;

        protected OknoEdycji(string tytul, long id, string idKolumna, string procZapisu) : this(tytul + (id > 0 ? " - edycja" : " - nowy"), id)
        {
            _idKolumna = idKolumna;
            _procZapisu = procZapisu;
        }

        /// <summary>
        /// A record opened to change it or (podglad) only to see it, its title telling which (nowy: the
        /// word for a new one); in preview nothing can be changed or saved.
        /// </summary>
        protected OknoEdycji(string tytul, long id, bool podglad, string nowy = " - nowy")
            : this(tytul + (podglad ? " - podgląd" : id > 0 ? " - edycja" : nowy), id)
        {
            Rodzaj = podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            Pola.Enabled = !podglad;
            ((Control)AcceptButton).Visible = !podglad;
        }

        /// <summary>A window with its own title and no save procedure of the base.</summary>
        protected OknoEdycji(string tytul, long id = 0)
        {
            Id = id;
            Text = tytul;
            Width = 460;
            Height = 420;
            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var anuluj = new Button { Text = "Anuluj" };
            var ok = new Button { Text = "Zapisz" };
            anuluj.Click += (s, e) => Close();
            ok.Click += (s, e) =>
            {
                if (!Zapisz())
                    return;
                DialogResult = DialogResult.OK;
                Close();
            };
            przyciski.Controls.Add(anuluj);
            przyciski.Controls.Add(ok);
            Controls.Add(Pola);
            Controls.Add(przyciski);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        protected T Pole<T>(string etykieta, T kontrolka) where T : Control
        {
            Pola.Controls.Add(new Label { Text = etykieta, AutoSize = true, Anchor = AnchorStyles.Left });
            kontrolka.Width = 280;
            Pola.Controls.Add(kontrolka);
            return kontrolka;
        }

        /// <summary>A field bound to a column (none when null): read from the row and sent to the save procedure.</summary>
        protected T Pole<T>(string etykieta, string kolumna, T kontrolka) where T : Control
        {
            if (kolumna != null)
                _kolumny.Add(new KeyValuePair<string, Control>(kolumna, kontrolka));
            return Pole(etykieta, kontrolka);
        }

        protected TextBox Tekst(string etykieta, string kolumna = null) { return Pole(etykieta, kolumna, new TextBox()); }

        protected CheckBox Znacznik(string etykieta, string kolumna = null) { return Pole(etykieta, kolumna, new CheckBox()); }

        protected NumericUpDown Liczba(string etykieta, string kolumna = null, int miejsca = 0) { return Pole(etykieta, kolumna, new NumericUpDown { DecimalPlaces = miejsca, Minimum = -999999999, Maximum = 999999999 }); }

        /// <summary>The record's row from the entity's list procedure (called only for an id above 0).</summary>
        protected virtual DataTable Lista() { return null; }

        /// <summary>Parameters of the save procedure beyond the id and the fields ("@name", value pairs).</summary>
        protected virtual object[] Parametry() { return new object[0]; }

        /// <summary>Fills the fields from the record; called when the window is shown.</summary>
        protected virtual void Wczytaj()
        {
            if (Id <= 0)
                return;
            Rekord = Wiersz(Lista());
            if (Rekord == null)
                throw new ArgumentOutOfRangeException("Nie znaleziono rekordu " + Id);
            foreach (var k in _kolumny)
            {
                object v = Rekord.Table.Columns.Contains(k.Key) ? Rekord[k.Key] : DBNull.Value;
                if (k.Value is CheckBox)
                {
                    if (v is bool)
                        ((CheckBox)k.Value).Checked = (bool)v;
                }
                else if (k.Value is NumericUpDown)
                    ((NumericUpDown)k.Value).Value = Math.Max(((NumericUpDown)k.Value).Minimum, Math.Min(((NumericUpDown)k.Value).Maximum, D(Rekord, k.Key)));
                else if (k.Value is ComboBox && ((ComboBox)k.Value).DataSource != null)
                {
                    if (v != DBNull.Value)
                        ((ComboBox)k.Value).SelectedValue = v;
                }
                else if (k.Value is DateTimePicker)
                {
                    if (v is DateTime)
                        ((DateTimePicker)k.Value).Value = (DateTime)v;
                }
                else
                    k.Value.Text = S(Rekord, k.Key);
            }
        }

        /// <summary>Checks the fields before saving (Wymagane); false keeps the window open.</summary>
        protected virtual bool Sprawdz() { return true; }

        protected static bool Wymagane(Control kontrolka, string nazwa)
        {
            if (kontrolka.Text.Trim().Length > 0)
                return true;
            MessageBox.Show(kontrolka.FindForm(), "Proszę podać pole \"" + nazwa + "\" !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            kontrolka.Focus();
            return false;
        }

        /// <summary>Sends the fields to the entity's procedure inside the transaction.</summary>
        protected virtual void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            var p = new List<object>();
            foreach (var k in _kolumny)
            {
                p.Add("@" + k.Key);
                if (k.Value is CheckBox)
                    p.Add(((CheckBox)k.Value).Checked);
                else if (k.Value is NumericUpDown)
                    p.Add(((NumericUpDown)k.Value).Value);
                else if (k.Value is ComboBox && ((ComboBox)k.Value).DataSource != null)
                    p.Add(((ComboBox)k.Value).SelectedValue ?? DBNull.Value);
                else if (k.Value is DateTimePicker)
                    p.Add(((DateTimePicker)k.Value).Value);
                else
                    p.Add(k.Value.Text);
            }
            p.AddRange(Parametry());
            Procedura.Zapisz(App.SQLConnection, t, _procZapisu, "@" + _idKolumna, ref Id, ref blad, ref info, p.ToArray());
        }

        /// <summary>Whether the row has a value in the column; a new record (no row, null) has none, and S/B/D/L/N read their default.</summary>
        private static bool Ma(DataRow r, string kolumna)
        {
            return r != null && r.Table.Columns.Contains(kolumna) && r[kolumna] != DBNull.Value;
        }

        protected static string S(DataRow r, string kolumna)
        {
            return Ma(r, kolumna) ? r[kolumna].ToString() : "";
        }

        protected static bool B(DataRow r, string kolumna)
        {
            return Ma(r, kolumna) && r[kolumna] is bool && (bool)r[kolumna];
        }

        protected static decimal D(DataRow r, string kolumna)
        {
            return Ma(r, kolumna) ? Convert.ToDecimal(r[kolumna]) : 0;
        }

        protected static long L(DataRow r, string kolumna)
        {
            return (long)D(r, kolumna);
        }

        /// <summary>The column's value as read, null when the row has none.</summary>
        protected static T? N<T>(DataRow r, string kolumna) where T : struct
        {
            return Ma(r, kolumna) ? (T)Convert.ChangeType(r[kolumna], typeof(T)) : (T?)null;
        }

        /// <summary>A drop-down list of a list procedure's rows, showing their name.</summary>
        protected static ComboBox Wybor(string kolumna_id)
        {
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = kolumna_id };
        }

        /// <summary>The id chosen in a drop-down list, 0 when none.</summary>
        protected static long Wartosc(ComboBox cmb)
        {
            return cmb.SelectedValue is IConvertible ? Convert.ToInt64(cmb.SelectedValue) : 0;
        }

        /// <summary>The one row a list procedure gives for an id, or null.</summary>
        protected static DataRow Wiersz(DataTable dt)
        {
            return dt != null && dt.Rows.Count == 1 ? dt.Rows[0] : null;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Wczytaj();
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// The Zapisz button: the checks, then the save in one transaction; true closes the window with OK.
        /// A save not committed leaves the id as it was, whatever the procedure wrote back.
        /// </summary>
        protected virtual bool Zapisz()
        {
            long id = Id;
            if (Sprawdz() && FormListaSiatka.Wykonaj(this, "zapisu danych", Zapisz))
                return true;
            Id = id;
            return false;
        }
    }
}
