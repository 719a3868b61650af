/*
 * Shows text in a read-only monospace box and prints it with a PrintDocument; both the preview's
 * button and outside callers use Drukuj. Wiersze splits the text into lines, and PrintPage draws
 * as many lines as fit between the margins, picking up from a counter that is shared across pages.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace SytaVo.Items
{
    /// <summary>
    /// Podgląd i wydruk tekstowy dokumentu (tekst przygotowany przez SQL), czcionką o stałej
    /// szerokości, wiersz po wierszu, strona po stronie.
    /// </summary>
    public class frm_wydruk_tekst : Form
    {
        private readonly string _tekst;

        public frm_wydruk_tekst(string tekst)
        {
            _tekst = tekst ?? "";
            Text = "Podgląd wydruku tekstowego";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(800, 600);

            var txt = new TextBox { Multiline = true, ReadOnly = true, WordWrap = false, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
            txt.Font = new Font(FontFamily.GenericMonospace, 9F);
            txt.Text = string.Join(Environment.NewLine, Wiersze(_tekst));
            var btn = new Button { Text = "Drukuj", Dock = DockStyle.Bottom, Height = 40 };
            btn.Click += delegate { Drukuj(_tekst, null); };
            Controls.Add(txt);
            // The fill box is added before the bottom button so that the button keeps its own
            // strip at the bottom.
            Controls.Add(btn);
        }

        /// <summary>
        /// Drukuje tekst na podanej drukarce (null - domyślna).
        /// </summary>
        public static void Drukuj(string tekst, string drukarka)
        {
            string[] wiersze = Wiersze(tekst ?? "");
            using (var doc = new PrintDocument())
            using (var font = new Font(FontFamily.GenericMonospace, 9F))
            {
                if (!string.IsNullOrEmpty(drukarka))
                    doc.PrinterSettings.PrinterName = drukarka;
                // The counter lives outside the handler, so each page starts where the previous
                // one stopped.
                int i = 0;
                doc.PrintPage += delegate (object sender, PrintPageEventArgs e)
                {
                    float y = e.MarginBounds.Top, h = font.GetHeight(e.Graphics);
                    // Co najmniej jeden wiersz na stronę, także przy marginesach niższych od wiersza.
                    while (i < wiersze.Length && (y == e.MarginBounds.Top || y + h <= e.MarginBounds.Bottom))
                    {
                        e.Graphics.DrawString(wiersze[i++], font, Brushes.Black, e.MarginBounds.Left, y);
                        y += h;
                    }
                    // More pages are requested while lines remain; for example, 130 lines at 60
                    // per page print as 60, 60 and 10.
                    e.HasMorePages = i < wiersze.Length;
                };
                // PrintPage runs inside Print, so the font has not yet been disposed when the
                // pages are drawn.
                doc.Print();
            }
        }

        private static string[] Wiersze(string tekst)
        {
            // CRLF becomes LF before the split, so Windows and Unix line endings give the same
            // lines; an empty text gives one empty line.
            return tekst.Replace("\r\n", "\n").Split('\n');
        }
    }
}
