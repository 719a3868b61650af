/*
 * Builds a summary view for the documents selected in the list grid. The button handler collects
 * the id of each selected row and reads the current filter controls, turning the checked items of
 * the two checked-list filters into bit masks. It then opens a frm_ewd_suma child window with
 * these values. The properties expose the chosen period, the selected document ids and an empty
 * position set, and Dispose releases the designer components.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq.Expressions;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Ewidencja
{
    /// -----------------------------------------------------------------------------------------------------------
    /// Nazwa klasy:    frm_ewd_spr_lista
    /// 
    /// <summary>
    /// Podgląd dokumentów potrzebnych do tworzenia JPK na różnych zestawieniach.
    /// Zestawienia mogą być parametryzowane o dodatkowe filtry w zależności od potrzeb.
    /// </summary>
    /// -----------------------------------------------------------------------------------------------------------
    public partial class frm_ewd_spr_lista : SytaVo.Controls.BaseForm, SysRunInterface
    {
        private void btn_test_Click(object sender, EventArgs e)
        {
            // With no selected rows the click does nothing and no summary window opens.
            if (this.dtg_lista.SelectedRows.Count > 0)
            {
                // -1 marks a mask filter that is switched off; it stays -1 when its checkbox is
                // unchecked, while a checked box with nothing ticked gives 0.
                long gtu = -1;
                long odp = -1;
                SytaVo.SQL.Typy.DDane selectedrows = new SytaVo.SQL.Typy.DDane();
                foreach (DataGridViewRow r in this.dtg_lista.SelectedRows)
                {
                    // Each selected row adds the value from its id column, so the summary covers
                    // only the highlighted documents.
                    selectedrows.Add((long)r.Cells[this.dtg_lista_ewdnag_id.Index].Value);
                }

                if (chb_filtr_gtu.Checked)
                {
                    gtu = 0;
                    for (int i = 0; i < cmb_filtr_gtu.Items.Count; i++)
                    {
                        if (cmb_filtr_gtu.GetItemChecked(i))
                        {
                            // Each checked item with value v sets bit v-1 of the mask; for
                            // example, checking items with values 1 and 3 gives 1 + 4 = 5.
                            // Math.Pow returns a double, so the result is cast back to long.
                            gtu = gtu + (long)Math.Pow(2, (long)(cmb_filtr_gtu.Items[i] as System.Data.DataRowView)[cmb_filtr_gtu.ValueMember] - 1);
                        }
                    }
                }
                if (chb_filtr_odp.Checked)
                {
                    odp = 0;
                    for (int i = 0; i < cmb_filtr_odp.Items.Count; i++)
                    {
                        if (cmb_filtr_odp.GetItemChecked(i))
                        {
                            // Same encoding as the GTU mask: ticking values 2 and 4 gives 2 + 8 =
                            // 10.
                            odp = odp + (long)Math.Pow(2, (long)(cmb_filtr_odp.Items[i] as System.Data.DataRowView)[cmb_filtr_odp.ValueMember] - 1);
                        }
                    }
                }

                // Combo boxes whose SelectedValue is not a long, for example with nothing chosen,
                // pass 0. The date range is passed only when its checkbox is on, otherwise both
                // ends are null. Tri-state checkboxes pass null when indeterminate, true when
                // checked and false when unchecked.
                App.OknoGlowne.ShowMdiChildForm<frm_ewd_suma>(new frm_ewd_suma(DokTyp,
                    cmb_filtr_okres.SelectedValue is long ? (long)cmb_filtr_okres.SelectedValue : 0,
                    chb_filtr_data_ewd.Checked ? dtp_filtr_data_ewd_od.Value : (DateTime?)null,
                    chb_filtr_data_ewd.Checked ? dtp_filtr_data_ewd_do.Value : (DateTime?)null,
                    cmb_filtr_typ_rej.SelectedValue is long ? (long)cmb_filtr_typ_rej.SelectedValue : 0,
                    cmb_filtr_typ_vat.SelectedValue is long ? (long)cmb_filtr_typ_vat.SelectedValue : 0,
                    0,
                    cmb_filtr_opis.SelectedItemID,
                    cmb_filtr_typ.SelectedValue is long ? (long)cmb_filtr_typ.SelectedValue : 0,
                    cmb_filtr_typ_ksi.SelectedValue is long ? (long)cmb_filtr_typ_ksi.SelectedValue : 0,
                    null,
                    this.filtr_chb_dokwew.CheckState == CheckState.Indeterminate ? (bool?)null : (this.filtr_chb_dokwew.CheckState == CheckState.Checked),
                    null,
                    null,
                    null,
                    this.filtr_chb_czy_waluta.Checked,
                    selectedrows,
                    null,
                    0,
                    this.filtr_chb_czy_vat_marza.CheckState == CheckState.Indeterminate ? (bool?)null : (this.filtr_chb_czy_vat_marza.CheckState == CheckState.Checked),
                    null,
                    null,
                    0,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    gtu, odp, cmb_filtr_ods.SelectedValue is long ? (long)cmb_filtr_ods.SelectedValue : 0
                    ), this);
            }
        }
        public long OkresId
        {
            get
            {
                // Falls back to 0 when no period with a long value is selected, the same rule the
                // summary button uses.
                return cmb_filtr_okres.SelectedValue is long ? (long)cmb_filtr_okres.SelectedValue : 0;
            }
        }
        public SytaVo.SQL.Typy.DDane DDok
        {
            get
            {
                // A new collection is built on each read from the current grid selection, so it is
                // empty when no rows are selected.
                SytaVo.SQL.Typy.DDane ddok = new SytaVo.SQL.Typy.DDane();
                foreach (DataGridViewRow r in this.dtg_lista.SelectedRows)
                {
                    ddok.Add((long)r.Cells[this.dtg_lista_ewdnag_id.Index].Value);
                }
                return ddok;
            }
        }
        public SytaVo.SQL.Typy.DDane DPoz
        {
            get
            {
                // Always returns a new, empty collection.
                return new SytaVo.SQL.Typy.DDane();
            }
        }
        private void btn_definicje_Click(object sender, System.EventArgs e)
        {
            App.OknoGlowne.ShowMdiChildForm<SytaVo.DokSpr.frm_dok_spr_definicje>(new SytaVo.DokSpr.frm_dok_spr_definicje(), this);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is null when the designer created no components, so the check avoids
            // disposing a missing container.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
