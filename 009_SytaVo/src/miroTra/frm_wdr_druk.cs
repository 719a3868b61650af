using System.Windows.Forms;

namespace miroTra
{
    /// <summary>The choice of the slip that WdrDruk prints: a payment (wpłata) or a transfer (przelew).</summary>
    public class frm_wdr_druk : SytaVo.Controls.BaseForm
    {
        private readonly RadioButton rb_wplata = new RadioButton { Text = "Wpłata", Checked = true, AutoSize = true };
        private readonly RadioButton rb_przelew = new RadioButton { Text = "Przelew", AutoSize = true };

        public frm_wdr_druk()
        {
            Text = "Formularz wpłaty";
            StartPosition = FormStartPosition.CenterParent;
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Padding = new Padding(10) };
            pan.Controls.Add(rb_wplata);
            pan.Controls.Add(rb_przelew);
            Controls.Add(pan);
            SytaVo.Towary.OknoProste.Przyciski(this, () => true);
            Height = 160;
        }

        public bool CzyWplata { get { return rb_wplata.Checked; } }
    }
}
