using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Controls
{
    /// <summary>
    /// A list window with one grid filled from the entity's list procedure: refresh, selection
    /// (in choice mode), and the editor, preview and delete commands that the window hands in.
    /// </summary>
    public class FormListaSiatka : FormList
    {
        public delegate void Operacja(SqlTransaction t, ref short blad, ref string info);

        protected readonly DataGridView dtg_lista = Siatka();
        private readonly string _kolumna_id;
        private readonly Func<DataTable> _lista;
        private readonly bool _wybor;

        /// <summary>Opens the editor of the id (0 = new); the list reloads when it closes with OK.</summary>
        protected Func<long, Form> Edycja;
        protected Func<long, Form> Podglad;
        /// <summary>Deletes the selected row in the given transaction.</summary>
        protected Func<DataGridViewRow, Operacja> Usuwanie;
        /// <summary>The row selected at the first load.</summary>
        protected long Start_id;

        public FormListaSiatka(string tytul, string kolumna_id, Func<DataTable> lista, bool wybor = false)
        {
            Text = tytul;
            _kolumna_id = kolumna_id;
            _lista = lista;
            _wybor = wybor;
            Controls.Add(dtg_lista);
            ClientSize = new Size(800, 500);
            dtg_lista.SelectionChanged += delegate { OnTopMenuItemsChanged(); };
            dtg_lista.CellDoubleClick += delegate (object s, DataGridViewCellEventArgs e)
            {
                EventHandler h = _wybor ? SelectItemClick : EditItemClick ?? PreViewItemClick;
                if (e.RowIndex >= 0 && h != null) h(this, EventArgs.Empty);
            };
        }

        /// <summary>A read-only grid selecting one whole row; put in front of the given control's controls when one is given.</summary>
        public static DataGridView Siatka(Control rodzic = null)
        {
            var dtg = new DataGridView
            {
                Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false, AutoGenerateColumns = true
            };
            if (rodzic != null)
            {
                rodzic.Controls.Add(dtg);
                dtg.BringToFront();
            }
            return dtg;
        }

        /// <summary>The id of the selected row, 0 when none.</summary>
        public long Wybrany_id { get { return Wybrany(dtg_lista, _kolumna_id); } }

        public static long Wybrany(DataGridView dtg, string kolumna)
        {
            object id = Wartosc<object>(dtg, kolumna);
            return id is IConvertible && !(id is DBNull) ? Convert.ToInt64(id) : 0;
        }

        /// <summary>The column's value in the selected row; the default when no row is selected or the value is not a T.</summary>
        public static T Wartosc<T>(DataGridView dtg, string kolumna, T domyslna = default(T))
        {
            DataRowView wiersz = dtg.SelectedRows.Count == 1 ? dtg.SelectedRows[0].DataBoundItem as DataRowView : null;
            return wiersz != null && wiersz.Row.Table.Columns.Contains(kolumna) && wiersz[kolumna] is T ? (T)wiersz[kolumna] : domyslna;
        }

        /// <summary>Reads a list; an error is shown and gives null.</summary>
        public static DataTable Wczytaj(Form okno, Func<DataTable> lista)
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

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            LoadData(Start_id);
        }

        /// <summary>Reads the list anew and selects the row of the id when it is there.</summary>
        public void LoadData(long id)
        {
            Cursor = Cursors.WaitCursor;
            dtg_lista.DataSource = Wczytaj(this, _lista);
            Cursor = Cursors.Default;
            Ukryj(dtg_lista);
            DataGridViewColumn kolumna = null;
            foreach (DataGridViewColumn c in dtg_lista.Columns)
                if (kolumna == null && c.Visible) kolumna = c;
            foreach (DataGridViewRow row in dtg_lista.Rows)
                if (id > 0 && kolumna != null && dtg_lista.Columns.Contains(_kolumna_id) && Convert.ToString(row.Cells[_kolumna_id].Value) == id.ToString())
                    dtg_lista.CurrentCell = row.Cells[kolumna.Index];
            OnTopMenuItemsChanged();
        }

        /// <summary>The ids are kept in the grid for the commands but not shown.</summary>
        public static void Ukryj(DataGridView dtg)
        {
            foreach (DataGridViewColumn c in dtg.Columns)
                c.Visible = !c.Name.EndsWith("_id");
        }

        public override EventHandler RefreshItemClick { get { return delegate { LoadData(Wybrany_id); }; } }

        public override EventHandler SelectItemClick
        {
            get { return _wybor && Wybrany_id > 0 ? delegate { DialogResult = DialogResult.OK; Close(); } : (EventHandler)null; }
        }

        public override EventHandler AddItemClick { get { return Edycja == null ? null : (EventHandler)delegate { Otworz(Edycja(0)); }; } }

        public override EventHandler EditItemClick
        {
            get { long id = Wybrany_id; return Edycja == null || id <= 0 ? null : (EventHandler)delegate { Otworz(Edycja(id)); }; }
        }

        public override EventHandler PreViewItemClick
        {
            get { long id = Wybrany_id; return Podglad == null || id <= 0 ? null : (EventHandler)delegate { Podglad(id); }; }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                if (Usuwanie == null || Wybrany_id <= 0) return null;
                DataGridViewRow row = dtg_lista.SelectedRows[0];
                return delegate { if (Usun(this, Usuwanie(row))) LoadData(0); };
            }
        }

        /// <summary>Asks whether to delete the selected line and deletes it in one transaction (Wykonaj); true when deleted.</summary>
        public static bool Usun(Form okno, Operacja operacja)
        {
            return MessageBox.Show(okno, "Czy usunąć zaznaczoną pozycję ?", okno.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && Wykonaj(okno, "usuwania", operacja);
        }

        private void Otworz(Form okno)
        {
            if (okno != null)
                okno.FormClosed += delegate { if (!IsDisposed && okno.DialogResult == DialogResult.OK) LoadData(Wybrany_id); };
        }

        /// <summary>
        /// Runs procedures in one transaction, the one rule of the small windows: a status of -100 or
        /// lower rolls it back and shows the message (or a default one), the rest is committed and a
        /// message shown when there is one; an exception rolls back and goes to App.OnError.
        /// Returns whether it was committed.
        /// </summary>
        public static bool Wykonaj(Form okno, string czego, Operacja operacja)
        {
            SqlTransaction tran = null;
            try
            {
                short blad = -255;
                string info = "";
                tran = App.SQLConnection.BeginTransaction();
                operacja(tran, ref blad, ref info);
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(okno, string.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas " + czego + " !" : info, okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                tran.Commit();
                if (!string.IsNullOrEmpty(info)) MessageBox.Show(okno, info, okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return true;
            }
            catch (Exception ex)
            {
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(okno, czego, ex);
                return false;
            }
        }
    }
}
