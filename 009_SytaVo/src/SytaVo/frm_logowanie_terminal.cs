using System.Drawing;
using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// The logon window of the terminal mode (switch -t): the same logon, sized for a touch
    /// screen, on the database of the settings file.
    /// </summary>
    public class frm_logowanie_terminal : frm_logowanie
    {
        public frm_logowanie_terminal(string config_file)
            : base(config_file)
        {
            Name = "frm_logowanie_terminal";
            Font = new Font(Font.FontFamily, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            cmb_baza.Visible = false;
            ClientSize = new Size(520, 300);
            foreach (Control c in Controls)
            {
                c.Left = c.Left * 3 / 2;
                c.Top = c.Top * 3 / 2;
                if (c is TextBox || c is Button)
                    c.Width = c.Width * 3 / 2;
                if (c is Button)
                    c.Height = 40;
            }
        }
    }
}
