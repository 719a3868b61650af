using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Usr
{
    /// <summary>The users (pUsr_lst); Enter or a double click edits one, Insert adds one.</summary>
    public class frm_usr_lista : FormList
    {
        private readonly DataGridView dtg_lista = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };

        public frm_usr_lista()
        {
            Text = "Użytkownicy";
            Width = 600;
            Height = 450;
            Controls.Add(dtg_lista);
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Edytuj((long)dtg_lista.Rows[e.RowIndex].Cells["usr_id"].Value); };
            dtg_lista.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Insert) Edytuj(0);
                else if (e.KeyCode == Keys.Enter && dtg_lista.CurrentRow != null) { Edytuj((long)dtg_lista.CurrentRow.Cells["usr_id"].Value); e.Handled = true; }
            };
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            try
            {
                dtg_lista.DataSource = SytaVo.SQL.User.Usr.pUsr_lst(App.SQLConnection, PS_Usr.UsrId).Tables[0];
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void Edytuj(long usr_id)
        {
            var okno = App.OknoGlowne.ShowMdiChildForm(new frm_usr_edit(usr_id), this);
            okno.FormClosed += (s, e) => { if (!IsDisposed && okno.DialogResult == DialogResult.OK) Wczytaj(); };
        }
    }
}
