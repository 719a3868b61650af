/*
 * Fixed window without a control box that shows a centred message and, if requested, a progress
 * bar along the bottom; all the constructors chain to the three-argument one. setNapis and
 * progresBar repaint at once, so a change shows even before the message loop runs again.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// A small window with a message, shown while a long task runs; setNapis changes the message,
    /// progresBar the percentage shown when the window was made with a progress bar.
    /// </summary>
    public class frm_wait : Form
    {
        private readonly Label lbl_napis;
        private readonly ProgressBar pb_progres;

        public frm_wait()
            : this("Proszę czekać...")
        {
        }

        public frm_wait(string napis)
            : this(napis, false)
        {
        }

        public frm_wait(string napis, bool progres)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 60);
            lbl_napis = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = napis };
            Controls.Add(lbl_napis);
            if (progres)
            {
                pb_progres = new ProgressBar { Dock = DockStyle.Bottom, Height = 16 };
                Controls.Add(pb_progres);
                // The window is made 16 pixels taller to fit the bar's height.
                ClientSize = new Size(300, 76);
            }
        }

        public int progresBar
        {
            get { return pb_progres == null ? 0 : pb_progres.Value; }
            set
            {
                if (pb_progres == null) return;
                // Values are held to 0..100, the bar's default range; for example, 130 shows as
                // 100 and -5 as 0. Without a bar the setter does nothing and the getter returns 0.
                pb_progres.Value = System.Math.Max(0, System.Math.Min(100, value));
                pb_progres.Refresh();
            }
        }

        public void setNapis(string napis)
        {
            lbl_napis.Text = napis;
            lbl_napis.Refresh();
        }
    }
}
