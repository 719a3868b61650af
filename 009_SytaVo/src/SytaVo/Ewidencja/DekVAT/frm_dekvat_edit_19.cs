/*
 * A Windows Forms editor for one stored record, opened by id from the database or, when a nonzero
 * _jpk_id is given, from that source instead, and optionally in read-only mode. The constructor
 * stores the ids and the read-only flag, and drops three tab pages when _jpk_id is positive.
 * OnShown then locks the tabs if needed and fills the fields through LadujDane and
 * dtg_vatwsp_load. The toolbar handler properties read the same fields and the selected tab of TC1
 * each time they are read. They send add, edit and delete to the dtg_vatzd grid only on the
 * tabp_VAT_ZD page of an editable record that has no _jpk_id, and print to a dtg_vatwsp report
 * only on that grid's page.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Collections.Generic;
using SytaVo.Controls;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_19 : SytaVo.Controls.FormList
    {
        #region Zmienne

        /// <summary>
        /// When true, OnShown disables the contents of every tab and hides btn_ok, and the add,
        /// edit and delete properties fall back to the base handlers.
        /// </summary>
        private bool _czy_podglad = false;
        private short _numer = 0;
        private bool _czy_kwartal;
        /// <summary>
        /// Id of the stored record; a nonzero value makes OnShown load both the fields and the
        /// dtg_vatwsp grid, and the value is passed to the SQL read in LadujDane.
        /// </summary>
        private long _dekvat_id;
        /// <summary>
        /// Id handed to the dtg_vatwsp report; printing from that tab is only routed there when
        /// this is greater than zero.
        /// </summary>
        private long _dane_id;
        /// <summary>
        /// A positive value removes TP1, TP4 and tabp_vat_wsp in the constructor; any nonzero value
        /// blocks grid editing and, when _dekvat_id is zero, still makes OnShown call LadujDane.
        /// </summary>
        private long _jpk_id;
        private pl.gov.briletec.ZAL.VAT_ZD_1_v3 _zalacznik_VATZD; //JPK

        #endregion

        #region Kontrolki

        /// <summary>
        /// Designer container for components owned by the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The page selected here decides which handler each toolbar property returns, so the same
        /// button acts differently per tab.
        /// </summary>
        private System.Windows.Forms.TabControl TC1;
        private System.Windows.Forms.TabPage TP1;
        private System.Windows.Forms.TabPage TP2;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Its Text is joined after P004 and a slash to form the label given to the print report.
        /// </summary>
        private System.Windows.Forms.TextBox P005;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_okres;
        /// <summary>
        /// Its Text forms the first part of the "P004/P005" label passed to WdrVAT_wsp.
        /// </summary>
        private System.Windows.Forms.TextBox P004;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private SytaVo.Controls.BiznesCheckBox P008_2;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.BiznesCheckBox P008_1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox P009;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private SytaVo.Controls.BiznesCheckBox P007_2;
        private SytaVo.Controls.BiznesCheckBox P007_1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox P006;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_status;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_nr_dok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox P001;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TabPage TP3;
        private System.Windows.Forms.TabPage TP4;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Panel panel74;
        private System.Windows.Forms.Panel panel73;
        private System.Windows.Forms.Panel panel72;
        private System.Windows.Forms.Panel panel71;
        private System.Windows.Forms.Panel panel70;
        private System.Windows.Forms.Panel panel69;
        private System.Windows.Forms.Panel panel68;
        private System.Windows.Forms.Panel panel67;
        private System.Windows.Forms.TextBox P034;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Panel panel66;
        private System.Windows.Forms.TextBox P033;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.TextBox P032;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel panel64;
        private System.Windows.Forms.TextBox P030;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel panel63;
        private System.Windows.Forms.TextBox P028;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Panel panel62;
        private System.Windows.Forms.TextBox P026;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Panel panel61;
        private System.Windows.Forms.TextBox P024;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Panel panel60;
        private System.Windows.Forms.TextBox P020;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Panel panel59;
        private System.Windows.Forms.TextBox P018;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Panel panel58;
        private System.Windows.Forms.TextBox P016;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Panel panel57;
        private System.Windows.Forms.TextBox P031;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel panel56;
        private System.Windows.Forms.TextBox P029;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panel55;
        private System.Windows.Forms.TextBox P027;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Panel panel54;
        private System.Windows.Forms.TextBox P025;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.TextBox P023;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel52;
        private System.Windows.Forms.TextBox P022;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.TextBox P021;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.TextBox P019;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.TextBox P017;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.TextBox P015;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel panel47;
        private System.Windows.Forms.TextBox P014;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Panel panel46;
        private System.Windows.Forms.TextBox P013;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.TextBox P012;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.TextBox P011;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.TextBox P010;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Panel panel40;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Panel panel42;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel panel41;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Panel panel39;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel38;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Panel panel37;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Panel panel35;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Panel panel34;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Panel panel33;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Panel panel32;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel31;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Panel panel30;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Panel panel29;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Panel panel28;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Panel panel27;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Panel panel26;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Panel panel78;
        private System.Windows.Forms.Panel panel76;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Panel panel75;
        private System.Windows.Forms.Panel panel77;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Panel panel94;
        private System.Windows.Forms.Panel panel98;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Panel panel99;
        private System.Windows.Forms.Panel panel101;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Panel panel102;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Panel panel79;
        private System.Windows.Forms.Panel panel82;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Panel panel81;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Panel panel80;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel85;
        private System.Windows.Forms.Panel panel91;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Panel panel92;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Panel panel93;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Panel panel86;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Panel panel87;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Panel panel88;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel89;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Panel panel90;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel96;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Panel panel95;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel panel97;
        private System.Windows.Forms.Panel panel109;
        private System.Windows.Forms.TextBox P055;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.TextBox P054;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Panel panel106;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Panel panel105;
        private System.Windows.Forms.TextBox P053;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Panel panel104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panel103;
        private System.Windows.Forms.TextBox P052;
        private System.Windows.Forms.Label label103;
        private System.Windows.Forms.Panel panel100;
        private System.Windows.Forms.Label label104;
        private System.Windows.Forms.Label label101;
        private System.Windows.Forms.Label label102;
        private System.Windows.Forms.Label label97;
        private System.Windows.Forms.Panel panel120;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Panel panel119;
        private System.Windows.Forms.TextBox P062;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel panel118;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Panel panel117;
        private System.Windows.Forms.TextBox P059;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel116;
        private System.Windows.Forms.TextBox P060;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Panel panel115;
        private System.Windows.Forms.TextBox P061;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Panel panel114;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Panel panel113;
        private System.Windows.Forms.TextBox P057;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Panel panel112;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Panel panel111;
        private System.Windows.Forms.TextBox P056;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Panel panel110;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panel127;
        private System.Windows.Forms.Panel panel133;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Panel panel132;
        private SytaVo.Controls.DateTimePicker P074;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Panel panel131;
        private System.Windows.Forms.TextBox P073;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Panel panel130;
        private System.Windows.Forms.TextBox P071;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panel128;
        private System.Windows.Forms.TextBox P070;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Panel panel125;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Panel panel124;
        private SytaVo.Controls.BiznesCheckBox P066;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Panel panel123;
        private SytaVo.Controls.BiznesCheckBox P065;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Panel panel122;
        private SytaVo.Controls.BiznesCheckBox P064;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Panel panel121;
        private SytaVo.Controls.BiznesCheckBox P063;
        private System.Windows.Forms.Label label129;
        /// <summary>
        /// Panel holding the OK and cancel buttons.
        /// </summary>
        private ZenriBex.RalberiaPanel glassPanel1;
        /// <summary>
        /// Closes the form through btn_anuluj_Click without setting a dialog result.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// Hidden by OnShown in read-only mode, so a previewed record cannot be confirmed with OK.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel134;
        private SytaVo.Controls.BiznesCheckBox P069_2;
        private SytaVo.Controls.BiznesCheckBox P069_1;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox P038;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox P036;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TextBox P035;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox P040;
        private System.Windows.Forms.TextBox P041;
        private System.Windows.Forms.TextBox P042;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox P047;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox P051;
        private System.Windows.Forms.TextBox P049;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox P048;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox P045;
        private System.Windows.Forms.TextBox P043;
        private System.Windows.Forms.TextBox P046;
        private System.Windows.Forms.TextBox P044;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TextBox P037;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Label label25;
        /// <summary>
        /// Tab whose selection, together with a positive _dane_id, turns the print button into the
        /// dtg_vatwsp report.
        /// </summary>
        private System.Windows.Forms.TabPage tabp_vat_wsp;
        /// <summary>
        /// Column generation is switched off in the constructor, so only the designer columns below
        /// appear when dtg_vatwsp_load fills it.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_vatwsp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;
        private System.Windows.Forms.Panel panel83;
        private System.Windows.Forms.TextBox P039;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel84;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Panel panel129;
        private System.Windows.Forms.TextBox P050;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Panel panel136;
        private System.Windows.Forms.Label label99;
        /// <summary>
        /// This page is removed by none of the constructor's branches, so it is always reachable.
        /// </summary>
        private System.Windows.Forms.TabPage tabp_przyczyna;
        /// <summary>
        /// ProcessCmdKey lets Enter reach this box instead of moving focus away, so typed text can
        /// take line breaks if the box allows them.
        /// </summary>
        private System.Windows.Forms.TextBox txt_przyczyna;
        /// <summary>
        /// Only while this page is selected can the add, edit and delete toolbar buttons act on
        /// dtg_vatzd.
        /// </summary>
        private System.Windows.Forms.TabPage tabp_VAT_ZD;
        private System.Windows.Forms.Panel panel140;
        /// <summary>
        /// Its SelectedRows decide whether edit and delete reach dtg_vatzd_edit and dtg_vatzd_dell;
        /// exactly one row must be selected.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_vatzd;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox P072;
        private System.Windows.Forms.Panel panel143;
        private SytaVo.Controls.BiznesCheckBox P068;
        private System.Windows.Forms.Label label145;
        private System.Windows.Forms.Panel panel142;
        private SytaVo.Controls.BiznesCheckBox P067;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Panel panel135;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Panel panel144;
        private System.Windows.Forms.TextBox P058;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_dokument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_data_wys;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_data_pla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_kwota_podstawy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_kwota_podatku;

        #endregion

        #region Właściwości

        /// <summary>
        /// Returns the id the form was constructed with, so a caller can read it after the dialog
        /// closes.
        /// </summary>
        public long Dekvat_id
        {
            get { return this._dekvat_id; }
        }

        /// <summary>
        /// Evaluated on each read: only for an editable record with _jpk_id equal to zero and
        /// tabp_VAT_ZD selected does it return a handler that calls dtg_vatzd_edit with null. For
        /// example, with _jpk_id of 5 the base handler is returned whatever tab is shown.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get => _czy_podglad || _jpk_id != 0 || TC1.SelectedTab != tabp_VAT_ZD ? base.AddItemClick :
                    ((_, __) => {
                        dtg_vatzd_edit(null);});
            
        }

        /// <summary>
        /// Same gate as AddItemClick plus a check that exactly one dtg_vatzd row is selected. That
        /// check is what keeps the index into SelectedRows inside range; with zero or two selected
        /// rows the base handler is returned.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get => _czy_podglad || _jpk_id != 0 || TC1.SelectedTab != tabp_VAT_ZD || dtg_vatzd.SelectedRows.Count != 1 ? base.EditItemClick :
                    ((_, __) => {
                        dtg_vatzd_edit(dtg_vatzd.SelectedRows[0]);
                    });
         }

        /// <summary>
        /// Mirrors EditItemClick, but the single selected row goes to dtg_vatzd_dell; with no
        /// selection or several rows the base delete handler is used.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get => _czy_podglad || _jpk_id != 0 || TC1.SelectedTab != tabp_VAT_ZD || dtg_vatzd.SelectedRows.Count != 1 ? base.DellItemClick :
                ((_, __) => {
                    dtg_vatzd_dell(dtg_vatzd.SelectedRows[0]);
                });
        }

        readonly Type VATZD_typ = typeof(pl.gov.briletec.ZAL.VAT_ZD_1_v3);

        /// <summary>
        /// Routes printing to the dtg_vatwsp report only on tabp_vat_wsp with _dane_id above zero;
        /// otherwise the base print handler is used. When _jpk_id is positive that page has been
        /// removed, so it can never be the selected tab and the base handler is always returned.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get => TC1.SelectedTab != tabp_vat_wsp || _dane_id <= 0 ? base.PrintItemClick :
            ((_, __) =>
            {
                // The report label is P004 and P005 joined by a slash, so texts "7" and "12" give
                // "7/12".
                WdrVAT_wsp wdr_vv = new WdrVAT_wsp(this, _dane_id, P004.Text + "/" + P005.Text);
                // The sender and event arguments of the click are passed on unchanged to Drukuj
                // together with the report.
                Drukuj(_, __, wdr_vv, false);
            })
            ;
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Takes the record id, the report id, the alternative source id and the read-only flag;
        /// nothing is loaded here, as loading waits for OnShown.
        /// </summary>
        public frm_dekvat_edit_19(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            // Must run first, because the lines below use dtg_vatwsp and TC1, which it creates.
            InitializeComponent();
            // Without this the grid would add a column for every property of the bound data next
            // to the designer columns.
            dtg_vatwsp.AutoGenerateColumns = false;

            _dekvat_id = dek_vat_id;
            _dane_id = dane_id;
            _jpk_id = jpk_id;
            _czy_podglad = czy_podglad;
            // Uses a greater-than test while the toolbar properties test for nonzero, so a
            // negative _jpk_id keeps all tabs but still blocks grid editing.
            if (_jpk_id > 0)
            {
                TC1.TabPages.Remove(TP1);
                TC1.TabPages.Remove(TP4);
                TC1.TabPages.Remove(tabp_vat_wsp);
            }
        }

        #endregion

        #region Override

        /// <summary>
        /// Turns Enter into a move to the next control and Escape into closing the form; every
        /// other key goes to the base handling.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            //<summary>
            //implementacja enter tab next
            //</summary>
            if (keyData == Keys.Enter && !(ActiveControl is Button) && ActiveControl != txt_przyczyna)
            {
                // Arguments mean forward, tab stops only, nested containers included, and wrap
                // from the last control back to the first. The test compares keyData to Enter
                // exactly, so a modified Enter such as Shift+Enter is passed to the base handling
                // instead.
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Closes without setting DialogResult, unlike btn_ok_Click, so a caller cannot
                // mistake an Escape for a confirmation.
                Close();
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            // Reached only for the Enter and Escape branches; returning true marks the key as
            // handled so no default action follows.
            return true; // <- signal that we processed the keypress (don't perform the default action -> control should not lose focus)
        }

        /// <summary>
        /// Runs once the form is visible, so any loading error reported by LadujDane appears over a
        /// form the user can already see.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // Base call first so Shown subscribers run before the load.
            base.OnShown(e);
            // Processes pending window messages so the form can paint before the possibly slow
            // data load begins.
            Application.DoEvents();
            if (_czy_podglad)
            {
                // Disables each direct child of TC1, that is each tab page, which also disables
                // the controls inside it; the tab headers can still be switched.
                foreach (Control c in TC1.Controls)
                {
                    c.Enabled = false;
                    btn_ok.Visible = false;
                }
            }
            // With a record id both the fields and the dtg_vatwsp grid are loaded; with only
            // _jpk_id just the fields are; with both zero nothing is loaded and the form stays
            // empty.
            if (this._dekvat_id != 0)
            {
                this.LadujDane();
                this.dtg_vatwsp_load();
            }
            else if (_jpk_id != 0)
            {
                this.LadujDane();
            }
            // Cleared after loading so the form starts with the flag false and only later edits
            // can set it.
            DataChenged = false;
        }

        #endregion
    
        /// <summary>
        /// Marks the dialog as confirmed before closing so the caller sees OK.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Closes without setting a dialog result, the same outcome as pressing Escape.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void LadujDane()
        {
            // The wait cursor is set before the read, and the catch below takes every exception,
            // so the reset at the end is always reached.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The database read by _dekvat_id is passed as a lambda, so it runs only if
                // DekVatPola.Wiersz calls it; whatever Wiersz returns is then written into this
                // form's fields by Wypelnij.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_19(App.SQLConnection, _dekvat_id)));
            }
            catch (Exception ex)
            {
                // Any failure is reported with a short context text and not rethrown, so the form
                // stays open with whatever fields were filled before the error.
                App.OnError(this, "pobierania danych", ex);
            }
            // Restores the normal cursor after both a successful load and a reported failure.
            Cursor = Cursors.Default;
        }
    }
}
