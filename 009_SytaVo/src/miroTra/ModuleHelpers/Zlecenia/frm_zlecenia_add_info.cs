using System.Data;
using System.Windows.Forms;

namespace miroTra.ModuleHelpers.Zlecenia
{
    /// <summary>The orders that an action created (their rows as the procedure gave them) with its message, in a read-only window.</summary>
    public class frm_zlecenia_add_info : SytaVo.Controls.FormList
    {
        /// <summary>
        /// The callers of the newer lists pass further values after the message (an order id and
        /// more) whose use no file shows; they are taken and not used.
        /// </summary>
        public static frm_zlecenia_add_info Show(Form mdiParent, string tytul, DataTable zlecenia, string info, params object[] dalsze)
        {
            var okno = new frm_zlecenia_add_info { Text = tytul, Width = 640, Height = 360 };
            var dtg = SytaVo.Controls.FormListaSiatka.Siatka();
            dtg.DataSource = zlecenia;
            okno.Controls.Add(dtg);
            if (!string.IsNullOrEmpty(info))
                okno.Controls.Add(new Label { Dock = DockStyle.Top, AutoSize = true, Text = info });
            okno.MdiParent = mdiParent;
            okno.Show();
            return okno;
        }
    }
}
