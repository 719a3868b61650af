/*
 * Reads the document list's filter controls into a detached filter row, and exposes the IDs of the
 * rows selected in the document grid and the position grid. It also tracks which single document
 * or position is the current attribute object, and raises SelectedAtrObiektChanged when that
 * changes. Other parts fill the shift combo and open a correspondence editor for the selected
 * document, reloading the list after an OK close. The attribute state in AtrDane_id and
 * AtrCzyObiektPoz is read and rewritten by OnSelectedAtrObiektChanged on every call.
 */
using System;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;
using IReports;
using SytaVo.SQL.Typy;


namespace SytaVo.DokSpr
{
    public partial class frm_dok_spr_lista : FormList, IRaportForm, SytaVo.Controls.SysRunInterface, miroTra.Classes.IObiektAtr
    {
        /// <summary>
        /// Hands out the _reports collection as it is.
        /// </summary>
        public IEnumerable<RaportFormPoz> Reports
        {
            get { return _reports; }
        }

        public event ReportsEventHandler ReportsChanged;

        /// <summary>
        /// Creates a fresh dataset and takes a new row from its filtry table without adding it to
        /// the table, so each call returns an independent row.
        /// </summary>
        private ds_dokspr.filtryRow GetFiltry()
        {
            ds_dokspr ds = new ds_dokspr();
            ds_dokspr.filtryRow filtr = ds.filtry.NewfiltryRow();
            filtr.rodzaj = cmb_filtr_rodzaj.Text;
            filtr.okres_pod_doch = cmb_filtr_okres_pod.Text;
            filtr.okres_pod_vat = cmb_filtr_okres_vat.Text;
            // Tri-state check boxes map to numbers: Indeterminate gives 2, Checked gives 1,
            // Unchecked gives 0. So a grayed "paragon" box stores 2 and a ticked one stores 1; the
            // same mapping is used for the next five flags.
            filtr.paragon = (Int16)(chb_filtr_czy_paragon.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_paragon.CheckState == CheckState.Checked ? 1 : 0));
            filtr.korekta = (Int16)(chb_filtr_czy_korekta.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_korekta.CheckState == CheckState.Checked ? 1 : 0));
            filtr.zaliczka = (Int16)(chb_filtr_czy_zaliczka.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_zaliczka.CheckState == CheckState.Checked ? 1 : 0));
            filtr.faktura = (Int16)(chb_filtr_czy_faktura.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_faktura.CheckState == CheckState.Checked ? 1 : 0));
            filtr.skorygowany = (Int16)(chb_filtr_czy_skoryg.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_skoryg.CheckState == CheckState.Checked ? 1 : 0));
            filtr.zafiskalizowany = (Int16)(chb_filtr_czy_fisk.CheckState == CheckState.Indeterminate ? 2 : (chb_filtr_czy_fisk.CheckState == CheckState.Checked ? 1 : 0));
            filtr.towar = cmb_filtr_poz_towar.Text;
            filtr.towar_rodzaj = cmb_filtr_poz_towar_rodzaj.Text;
            filtr.handlowiec = cmb_filtr_poz_handlowiec.Text;
            filtr.magazyn = cmb_filtr_poz_magazyn.Text;
            filtr.typ_vat = cmb_filtr_poz_typ_vat.Text;
            filtr.rejestr_vat = cmb_filtr_poz_typ_rej.Text;
            // A date range is copied only when its enabling check box is ticked, otherwise both
            // ends keep the row's default; the same holds for the three ranges below.
            if (chb_filtr_data_spr.Checked)
            {
                filtr.data_sp_od = dtp_filtr_data_spr_od.Value;
                filtr.data_sp_do = dtp_filtr_data_spr_do.Value;
            }
            if (chb_filtr_data_ksi.Checked)
            {
                filtr.data_ks_od = dtp_filtr_data_ksi_od.Value;
                filtr.data_ks_do = dtp_filtr_data_ksi_do.Value;
            }
            if (chb_filtr_data_wys.Checked)
            {
                filtr.data_wys_od = dtp_filtr_data_wys_od.Value;
                filtr.data_wys_do = dtp_filtr_data_wys_do.Value;
            }
            if (chb_filtr_data_pla.Checked)
            {
                filtr.data_pl_od = dtp_filtr_data_pla_od.Value;
                filtr.data_pl_do = dtp_filtr_data_pla_do.Value;
            }
            return filtr;
        }

        /// <summary>
        /// Returns 0 whenever the selected value of the VAT-period combo is not a boxed long,
        /// including when nothing is selected.
        /// </summary>
        public long OkresId
        {
            get
            {
                if (cmb_filtr_okres_pod.SelectedValue is long)
                    return (long)cmb_filtr_okres_pod.SelectedValue;
                return 0;
            }
        }

        /// <summary>
        /// Collects the document ID of every selected row in dtg_lista, giving an empty set when
        /// none is selected; each ID cell must hold a boxed long for the cast.
        /// </summary>
        public DDane DDok
        {
            get
            {
                DDane d = new DDane();
                foreach (DataGridViewRow r in dtg_lista.SelectedRows)
                {
                    d.Add((long)r.Cells[dtg_lista_dokspr_id.Index].Value);
                }
                return d;
            }
        }

        /// <summary>
        /// Same as DDok, but for the selected rows of the position grid.
        /// </summary>
        public DDane DPoz
        {
            get
            {
                DDane d = new DDane();
                foreach (DataGridViewRow r in dtg_poz.SelectedRows)
                {
                    d.Add((long)r.Cells[dtg_poz_dokpoz_id.Index].Value);                  
                }
                return d;
            }
        }

        public Boolean ShowEditForm { get { return showObiektAttr; } }
        public Int64 AtrDane_id { get; set; }
        public Boolean AtrCzyObiektPoz { get; set; }
        public event EventHandler SelectedAtrObiektChanged;

        /// <summary>
        /// Works out whether the position grid is the active control and takes the ID of the
        /// selected row in that grid. The ID stays 0 unless exactly one row is selected, so
        /// selecting two rows yields 0.
        /// </summary>
        private void OnSelectedAtrObiektChanged(Object sender, EventArgs e, Boolean force = false)
        {
            Int64 daneid = 0;
            Boolean poz = false;
            if (SelectedAtrObiektChanged != null)
            {
                poz = GetActiveControl() == dtg_poz;
                if (poz)
                {
                    if (dtg_poz.SelectedRows.Count == 1)
                        daneid = (Int64)dtg_poz.SelectedRows[0].Cells[dtg_poz_dokpoz_id.Index].Value;
                }
                else
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                        daneid = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value;
                }

                // The event fires only when the grid or the ID differs from the stored pair,
                // unless force is set, in which case it fires anyway.
                if (poz != AtrCzyObiektPoz || daneid != AtrDane_id)
                {
                    AtrDane_id = daneid;
                    AtrCzyObiektPoz = poz;
                    SelectedAtrObiektChanged(this, EventArgs.Empty);
                }
                else if(force)
                    SelectedAtrObiektChanged(this, EventArgs.Empty);
            }
            // The stored pair is updated even when nothing is subscribed, so a later comparison
            // starts from the current selection.
            AtrDane_id = daneid;
            AtrCzyObiektPoz = poz;
        }

        /// <summary>
        /// Shows a wait cursor while the shift combo is filled, then selects value 0. The cursor is
        /// reset on both the success path and the error path.
        /// </summary>
        private void cmb_zmiana_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                ZenriBex.RalberiaSQLConnection conn = App.SQLConnection;
                App.ComboLoad(conn, null, cmb_zmiana);
                cmb_zmiana.SelectedValue = 0;
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania listy zmian !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                
            }
        }       

        /// <summary>
        /// Acts only when exactly one document row is selected. The button's Tag supplies an
        /// existing correspondence ID when it holds an Int64, and 0 otherwise.
        /// </summary>
        private void btn_rej_pism_Click(object sender, EventArgs e)
        {
            if (dtg_lista.SelectedRows.Count == 1)
            {
                Int64 kontrah_koresp_id = 0;
                if (btn_rej_pism.Tag is Int64)
                    kontrah_koresp_id = (Int64)btn_rej_pism.Tag;
                Int64 dokspr_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_dokspr_id.Index].Value;
                Form okno = new SytaVo.Kontrahenci.frm_kores_edit
                    (0,
                    kontrah_koresp_id,
                    DokTyp,
                    dokspr_id,
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString(),
                    (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value,
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_nazwa.Index].Value.ToString(),
                    dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_adres.Index].Value.ToString()
                    );
                
                // The form returned by ShowMdiChildForm replaces okno, so the close handler is
                // attached to the form actually shown.
                okno = App.OknoGlowne.ShowMdiChildForm<Form>(okno);
                okno.FormClosed += (ss, ee) =>
                {
                    // Reloads the list at the same document only after an OK close, and skips it
                    // if this list form was already disposed.
                    if (okno.DialogResult == DialogResult.OK && !this.IsDisposed)
                    {
                        dtg_lista_load(dokspr_id);
                    }
                };
            }
        }

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzany zasób powinien zostać zlikwidowany; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components are released only on an explicit dispose, while the base
            // class is always called.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
