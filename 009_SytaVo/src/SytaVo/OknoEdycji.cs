using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// The plain shape of the small edit windows that no file held: labelled fields in one column,
    /// Zapisz / Anuluj, the record read when shown and saved in one transaction (result -100 or
    /// lower rolls back, a message above it is only shown), OK on success.
    /// </summary>
    public abstract class OknoEdycji : FormList
    {
        private readonly TableLayoutPanel _pola = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        protected OknoEdycji(string tytul)
        {
            Text = tytul;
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

        protected TextBox Tekst(string etykieta) { return Pole(etykieta, new TextBox()); }

        protected CheckBox Znacznik(string etykieta) { return Pole(etykieta, new CheckBox()); }

        protected NumericUpDown Liczba(string etykieta, int miejsca) { return Pole(etykieta, new NumericUpDown { DecimalPlaces = miejsca, Minimum = -999999999, Maximum = 999999999 }); }

        /// <summary>Fills the fields from the record; called when the window is shown.</summary>
        protected abstract void Wczytaj();

        /// <summary>Sends the fields to the entity's procedure inside the transaction.</summary>
        protected abstract void Zapisz(SqlTransaction t, ref short blad, ref string info);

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
