/*
 * Lets the user edit or only view one VAT return in a tabbed WinForms dialog built on FormList.
 * The constructor stores the return id, _dane_id, _jpk_id and the _czy_podglad flag, and removes
 * three tabs when _jpk_id is positive. When the form is first shown, _czy_podglad disables every
 * tab page and hides OK. After that LadujDane fills the fields through DekVatPola, and a stored
 * return also loads the vat_wsp grid. The toolbar handler properties send add, edit and delete to
 * the VAT_ZD grid, and printing to a WdrVAT_wsp report, only while the matching tab is selected
 * and its conditions hold; otherwise the base handlers run.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using SytaVo.Controls;
using Controls = SytaVo.Controls;
using ZenriBex;
using solsaZa.pl;
namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_18 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Set once in the constructor. When true, the add, edit and delete properties always
        /// return the base handlers, and OnShown disables the tab pages and hides the OK button.
        /// </summary>
        bool _czy_podglad;
        short _numer;
        bool _czy_kwartal;
        /// <summary>
        /// Passed to the SQL read in LadujDane. A nonzero value also makes OnShown load the vat_wsp
        /// grid, and it is exposed read-only through Dekvat_id.
        /// </summary>
        long _dekvat_id;
        /// <summary>
        /// Must be positive before the print override builds a WdrVAT_wsp report for this id; at
        /// zero or below, printing falls back to the base handler.
        /// </summary>
        long _dane_id;
        /// <summary>
        /// Any nonzero value blocks add, edit and delete on the VAT_ZD grid. A positive value also
        /// removes TP1, TP4 and tabp_vat_wsp in the constructor. It is the first argument handed to
        /// DekVatPola.Wiersz.
        /// </summary>
        long _jpk_id;
        public long Dekvat_id { get { return _dekvat_id; } }
        readonly Type VATZD_typ = typeof(pl.gov.briletec.ZAL.VAT_ZD_1_v2);
        readonly Type VATZT_typ = typeof(pl.gov.briletec.ZAL.VAT_ZT_v5_2);
        readonly Type VATZZ_typ = typeof(pl.gov.briletec.ZAL.VAT_ZZ_v5_2_1);

        pl.gov.briletec.ZAL.VAT_ZD_1_v2 _zalacznik_VATZD;
        pl.gov.briletec.ZAL.VAT_ZT_v5_2 _zalacznik_VATZT;
        pl.gov.briletec.ZAL.VAT_ZZ_v5_2_1 _zalacznik_VATZZ;

        /// <summary>
        /// The condition is checked each time the getter is read, so the handler returned depends
        /// on the tab selected at that moment. On the VAT_ZD tab, with _czy_podglad false and
        /// _jpk_id zero, the handler calls dtg_vatzd_edit with null in place of a row, which is
        /// what sets adding apart from the edit case below.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD)
                {
                    return (sender, e) =>
                        {
                            // Null stands for "no existing row", unlike EditItemClick, which
                            // passes the selected row.
                            this.dtg_vatzd_edit(null);
                        };
                }
                else
                {
                    return base.AddItemClick;
                }
            }
        }
        /// <summary>
        /// Same gate as AddItemClick plus exactly one selected row. With zero rows or several rows
        /// selected, the base edit handler is returned instead.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD && dtg_vatzd.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // The selected row is read when the handler runs, not when the getter was
                        // read.
                        this.dtg_vatzd_edit(dtg_vatzd.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.EditItemClick;
                }
            }
        }
        /// <summary>
        /// Mirrors EditItemClick: the VAT_ZD tab, editing allowed and exactly one selected row,
        /// otherwise the base delete handler.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (!_czy_podglad && _jpk_id == 0 && TC1.SelectedTab == tabp_VAT_ZD && dtg_vatzd.SelectedRows.Count == 1)
                {
                    return (sender, e) =>
                    {
                        // The row is taken from the current selection when the handler runs and
                        // handed to dtg_vatzd_dell.
                        this.dtg_vatzd_dell(dtg_vatzd.SelectedRows[0]);
                    };
                }
                else
                {
                    return base.DellItemClick;
                }
            }
        }
        /// <summary>
        /// Unlike the other overrides, this one ignores _czy_podglad and _jpk_id, so printing also
        /// works when the form only shows data. When _jpk_id is positive, tabp_vat_wsp has already
        /// been removed, so this branch can never be chosen.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                {
                    return (sender, e) =>
                    {
                        // The report title joins P004 and P005 with a slash, so "3" and "2024"
                        // give "3/2024"; empty boxes give just "/".
                        WdrVAT_wsp raport = new WdrVAT_wsp(this, _dane_id, P004.Text + "/" + P005.Text);
                        // An empty RaportBase array and false go to Drukuj, so only this single
                        // report is passed.
                        this.Drukuj(sender, e, raport, false, new Controls.RaportBase[0]);
                    };
                }
                else
                {
                    return base.PrintItemClick;
                }
            }
        }

        /// <summary>
        /// Only stores its arguments and adjusts tabs; no data is read here. Loading waits for
        /// OnShown so that the form is already visible.
        /// </summary>
        public frm_dekvat_edit_18(long dek_vat_id,long dane_id,long jpk_id, bool czy_podglad)
        {
            InitializeComponent();
            // Set before any binding, so the grid shows only its designer columns rather than
            // adding one column per bound property.
            dtg_vatwsp.AutoGenerateColumns = false;
            this._dekvat_id = dek_vat_id;
            this._dane_id = dane_id;
            this._jpk_id = jpk_id;
            this._czy_podglad = czy_podglad;
            // Done before the form is shown, so these pages are never displayed. TP1, TP4 and the
            // vat_wsp page are removed only for a positive _jpk_id; a negative one keeps them.
            if (_jpk_id > 0)
            {
                TC1.TabPages.Remove(TP1);
                TC1.TabPages.Remove(TP4);
                TC1.TabPages.Remove(tabp_vat_wsp);
            }
        }
        /// <summary>
        /// Makes Enter act like Tab and Escape act like Cancel across the whole form, before the
        /// focused control sees the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // SelectNextControl moves forward through tab stops, into nested containers, and wraps
            // at the end. Buttons are left out so Enter still clicks them, and txt_przyczyna is
            // left out so it receives Enter itself.
            if (keyData == Keys.Return && !(this.ActiveControl is System.Windows.Forms.Button) && this.ActiveControl != txt_przyczyna)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Closes without setting DialogResult, the same as the Cancel button.
                this.Close();
            }
            else
            {
                // Every other key, including Enter on a button or in txt_przyczyna, goes through
                // normal processing.
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Returning true marks Enter and Escape as handled, so the focused control never
            // receives them.
            return true;
        }
        /// <summary>
        /// Runs once, when the form first becomes visible. Preview locking and data loading happen
        /// here rather than in the constructor.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages, such as painting the form just shown, before the load
            // below holds the UI thread.
            Application.DoEvents();
            if (_czy_podglad)
            {

                // TC1.Controls holds the tab pages, and disabling a page also disables every
                // control on it. btn_ok is hidden inside this loop, so hiding it depends on TC1
                // having at least one page.
                foreach (var c in TC1.Controls)
                {
                    ((Control)c).Enabled = false;
                    btn_ok.Visible = false;
                }
            }
            // A stored return loads both the fields and the vat_wsp grid. With only _jpk_id set,
            // just the fields are loaded, because that grid's tab is gone. With both ids zero,
            // nothing is loaded and the controls keep their designer values.
            if (_dekvat_id != 0)
            {
                LadujDane();
                dtg_vatwsp_load();
            }
            else if (_jpk_id != 0)
            {
                LadujDane();
            }
            // Cleared last, so values written by the loading code don't count as changes made by
            // the user.
            DataChenged = false;
        }

        /// <summary>
        /// Owns the non-control components created in InitializeComponent, so they are disposed
        /// together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its SelectedTab drives the toolbar overrides. Pages are removed in the constructor when
        /// _jpk_id is positive, and all pages are disabled when _czy_podglad is set.
        /// </summary>
        private System.Windows.Forms.TabControl TC1;
        private System.Windows.Forms.TabPage TP1;
        private System.Windows.Forms.TabPage TP2;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Its text becomes the part after the slash in the WdrVAT_wsp report title.
        /// </summary>
        private System.Windows.Forms.TextBox P005;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_okres;
        /// <summary>
        /// Its text becomes the part before the slash in the WdrVAT_wsp report title.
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
        private SytaVo.Controls.DateTimePicker P076;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Panel panel131;
        private System.Windows.Forms.TextBox P075;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Panel panel130;
        private System.Windows.Forms.TextBox P073;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panel128;
        private System.Windows.Forms.TextBox P072;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Panel panel125;
        private System.Windows.Forms.Panel panel126;
        private SytaVo.Controls.BiznesCheckBox P070_2;
        private SytaVo.Controls.BiznesCheckBox P070_1;
        private System.Windows.Forms.Label label133;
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
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// Hidden by OnShown when _czy_podglad is set, so the dialog cannot be confirmed when it
        /// only shows data.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel10;
        private SytaVo.Controls.BiznesCheckBox P069_2;
        private SytaVo.Controls.BiznesCheckBox P069_1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel134;
        private SytaVo.Controls.BiznesCheckBox P071_2;
        private SytaVo.Controls.BiznesCheckBox P071_1;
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
        /// Removed when _jpk_id is positive. While it is selected and _dane_id is positive, the
        /// print button builds a WdrVAT_wsp report.
        /// </summary>
        private System.Windows.Forms.TabPage tabp_vat_wsp;
        /// <summary>
        /// Built only from designer columns because AutoGenerateColumns is turned off in the
        /// constructor; it is filled by dtg_vatwsp_load.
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
        private System.Windows.Forms.TabPage tabp_przyczyna;
        /// <summary>
        /// Exempt from the Enter-as-Tab handling in ProcessCmdKey, so Enter keys go to this box.
        /// </summary>
        private System.Windows.Forms.TextBox txt_przyczyna;
        private System.Windows.Forms.TabPage tabp_VAT_ZZ;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel137;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Panel panel150;
        private SytaVo.Controls.BiznesCheckBox ZZ_P008_4;
        private SytaVo.Controls.BiznesCheckBox ZZ_P008_3;
        private SytaVo.Controls.BiznesCheckBox ZZ_P008_2;
        private SytaVo.Controls.BiznesCheckBox ZZ_P008_1;
        private System.Windows.Forms.Label label160;
        private System.Windows.Forms.Panel panel152;
        private System.Windows.Forms.TextBox ZZ_P009;
        private System.Windows.Forms.Label label164;
        private System.Windows.Forms.Label label169;
        private System.Windows.Forms.TextBox ZZ_P010;
        private System.Windows.Forms.TabPage tabp_VAT_ZT;
        private System.Windows.Forms.Panel panel138;
        private System.Windows.Forms.Panel panel139;
        private System.Windows.Forms.TextBox ZT_P011;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Panel panel141;
        private System.Windows.Forms.TextBox ZT_P010;
        private System.Windows.Forms.Label label146;
        private System.Windows.Forms.Label label147;
        /// <summary>
        /// While this page is selected, the add, edit and delete toolbar actions act on dtg_vatzd,
        /// as long as editing is allowed.
        /// </summary>
        private System.Windows.Forms.TabPage tabp_VAT_ZD;
        private System.Windows.Forms.Panel panel140;
        /// <summary>
        /// Exactly one selected row is required before edit or delete are routed to it; add needs
        /// no selection.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_vatzd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_lp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_nip;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_dokument;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_data_wys;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_data_pla;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_kwota_podstawy;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatzd_kwota_podatku;
        private System.Windows.Forms.Label label149;
        private System.Windows.Forms.TextBox P074;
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
    
        /// <summary>
        /// Creates the declared controls; InitializeComponentPart2-4 lay them out.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TC1 = new System.Windows.Forms.TabControl();
            this.TP1 = new System.Windows.Forms.TabPage();
            this.TP2 = new System.Windows.Forms.TabPage();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.P005 = new System.Windows.Forms.TextBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label_okres = new System.Windows.Forms.Label();
            this.P004 = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.P008_2 = new SytaVo.Controls.BiznesCheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.P008_1 = new SytaVo.Controls.BiznesCheckBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.P009 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.P007_2 = new SytaVo.Controls.BiznesCheckBox();
            this.P007_1 = new SytaVo.Controls.BiznesCheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.P006 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_status = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_nr_dok = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.P001 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.TP3 = new System.Windows.Forms.TabPage();
            this.TP4 = new System.Windows.Forms.TabPage();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel74 = new System.Windows.Forms.Panel();
            this.panel73 = new System.Windows.Forms.Panel();
            this.panel72 = new System.Windows.Forms.Panel();
            this.panel71 = new System.Windows.Forms.Panel();
            this.panel70 = new System.Windows.Forms.Panel();
            this.panel69 = new System.Windows.Forms.Panel();
            this.panel68 = new System.Windows.Forms.Panel();
            this.panel67 = new System.Windows.Forms.Panel();
            this.P034 = new System.Windows.Forms.TextBox();
            this.label71 = new System.Windows.Forms.Label();
            this.panel66 = new System.Windows.Forms.Panel();
            this.P033 = new System.Windows.Forms.TextBox();
            this.label70 = new System.Windows.Forms.Label();
            this.panel65 = new System.Windows.Forms.Panel();
            this.P032 = new System.Windows.Forms.TextBox();
            this.label69 = new System.Windows.Forms.Label();
            this.panel64 = new System.Windows.Forms.Panel();
            this.P030 = new System.Windows.Forms.TextBox();
            this.label68 = new System.Windows.Forms.Label();
            this.panel63 = new System.Windows.Forms.Panel();
            this.P028 = new System.Windows.Forms.TextBox();
            this.label67 = new System.Windows.Forms.Label();
            this.panel62 = new System.Windows.Forms.Panel();
            this.P026 = new System.Windows.Forms.TextBox();
            this.label66 = new System.Windows.Forms.Label();
            this.panel61 = new System.Windows.Forms.Panel();
            this.P024 = new System.Windows.Forms.TextBox();
            this.label65 = new System.Windows.Forms.Label();
            this.panel60 = new System.Windows.Forms.Panel();
            this.P020 = new System.Windows.Forms.TextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.panel59 = new System.Windows.Forms.Panel();
            this.P018 = new System.Windows.Forms.TextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.panel58 = new System.Windows.Forms.Panel();
            this.P016 = new System.Windows.Forms.TextBox();
            this.label62 = new System.Windows.Forms.Label();
            this.panel57 = new System.Windows.Forms.Panel();
            this.P031 = new System.Windows.Forms.TextBox();
            this.label61 = new System.Windows.Forms.Label();
            this.panel56 = new System.Windows.Forms.Panel();
            this.P029 = new System.Windows.Forms.TextBox();
            this.label60 = new System.Windows.Forms.Label();
            this.panel55 = new System.Windows.Forms.Panel();
            this.P027 = new System.Windows.Forms.TextBox();
            this.label59 = new System.Windows.Forms.Label();
            this.panel54 = new System.Windows.Forms.Panel();
            this.P025 = new System.Windows.Forms.TextBox();
            this.label58 = new System.Windows.Forms.Label();
            this.panel53 = new System.Windows.Forms.Panel();
            this.P023 = new System.Windows.Forms.TextBox();
            this.label57 = new System.Windows.Forms.Label();
            this.panel52 = new System.Windows.Forms.Panel();
            this.P022 = new System.Windows.Forms.TextBox();
            this.label56 = new System.Windows.Forms.Label();
            this.panel51 = new System.Windows.Forms.Panel();
            this.P021 = new System.Windows.Forms.TextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.panel50 = new System.Windows.Forms.Panel();
            this.P019 = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.panel49 = new System.Windows.Forms.Panel();
            this.P017 = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.panel48 = new System.Windows.Forms.Panel();
            this.P015 = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.panel47 = new System.Windows.Forms.Panel();
            this.P014 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.panel46 = new System.Windows.Forms.Panel();
            this.P013 = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.panel45 = new System.Windows.Forms.Panel();
            this.P012 = new System.Windows.Forms.TextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.panel44 = new System.Windows.Forms.Panel();
            this.P011 = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.panel43 = new System.Windows.Forms.Panel();
            this.P010 = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.panel40 = new System.Windows.Forms.Panel();
            this.label44 = new System.Windows.Forms.Label();
            this.panel42 = new System.Windows.Forms.Panel();
            this.label46 = new System.Windows.Forms.Label();
            this.panel41 = new System.Windows.Forms.Panel();
            this.label45 = new System.Windows.Forms.Label();
            this.panel39 = new System.Windows.Forms.Panel();
            this.label43 = new System.Windows.Forms.Label();
            this.panel38 = new System.Windows.Forms.Panel();
            this.label42 = new System.Windows.Forms.Label();
            this.panel37 = new System.Windows.Forms.Panel();
            this.label40 = new System.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.label38 = new System.Windows.Forms.Label();
            this.panel34 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.label36 = new System.Windows.Forms.Label();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label35 = new System.Windows.Forms.Label();
            this.panel31 = new System.Windows.Forms.Panel();
            this.label34 = new System.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label33 = new System.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.label32 = new System.Windows.Forms.Label();
            this.panel28 = new System.Windows.Forms.Panel();
            this.label31 = new System.Windows.Forms.Label();
            this.panel27 = new System.Windows.Forms.Panel();
            this.label30 = new System.Windows.Forms.Label();
            this.panel26 = new System.Windows.Forms.Panel();
            this.label29 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label41 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.panel78 = new System.Windows.Forms.Panel();
            this.panel76 = new System.Windows.Forms.Panel();
            this.label73 = new System.Windows.Forms.Label();
            this.panel75 = new System.Windows.Forms.Panel();
            this.panel77 = new System.Windows.Forms.Panel();
            this.label74 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.panel94 = new System.Windows.Forms.Panel();
            this.panel98 = new System.Windows.Forms.Panel();
            this.label95 = new System.Windows.Forms.Label();
            this.panel99 = new System.Windows.Forms.Panel();
            this.panel101 = new System.Windows.Forms.Panel();
            this.label98 = new System.Windows.Forms.Label();
            this.panel102 = new System.Windows.Forms.Panel();
            this.label100 = new System.Windows.Forms.Label();
            this.panel79 = new System.Windows.Forms.Panel();
            this.panel82 = new System.Windows.Forms.Panel();
            this.label81 = new System.Windows.Forms.Label();
            this.panel81 = new System.Windows.Forms.Panel();
            this.label79 = new System.Windows.Forms.Label();
            this.panel80 = new System.Windows.Forms.Panel();
            this.label78 = new System.Windows.Forms.Label();
            this.label77 = new System.Windows.Forms.Label();
            this.label76 = new System.Windows.Forms.Label();
            this.panel85 = new System.Windows.Forms.Panel();
            this.panel91 = new System.Windows.Forms.Panel();
            this.label87 = new System.Windows.Forms.Label();
            this.panel92 = new System.Windows.Forms.Panel();
            this.label90 = new System.Windows.Forms.Label();
            this.panel93 = new System.Windows.Forms.Panel();
            this.label91 = new System.Windows.Forms.Label();
            this.panel86 = new System.Windows.Forms.Panel();
            this.label83 = new System.Windows.Forms.Label();
            this.panel87 = new System.Windows.Forms.Panel();
            this.label84 = new System.Windows.Forms.Label();
            this.panel88 = new System.Windows.Forms.Panel();
            this.label85 = new System.Windows.Forms.Label();
            this.panel89 = new System.Windows.Forms.Panel();
            this.label86 = new System.Windows.Forms.Label();
            this.panel90 = new System.Windows.Forms.Panel();
            this.label88 = new System.Windows.Forms.Label();
            this.label89 = new System.Windows.Forms.Label();
            this.label75 = new System.Windows.Forms.Label();
            this.panel96 = new System.Windows.Forms.Panel();
            this.label94 = new System.Windows.Forms.Label();
            this.panel95 = new System.Windows.Forms.Panel();
            this.label93 = new System.Windows.Forms.Label();
            this.label92 = new System.Windows.Forms.Label();
            this.panel97 = new System.Windows.Forms.Panel();
            this.panel109 = new System.Windows.Forms.Panel();
            this.P055 = new System.Windows.Forms.TextBox();
            this.label113 = new System.Windows.Forms.Label();
            this.panel108 = new System.Windows.Forms.Panel();
            this.label115 = new System.Windows.Forms.Label();
            this.panel107 = new System.Windows.Forms.Panel();
            this.P054 = new System.Windows.Forms.TextBox();
            this.label112 = new System.Windows.Forms.Label();
            this.panel106 = new System.Windows.Forms.Panel();
            this.label109 = new System.Windows.Forms.Label();
            this.label110 = new System.Windows.Forms.Label();
            this.label111 = new System.Windows.Forms.Label();
            this.panel105 = new System.Windows.Forms.Panel();
            this.P053 = new System.Windows.Forms.TextBox();
            this.label108 = new System.Windows.Forms.Label();
            this.panel104 = new System.Windows.Forms.Panel();
            this.label105 = new System.Windows.Forms.Label();
            this.label106 = new System.Windows.Forms.Label();
            this.label107 = new System.Windows.Forms.Label();
            this.panel103 = new System.Windows.Forms.Panel();
            this.P052 = new System.Windows.Forms.TextBox();
            this.label103 = new System.Windows.Forms.Label();
            this.panel100 = new System.Windows.Forms.Panel();
            this.label104 = new System.Windows.Forms.Label();
            this.label101 = new System.Windows.Forms.Label();
            this.label102 = new System.Windows.Forms.Label();
            this.label97 = new System.Windows.Forms.Label();
            this.panel120 = new System.Windows.Forms.Panel();
            this.label127 = new System.Windows.Forms.Label();
            this.panel119 = new System.Windows.Forms.Panel();
            this.P062 = new System.Windows.Forms.TextBox();
            this.label126 = new System.Windows.Forms.Label();
            this.panel118 = new System.Windows.Forms.Panel();
            this.label125 = new System.Windows.Forms.Label();
            this.panel117 = new System.Windows.Forms.Panel();
            this.P059 = new System.Windows.Forms.TextBox();
            this.label124 = new System.Windows.Forms.Label();
            this.panel116 = new System.Windows.Forms.Panel();
            this.P060 = new System.Windows.Forms.TextBox();
            this.label123 = new System.Windows.Forms.Label();
            this.panel115 = new System.Windows.Forms.Panel();
            this.P061 = new System.Windows.Forms.TextBox();
            this.label122 = new System.Windows.Forms.Label();
            this.panel114 = new System.Windows.Forms.Panel();
            this.label121 = new System.Windows.Forms.Label();
            this.panel113 = new System.Windows.Forms.Panel();
            this.P057 = new System.Windows.Forms.TextBox();
            this.label120 = new System.Windows.Forms.Label();
            this.panel112 = new System.Windows.Forms.Panel();
            this.label119 = new System.Windows.Forms.Label();
            this.panel111 = new System.Windows.Forms.Panel();
            this.P056 = new System.Windows.Forms.TextBox();
            this.label118 = new System.Windows.Forms.Label();
            this.panel110 = new System.Windows.Forms.Panel();
            this.label114 = new System.Windows.Forms.Label();
            this.label116 = new System.Windows.Forms.Label();
            this.label117 = new System.Windows.Forms.Label();
            this.panel127 = new System.Windows.Forms.Panel();
            this.panel133 = new System.Windows.Forms.Panel();
            this.label143 = new System.Windows.Forms.Label();
            this.panel132 = new System.Windows.Forms.Panel();
            this.P076 = new SytaVo.Controls.DateTimePicker();
            this.label142 = new System.Windows.Forms.Label();
            this.panel131 = new System.Windows.Forms.Panel();
            this.P075 = new System.Windows.Forms.TextBox();
            this.label141 = new System.Windows.Forms.Label();
            this.panel130 = new System.Windows.Forms.Panel();
            this.P073 = new System.Windows.Forms.TextBox();
            this.label135 = new System.Windows.Forms.Label();
            this.panel128 = new System.Windows.Forms.Panel();
            this.P072 = new System.Windows.Forms.TextBox();
            this.label134 = new System.Windows.Forms.Label();
            this.label140 = new System.Windows.Forms.Label();
            this.panel125 = new System.Windows.Forms.Panel();
            this.panel126 = new System.Windows.Forms.Panel();
            this.P070_2 = new SytaVo.Controls.BiznesCheckBox();
            this.P070_1 = new SytaVo.Controls.BiznesCheckBox();
            this.label133 = new System.Windows.Forms.Label();
            this.label137 = new System.Windows.Forms.Label();
            this.label138 = new System.Windows.Forms.Label();
            this.panel124 = new System.Windows.Forms.Panel();
            this.P066 = new SytaVo.Controls.BiznesCheckBox();
            this.label132 = new System.Windows.Forms.Label();
            this.panel123 = new System.Windows.Forms.Panel();
            this.P065 = new SytaVo.Controls.BiznesCheckBox();
            this.label131 = new System.Windows.Forms.Label();
            this.panel122 = new System.Windows.Forms.Panel();
            this.P064 = new SytaVo.Controls.BiznesCheckBox();
            this.label130 = new System.Windows.Forms.Label();
            this.panel121 = new System.Windows.Forms.Panel();
            this.P063 = new SytaVo.Controls.BiznesCheckBox();
            this.label129 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.panel10 = new System.Windows.Forms.Panel();
            this.P069_2 = new SytaVo.Controls.BiznesCheckBox();
            this.P069_1 = new SytaVo.Controls.BiznesCheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel134 = new System.Windows.Forms.Panel();
            this.P071_2 = new SytaVo.Controls.BiznesCheckBox();
            this.P071_1 = new SytaVo.Controls.BiznesCheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel17 = new System.Windows.Forms.Panel();
            this.P038 = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.P036 = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.P035 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.P040 = new System.Windows.Forms.TextBox();
            this.P041 = new System.Windows.Forms.TextBox();
            this.P042 = new System.Windows.Forms.TextBox();
            this.panel18 = new System.Windows.Forms.Panel();
            this.P047 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.panel19 = new System.Windows.Forms.Panel();
            this.label22 = new System.Windows.Forms.Label();
            this.P051 = new System.Windows.Forms.TextBox();
            this.P049 = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.P048 = new System.Windows.Forms.TextBox();
            this.label96 = new System.Windows.Forms.Label();
            this.P045 = new System.Windows.Forms.TextBox();
            this.P043 = new System.Windows.Forms.TextBox();
            this.P046 = new System.Windows.Forms.TextBox();
            this.P044 = new System.Windows.Forms.TextBox();
            this.panel20 = new System.Windows.Forms.Panel();
            this.P037 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.panel36 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.tabp_vat_wsp = new System.Windows.Forms.TabPage();
            this.dtg_vatwsp = new ZenriBex.RalberiaGrid();
            this.dtg_vatwsp_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatwsp_kwota_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatwsp_kwota_pre = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatwsp_kwota_wsp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatwsp_czy_bold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel83 = new System.Windows.Forms.Panel();
            this.P039 = new System.Windows.Forms.TextBox();
            this.label39 = new System.Windows.Forms.Label();
            this.panel84 = new System.Windows.Forms.Panel();
            this.label80 = new System.Windows.Forms.Label();
            this.panel129 = new System.Windows.Forms.Panel();
            this.P050 = new System.Windows.Forms.TextBox();
            this.label82 = new System.Windows.Forms.Label();
            this.panel136 = new System.Windows.Forms.Panel();
            this.label99 = new System.Windows.Forms.Label();
            this.tabp_przyczyna = new System.Windows.Forms.TabPage();
            this.txt_przyczyna = new System.Windows.Forms.TextBox();
            this.tabp_VAT_ZZ = new System.Windows.Forms.TabPage();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel137 = new System.Windows.Forms.Panel();
            this.label136 = new System.Windows.Forms.Label();
            this.panel150 = new System.Windows.Forms.Panel();
            this.ZZ_P008_4 = new SytaVo.Controls.BiznesCheckBox();
            this.ZZ_P008_3 = new SytaVo.Controls.BiznesCheckBox();
            this.ZZ_P008_2 = new SytaVo.Controls.BiznesCheckBox();
            this.ZZ_P008_1 = new SytaVo.Controls.BiznesCheckBox();
            this.label160 = new System.Windows.Forms.Label();
            this.panel152 = new System.Windows.Forms.Panel();
            this.ZZ_P009 = new System.Windows.Forms.TextBox();
            this.label164 = new System.Windows.Forms.Label();
            this.label169 = new System.Windows.Forms.Label();
            this.ZZ_P010 = new System.Windows.Forms.TextBox();
            this.tabp_VAT_ZT = new System.Windows.Forms.TabPage();
            this.panel138 = new System.Windows.Forms.Panel();
            this.panel139 = new System.Windows.Forms.Panel();
            this.ZT_P011 = new System.Windows.Forms.TextBox();
            this.label139 = new System.Windows.Forms.Label();
            this.panel141 = new System.Windows.Forms.Panel();
            this.ZT_P010 = new System.Windows.Forms.TextBox();
            this.label146 = new System.Windows.Forms.Label();
            this.label147 = new System.Windows.Forms.Label();
            this.tabp_VAT_ZD = new System.Windows.Forms.TabPage();
            this.panel140 = new System.Windows.Forms.Panel();
            this.dtg_vatzd = new ZenriBex.RalberiaGrid();
            this.dtg_vatzd_lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_dokument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_data_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_kwota_podstawy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_vatzd_kwota_podatku = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label149 = new System.Windows.Forms.Label();
            this.P074 = new System.Windows.Forms.TextBox();
            this.panel143 = new System.Windows.Forms.Panel();
            this.P068 = new SytaVo.Controls.BiznesCheckBox();
            this.label145 = new System.Windows.Forms.Label();
            this.panel142 = new System.Windows.Forms.Panel();
            this.P067 = new SytaVo.Controls.BiznesCheckBox();
            this.label128 = new System.Windows.Forms.Label();
            this.panel135 = new System.Windows.Forms.Panel();
            this.label144 = new System.Windows.Forms.Label();
            this.panel144 = new System.Windows.Forms.Panel();
            this.P058 = new System.Windows.Forms.TextBox();
            this.label148 = new System.Windows.Forms.Label();
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
        }
    
        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void LadujDane()
        {
            // The cursor is reset after the try/catch, so it returns to default whether loading
            // works or App.OnError reports a failure.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The SQL read is passed as a lambda rather than a result, so rDekVat_7_18 runs
                // only if DekVatPola.Wiersz calls it. Wiersz also receives _jpk_id, and Wypelnij
                // writes the row it returns into this form's controls.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_18(App.SQLConnection, _dekvat_id)));
            }
            catch (Exception ex)
            {
                // Any exception from reading or filling is reported through App.OnError instead of
                // being thrown, so OnShown goes on and the form stays open.
                App.OnError(this, "pobierania danych", ex);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>Confirms the return; the declaration list recalculates it.</summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The caller of ShowDialog reads the OK result. For a modal form this assignment alone
            // would end the dialog; Close also covers a form shown without ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // No DialogResult is set, so a modal caller sees Cancel, the same as pressing Escape.
            Close();
        }

        /// <summary>
        /// Key filter for amount boxes. The only difference from decimalPlusMinus_KeyPress is the
        /// extra true argument; the key rules themselves live in Kwota.key_press.
        /// </summary>
        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both handlers pass 0 as the third argument; only the trailing true sets this one
            // apart.
            SytaVo.Items.Kwota.key_press(sender, e, 0, true);
        }

        /// <summary>
        /// Same filter as decimal_KeyPress but without the trailing true argument, so
        /// Kwota.key_press uses its default for that parameter.
        /// </summary>
        private void decimalPlusMinus_KeyPress(object sender, KeyPressEventArgs e)
        {
            SytaVo.Items.Kwota.key_press(sender, e, 0);
        }
    }
}
