using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo
{
    /// <summary>
    /// The plain shape of the small edit windows that no file held: labelled fields in one column,
    /// Zapisz / Anuluj, the record read when shown and saved in one transaction (result -100 or
    /// lower rolls back, a message above it is only shown), OK on success. A field given a column
    /// is read from the row of the same name and sent to the save procedure as "@column", beside
    /// the id going in and out as "@id_column".
    /// </summary>
    public abstract class OknoEdycji : FormList
    {
        private readonly TableLayoutPanel _pola = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };
        private readonly List<KeyValuePair<string, Control>> _kolumny = new List<KeyValuePair<string, Control>>();
        private readonly string _idKolumna, _procZapisu;
        protected long Id;
        protected DataRow Rekord;

        protected OknoEdycji(string tytul, long id, string idKolumna, string procZapisu)
        {
            Id = id;
            _idKolumna = idKolumna;
            _procZapisu = procZapisu;
            Text = tytul + (id > 0 ? " - edycja" : " - nowy");
            Width = 460;
            Height = 420;
            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var anuluj = new Button { Text = "Anuluj" };
            var ok = new Button { Text = "Zapisz" };
            anuluj.Click += (s, e) => Close();
            ok.Click += (s, e) => Zapisz();
            przyciski.Controls.Add(anuluj);
            przyciski.Controls.Add(ok);
            Controls.Add(_pola);
            Controls.Add(przyciski);
            AcceptButton = ok;
            CancelButton = anuluj;
        }

        protected T Pole<T>(string etykieta, T kontrolka) where T : Control
        {
            _pola.Controls.Add(new Label { Text = etykieta, AutoSize = true, Anchor = AnchorStyles.Left });
            kontrolka.Width = 280;
            _pola.Controls.Add(kontrolka);
            return kontrolka;
        }

        private T Kolumna<T>(string kolumna, T kontrolka) where T : Control
        {
            if (kolumna != null)
                _kolumny.Add(new KeyValuePair<string, Control>(kolumna, kontrolka));
            return kontrolka;
        }

        protected TextBox Tekst(string etykieta, string kolumna = null) { return Kolumna(kolumna, Pole(etykieta, new TextBox())); }

        protected CheckBox Znacznik(string etykieta, string kolumna = null) { return Kolumna(kolumna, Pole(etykieta, new CheckBox())); }

        protected NumericUpDown Liczba(string etykieta, string kolumna = null, int miejsca = 0) { return Kolumna(kolumna, Pole(etykieta, new NumericUpDown { DecimalPlaces = miejsca, Minimum = -999999999, Maximum = 999999999 })); }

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
                if (k.Value is CheckBox)
                    ((CheckBox)k.Value).Checked = B(Rekord, k.Key);
                else if (k.Value is NumericUpDown)
                    ((NumericUpDown)k.Value).Value = Math.Max(((NumericUpDown)k.Value).Minimum, Math.Min(((NumericUpDown)k.Value).Maximum, D(Rekord, k.Key)));
                else
                    k.Value.Text = S(Rekord, k.Key);
            }
        }

        /// <summary>Sends the fields to the entity's procedure inside the transaction.</summary>
        protected virtual void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            var p = new List<object> { Procedura.WeWy("@" + _idKolumna, Id) };
            foreach (var k in _kolumny)
            {
                p.Add("@" + k.Key);
                if (k.Value is CheckBox)
                    p.Add(((CheckBox)k.Value).Checked);
                else if (k.Value is NumericUpDown)
                    p.Add(((NumericUpDown)k.Value).Value);
                else
                    p.Add(k.Value.Text);
            }
            p.AddRange(Parametry());
            using (SqlCommand cmd = Procedura.Wykonaj(App.SQLConnection, t, _procZapisu, ref blad, ref info, p.ToArray()))
                if (blad > -100)
                    Id = Convert.ToInt64(cmd.Parameters["@" + _idKolumna].Value);
        }

        protected static string S(DataRow r, string kolumna)
        {
            return r.Table.Columns.Contains(kolumna) && r[kolumna] != DBNull.Value ? r[kolumna].ToString() : "";
        }

        protected static bool B(DataRow r, string kolumna)
        {
            return r.Table.Columns.Contains(kolumna) && r[kolumna] is bool && (bool)r[kolumna];
        }

        protected static decimal D(DataRow r, string kolumna)
        {
            return r.Table.Columns.Contains(kolumna) && r[kolumna] != DBNull.Value ? Convert.ToDecimal(r[kolumna]) : 0;
        }

        protected static long L(DataRow r, string kolumna)
        {
            return (long)D(r, kolumna);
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

        private void Zapisz()
        {
            SqlTransaction t = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                short blad = 0;
                string info = "";
                t = App.SQLConnection.BeginTransaction();
                Zapisz(t, ref blad, ref info);
                Cursor = Cursors.Default;
                if (blad <= -100)
                {
                    t.Rollback();
                    MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieznany bład podczas zapisu danych !" : info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                t.Commit();
                if (!String.IsNullOrEmpty(info))
                    MessageBox.Show(this, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                try { t.Rollback(); } catch { }
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }
    }
}
