using System;
using System.Drawing;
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
        /// Wybór kursu waluty w oknie kursów (Forms.frm_waluta_kurs_select) otwartym w punkcie;
        /// wybrany kurs trafia do ustaw.
        /// </summary>
        public static void Get(Form okno, Point punkt, long waluta_id, string waluta, long kurs_id, DateTime data, WalutaKursSetDelegate ustaw)
        {
            Controls.BaseForm forma = okno as Controls.BaseForm;
            Forms.frm_waluta_kurs_select wybor = App.OknoGlowne.ShowMdiChildForm(new Forms.frm_waluta_kurs_select(forma != null ? forma.DokTyp : SytaVo.SQL.Obiekt.Unknown,
                waluta_id, waluta, kurs_id, null, data), punkt, Controls.OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
            wybor.FormClosed += (s, e) =>
            {
                if (wybor.DialogResult == DialogResult.OK && wybor.SelectedWalutaKurs != null)
                    ustaw(new WalutaKurs(wybor.SelectedWalutaKurs));
            };
        }
    }
}
