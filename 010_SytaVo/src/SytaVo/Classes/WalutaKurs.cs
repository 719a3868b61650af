using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Classes
{
    /// <summary>
    /// Kurs waluty dokumentu: kurs na datę (pWalutaKursGet) i wybór kursu z kursów waluty
    /// (pWalutaKurs_lst). Empty oznacza brak kursu.
    /// </summary>
    public class WalutaKurs : SytaVo.SQL.WalutaKurs
    {
        public static readonly WalutaKurs Empty = new WalutaKurs(new SytaVo.SQL.WalutaKurs(0, "", 0, 1));

        public WalutaKurs(SytaVo.SQL.WalutaKurs kurs) : base(kurs) { }

        /// <summary>
        /// Kurs waluty obowiązujący na datę; przy błędzie Empty.
        /// </summary>
        public static WalutaKurs Get(Form okno, long waluta_id, DateTime data)
        {
            long kurs_id = 0;
            string kurs_tabela = "", info = "";
            decimal kurssr = 0;
            int przelicz = 1;
            short blad = 0;
            try
            {
                SytaVo.SQL.WalutaKurs.pWalutaKursGet(App.SQLConnection, null, waluta_id, ref data, ref kurs_id, ref kurs_tabela, ref kurssr, ref przelicz, ref blad, ref info);
            }
            catch (Exception ex)
            {
                App.OnError(okno, "pobierania kursu waluty", ex);
                return Empty;
            }
            if (blad <= -100)
            {
                MessageBox.Show(okno, string.IsNullOrEmpty(info) ? "Brak kursu waluty na dzień " + data.ToShortDateString() : info, "Kurs waluty", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return Empty;
            }
            return new WalutaKurs(new SytaVo.SQL.WalutaKurs(kurs_id, kurs_tabela, kurssr, przelicz));
        }

        /// <summary>
        /// Lista kursów waluty opublikowanych do daty, pokazana w punkcie; wybrany trafia do ustaw.
        /// </summary>
        public static void Get(Form okno, Point punkt, long waluta_id, string waluta, long kurs_id, DateTime data, WalutaKursSetDelegate ustaw)
        {
            try
            {
                ContextMenuStrip menu = new ContextMenuStrip();
                foreach (SytaVo.SQL.WalutaKurs kurs in SytaVo.SQL.WalutaKurs.Parse(SytaVo.SQL.WalutaKurs.pWalutaKurs_lst(App.SQLConnection, null, waluta_id, 0).CreateDataReader())
                    .Where(k => k.Data_pub <= data).OrderByDescending(k => k.Data_pub).Take(30))
                {
                    WalutaKurs wybrany = new WalutaKurs(kurs);
                    ToolStripMenuItem item = new ToolStripMenuItem(waluta + " " + kurs.Kurs_tabela + "  " + kurs.Kurs.ToString("N4")) { Checked = kurs.Kurs_id == kurs_id };
                    item.Click += (s, e) => ustaw(wybrany);
                    menu.Items.Add(item);
                }
                if (menu.Items.Count == 0)
                    menu.Items.Add("Brak kursów waluty " + waluta).Enabled = false;
                menu.Show(punkt);
            }
            catch (Exception ex)
            {
                App.OnError(okno, "pobierania kursów waluty", ex);
            }
        }
    }
}
