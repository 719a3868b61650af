using System.Drawing;
using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// A small window with a message, shown while a long task runs; setNapis changes the message.
    /// </summary>
    public class frm_wait : Form
    {
        private readonly Label lbl_napis;

        public frm_wait()
            : this("Proszę czekać...")
        {
        }

        public frm_wait(string napis)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 60);
            lbl_napis = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = napis };
            Controls.Add(lbl_napis);
        }

        public void setNapis(string napis)
        {
            lbl_napis.Text = napis;
            lbl_napis.Refresh();
        }
    }
}
