using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    /// <summary>
    /// Choice of a fixed-asset card from pMtwKarta_wybor. Double click, Enter or "Wybierz" close
    /// the window with OK and the card, read again by pMtwKarta_lst, in SelectedKarta.
    /// </summary>
    public class frm_mtw_karta_select : BaseForm
    {
        private readonly DataGridView dtg_lista;
        private readonly long _karta_id;

        public frm_mtw_karta_select(Form owner, SytaVo.SQL.MtwKarta karta, long mtwinw_id) : this(owner, karta != null ? karta.Karta_id : 0, mtwinw_id) { }

        public frm_mtw_karta_select(Form owner, long karta_id, long mtwinw_id)
        {
            _karta_id = karta_id;
            Text = "Wybór karty środka trwałego";
            Size = new System.Drawing.Size(640, 400);
            dtg_lista = SytaVo.Towary.OknoProste.Siatka(this);
            dtg_lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
            dtg_lista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Wybierz(); } };
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btn_anuluj = new Button { Text = "Anuluj" }, btn_ok = new Button { Text = "Wybierz" };
            btn_anuluj.Click += (s, e) => Close();
            btn_ok.Click += (s, e) => Wybierz();
            pan.Controls.Add(btn_anuluj);
            pan.Controls.Add(btn_ok);
            Controls.Add(pan);
            Load += (s, e) => Wczytaj();
        }

        public SytaVo.SQL.MtwKarta SelectedKarta { get; private set; }

        private void Wczytaj()
        {
            DataTable dt = SytaVo.Towary.OknoProste.Wczytaj(this, () => SytaVo.SQL.MtwKarta.pMtwKarta_wybor(App.SQLConnection, null, null, PS_Usr.UsrId));
            dtg_lista.DataSource = dt;
            if (dt == null || !dt.Columns.Contains("karta_id"))
                return;
            foreach (DataGridViewRow row in dtg_lista.Rows)
                if (Convert.ToInt64(((DataRowView)row.DataBoundItem)["karta_id"]) == _karta_id)
                    dtg_lista.CurrentCell = row.Cells[0];
        }

        private void Wybierz()
        {
            long karta_id = SytaVo.Towary.OknoProste.Wartosc<long>(dtg_lista, "karta_id");
            if (karta_id == 0)
                return;
            DataTable dt = SytaVo.Towary.OknoProste.Wczytaj(this, () => SytaVo.SQL.MtwKarta.pMtwKarta_lst(App.SQLConnection, null, karta_id, 0, 0, 0, PS_Usr.UsrId));
            if (dt == null || dt.Rows.Count == 0)
                return;
            SelectedKarta = SytaVo.SQL.MtwKarta.Parse(dt.CreateDataReader())[0];
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
