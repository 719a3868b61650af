using System.Data;
using System.Windows.Forms;

namespace miroTra.ModuleHelpers.Zlecenia
{
    /// <summary>
    /// The production orders just created from a document (the rows the procedure returned), with
    /// its message above them.
    /// </summary>
    public class frm_zlecenia_add_info : SytaVo.Controls.BaseForm
    {
        public static void Show(Form owner, string tytul, DataTable zlecenia, string info, int zlecenie_id = -1)
        {
            frm_zlecenia_add_info okno = new frm_zlecenia_add_info { Text = tytul, StartPosition = FormStartPosition.CenterParent };
            DataGridView dtg = SytaVo.Controls.FormListaSiatka.Siatka();
            dtg.DataSource = zlecenia;
            okno.Controls.Add(dtg);
            okno.Controls.Add(new Label { Text = info ?? "", Dock = DockStyle.Top, AutoSize = true });
            okno.ClientSize = new System.Drawing.Size(600, 300);
            okno.ShowDialog(owner);
        }
    }
}
