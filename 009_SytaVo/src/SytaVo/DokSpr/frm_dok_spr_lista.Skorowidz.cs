using System;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// The main window's Skorowidz and Metryka buttons on the sales list: the account index
    /// positions (frm_fin_dekret_obi_skor_lista) and the classification (frm_dok_metryka_lista) of
    /// the selected document, in one window each, which follows the selection (.3).
    /// </summary>
    public partial class frm_dok_spr_lista
    {
        public override bool TopMenuCanSkorowidz { get { return dtg_lista.SelectedRows.Count == 1; } }

        public override bool TopMenuCanMetryka { get { return dtg_lista.SelectedRows.Count == 1; } }

        public override EventHandler TopMenuSkorowidzItemClick
        {
            get
            {
                return delegate
                {
                    App.OknoGlowne.ShowMdiChildForm(new Finanse.frm_fin_dekret_obi_skor_lista(_obiekt, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value,
                        dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString()), this, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
                };
            }
        }

        public override EventHandler TopMenuMetrykaItemClick
        {
            get
            {
                return delegate
                {
                    App.OknoGlowne.ShowMdiChildForm(new Slowniki.frm_dok_metryka_lista(_obiekt, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value,
                        dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString()), this, OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
                };
            }
        }
    }
}
