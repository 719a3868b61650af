/*
 * Lists the lines of the quotations passed in and lets the user choose which go into a new
 * quotation. The lines load when the form is shown and all start selected. The OK button only
 * raises OnOkClick, and the handler reads Pozycje for the chosen line ids, while Cancel closes the
 * form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// The lines of the chosen quotations (pDokZaoWycCopy_lst), of which the selected ones go into a
    /// new quotation; the quotation list sets OnOkClick to copy Pozycje (pDokZaoWycCopy).
    /// </summary>
    public class frm_dokzao_wyc_copy : BaseForm
    {
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();
        private readonly DDane _wyc_ids;

        public EventHandler OnOkClick { get; set; }

        public frm_dokzao_wyc_copy(DDane wyc_ids)
        {
            _wyc_ids = wyc_ids;
            Text = "Utwórz ofertę z pozycji";
            ClientSize = new Size(800, 500);
            dtg_lista.MultiSelect = true;
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button btn_anuluj = new Button { Text = "Anuluj" };
            Button btn_ok = new Button { Text = "OK" };
            btn_anuluj.Click += delegate { Close(); };
            // OK does not close the form itself, so closing after the copy is left to the
            // OnOkClick handler; with no handler set, OK does nothing.
            btn_ok.Click += (s, e) => { if (OnOkClick != null) OnOkClick(s, e); };
            panel.Controls.AddRange(new Control[] { btn_anuluj, btn_ok });
            Controls.Add(dtg_lista);
            Controls.Add(panel);
        }

        /// <summary>The selected lines (zaowyc_poz_id).</summary>
        public DDane Pozycje
        {
            get
            {
                DDane d = new DDane();
                foreach (DataGridViewRow row in dtg_lista.SelectedRows)
                    if (row.Cells["zaowyc_poz_id"].Value is long)
                        d.Add((long)row.Cells["zaowyc_poz_id"].Value);
                return d;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                // If this query fails the error is reported and the grid stays empty, so Pozycje
                // then returns no ids.
                dtg_lista.DataSource = SQL.DokZaoWyc.pDokZaoWycCopy_lst(App.SQLConnection, null, _wyc_ids);
                FormListaSiatka.Ukryj(dtg_lista);
                // Selecting every line means pressing OK without changing the selection copies all
                // of them.
                dtg_lista.SelectAll();
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }
    }
}
