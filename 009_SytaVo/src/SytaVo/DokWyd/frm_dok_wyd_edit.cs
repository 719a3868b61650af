using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokWyd
{
    /// <summary>
    /// An issue document made from orders (the order list): the source documents, the buyer and
    /// delivery they share, and the lines the database proposes (pDokZaoDokWyd). The files hold
    /// no procedure that saves an issue document, so the window shows what it is made of.
    /// </summary>
    public class frm_dok_wyd_edit : FormList
    {
        public frm_dok_wyd_edit(Obiekt doktyp_nad, DDane dok_nad_ids, long kontrahent_id, string dostawa, List<Classes.DokumentPoz> pozycje)
        {
            List<string> symbole = new List<string>();
            foreach (DDane.Poz poz in dok_nad_ids)
                symbole.Add(poz.Opis);
            Text = "Dokument wydania - " + string.Join(", ", symbole);
            Width = 800;
            Height = 500;
            DataGridView dtg_poz = FormListaSiatka.Siatka();
            dtg_poz.DataSource = pozycje;
            Controls.Add(dtg_poz);
            Controls.Add(new Label { Dock = DockStyle.Top, Text = "Kontrahent: " + kontrahent_id + "   Dostawa: " + dostawa });
        }
    }
}
