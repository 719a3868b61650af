using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.RozDok
{
    /// <summary>
    /// One settlement of the settlement list: its document (pRozDokRoz_lst_dok) and the payments
    /// settled against it (pRozDokRoz_lst_pla). OK hands RozDok_id back, and the list reloads it.
    /// </summary>
    public class frm_rozdok_edit : BaseForm
    {
        private readonly DataGridView dtg_dok = FormListaSiatka.Siatka();
        private readonly DataGridView dtg_pla = FormListaSiatka.Siatka();

        public long RozDok_id { get; private set; }

        public frm_rozdok_edit(long rozdok_id)
        {
            RozDok_id = rozdok_id;
            Text = "Rozrachunek";
            Rodzaj = FormListRodzaj.Podglad;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(dtg_dok);
            split.Panel2.Controls.Add(dtg_pla);
            Button btn_ok = new Button { Text = "OK", Dock = DockStyle.Bottom };
            btn_ok.Click += delegate { DialogResult = DialogResult.OK; Close(); };
            Controls.Add(split);
            Controls.Add(btn_ok);
            ClientSize = new System.Drawing.Size(800, 450);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            try
            {
                Cursor = Cursors.WaitCursor;
                DataTable dok = SQL.RozDok.pRozDokRoz_lst_dok(App.SQLConnection, null, RozDok_id, 0, 0, PS_Usr.UsrId, 0L,
                    true, true, true, true, true, false, DateTime.Today, 0, null, null, null, null, null, null);
                dtg_dok.DataSource = dok;
                long kontrahent_id = dok.Rows.Count > 0 && dok.Columns.Contains("kontrahent_id") && dok.Rows[0]["kontrahent_id"] is long ? (long)dok.Rows[0]["kontrahent_id"] : 0;
                DataView pla = SQL.RozDok.pRozDokRoz_lst_pla(App.SQLConnection, null, 0, kontrahent_id).DefaultView;
                if (pla.Table.Columns.Contains("rozdok_id"))
                    pla.RowFilter = "rozdok_id=" + RozDok_id;
                dtg_pla.DataSource = pla;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania rozrachunku", ex);
            }
        }
    }
}
