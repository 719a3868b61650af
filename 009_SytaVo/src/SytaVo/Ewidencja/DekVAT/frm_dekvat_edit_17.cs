/*
 * Edits or views one VAT return in a tabbed dialog whose boxes are named after the form's fields,
 * such as P004 or ZZ_P009. The constructor stores the ids of the return, its data and the audit
 * file, plus a preview flag, and drops three tabs when an audit-file id is given. Once the form is
 * shown, OnShown locks the tabs in preview, lets LadujDane fill the fields through DekVatPola,
 * loads the dtg_vatwsp grid for a stored return and then clears the change flag. The list
 * toolbar's add, edit, delete and print commands are routed to the dtg_vatzd grid or to the
 * WdrVAT_wsp printout, depending on the selected tab. The remaining handlers pair up yes/no check
 * boxes, filter numeric key presses and close the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Globalization;
using System.Windows.Forms;

using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Xsl;
using SytaVo.Controls;


using pl.gov.briletec.ZAL; // schematy xsd JPK

using System.IO.Compression;
using System.Security.Cryptography.X509Certificates; 
using System.Reflection.Emit;
using Microsoft.Reporting.WinForms;


namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_17 : FormList
    {
        /// <summary>
        /// Preview mode. OnShown disables the tab pages and hides btn_ok, and the add, edit and
        /// delete overrides stop routing to the dtg_vatzd grid, so nothing on the form can be
        /// changed or confirmed.
        /// </summary>
        private bool _czy_podglad;
        private short _numer;
        private bool _czy_kwartal;
        /// <summary>
        /// Id of the stored return. A nonzero value makes OnShown load both the fields and the
        /// dtg_vatwsp grid. The value is also read by the rDekVat_7_17 query inside LadujDane and
        /// is exposed read-only through Dekvat_id.
        /// </summary>
        private long _dekvat_id;
        /// <summary>
        /// Only a positive value enables printing from the tabp_vat_wsp tab, where it is passed to
        /// WdrVAT_wsp together with the P004/P005 title.
        /// </summary>
        private long _dane_id;
        /// <summary>
        /// A positive value removes three tabs in the constructor. The value must be zero before
        /// the dtg_vatzd grid can be changed. With no stored return, a nonzero value still makes
        /// OnShown call LadujDane, and the value is always handed to DekVatPola.Wiersz.
        /// </summary>
        private long _jpk_id;

        private pl.gov.briletec.ZAL.VAT_ZD_1_v2 _zalacznik_VATZD;
        private pl.gov.briletec.ZAL.VAT_ZT_v5_2 _zalacznik_VATZT;
        private pl.gov.briletec.ZAL.VAT_ZZ_v5_2_1 _zalacznik_VATZZ;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The overrides below read the selected tab each time a toolbar command is requested. In
        /// preview, OnShown disables every control placed directly inside this control, which means
        /// every tab page with all its children.
        /// </summary>
        private System.Windows.Forms.TabControl TC1;
        private System.Windows.Forms.TabPage TP1;
        private System.Windows.Forms.TabPage TP2;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox P005;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_okres;
        /// <summary>
        /// The text of P004, a slash and the text of P005 form the title of the printout started
        /// from the tabp_vat_wsp tab.
        /// </summary>
        private System.Windows.Forms.TextBox P004;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel6;
        private SytaVo.Controls.BiznesCheckBox P008_2;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// P008_1 and P008_2 form a pair whose mouse clicks both go through DekVatPola.Para, each
        /// passing the clicked box first.
        /// </summary>
        private SytaVo.Controls.BiznesCheckBox P008_1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox P009;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        /// <summary>
        /// Besides the Para calls on mouse click, the CheckedChanged handlers at the end of the
        /// class keep P007_1 and P007_2 holding opposite values.
        /// </summary>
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
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Label label127;
        private System.Windows.Forms.Panel panel119;
        private System.Windows.Forms.TextBox P061;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel panel118;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Panel panel117;
        private System.Windows.Forms.TextBox P058;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel116;
        private System.Windows.Forms.TextBox P059;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Panel panel115;
        private System.Windows.Forms.TextBox P060;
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
        private System.Windows.Forms.Panel panel126;
        private SytaVo.Controls.BiznesCheckBox P067_2;
        private SytaVo.Controls.BiznesCheckBox P067_1;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Panel panel124;
        private SytaVo.Controls.BiznesCheckBox cb_65;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Panel panel123;
        private SytaVo.Controls.BiznesCheckBox P064;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Panel panel122;
        private SytaVo.Controls.BiznesCheckBox P063;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Panel panel121;
        private SytaVo.Controls.BiznesCheckBox P062;
        private System.Windows.Forms.Label label129;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// Hidden by OnShown in preview, so a return that is only viewed cannot be closed with an
        /// OK result.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel10;
        private SytaVo.Controls.BiznesCheckBox P066_2;
        private SytaVo.Controls.BiznesCheckBox P066_1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel135;
        private System.Windows.Forms.TextBox P069;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Panel panel134;
        private SytaVo.Controls.BiznesCheckBox P068_2;
        private SytaVo.Controls.BiznesCheckBox P068_1;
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
        private System.Windows.Forms.TabPage tabp_vat_wsp;
        /// <summary>
        /// Columns come only from the designer, because the constructor turns automatic column
        /// generation off before any data is bound. The grid is filled by dtg_vatwsp_load, and only
        /// when a stored return is opened.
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
        /// ProcessCmdKey leaves Enter typed here to normal processing instead of moving focus on,
        /// so Enter does not jump out of the text while writing.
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
        private System.Windows.Forms.TabPage tabp_VAT_ZD;
        private System.Windows.Forms.Panel panel140;
        /// <summary>
        /// Rows can be added, edited or deleted only through the toolbar overrides, and only
        /// outside preview, with no audit-file id and while tabp_VAT_ZD is the selected tab.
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

        /// <summary>
        /// Read-only view of the return id passed to the constructor; nothing in this form changes
        /// it.
        /// </summary>
        public long Dekvat_id { get { return _dekvat_id; } }
        private readonly Type VATZD_typ = typeof(pl.gov.briletec.ZAL.VAT_ZD_1_v2);
        private readonly Type VATZT_typ = typeof(pl.gov.briletec.ZAL.VAT_ZT_v5_2);
        private readonly Type VATZZ_typ = typeof(pl.gov.briletec.ZAL.VAT_ZZ_v5_2_1);

        /// <summary>
        /// The check runs each time the property is read, so the handler depends on the tab
        /// selected at that moment. In preview, with an audit-file id or on any other tab, the base
        /// list behaviour is kept. The handler passes null to dtg_vatzd_edit instead of a grid row.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (!_czy_podglad &&
                    _jpk_id == 0 &&
                    TC1.SelectedTab == tabp_VAT_ZD)
                    return (s, ev) => dtg_vatzd_edit(null);

                return base.AddItemClick;
            }
        }

        /// <summary>
        /// Besides the conditions of AddItemClick, exactly one grid row must be selected. With none
        /// or several selected rows, the base edit handler is returned. The lambda reads
        /// SelectedRows[0] again when it runs, not when the property was read.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (!_czy_podglad &&
                    _jpk_id == 0 &&
                    TC1.SelectedTab == tabp_VAT_ZD &&
                    dtg_vatzd.SelectedRows.Count == 1)
                    return (s, ev) => dtg_vatzd_edit(dtg_vatzd.SelectedRows[0]);

                return base.EditItemClick;
            }
        }

        /// <summary>
        /// Uses the same conditions as EditItemClick, including exactly one selected row, but hands
        /// that row to dtg_vatzd_dell.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (!_czy_podglad &&
                    _jpk_id == 0 &&
                    TC1.SelectedTab == tabp_VAT_ZD &&
                    dtg_vatzd.SelectedRows.Count == 1)
                    return (s, ev) => dtg_vatzd_dell(dtg_vatzd.SelectedRows[0]);

                return base.DellItemClick;
            }
        }

        /// <summary>
        /// Printing switches to the WdrVAT_wsp printout only on the tabp_vat_wsp tab and only with
        /// a positive data id; otherwise the base print command runs. For example, P004 holding 3
        /// and P005 holding 7 gives the title "3/7". The last argument passed to Drukuj is false.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (TC1.SelectedTab == tabp_vat_wsp &&
                    _dane_id > 0)
                    return (s, e) =>
                    {
                        WdrVAT_wsp w = new WdrVAT_wsp(this, _dane_id, P004.Text + "/" + P005.Text);
                        Drukuj(s, e, w, false); 
                    };
                return base.PrintItemClick;
            }
        }

        /// <summary>
        /// Only stores the ids and the preview flag and adjusts the tabs. All loading waits until
        /// OnShown, so the form exists before data is read.
        /// </summary>
        public frm_dekvat_edit_17(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            // The controls are created here, so this call must come before dtg_vatwsp or TC1 is
            // touched below.
            InitializeComponent();

            dtg_vatwsp.AutoGenerateColumns = false;

            _dekvat_id = dek_vat_id;
            _dane_id = dane_id;
            _jpk_id = jpk_id;
            _czy_podglad = czy_podglad;
            // With an audit-file id, TP1, TP4 and tabp_vat_wsp are removed. tabp_vat_wsp can then
            // never be the selected tab, so PrintItemClick always falls back to the base command.
            if (_jpk_id > 0)
            {
                TC1.TabPages.Remove(TP1);
                TC1.TabPages.Remove(TP4);
                TC1.TabPages.Remove(tabp_vat_wsp);
            }
        }

        /// <summary>
        /// Makes Enter move focus forward like Tab, and makes Escape close the form without a
        /// result.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on a button goes to base processing so the button can act on it, and Enter in
            // txt_przyczyna is not turned into a move. The SelectNextControl arguments mean
            // forward order, tab stops only, nested controls included, and wrap-around after the
            // last control.
            if (keyData == Keys.Enter &&
                !(this.ActiveControl is Button) && // Je¿eli siê odznacza to ENTER mo¿e zapisaæ dokument.
                ActiveControl != txt_przyczyna)    // Nie mo¿na przeskoczyæ, jak siê jest w pisaniu
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            else if (keyData == Keys.Escape)
                this.Close();
            else
                return base.ProcessCmdKey(ref msg, keyData);

            // Reached only for handled keys; returning true stops the key from reaching the
            // focused control.
            return true;
        }

        /// <summary>
        /// Loading runs here rather than in the constructor, so the form is already shown when data
        /// is read and any error is reported over a visible window.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes pending window messages so the freshly shown form paints before the
            // possibly slow load below.
            Application.DoEvents();

            // Each tab page is disabled, which disables all its child controls as well. The OK
            // button sits outside TC1, so it is hidden instead.
            if (_czy_podglad)
                foreach (Control ctr in TC1.Controls)
                {
                    ctr.Enabled = false;
                    this.btn_ok.Visible = false;
                }
            
            // A stored return loads both the fields and the dtg_vatwsp grid. With only an
            // audit-file id, just the fields are loaded. With both ids zero, the form starts with
            // its designer values.
            if (_dekvat_id != 0)
            {
                LadujDane();
                dtg_vatwsp_load();
            }
            else if (_jpk_id != 0)
                LadujDane();

            // Cleared last so the values written by LadujDane and the grid load do not count as
            // the user's changes.
            DataChenged = false;
        }

        /// <summary>
        /// Parses amounts typed with either a dot or a comma and keeps at most two fractional
        /// digits. Digits are cut, not rounded: "12.345" collects "12.34" and gives 12.34, while
        /// "12.5" gives 12.5. Null or empty input gives null, and so does anything decimal.TryParse
        /// rejects.
        /// </summary>
        public decimal? StringToDecimalNullable(string liczba)
        {
            string l = liczba;
            if (string.IsNullOrEmpty(liczba)) return null;
            // wielekropek records that a separator has been read. jest_wielekropek is 0 before the
            // separator, 1 for just one step while reading it, 2 while waiting for the first
            // fractional digit and 3 once that digit is taken.
            int wielekropek = 0;
            char[] liczby = l.ToCharArray();
            int jest_wielekropek = 0;
            string wynik = "";
            for (int i = 0; i < liczby.Length; i++)
            {
                // The last character is appended unconditionally, which is how "12.5" keeps its 5
                // while still in state 2.
                if (i == liczby.Length - 1 && jest_wielekropek != 3)
                {
                    wynik += liczby[i];
                    break;
                }
                // In state 3 the second fractional digit is appended and the scan stops, so every
                // later character is dropped.
                if (jest_wielekropek == 3)
                {
                    wynik += liczby[i];
                    break;
                }
                // A second separator removes the last collected character and stops: in "1..5" the
                // first dot is removed again and only "1" is parsed.
                if (liczby[i] == '.' || liczby[i] == ',')
                {
                    if (wielekropek == 1)
                    {
                        wynik = wynik.Substring(0, wynik.Length - 1);
                        break;
                    }
                    wynik += liczby[i];
                    jest_wielekropek = 1;
                    wielekropek = 1;
                }
                // The separator branch sets state 1, which the block below immediately turns into
                // 2. The next character is therefore taken here as the first fractional digit.
                // Digits before any separator are collected by the state 0 block.
                if (jest_wielekropek == 2)
                {
                    wynik += liczby[i];
                    jest_wielekropek = 3;
                }
                if (jest_wielekropek == 1)
                {
                    jest_wielekropek = 2;
                }
                if (jest_wielekropek == 0)
                {
                    wynik += liczby[i];
                }
            }
            // Dots and commas become the current culture's decimal mark before parsing, and
            // decimal.TryParse uses the current culture, so "12,5" and "12.5" both give 12.5.
            wynik = wynik.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            decimal m;
            // Letters or other text that survives the scan, for example "abc", fails here and
            // yields null, not zero.
            if (!decimal.TryParse(wynik, out m)) return null;
            return m;
        }


        /// <summary>
        /// Works like StringToDecimalNullable and cuts digits the same way. The difference is that
        /// null or empty input gives 0, while unparsable text still gives null.
        /// </summary>
        public decimal? StringToDecimalNullableWith0(string liczba)
        {
            string l = liczba;
            if (string.IsNullOrEmpty(liczba)) return 0;
            int wielekropek = 0;
            char[] liczby = l.ToCharArray();
            int jest_wielekropek = 0;
            string wynik = "";
            for (int i = 0; i < liczby.Length; i++)
            {
                if (i == liczby.Length - 1 && jest_wielekropek != 3)
                {
                    wynik += liczby[i];
                    break;
                }
                if (jest_wielekropek == 3)
                {
                    wynik += liczby[i];
                    break;
                }
                if (liczby[i] == '.' || liczby[i] == ',')
                {
                    if (wielekropek == 1)
                    {
                        wynik = wynik.Substring(0, wynik.Length - 1);
                        break;
                    }
                    wynik += liczby[i];
                    jest_wielekropek = 1;
                    wielekropek = 1;
                }
                if (jest_wielekropek == 2)
                {
                    wynik += liczby[i];
                    jest_wielekropek = 3;
                }
                if (jest_wielekropek == 1)
                {
                    jest_wielekropek = 2;
                }
                if (jest_wielekropek == 0)
                {
                    wynik += liczby[i];
                }
            }
            // Same normalisation as in StringToDecimalNullable: dots and commas become the current
            // culture's decimal mark.
            wynik = wynik.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            decimal m;
            if (!decimal.TryParse(wynik, out m)) return null;
            return m;
        }
    
        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void LadujDane()
        {
            // The wait cursor is restored after the try/catch, so it comes back on failure too,
            // because the catch does not rethrow.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The database read is passed as a delegate, so rDekVat_7_17 runs only if
                // DekVatPola.Wiersz invokes it, with the audit-file id as the other input. The row
                // it yields is handed to DekVatPola.Wypelnij together with this form.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_17(App.SQLConnection, _dekvat_id)));
            }
            catch (Exception ex)
            {
                // The error is reported with a context text and swallowed. The form stays open
                // with whatever fields were filled before the failure.
                App.OnError(this, "pobierania danych", ex);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>Confirms the return; the declaration list recalculates it.</summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Setting DialogResult before Close makes ShowDialog return OK to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without setting a result. For a modal form this makes ShowDialog return
            // Cancel, so no recalculation is triggered.
            Close();
        }

        /// <summary>
        /// Hands the key to Kwota.key_press with 0 and true. decimalPlusMinus_KeyPress below
        /// differs only by leaving out that last argument.
        /// </summary>
        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            SytaVo.Items.Kwota.key_press(sender, e, 0, true);
        }

        private void decimalPlusMinus_KeyPress(object sender, KeyPressEventArgs e)
        {
            SytaVo.Items.Kwota.key_press(sender, e, 0);
        }

        /// <summary>
        /// Every yes/no handler calls DekVatPola.Para with the clicked box first and its partner
        /// second. Swapping the two would make Para treat the partner as the clicked box.
        /// </summary>
        private void P068_nie_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P068_2, P068_1);
        }

        private void P068_tak_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P068_1, P068_2);
        }

        private void P066_nie_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P066_2, P066_1);
        }

        private void P066_tak_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P066_1, P066_2);
        }

        private void P067_nie_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P067_2, P067_1);
        }

        private void P067_tak_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P067_1, P067_2);
        }

        private void P008_1_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P008_1, P008_2);
        }

        private void P008_2_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P008_2, P008_1);
        }

        private void P007_1_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P007_1, P007_2);
        }

        private void P007_2_MouseClick(object sender, MouseEventArgs e)
        {
            DekVatPola.Para(P007_2, P007_1);
        }

        /// <summary>
        /// Sets the partner to the opposite value. If the partner's handler then runs, it writes
        /// back the value P007_1 already holds, so the pair settles with one box checked.
        /// </summary>
        private void P007_1_CheckedChanged(object sender, EventArgs e)
        {
            P007_2.Checked = !P007_1.Checked;
        }

        /// <summary>
        /// Mirror of P007_1_CheckedChanged: it keeps P007_1 opposite to P007_2, starting from
        /// whichever box changed first.
        /// </summary>
        private void P007_2_CheckedChanged(object sender, EventArgs e)
        {
            P007_1.Checked = !P007_2.Checked;
        }
    }
}
