using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    /// <summary>
    /// Wspólne kroki małych okien list i edycji: siatka tylko do odczytu, pobranie listy
    /// i zapis procedurą w transakcji (blad &lt;= -100 cofa zapis, info pokazuje się użytkownikowi).
    /// </summary>
    internal static class OknoProste
    {
        internal delegate void Zapis(SqlTransaction t, ref short blad, ref string info);

        internal static DataGridView Siatka(Control rodzic)
        {
            DataGridView dtg = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false
            };
            rodzic.Controls.Add(dtg);
            dtg.BringToFront();
            return dtg;
        }

        /// <summary>Dodaje pole z etykietą w kolejnym wierszu okna edycji.</summary>
        internal static T Pole<T>(Form okno, string etykieta, T pole) where T : Control
        {
            TableLayoutPanel tlp = okno.Controls["tlp_pola"] as TableLayoutPanel;
            if (tlp == null)
            {
                tlp = new TableLayoutPanel { Name = "tlp_pola", Dock = DockStyle.Fill, ColumnCount = 2, AutoSize = true, Padding = new Padding(6) };
                okno.Controls.Add(tlp);
            }
            tlp.Controls.Add(new Label { Text = etykieta, AutoSize = true, Anchor = AnchorStyles.Left });
            pole.Width = 260;
            tlp.Controls.Add(pole);
            return pole;
        }

        /// <summary>Przyciski Zapisz / Anuluj okna edycji; Zapisz zamyka okno z DialogResult.OK, gdy zapis się udał.</summary>
        internal static void Przyciski(Form okno, Func<bool> zapisz)
        {
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btn_anuluj = new Button { Text = "Anuluj" };
            Button btn_ok = new Button { Text = "Zapisz" };
            btn_anuluj.Click += (s, e) => okno.Close();
            btn_ok.Click += (s, e) => { if (zapisz()) { okno.DialogResult = DialogResult.OK; okno.Close(); } };
            pan.Controls.Add(btn_anuluj);
            pan.Controls.Add(btn_ok);
            okno.Controls.Add(pan);
            okno.Width = 420;
            okno.Height = 220;
        }

        internal static DataTable Wczytaj(Form okno, Func<DataTable> lista)
        {
            try
            {
                return lista();
            }
            catch (Exception ex)
            {
                App.OnError(okno, "pobierania danych", ex);
                return null;
            }
        }

        /// <summary>Wartość kolumny zaznaczonego wiersza siatki; domyślna, gdy brak wiersza lub kolumny.</summary>
        internal static T Wartosc<T>(DataGridView dtg, string kolumna, T domyslna = default(T))
        {
            DataRowView wiersz = dtg.CurrentRow != null ? dtg.CurrentRow.DataBoundItem as DataRowView : null;
            return wiersz != null && wiersz.Row.Table.Columns.Contains(kolumna) && wiersz[kolumna] is T ? (T)wiersz[kolumna] : domyslna;
        }

        internal static bool Zapisz(Form okno, Zapis zapis)
        {
            SqlTransaction t = null;
            try
            {
                short blad = 0;
                string info = "";
                t = App.SQLConnection.BeginTransaction();
                zapis(t, ref blad, ref info);
                if (blad <= -100)
                {
                    t.Rollback();
                    MessageBox.Show(okno, string.IsNullOrEmpty(info) ? "Wystąpił nieznany bład podczas zapisu danych !" : info,
                        "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                t.Commit();
                if (!string.IsNullOrEmpty(info))
                    MessageBox.Show(okno, info, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                if (t != null && t.Connection != null)
                    t.Rollback();
                App.OnError(okno, "zapisu danych", ex);
                return false;
            }
        }
    }
}
