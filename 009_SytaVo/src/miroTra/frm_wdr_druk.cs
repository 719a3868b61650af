using System.Windows.Forms;

namespace miroTra
{
    /// <summary>The choice of the slip that WdrDruk prints: a payment (wpłata) or a transfer (przelew).</summary>
    public class frm_wdr_druk : SytaVo.OknoEdycji
    {
        private readonly RadioButton rb_wplata = new RadioButton { Text = "Wpłata", Checked = true, AutoSize = true };
        private readonly RadioButton rb_przelew = new RadioButton { Text = "Przelew", AutoSize = true };

        public frm_wdr_druk() : base("Formularz wpłaty")
        {
            StartPosition = FormStartPosition.CenterParent;
            Pole("Formularz", rb_wplata);
            Pole("", rb_przelew);
            Height = 160;
        }

        public bool CzyWplata { get { return rb_wplata.Checked; } }

        /// <summary>Only the choice: nothing is saved.</summary>
        protected override bool Zapisz() { return true; }
    }
}
