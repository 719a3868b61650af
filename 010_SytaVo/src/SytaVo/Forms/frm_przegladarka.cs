using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    /// <summary>
    /// A browser window: its callers show a file (Navigate) or a page (DocumentText) in WebBrowser.
    /// </summary>
    public class frm_przegladarka : BaseForm
    {
        public WebBrowser WebBrowser { get; private set; }

        public frm_przegladarka()
        {
            Rodzaj = FormListRodzaj.Podglad;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(800, 600);
            WebBrowser = new WebBrowser { Dock = DockStyle.Fill };
            Controls.Add(WebBrowser);
        }
    }
}
