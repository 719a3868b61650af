using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.DokBank;
using SytaVo.SQL;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The kinds of cash documents (main menu, pDokKasRodz_lst) and, on the second tab, of bank
    /// documents (pDokBanRodz_lst); each is added and edited in frm_dok_kas_rodz_edit or
    /// frm_dok_bank_rodz_edit. The one grid moves to the tab shown and reads its list.
    /// </summary>
    public class frm_definicje : FormListaSiatka
    {
        public frm_definicje() : this(new TabControl { Dock = DockStyle.Fill })
        {
        }

        private frm_definicje(TabControl tab)
            : base("Kasa / Bank - definicje", "rodzaj_id", () => tab.SelectedIndex == 1 ? DokBankRodz.pDokBanRodz_lst(App.SQLConnection, null, 0)
                : DokKasRodz.pDokKasRodz_lst(App.SQLConnection, null, 0))
        {
            tab.TabPages.Add("Rodzaje dokumentów kasowych");
            tab.TabPages.Add("Rodzaje dokumentów bankowych");
            tab.TabPages[0].Controls.Add(dtg_lista);
            Controls.Add(tab);
            tab.SelectedIndexChanged += delegate
            {
                tab.SelectedTab.Controls.Add(dtg_lista);
                LoadData(0);
            };
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(tab.SelectedIndex == 1 ? (Form)new frm_dok_bank_rodz_edit(id) : new frm_dok_kas_rodz_edit(id), this);
        }
    }
}
