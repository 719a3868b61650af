using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse.Automaty;
using ZenriBex;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The constants that posting rules use (symbol, name, value): pFinAutomatSta_lst, added and
    /// changed through pFinAutomatSta, deleted through pFinAutomatSta_del.
    /// </summary>
    public class frm_fin_automat_sta_lista : Controls.FormList
    {
        private readonly RalberiaGrid dtg_lista = new RalberiaGrid { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public frm_fin_automat_sta_lista()
        {
            Text = "Stałe automatów";
            Size = new Size(500, 400);
            Controls.Add(dtg_lista);
            dtg_lista.CellDoubleClick += delegate { Edytuj(Id()); };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            dtg_lista_load();
        }

        public override EventHandler RefreshItemClick { get { return delegate { dtg_lista_load(); }; } }
        public override EventHandler AddItemClick { get { return delegate { Edytuj(0); }; } }
        public override EventHandler EditItemClick { get { return dtg_lista.SelectedRows.Count == 1 ? (EventHandler)delegate { Edytuj(Id()); } : null; } }
        public override EventHandler DellItemClick { get { return dtg_lista.SelectedRows.Count == 1 ? (EventHandler)delegate { Usun(); } : null; } }

        private long Id()
        {
            return dtg_lista.SelectedRows.Count == 1 ? Convert.ToInt64(dtg_lista.SelectedRows[0].Cells["automat_sta_id"].Value) : 0;
        }

        private void dtg_lista_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                dtg_lista.DataSource = FinAutomatSta.pFinAutomatSta_lst(App.SQLConnection, null, 0);
                if (dtg_lista.Columns.Contains("automat_sta_id")) dtg_lista.Columns["automat_sta_id"].Visible = false;
                Cursor = Cursors.Default;
                OnTopMenuItemsChanged();
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania stałych", ex);
            }
        }

        private void Edytuj(long automat_sta_id)
        {
            Edycja frm = new Edycja(automat_sta_id);
            App.OknoGlowne.ShowMdiChildForm(frm, this).FormClosed += delegate
            {
                Enabled = true;
                if (!IsDisposed && frm.DialogResult == DialogResult.OK) dtg_lista_load();
            };
            Enabled = false;
        }

        private void Usun()
        {
            if (MessageBox.Show(this, "Czy na pewno usunąć stałą " + dtg_lista.SelectedRows[0].Cells["symbol"].Value + " ?", "Usuwanie", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            SqlTransaction tran = null;
            try
            {
                short blad = -255;
                string info = "";
                tran = App.SQLConnection.BeginTransaction();
                FinAutomatSta.pFinAutomatSta_del(App.SQLConnection, tran, Id(), PS_Usr.Nazwa, ref blad, ref info);
                if (blad <= -100)
                {
                    tran.Rollback();
                    MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                tran.Commit();
                dtg_lista_load();
            }
            catch (Exception ex)
            {
                try { tran?.Rollback(); }
                catch (Exception) { }
                App.OnError(this, "usuwania stałej", ex);
            }
        }

        /// <summary>A constant: symbol, name and value, saved by pFinAutomatSta.</summary>
        private class Edycja : FinEditForm
        {
            private long _automat_sta_id;
            private readonly TextBox txt_symbol, txt_nazwa;
            private readonly NumericUpDown num_wartosc;

            public Edycja(long automat_sta_id) : base(automat_sta_id > 0 ? "Stała - edycja" : "Stała - nowa")
            {
                _automat_sta_id = automat_sta_id;
                txt_symbol = Pole("Symbol:", "symbol", new TextBox());
                txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
                num_wartosc = Pole("Wartość:", "wartosc", new NumericUpDown { DecimalPlaces = 4, Minimum = decimal.MinValue, Maximum = decimal.MaxValue });
                Przyciski();
            }

            protected override DataTable Pobierz()
            {
                return _automat_sta_id > 0 ? FinAutomatSta.pFinAutomatSta_lst(App.SQLConnection, null, _automat_sta_id) : null;
            }

            protected override bool Sprawdz()
            {
                return Wymagane(txt_symbol, "Symbol");
            }

            protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
            {
                FinAutomatSta.pFinAutomatSta(App.SQLConnection, tran, ref _automat_sta_id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), num_wartosc.Value,
                    PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
