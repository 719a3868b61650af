/*
 * Edits or previews one VAT return in a tabbed form whose input controls carry return field
 * numbers in their names (P001, P008_1, P075 and so on). The constructor stores the return, data
 * and audit-file ids plus a preview flag, and removes five tabs when an audit-file id is given. On
 * first display OnShown locks the tab contents in preview mode, then LadujDane fills the controls
 * through DekVatPola and, for a stored return, the coefficient grid is loaded, after which the
 * changed flag is cleared. The toolbar handlers are picked per tab: add, edit and delete work on
 * the VAT-ZD grid, and print builds the coefficient report.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using ZenriBex;
using pl.gov.briletec.ZAL;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_20 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Preview flag: when true the tab contents are disabled, the OK button is hidden and the
        /// add, edit and delete overrides fall back to the base handlers.
        /// </summary>
        private bool _czy_podglad;
        private Int16 _numer;
        private bool _czy_kwartal;
        /// <summary>
        /// A nonzero _dekvat_id means a stored return whose fields and coefficient grid are loaded
        /// on show. A _jpk_id above zero removes tabs and blocks VAT-ZD editing. A _dane_id above
        /// zero enables the coefficient print.
        /// </summary>
        private long _dekvat_id, _dane_id, _jpk_id;
        private pl.gov.briletec.ZAL.VAT_ZD_1_v3 _zalacznik_VATZD;
        private readonly Type VATZD_typ = typeof(pl.gov.briletec.ZAL.VAT_ZD_1_v3);

        /// <summary>
        /// Read-only; the id is set only by the constructor.
        /// </summary>
        public long Dekvat_id
        {
            get
            {
                return _dekvat_id;
            }
        }

        /// <summary>
        /// The getter picks the handler from the current tab and state each time it is read. Adding
        /// is allowed only outside preview, for a return not tied to an audit file, with the VAT-ZD
        /// tab selected; otherwise the base handler is returned.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD)
                {
                    // A null row asks dtg_vatzd_edit for a new entry rather than a change to an
                    // existing one.
                    return (sender, e) => dtg_vatzd_edit(null);
                }

                return base.AddItemClick;
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // Needs exactly one selected row. With none or several selected, the base handler
                // is used, so editing never has to guess which row is meant.
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD && dtg_vatzd.SelectedRows.Count == 1)
                {
                    return (sender, e) => dtg_vatzd_edit(dtg_vatzd.SelectedRows[0]);
                }

                return base.EditItemClick;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                // Same conditions as editing: one selected VAT-ZD row, no preview and no
                // audit-file id; otherwise the base delete handler is used.
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD && dtg_vatzd.SelectedRows.Count == 1)
                {
                    return (sender, e) => dtg_vatzd_dell(dtg_vatzd.SelectedRows[0]);
                }

                return base.DellItemClick;
            }
        }

        public override EventHandler PrintItemClick
        {
            get
            {
                // Printing is offered only on the coefficient tab and only when a data id exists.
                // That tab is removed when an audit-file id is given, so this branch cannot apply
                // then.
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                {
                    return (sender, e) =>
                    {
                        // The report title joins P004 and P005 with a slash, e.g. "A" and "B" give
                        // "A/B".
                        WdrVAT_wsp wdr = new WdrVAT_wsp(this, _dane_id, P004.Text + "/" + P005.Text);
                        this.Drukuj(sender, e, wdr, false);
                    };
                }

                return base.PrintItemClick;
            }
        }

        /// <summary>
        /// Only stores the ids and adjusts the tabs; no data is read until the form is shown.
        /// </summary>
        public frm_dekvat_edit_20(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            this.InitializeComponent();

            // Stops the grid from adding a column for every property of its data source, so only
            // the designer columns (name, three amounts and the bold marker) appear.
            dtg_vatwsp.AutoGenerateColumns = false;

            _dekvat_id = dek_vat_id;
            _dane_id = dane_id;
            _jpk_id = jpk_id;
            _czy_podglad = czy_podglad;

            // A return built from an audit file keeps only the tabs left after these removals. The
            // VAT-ZD tab goes too, which matches the _jpk_id check in the add, edit and delete
            // overrides.
            if (_jpk_id > 0)
            {
                TC1.TabPages.Remove(TP1);
                TC1.TabPages.Remove(TP4);
                TC1.TabPages.Remove(this.tabp_przyczyna);
                TC1.TabPages.Remove(tabp_vat_wsp);

                TC1.TabPages.Remove(tabp_VAT_ZD);
            }
        }

        /// <summary>
        /// Enter works like Tab, and Escape closes the form. Any other key goes to the base
        /// handling unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Focus moves forward through tab-stop controls, nested ones included, and wraps at
            // the end. Buttons are excluded so Enter still presses them, and txt_przyczyna so the
            // reason box keeps Enter for its own text.
            if (keyData == Keys.Return && !(this.ActiveControl is Button) && this.ActiveControl != this.txt_przyczyna)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Close without setting DialogResult, so a dialog caller gets Cancel, the same as
                // the cancel button.
                this.Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Returning true marks Enter or Escape as handled so the focused control never
            // receives it.
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets the form finish painting before the possibly slow load below starts.
            Application.DoEvents();

            // The loop disables every direct child of TC1, that is each tab page, which disables
            // everything on those pages at once.
            if (_czy_podglad)
            {
                foreach (Control ctl in TC1.Controls)
                {
                    ctl.Enabled = false;
                    this.btn_ok.Visible = false;
                }
            }

            // A stored return loads both its fields and the coefficient grid. A return from an
            // audit file loads only the fields. With both ids zero, nothing is loaded and the
            // controls keep their designer values.
            if (_dekvat_id != 0)
            {
                LadujDane();
                this.dtg_vatwsp_load();
            }
            else if (_jpk_id != 0)
            {
                LadujDane();
            }

            // Cleared after loading so that values filled in by code are not taken as user edits.
            this.DataChenged = false;
        }

        private IContainer components;
        private TabControl TC1;
        private TabPage TP1;
        private TabPage TP2;
        private Panel panel21;
        private Panel panel8;
        private Label label6;
        private TextBox P005;
        private Panel panel7;
        private Label label_okres;
        private TextBox P004;
        private Panel panel4;
        private Panel panel6;
        private SytaVo.Controls.BiznesCheckBox P008_2;
        private Label label11;
        private SytaVo.Controls.BiznesCheckBox P008_1;
        private Panel panel5;
        private TextBox P009;
        private Label label10;
        private Label label13;
        private Label label12;
        private Panel panel1;
        private Panel panel3;
        private SytaVo.Controls.BiznesCheckBox P007_2;
        private SytaVo.Controls.BiznesCheckBox P007_1;
        private Label label9;
        private Panel panel2;
        private TextBox P006;
        private Label label8;
        private Label label7;
        private Label label4;
        private TextBox tb_status;
        private Label label3;
        private TextBox tb_nr_dok;
        private Label label2;
        private TextBox P001;
        private Label label1;
        private TabPage TP3;
        private TabPage TP4;
        private Panel panel23;
        private Panel panel22;
        private Panel panel74;
        private Panel panel73;
        private Panel panel72;
        private Panel panel71;
        private Panel panel70;
        private Panel panel69;
        private Panel panel68;
        private Panel panel67;
        private TextBox P034;
        private Label label71;
        private Panel panel66;
        private TextBox P033;
        private Label label70;
        private Panel panel65;
        private TextBox P032;
        private Label label69;
        private Panel panel64;
        private TextBox P030;
        private Label label68;
        private Panel panel63;
        private TextBox P028;
        private Label label67;
        private Panel panel62;
        private TextBox P026;
        private Label label66;
        private Panel panel61;
        private TextBox P024;
        private Label label65;
        private Panel panel60;
        private TextBox P020;
        private Label label64;
        private Panel panel59;
        private TextBox P018;
        private Label label63;
        private Panel panel58;
        private TextBox P016;
        private Label label62;
        private Panel panel57;
        private TextBox P031;
        private Label label61;
        private Panel panel56;
        private TextBox P029;
        private Label label60;
        private Panel panel55;
        private TextBox P027;
        private Label label59;
        private Panel panel54;
        private TextBox P025;
        private Label label58;
        private Panel panel53;
        private TextBox P023;
        private Label label57;
        private Panel panel52;
        private TextBox P022;
        private Label label56;
        private Panel panel51;
        private TextBox P021;
        private Label label55;
        private Panel panel50;
        private TextBox P019;
        private Label label54;
        private Panel panel49;
        private TextBox P017;
        private Label label53;
        private Panel panel48;
        private TextBox P015;
        private Label label52;
        private Panel panel47;
        private TextBox P014;
        private Label label51;
        private Panel panel46;
        private TextBox P013;
        private Label label50;
        private Panel panel45;
        private TextBox P012;
        private Label label49;
        private Panel panel44;
        private TextBox P011;
        private Label label48;
        private Panel panel43;
        private TextBox P010;
        private Label label47;
        private Panel panel40;
        private Label label44;
        private Panel panel42;
        private Label label46;
        private Panel panel41;
        private Label label45;
        private Panel panel39;
        private Label label43;
        private Panel panel38;
        private Label label42;
        private Panel panel37;
        private Label label40;
        private Panel panel35;
        private Label label38;
        private Panel panel34;
        private Label label37;
        private Panel panel33;
        private Label label36;
        private Panel panel32;
        private Label label35;
        private Panel panel31;
        private Label label34;
        private Panel panel30;
        private Label label33;
        private Panel panel29;
        private Label label32;
        private Panel panel28;
        private Label label31;
        private Panel panel27;
        private Label label30;
        private Panel panel26;
        private Label label29;
        private Panel panel25;
        private Label label41;
        private Label label28;
        private Panel panel24;
        private Label label27;
        private Label label26;
        private Panel panel78;
        private Panel panel76;
        private Label label73;
        private Panel panel75;
        private Panel panel77;
        private Label label74;
        private Label label72;
        private Panel panel94;
        private Panel panel98;
        private Label label95;
        private Panel panel99;
        private Panel panel101;
        private Label label98;
        private Panel panel102;
        private Label label100;
        private Panel panel79;
        private Panel panel82;
        private Label label81;
        private Panel panel81;
        private Label label79;
        private Panel panel80;
        private Label label78;
        private Label label77;
        private Label label76;
        private Panel panel85;
        private Panel panel91;
        private Label label87;
        private Panel panel92;
        private Label label90;
        private Panel panel93;
        private Label label91;
        private Panel panel86;
        private Label label83;
        private Panel panel87;
        private Label label84;
        private Panel panel88;
        private Label label85;
        private Panel panel89;
        private Label label86;
        private Panel panel90;
        private Label label88;
        private Label label89;
        private Label label75;
        private Panel panel96;
        private Label label94;
        private Panel panel95;
        private Label label93;
        private Label label92;
        private Panel panel97;
        private Panel panel109;
        private TextBox P055;
        private Label label113;
        private Panel panel108;
        private Label label115;
        private Panel panel107;
        private TextBox P054;
        private Label label112;
        private Panel panel106;
        private Label label109;
        private Label label110;
        private Label label111;
        private Panel panel105;
        private TextBox P053;
        private Label label108;
        private Panel panel104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Panel panel103;
        private TextBox P052;
        private Label label103;
        private Panel panel100;
        private Label label104;
        private Label label101;
        private Label label102;
        private Label label97;
        private Panel panel120;
        private Label label127;
        private Panel panel119;
        private TextBox P062;
        private Label label126;
        private Panel panel118;
        private Label label125;
        private Panel panel117;
        private TextBox P059;
        private Label label124;
        private Panel panel116;
        private TextBox P060;
        private Label label123;
        private Panel panel115;
        private TextBox P061;
        private Label label122;
        private Panel panel114;
        private Label label121;
        private Panel panel113;
        private TextBox P057;
        private Label label120;
        private Panel panel112;
        private Label label119;
        private Panel panel111;
        private TextBox P056;
        private Label label118;
        private Panel panel110;
        private Label label114;
        private Label label116;
        private Label label117;
        private Panel panel127;
        private Panel panel133;
        private Label label143;
        private Panel panel132;
        private SytaVo.Controls.DateTimePicker P075;
        private Label label142;
        private Panel panel131;
        private TextBox P074;
        private Label label141;
        private Panel panel130;
        private TextBox P072;
        private Label label135;
        private Panel panel128;
        private TextBox P071;
        private Label label134;
        private Label label140;
        private Panel panel125;
        private Label label137;
        private Label label138;
        private Panel panel124;
        private SytaVo.Controls.BiznesCheckBox P066;
        private Label label132;
        private Panel panel123;
        private SytaVo.Controls.BiznesCheckBox P065;
        private Label label131;
        private Panel panel122;
        private SytaVo.Controls.BiznesCheckBox P064;
        private Label label130;
        private Panel panel121;
        private SytaVo.Controls.BiznesCheckBox P063;
        private Label label129;
        private RalberiaPanel glassPanel1;
        private RalberiaPanelButton btn_anuluj;
        private RalberiaPanelButton btn_ok;
        private Panel panel134;
        private SytaVo.Controls.BiznesCheckBox P070_2;
        private SytaVo.Controls.BiznesCheckBox P070_1;
        private Label label15;
        private Panel panel17;
        private TextBox P038;
        private Label label20;
        private Panel panel16;
        private TextBox P036;
        private Label label19;
        private Panel panel15;
        private Label label18;
        private Panel panel14;
        private TextBox P035;
        private Label label17;
        private Panel panel13;
        private Label label16;
        private Panel panel12;
        private Panel panel11;
        private Label label5;
        private TextBox P040;
        private TextBox P041;
        private TextBox P042;
        private Panel panel18;
        private TextBox P047;
        private Label label21;
        private Panel panel19;
        private Label label22;
        private TextBox P051;
        private TextBox P049;
        private Label label23;
        private TextBox P048;
        private Label label96;
        private TextBox P045;
        private TextBox P043;
        private TextBox P046;
        private TextBox P044;
        private Panel panel20;
        private TextBox P037;
        private Label label24;
        private Panel panel36;
        private Label label25;
        private TabPage tabp_vat_wsp;
        private RalberiaGrid dtg_vatwsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;
        private Panel panel83;
        private TextBox P039;
        private Label label39;
        private Panel panel84;
        private Label label80;
        private Panel panel129;
        private TextBox P050;
        private Label label82;
        private Panel panel136;
        private Label label99;
        private TabPage tabp_przyczyna;
        private TextBox txt_przyczyna;
        private TabPage tabp_VAT_ZD;
        private Panel panel140;
        private RalberiaGrid dtg_vatzd;
        private Label label149;
        private TextBox P073;
        private Panel panel143;
        private SytaVo.Controls.BiznesCheckBox P068;
        private Label label145;
        private Panel panel142;
        private SytaVo.Controls.BiznesCheckBox P067;
        private Label label128;
        private Panel panel135;
        private Label label144;
        private Panel panel144;
        private TextBox P058;
        private Label label148;
        private DataGridViewTextBoxColumn dtg_vatzd_lp;
        private DataGridViewTextBoxColumn dtg_vatzd_nazwa;
        private DataGridViewTextBoxColumn dtg_vatzd_nip;
        private DataGridViewTextBoxColumn dtg_vatzd_dokument;
        private DataGridViewTextBoxColumn dtg_vatzd_data_wys;
        private DataGridViewTextBoxColumn dtg_vatzd_data_pla;
        private DataGridViewTextBoxColumn dtg_vatzd_kwota_podstawy;
        private DataGridViewTextBoxColumn dtg_vatzd_kwota_podatku;
        private Panel panel9;
        private SytaVo.Controls.BiznesCheckBox P069;
        private Label label14;
    
        /// <summary>
        /// The field number from a control name: "P010" gives "10", "P008_1" gives "8_1"; a name
        /// not starting with "P" gives "".
        /// </summary>
        private string getPoleNumer(Control control)
        {
            // TrimStart drops only leading zeros: "P100" gives "100", while "P000" gives an empty
            // string.
            return control.Name.StartsWith("P") ? control.Name.Remove(0, 1).TrimStart('0') : "";
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The result is set before closing so a caller waiting on ShowDialog receives OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // No result is set, so a dialog caller receives Cancel.
            Close();
        }

        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void LadujDane()
        {
            // The cursor is reset after the catch, so it returns to normal whether loading
            // succeeds or fails.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Wiersz receives the audit-file id and a delegate that reads the stored return by
                // _dekvat_id. The query runs only if Wiersz calls that delegate, and Wypelnij then
                // writes the resulting row into this form's controls.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_20(App.SQLConnection, _dekvat_id)));
            }
            catch (Exception ex)
            {
                // A failure is reported with this form as owner and is not rethrown. The controls
                // keep whatever values they had, and OnShown still goes on to load the grid and
                // clear the changed flag.
                App.OnError(this, "pobierania danych", ex);
            }
            Cursor = Cursors.Default;
        }
    }
}
