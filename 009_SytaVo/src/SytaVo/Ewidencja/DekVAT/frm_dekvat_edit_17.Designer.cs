using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Controls;
using ZenriBex;

namespace SytaVo.Ewidencja.DekVAT {

	public partial class frm_dekvat_edit_17 : FormList {
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(frm_dekvat_edit_17));
			TC1 = new System.Windows.Forms.TabControl();
			TP1 = new System.Windows.Forms.TabPage();
			panel23 = new System.Windows.Forms.Panel();
			tb_status = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			panel22 = new System.Windows.Forms.Panel();
			label2 = new System.Windows.Forms.Label();
			tb_nr_dok = new System.Windows.Forms.TextBox();
			panel21 = new System.Windows.Forms.Panel();
			label1 = new System.Windows.Forms.Label();
			P001 = new System.Windows.Forms.TextBox();
			panel8 = new System.Windows.Forms.Panel();
			label6 = new System.Windows.Forms.Label();
			P005 = new System.Windows.Forms.TextBox();
			panel7 = new System.Windows.Forms.Panel();
			label_okres = new System.Windows.Forms.Label();
			P004 = new System.Windows.Forms.TextBox();
			panel4 = new System.Windows.Forms.Panel();
			panel6 = new System.Windows.Forms.Panel();
			P008_2 = new BiznesCheckBox();
			label11 = new System.Windows.Forms.Label();
			P008_1 = new BiznesCheckBox();
			panel5 = new System.Windows.Forms.Panel();
			P009 = new System.Windows.Forms.TextBox();
			label10 = new System.Windows.Forms.Label();
			label13 = new System.Windows.Forms.Label();
			label12 = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			panel3 = new System.Windows.Forms.Panel();
			P007_2 = new BiznesCheckBox();
			P007_1 = new BiznesCheckBox();
			label9 = new System.Windows.Forms.Label();
			panel2 = new System.Windows.Forms.Panel();
			P006 = new System.Windows.Forms.TextBox();
			label8 = new System.Windows.Forms.Label();
			label7 = new System.Windows.Forms.Label();
			label4 = new System.Windows.Forms.Label();
			TP2 = new System.Windows.Forms.TabPage();
			panel83 = new System.Windows.Forms.Panel();
			P039 = new System.Windows.Forms.TextBox();
			label39 = new System.Windows.Forms.Label();
			panel20 = new System.Windows.Forms.Panel();
			P037 = new System.Windows.Forms.TextBox();
			label24 = new System.Windows.Forms.Label();
			panel84 = new System.Windows.Forms.Panel();
			label80 = new System.Windows.Forms.Label();
			panel36 = new System.Windows.Forms.Panel();
			label25 = new System.Windows.Forms.Label();
			panel17 = new System.Windows.Forms.Panel();
			P038 = new System.Windows.Forms.TextBox();
			label20 = new System.Windows.Forms.Label();
			panel16 = new System.Windows.Forms.Panel();
			P036 = new System.Windows.Forms.TextBox();
			label19 = new System.Windows.Forms.Label();
			panel15 = new System.Windows.Forms.Panel();
			label18 = new System.Windows.Forms.Label();
			panel14 = new System.Windows.Forms.Panel();
			P035 = new System.Windows.Forms.TextBox();
			label17 = new System.Windows.Forms.Label();
			panel13 = new System.Windows.Forms.Panel();
			label16 = new System.Windows.Forms.Label();
			panel12 = new System.Windows.Forms.Panel();
			panel11 = new System.Windows.Forms.Panel();
			label5 = new System.Windows.Forms.Label();
			panel74 = new System.Windows.Forms.Panel();
			panel73 = new System.Windows.Forms.Panel();
			panel72 = new System.Windows.Forms.Panel();
			panel71 = new System.Windows.Forms.Panel();
			panel70 = new System.Windows.Forms.Panel();
			panel69 = new System.Windows.Forms.Panel();
			panel68 = new System.Windows.Forms.Panel();
			panel67 = new System.Windows.Forms.Panel();
			P034 = new System.Windows.Forms.TextBox();
			label71 = new System.Windows.Forms.Label();
			panel66 = new System.Windows.Forms.Panel();
			P033 = new System.Windows.Forms.TextBox();
			label70 = new System.Windows.Forms.Label();
			panel65 = new System.Windows.Forms.Panel();
			P032 = new System.Windows.Forms.TextBox();
			label69 = new System.Windows.Forms.Label();
			panel64 = new System.Windows.Forms.Panel();
			P030 = new System.Windows.Forms.TextBox();
			label68 = new System.Windows.Forms.Label();
			panel63 = new System.Windows.Forms.Panel();
			P028 = new System.Windows.Forms.TextBox();
			label67 = new System.Windows.Forms.Label();
			panel62 = new System.Windows.Forms.Panel();
			P026 = new System.Windows.Forms.TextBox();
			label66 = new System.Windows.Forms.Label();
			panel61 = new System.Windows.Forms.Panel();
			P024 = new System.Windows.Forms.TextBox();
			label65 = new System.Windows.Forms.Label();
			panel60 = new System.Windows.Forms.Panel();
			P020 = new System.Windows.Forms.TextBox();
			label64 = new System.Windows.Forms.Label();
			panel59 = new System.Windows.Forms.Panel();
			P018 = new System.Windows.Forms.TextBox();
			label63 = new System.Windows.Forms.Label();
			panel58 = new System.Windows.Forms.Panel();
			P016 = new System.Windows.Forms.TextBox();
			label62 = new System.Windows.Forms.Label();
			panel57 = new System.Windows.Forms.Panel();
			P031 = new System.Windows.Forms.TextBox();
			label61 = new System.Windows.Forms.Label();
			panel56 = new System.Windows.Forms.Panel();
			P029 = new System.Windows.Forms.TextBox();
			label60 = new System.Windows.Forms.Label();
			panel55 = new System.Windows.Forms.Panel();
			P027 = new System.Windows.Forms.TextBox();
			label59 = new System.Windows.Forms.Label();
			panel54 = new System.Windows.Forms.Panel();
			P025 = new System.Windows.Forms.TextBox();
			label58 = new System.Windows.Forms.Label();
			panel53 = new System.Windows.Forms.Panel();
			P023 = new System.Windows.Forms.TextBox();
			label57 = new System.Windows.Forms.Label();
			panel52 = new System.Windows.Forms.Panel();
			P022 = new System.Windows.Forms.TextBox();
			label56 = new System.Windows.Forms.Label();
			panel51 = new System.Windows.Forms.Panel();
			P021 = new System.Windows.Forms.TextBox();
			label55 = new System.Windows.Forms.Label();
			panel50 = new System.Windows.Forms.Panel();
			P019 = new System.Windows.Forms.TextBox();
			label54 = new System.Windows.Forms.Label();
			panel49 = new System.Windows.Forms.Panel();
			P017 = new System.Windows.Forms.TextBox();
			label53 = new System.Windows.Forms.Label();
			panel48 = new System.Windows.Forms.Panel();
			P015 = new System.Windows.Forms.TextBox();
			label52 = new System.Windows.Forms.Label();
			panel47 = new System.Windows.Forms.Panel();
			P014 = new System.Windows.Forms.TextBox();
			label51 = new System.Windows.Forms.Label();
			panel46 = new System.Windows.Forms.Panel();
			P013 = new System.Windows.Forms.TextBox();
			label50 = new System.Windows.Forms.Label();
			panel45 = new System.Windows.Forms.Panel();
			P012 = new System.Windows.Forms.TextBox();
			label49 = new System.Windows.Forms.Label();
			panel44 = new System.Windows.Forms.Panel();
			P011 = new System.Windows.Forms.TextBox();
			label48 = new System.Windows.Forms.Label();
			panel43 = new System.Windows.Forms.Panel();
			P010 = new System.Windows.Forms.TextBox();
			label47 = new System.Windows.Forms.Label();
			panel40 = new System.Windows.Forms.Panel();
			label44 = new System.Windows.Forms.Label();
			panel42 = new System.Windows.Forms.Panel();
			label46 = new System.Windows.Forms.Label();
			panel41 = new System.Windows.Forms.Panel();
			label45 = new System.Windows.Forms.Label();
			panel39 = new System.Windows.Forms.Panel();
			label43 = new System.Windows.Forms.Label();
			panel38 = new System.Windows.Forms.Panel();
			label42 = new System.Windows.Forms.Label();
			panel37 = new System.Windows.Forms.Panel();
			label40 = new System.Windows.Forms.Label();
			panel35 = new System.Windows.Forms.Panel();
			label38 = new System.Windows.Forms.Label();
			panel34 = new System.Windows.Forms.Panel();
			label37 = new System.Windows.Forms.Label();
			panel33 = new System.Windows.Forms.Panel();
			label36 = new System.Windows.Forms.Label();
			panel32 = new System.Windows.Forms.Panel();
			label35 = new System.Windows.Forms.Label();
			panel31 = new System.Windows.Forms.Panel();
			label34 = new System.Windows.Forms.Label();
			panel30 = new System.Windows.Forms.Panel();
			label33 = new System.Windows.Forms.Label();
			panel29 = new System.Windows.Forms.Panel();
			label32 = new System.Windows.Forms.Label();
			panel28 = new System.Windows.Forms.Panel();
			label31 = new System.Windows.Forms.Label();
			panel27 = new System.Windows.Forms.Panel();
			label30 = new System.Windows.Forms.Label();
			panel26 = new System.Windows.Forms.Panel();
			label29 = new System.Windows.Forms.Label();
			panel25 = new System.Windows.Forms.Panel();
			label41 = new System.Windows.Forms.Label();
			label28 = new System.Windows.Forms.Label();
			panel24 = new System.Windows.Forms.Panel();
			label27 = new System.Windows.Forms.Label();
			label26 = new System.Windows.Forms.Label();
			TP3 = new System.Windows.Forms.TabPage();
			panel79 = new System.Windows.Forms.Panel();
			panel82 = new System.Windows.Forms.Panel();
			label81 = new System.Windows.Forms.Label();
			panel81 = new System.Windows.Forms.Panel();
			P042 = new System.Windows.Forms.TextBox();
			label79 = new System.Windows.Forms.Label();
			panel80 = new System.Windows.Forms.Panel();
			label78 = new System.Windows.Forms.Label();
			label77 = new System.Windows.Forms.Label();
			label76 = new System.Windows.Forms.Label();
			panel78 = new System.Windows.Forms.Panel();
			panel94 = new System.Windows.Forms.Panel();
			panel129 = new System.Windows.Forms.Panel();
			P050 = new System.Windows.Forms.TextBox();
			label82 = new System.Windows.Forms.Label();
			panel18 = new System.Windows.Forms.Panel();
			P047 = new System.Windows.Forms.TextBox();
			label21 = new System.Windows.Forms.Label();
			panel136 = new System.Windows.Forms.Panel();
			label99 = new System.Windows.Forms.Label();
			panel19 = new System.Windows.Forms.Panel();
			label22 = new System.Windows.Forms.Label();
			panel96 = new System.Windows.Forms.Panel();
			P051 = new System.Windows.Forms.TextBox();
			label94 = new System.Windows.Forms.Label();
			panel95 = new System.Windows.Forms.Panel();
			label93 = new System.Windows.Forms.Label();
			label92 = new System.Windows.Forms.Label();
			panel98 = new System.Windows.Forms.Panel();
			P049 = new System.Windows.Forms.TextBox();
			label95 = new System.Windows.Forms.Label();
			panel99 = new System.Windows.Forms.Panel();
			label23 = new System.Windows.Forms.Label();
			panel101 = new System.Windows.Forms.Panel();
			P048 = new System.Windows.Forms.TextBox();
			label98 = new System.Windows.Forms.Label();
			panel102 = new System.Windows.Forms.Panel();
			label96 = new System.Windows.Forms.Label();
			label100 = new System.Windows.Forms.Label();
			panel85 = new System.Windows.Forms.Panel();
			panel91 = new System.Windows.Forms.Panel();
			P045 = new System.Windows.Forms.TextBox();
			label87 = new System.Windows.Forms.Label();
			panel92 = new System.Windows.Forms.Panel();
			label90 = new System.Windows.Forms.Label();
			panel93 = new System.Windows.Forms.Panel();
			P043 = new System.Windows.Forms.TextBox();
			label91 = new System.Windows.Forms.Label();
			panel86 = new System.Windows.Forms.Panel();
			P046 = new System.Windows.Forms.TextBox();
			label83 = new System.Windows.Forms.Label();
			panel87 = new System.Windows.Forms.Panel();
			label84 = new System.Windows.Forms.Label();
			panel88 = new System.Windows.Forms.Panel();
			label85 = new System.Windows.Forms.Label();
			panel89 = new System.Windows.Forms.Panel();
			P044 = new System.Windows.Forms.TextBox();
			label86 = new System.Windows.Forms.Label();
			panel90 = new System.Windows.Forms.Panel();
			label88 = new System.Windows.Forms.Label();
			label89 = new System.Windows.Forms.Label();
			label75 = new System.Windows.Forms.Label();
			panel76 = new System.Windows.Forms.Panel();
			P040 = new System.Windows.Forms.TextBox();
			label73 = new System.Windows.Forms.Label();
			panel75 = new System.Windows.Forms.Panel();
			panel77 = new System.Windows.Forms.Panel();
			P041 = new System.Windows.Forms.TextBox();
			label74 = new System.Windows.Forms.Label();
			label72 = new System.Windows.Forms.Label();
			TP4 = new System.Windows.Forms.TabPage();
			panel127 = new System.Windows.Forms.Panel();
			panel133 = new System.Windows.Forms.Panel();
			label143 = new System.Windows.Forms.Label();
			panel132 = new System.Windows.Forms.Panel();
			P074 = new SytaVo.Controls.DateTimePicker();
			label142 = new System.Windows.Forms.Label();
			panel131 = new System.Windows.Forms.Panel();
			P073 = new System.Windows.Forms.TextBox();
			label141 = new System.Windows.Forms.Label();
			panel130 = new System.Windows.Forms.Panel();
			P071 = new System.Windows.Forms.TextBox();
			label135 = new System.Windows.Forms.Label();
			panel128 = new System.Windows.Forms.Panel();
			P070 = new System.Windows.Forms.TextBox();
			label134 = new System.Windows.Forms.Label();
			label140 = new System.Windows.Forms.Label();
			panel125 = new System.Windows.Forms.Panel();
			panel135 = new System.Windows.Forms.Panel();
			P069 = new System.Windows.Forms.TextBox();
			label144 = new System.Windows.Forms.Label();
			panel134 = new System.Windows.Forms.Panel();
			P068_2 = new BiznesCheckBox();
			P068_1 = new BiznesCheckBox();
			label15 = new System.Windows.Forms.Label();
			panel10 = new System.Windows.Forms.Panel();
			P066_2 = new BiznesCheckBox();
			P066_1 = new BiznesCheckBox();
			label14 = new System.Windows.Forms.Label();
			panel126 = new System.Windows.Forms.Panel();
			P067_2 = new BiznesCheckBox();
			P067_1 = new BiznesCheckBox();
			label133 = new System.Windows.Forms.Label();
			label137 = new System.Windows.Forms.Label();
			label138 = new System.Windows.Forms.Label();
			panel120 = new System.Windows.Forms.Panel();
			panel124 = new System.Windows.Forms.Panel();
			cb_65 = new BiznesCheckBox();
			label132 = new System.Windows.Forms.Label();
			panel123 = new System.Windows.Forms.Panel();
			P064 = new BiznesCheckBox();
			label131 = new System.Windows.Forms.Label();
			panel122 = new System.Windows.Forms.Panel();
			P063 = new BiznesCheckBox();
			label130 = new System.Windows.Forms.Label();
			panel121 = new System.Windows.Forms.Panel();
			P062 = new BiznesCheckBox();
			label129 = new System.Windows.Forms.Label();
			label128 = new System.Windows.Forms.Label();
			label127 = new System.Windows.Forms.Label();
			panel97 = new System.Windows.Forms.Panel();
			panel119 = new System.Windows.Forms.Panel();
			P061 = new System.Windows.Forms.TextBox();
			label126 = new System.Windows.Forms.Label();
			panel118 = new System.Windows.Forms.Panel();
			label125 = new System.Windows.Forms.Label();
			panel117 = new System.Windows.Forms.Panel();
			P058 = new System.Windows.Forms.TextBox();
			label124 = new System.Windows.Forms.Label();
			panel116 = new System.Windows.Forms.Panel();
			P059 = new System.Windows.Forms.TextBox();
			label123 = new System.Windows.Forms.Label();
			panel115 = new System.Windows.Forms.Panel();
			P060 = new System.Windows.Forms.TextBox();
			label122 = new System.Windows.Forms.Label();
			panel114 = new System.Windows.Forms.Panel();
			label121 = new System.Windows.Forms.Label();
			panel113 = new System.Windows.Forms.Panel();
			P057 = new System.Windows.Forms.TextBox();
			label120 = new System.Windows.Forms.Label();
			panel112 = new System.Windows.Forms.Panel();
			label119 = new System.Windows.Forms.Label();
			panel111 = new System.Windows.Forms.Panel();
			P056 = new System.Windows.Forms.TextBox();
			label118 = new System.Windows.Forms.Label();
			panel110 = new System.Windows.Forms.Panel();
			label114 = new System.Windows.Forms.Label();
			label116 = new System.Windows.Forms.Label();
			label117 = new System.Windows.Forms.Label();
			panel109 = new System.Windows.Forms.Panel();
			P055 = new System.Windows.Forms.TextBox();
			label113 = new System.Windows.Forms.Label();
			panel108 = new System.Windows.Forms.Panel();
			label115 = new System.Windows.Forms.Label();
			panel107 = new System.Windows.Forms.Panel();
			P054 = new System.Windows.Forms.TextBox();
			label112 = new System.Windows.Forms.Label();
			panel106 = new System.Windows.Forms.Panel();
			label109 = new System.Windows.Forms.Label();
			label110 = new System.Windows.Forms.Label();
			label111 = new System.Windows.Forms.Label();
			panel105 = new System.Windows.Forms.Panel();
			P053 = new System.Windows.Forms.TextBox();
			label108 = new System.Windows.Forms.Label();
			panel104 = new System.Windows.Forms.Panel();
			label105 = new System.Windows.Forms.Label();
			label106 = new System.Windows.Forms.Label();
			label107 = new System.Windows.Forms.Label();
			panel103 = new System.Windows.Forms.Panel();
			P052 = new System.Windows.Forms.TextBox();
			label103 = new System.Windows.Forms.Label();
			panel100 = new System.Windows.Forms.Panel();
			label104 = new System.Windows.Forms.Label();
			label101 = new System.Windows.Forms.Label();
			label102 = new System.Windows.Forms.Label();
			label97 = new System.Windows.Forms.Label();
			tabp_vat_wsp = new System.Windows.Forms.TabPage();
			dtg_vatwsp = new ZenriBex.RalberiaGrid();
            dtg_vatwsp_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatwsp_kwota_all = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatwsp_kwota_pre = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatwsp_kwota_wsp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatwsp_czy_bold = new System.Windows.Forms.DataGridViewTextBoxColumn();
			tabp_przyczyna = new System.Windows.Forms.TabPage();
			txt_przyczyna = new System.Windows.Forms.TextBox();
			tabp_VAT_ZZ = new System.Windows.Forms.TabPage();
			panel9 = new System.Windows.Forms.Panel();
			panel137 = new System.Windows.Forms.Panel();
			ZZ_P010 = new System.Windows.Forms.TextBox();
			label136 = new System.Windows.Forms.Label();
			panel150 = new System.Windows.Forms.Panel();
			ZZ_P008_4 = new BiznesCheckBox();
			ZZ_P008_3 = new BiznesCheckBox();
			ZZ_P008_2 = new BiznesCheckBox();
			ZZ_P008_1 = new BiznesCheckBox();
			label160 = new System.Windows.Forms.Label();
			panel152 = new System.Windows.Forms.Panel();
			ZZ_P009 = new System.Windows.Forms.TextBox();
			label164 = new System.Windows.Forms.Label();
			label169 = new System.Windows.Forms.Label();
			tabp_VAT_ZT = new System.Windows.Forms.TabPage();
			panel138 = new System.Windows.Forms.Panel();
			panel139 = new System.Windows.Forms.Panel();
			ZT_P011 = new System.Windows.Forms.TextBox();
			label139 = new System.Windows.Forms.Label();
			panel141 = new System.Windows.Forms.Panel();
			ZT_P010 = new System.Windows.Forms.TextBox();
			label146 = new System.Windows.Forms.Label();
			label147 = new System.Windows.Forms.Label();
			tabp_VAT_ZD = new System.Windows.Forms.TabPage();
			panel140 = new System.Windows.Forms.Panel();
			dtg_vatzd = new ZenriBex.RalberiaGrid();
			dtg_vatzd_lp = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_nip = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_dokument = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_data_wys = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_data_pla = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_kwota_podstawy = new System.Windows.Forms.DataGridViewTextBoxColumn();
			dtg_vatzd_kwota_podatku = new System.Windows.Forms.DataGridViewTextBoxColumn();
			label149 = new System.Windows.Forms.Label();
			glassPanel1 = new ZenriBex.RalberiaPanel();
			btn_anuluj = new ZenriBex.RalberiaPanelButton();
			btn_ok = new ZenriBex.RalberiaPanelButton();
			TC1.SuspendLayout();
			TP1.SuspendLayout();
			panel23.SuspendLayout();
			panel22.SuspendLayout();
			panel21.SuspendLayout();
			panel8.SuspendLayout();
			panel7.SuspendLayout();
			panel4.SuspendLayout();
			panel6.SuspendLayout();
			panel5.SuspendLayout();
			panel1.SuspendLayout();
			panel3.SuspendLayout();
			panel2.SuspendLayout();
			TP2.SuspendLayout();
			panel83.SuspendLayout();
			panel20.SuspendLayout();
			panel84.SuspendLayout();
			panel36.SuspendLayout();
			panel17.SuspendLayout();
			panel16.SuspendLayout();
			panel15.SuspendLayout();
			panel14.SuspendLayout();
			panel13.SuspendLayout();
			panel11.SuspendLayout();
			panel67.SuspendLayout();
			panel66.SuspendLayout();
			panel65.SuspendLayout();
			panel64.SuspendLayout();
			panel63.SuspendLayout();
			panel62.SuspendLayout();
			panel61.SuspendLayout();
			panel60.SuspendLayout();
			panel59.SuspendLayout();
			panel58.SuspendLayout();
			panel57.SuspendLayout();
			panel56.SuspendLayout();
			panel55.SuspendLayout();
			panel54.SuspendLayout();
			panel53.SuspendLayout();
			panel52.SuspendLayout();
			panel51.SuspendLayout();
			panel50.SuspendLayout();
			panel49.SuspendLayout();
			panel48.SuspendLayout();
			panel47.SuspendLayout();
			panel46.SuspendLayout();
			panel45.SuspendLayout();
			panel44.SuspendLayout();
			panel43.SuspendLayout();
			panel40.SuspendLayout();
			panel42.SuspendLayout();
			panel41.SuspendLayout();
			panel39.SuspendLayout();
			panel38.SuspendLayout();
			panel37.SuspendLayout();
			panel35.SuspendLayout();
			panel34.SuspendLayout();
			panel33.SuspendLayout();
			panel32.SuspendLayout();
			panel31.SuspendLayout();
			panel30.SuspendLayout();
			panel29.SuspendLayout();
			panel28.SuspendLayout();
			panel27.SuspendLayout();
			panel26.SuspendLayout();
			panel25.SuspendLayout();
			panel24.SuspendLayout();
			TP3.SuspendLayout();
			panel79.SuspendLayout();
			panel82.SuspendLayout();
			panel81.SuspendLayout();
			panel80.SuspendLayout();
			panel78.SuspendLayout();
			panel94.SuspendLayout();
			panel129.SuspendLayout();
			panel18.SuspendLayout();
			panel136.SuspendLayout();
			panel19.SuspendLayout();
			panel96.SuspendLayout();
			panel95.SuspendLayout();
			panel98.SuspendLayout();
			panel99.SuspendLayout();
			panel101.SuspendLayout();
			panel102.SuspendLayout();
			panel85.SuspendLayout();
			panel91.SuspendLayout();
			panel92.SuspendLayout();
			panel93.SuspendLayout();
			panel86.SuspendLayout();
			panel87.SuspendLayout();
			panel88.SuspendLayout();
			panel89.SuspendLayout();
			panel90.SuspendLayout();
			panel76.SuspendLayout();
			panel75.SuspendLayout();
			panel77.SuspendLayout();
			TP4.SuspendLayout();
			panel127.SuspendLayout();
			panel133.SuspendLayout();
			panel132.SuspendLayout();
			panel131.SuspendLayout();
			panel130.SuspendLayout();
			panel128.SuspendLayout();
			panel125.SuspendLayout();
			panel135.SuspendLayout();
			panel134.SuspendLayout();
			panel10.SuspendLayout();
			panel126.SuspendLayout();
			panel120.SuspendLayout();
			panel124.SuspendLayout();
			panel123.SuspendLayout();
			panel122.SuspendLayout();
			panel121.SuspendLayout();
			panel97.SuspendLayout();
			panel119.SuspendLayout();
			panel118.SuspendLayout();
			panel117.SuspendLayout();
			panel116.SuspendLayout();
			panel115.SuspendLayout();
			panel114.SuspendLayout();
			panel113.SuspendLayout();
			panel112.SuspendLayout();
			panel111.SuspendLayout();
			panel110.SuspendLayout();
			panel109.SuspendLayout();
			panel108.SuspendLayout();
			panel107.SuspendLayout();
			panel106.SuspendLayout();
			panel105.SuspendLayout();
			panel104.SuspendLayout();
			panel103.SuspendLayout();
			panel100.SuspendLayout();
			tabp_vat_wsp.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dtg_vatwsp)).BeginInit();
			tabp_przyczyna.SuspendLayout();
			tabp_VAT_ZZ.SuspendLayout();
			panel9.SuspendLayout();
			panel137.SuspendLayout();
			panel150.SuspendLayout();
			panel152.SuspendLayout();
			tabp_VAT_ZT.SuspendLayout();
			panel138.SuspendLayout();
			panel139.SuspendLayout();
			panel141.SuspendLayout();
			tabp_VAT_ZD.SuspendLayout();
			panel140.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(dtg_vatzd)).BeginInit();
			glassPanel1.SuspendLayout();
			SuspendLayout();

			// 
			// TC1
			//
			TC1.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right);
			VisualSettings.VisualColors VisualSettings1 = new VisualSettings.VisualColors();
			VisualSettings1.AppColor = SystemColors.Control;
			VisualSettings1.GridFirstRow = Color.Empty;
			VisualSettings1.GridSecondRow = Color.Beige;
			VisualSettings1.Nie_aktywny_kolor = Color.Black;
			TC1.BackColor = VisualSettings1.AppColor;
			TC1.Controls.Add(TP1);
			TC1.Controls.Add(TP2);
			TC1.Controls.Add(TP3);
			TC1.Controls.Add(TP4);
			TC1.Controls.Add(tabp_vat_wsp);
			TC1.Controls.Add(tabp_przyczyna);
			TC1.Controls.Add(tabp_VAT_ZZ);
			TC1.Controls.Add(tabp_VAT_ZT);
			TC1.Controls.Add(tabp_VAT_ZD);
			TC1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor",
			VisualSettings1, "AppColor", true,
			DataSourceUpdateMode.Never));
			TC1.Location = new Point(5, 6);
			TC1.Name = "TC1";
			TC1.SelectedIndex = 0;
			TC1.Size = new Size(779, 569);
			TC1.TabIndex = 0;
			TC1.SelectedIndexChanged += new EventHandler(TC1_SelectedIndexChanged);

			// 
			// TP1
			//
			TP1.BackColor = VisualSettings1.AppColor;
			TP1.Controls.Add(panel23);
			TP1.Controls.Add(panel22);
			TP1.Controls.Add(panel21);
			TP1.Controls.Add(panel8);
			TP1.Controls.Add(panel7);
			TP1.Controls.Add(panel4);
			TP1.Controls.Add(panel1);
			TP1.Controls.Add(label4);
			TP1.DataBindings.Add(new System.Windows.Forms.Binding("BackColor",
			VisualSettings1, "AppColor", true,
			DataSourceUpdateMode.Never));
			TP1.Location = new Point(4, 22);
			TP1.Name = "TP1";
			TP1.Padding = new Padding(3);
			TP1.Size = new Size(771, 543);
			TP1.TabIndex = 0;
			TP1.Text = "Vat7(17)A-B";

			// 
			// panel23
			//
			panel23.BackColor = SystemColors.ControlLight;
			panel23.BorderStyle = BorderStyle.FixedSingle;
			panel23.Controls.Add(tb_status);
			panel23.Controls.Add(label3);
			panel23.Location = new Point(660, 50);
			panel23.Name = "panel23";
			panel23.Size = new Size(105, 38);
			panel23.TabIndex = 17;

			// 
			// tb_status
			//
			tb_status.BackColor = SystemColors.ControlLight;
			tb_status.BorderStyle = BorderStyle.None;
			tb_status.Enabled = false;
			tb_status.Location = new Point(3, 15);
			tb_status.Name = "tb_status";
			tb_status.Size = new Size(98, 14);
			tb_status.TabIndex = 5;

			// 
			// label3
			//
			label3.AutoSize = true;
			label3.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label3.Location = new Point(1, 1);
			label3.Name = "label3";
			label3.Size = new Size(42, 11);
			label3.TabIndex = 4;
			label3.Text = "3. Status";

			// 
			// panel22
			//
			panel22.BackColor = SystemColors.ControlLight;
			panel22.BorderStyle = BorderStyle.FixedSingle;
			panel22.Controls.Add(label2);
			panel22.Controls.Add(tb_nr_dok);
			panel22.Location = new Point(485, 50);
			panel22.Name = "panel22";
			panel22.Size = new Size(176, 38);
			panel22.TabIndex = 16;

			// 
			// label2
			//
			label2.AutoSize = true;
			label2.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label2.Location = new Point(3, 0);
			label2.Name = "label2";
			label2.Size = new Size(75, 11);
			label2.TabIndex = 2;
			label2.Text = "2. Nr dokumentu";

			// 
			// tb_nr_dok
			//
			tb_nr_dok.BackColor = SystemColors.ControlLight;
			tb_nr_dok.BorderStyle = BorderStyle.None;
			tb_nr_dok.Enabled = false;
			tb_nr_dok.Location = new Point(5, 14);
			tb_nr_dok.Name = "tb_nr_dok";
			tb_nr_dok.Size = new Size(167, 14);
			tb_nr_dok.TabIndex = 3;

			// 
			// panel21
			//
			panel21.BackColor = Color.White;
			panel21.BorderStyle = BorderStyle.FixedSingle;
			panel21.Controls.Add(label1);
			panel21.Controls.Add(P001);
			panel21.Location = new Point(8, 50);
			panel21.Name = "panel21";
			panel21.Size = new Size(478, 38);
			panel21.TabIndex = 15;

			// 
			// label1
			//
			label1.AutoSize = true;
			label1.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label1.Location = new Point(6, 0);
			label1.Name = "label1";
			label1.Size = new Size(183, 11);
			label1.TabIndex = 0;
			label1.Text = "1. Identyfikator podatkowy NIP podatnika";

			// 
			// P001
			//
			P001.Location = new Point(8, 14);
			P001.Name = "P001";
			P001.Size = new Size(466, 21);
			P001.TabIndex = 1;

			// 
			// panel8
			//
			panel8.BackColor = Color.White;
			panel8.BorderStyle = BorderStyle.FixedSingle;
			panel8.Controls.Add(label6);
			panel8.Controls.Add(P005);
			panel8.Location = new Point(240, 133);
			panel8.Name = "panel8";
			panel8.Size = new Size(82, 41);
			panel8.TabIndex = 14;

			// 
			// label6
			//
			label6.AutoSize = true;
			label6.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label6.Location = new Point(3, 1);
			label6.Name = "label6";
			label6.Size = new Size(32, 11);
			label6.TabIndex = 8;
			label6.Text = "5. Rok";

			// 
			// P005
			//
			P005.Location = new Point(3, 14);
			P005.Name = "P005";
			P005.Size = new Size(76, 21);
			P005.TabIndex = 10;
			P005.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// panel7
			//
			panel7.BackColor = Color.White;
			panel7.BorderStyle = BorderStyle.FixedSingle;
			panel7.Controls.Add(label_okres);
			panel7.Controls.Add(P004);
			panel7.Location = new Point(182, 133);
			panel7.Name = "panel7";
			panel7.Size = new Size(56, 41);
			panel7.TabIndex = 13;

			// 
			// label_okres
			//
			label_okres.AutoSize = true;
			label_okres.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label_okres.Location = new Point(3, 1);
			label_okres.Name = "label_okres";
			label_okres.Size = new Size(46, 11);
			label_okres.TabIndex = 7;
			label_okres.Text = "4. Miesiąc";

			// 
			// P004
			//
			P004.Location = new Point(5, 14);
			P004.Name = "P004";
			P004.Size = new Size(44, 21);
			P004.TabIndex = 9;
			P004.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// panel4
			//
			panel4.BackColor = SystemColors.ControlLight;
			panel4.BorderStyle = BorderStyle.FixedSingle;
			panel4.Controls.Add(panel6);
			panel4.Controls.Add(panel5);
			panel4.Controls.Add(label13);
			panel4.Controls.Add(label12);
			panel4.Location = new Point(8, 289);
			panel4.Name = "panel4";
			panel4.Size = new Size(757, 115);
			panel4.TabIndex = 12;

			// 
			// panel6
			//
			panel6.BackColor = Color.White;
			panel6.BorderStyle = BorderStyle.FixedSingle;
			panel6.Controls.Add(P008_2);
			panel6.Controls.Add(label11);
			panel6.Controls.Add(P008_1);
			panel6.Location = new Point(37, 39);
			panel6.Name = "panel6";
			panel6.Size = new Size(717, 38);
			panel6.TabIndex = 1;

			// 
			// P008_2
			//
			P008_2.AutoSize = true;
			P008_2.BackColor = Color.Transparent;
			P008_2.Font = new Font("Tahoma", 7.5F);
			P008_2.Location = new Point(428, 15);
			P008_2.Name = "P008_2";
			P008_2.Size = new Size(100, 16);
			P008_2.TabIndex = 5;
			P008_2.Text = "2. osoba fizyczna";
			P008_2.UseVisualStyleBackColor = false;
			P008_2.MouseClick += new MouseEventHandler(P008_2_MouseClick);

			// 
			// label11
			//
			label11.AutoSize = true;
			label11.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label11.Location = new Point(3, 1);
			label11.Name = "label11";
			label11.Size = new Size(216, 11);
			label11.TabIndex = 3;
			label11.Text = "8. Rodzaj podatnika(zaznaczyć właściwy kwadrat):";

			// 
			// P008_1
			//
			P008_1.AutoSize = true;
			P008_1.BackColor = Color.Transparent;
			P008_1.Font = new Font("Tahoma", 7.5F);
			P008_1.Location = new Point(138, 15);
			P008_1.Name = "P008_1";
			P008_1.Size = new Size(192, 16);
			P008_1.TabIndex = 4;
			P008_1.Text = "1. podatnik niebędący osobą fizyczną";
			P008_1.UseVisualStyleBackColor = false;
			P008_1.MouseClick += new MouseEventHandler(P008_1_MouseClick);

			// 
			// panel5
			//
			panel5.BackColor = Color.White;
			panel5.BorderStyle = BorderStyle.FixedSingle;
			panel5.Controls.Add(P009);
			panel5.Controls.Add(label10);
			panel5.Location = new Point(37, 76);
			panel5.Name = "panel5";
			panel5.Size = new Size(717, 38);
			panel5.TabIndex = 5;

			// 
			// P009
			//
			P009.Location = new Point(14, 12);
			P009.Name = "P009";
			P009.Size = new Size(698, 21);
			P009.TabIndex = 4;

			// 
			// label10
			//
			label10.AutoSize = true;
			label10.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label10.Location = new Point(3, 1);
			label10.Name = "label10";
			label10.Size = new Size(311, 11);
			label10.TabIndex = 3;
			label10.Text = "9. Nazwa pełna, REGON * / Nazwisko, pierwsze imię, data urodzenia **";

			// 
			// label13
			//
			label13.AutoSize = true;
			label13.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label13.Location = new Point(49, 19);
			label13.Name = "label13";
			label13.Size = new Size(582, 11);
			label13.TabIndex = 6;
			label13.Text = "* - dotyczy podmiotów niebędącymi osobami fizycznymi                         " 
            + "            ** - dotyczy podmiotów będącymi osobami fizycznymi";

			// 
			// label12
			//
			label12.AutoSize = true;
			label12.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label12.Location = new Point(16, 5);
			label12.Name = "label12";
			label12.Size = new Size(243, 14);
			label12.TabIndex = 0;
			label12.Text = "B. DANE IDENTYFIKACYJNE PODATNIKA";

			// 
			// panel1
			//
			panel1.BackColor = SystemColors.ControlLight;
			panel1.BorderStyle = BorderStyle.FixedSingle;
			panel1.Controls.Add(panel3);
			panel1.Controls.Add(panel2);
			panel1.Controls.Add(label7);
			panel1.Location = new Point(8, 185);
			panel1.Name = "panel1";
			panel1.Size = new Size(757, 65);
			panel1.TabIndex = 11;

			// 
			// panel3
			//
			panel3.BackColor = Color.White;
			panel3.BorderStyle = BorderStyle.FixedSingle;
			panel3.Controls.Add(P007_2);
			panel3.Controls.Add(P007_1);
			panel3.Controls.Add(label9);
			panel3.Location = new Point(518, 28);
			panel3.Name = "panel3";
			panel3.Size = new Size(236, 36);
			panel3.TabIndex = 5;

			// 
			// P007_2
			//
			P007_2.AutoSize = true;
			P007_2.BackColor = Color.Transparent;
			P007_2.Enabled = false;
			P007_2.Font = new Font("Tahoma", 7.5F);
			P007_2.Location = new Point(120, 14);
			P007_2.Name = "P007_2";
			P007_2.Size = new Size(116, 16);
			P007_2.TabIndex = 5;
			P007_2.Text = "2. korekta deklaracji";
			P007_2.UseVisualStyleBackColor = false;
			P007_2.CheckedChanged += new EventHandler(P007_2_CheckedChanged);
			P007_2.MouseClick += new MouseEventHandler(P007_2_MouseClick);

			// 
			// P007_1
			//
			P007_1.AutoSize = true;
			P007_1.BackColor = Color.Transparent;
			P007_1.Enabled = false;
			P007_1.Font = new Font("Tahoma", 7.5F);
			P007_1.Location = new Point(3, 14);
			P007_1.Name = "P007_1";
			P007_1.Size = new Size(115, 16);
			P007_1.TabIndex = 4;
			P007_1.Text = "1. złożenie deklaracji";
			P007_1.UseVisualStyleBackColor = false;
			P007_1.CheckedChanged += new EventHandler(P007_1_CheckedChanged);
			P007_1.MouseClick += new MouseEventHandler(P007_1_MouseClick);

			// 
			// label9
			//
			label9.AutoSize = true;
			label9.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label9.Location = new Point(3, 1);
			label9.Name = "label9";
			label9.Size = new Size(111, 11);
			label9.TabIndex = 3;
			label9.Text = "7. Cel złożenia formularza";

			// 
			// panel2
			//
			panel2.BackColor = Color.White;
			panel2.BorderStyle = BorderStyle.FixedSingle;
			panel2.Controls.Add(P006);
			panel2.Controls.Add(label8);
			panel2.Location = new Point(37, 28);
			panel2.Name = "panel2";
			panel2.Size = new Size(482, 36);
			panel2.TabIndex = 1;

			// 
			// P006
			//
			P006.Location = new Point(14, 12);
			P006.Name = "P006";
			P006.Size = new Size(461, 21);
			P006.TabIndex = 4;

			// 
			// label8
			//
			label8.AutoSize = true;
			label8.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label8.Location = new Point(3, 1);
			label8.Name = "label8";
			label8.Size = new Size(250, 11);
			label8.TabIndex = 3;
			label8.Text = "6. Urząd skarbowy, do którego adresowana jest deklaracja";

			// 
			// label7
			//
			label7.AutoSize = true;
			label7.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label7.Location = new Point(16, 5);
			label7.Name = "label7";
			label7.Size = new Size(268, 14);
			label7.TabIndex = 0;
			label7.Text = "A. MIEJSCE I CEL SKŁADANIA DEKLARACJI";

			// 
			// label4
			//
			label4.AutoSize = true;
			label4.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label4.Location = new Point(24, 103);
			label4.Name = "label4";
			label4.Size = new Size(409, 14);
			label4.TabIndex = 6;
			label4.Text = "VAT-7            DEKLARACJA DLA PODATKU OD TOWARÓW I USŁUG";

			// 
			// TP2
			//
			TP2.BackColor = VisualSettings1.AppColor;
			TP2.Controls.Add(panel83);
			TP2.Controls.Add(panel20);
			TP2.Controls.Add(panel84);
			TP2.Controls.Add(panel36);
			TP2.Controls.Add(panel17);
			TP2.Controls.Add(panel16);
			TP2.Controls.Add(panel15);
			TP2.Controls.Add(panel14);
			TP2.Controls.Add(panel13);
			TP2.Controls.Add(panel12);
			TP2.Controls.Add(panel11);
			TP2.Controls.Add(panel74);
			TP2.Controls.Add(panel73);
			TP2.Controls.Add(panel72);
			TP2.Controls.Add(panel71);
			TP2.Controls.Add(panel70);
			TP2.Controls.Add(panel69);
			TP2.Controls.Add(panel68);
			TP2.Controls.Add(panel67);
			TP2.Controls.Add(panel66);
			TP2.Controls.Add(panel65);
			TP2.Controls.Add(panel64);
			TP2.Controls.Add(panel63);
			TP2.Controls.Add(panel62);
			TP2.Controls.Add(panel61);
			TP2.Controls.Add(panel60);
			TP2.Controls.Add(panel59);
			TP2.Controls.Add(panel58);
			TP2.Controls.Add(panel57);
			TP2.Controls.Add(panel56);
			TP2.Controls.Add(panel55);
			TP2.Controls.Add(panel54);
			TP2.Controls.Add(panel53);
			TP2.Controls.Add(panel52);
			TP2.Controls.Add(panel51);
			TP2.Controls.Add(panel50);
			TP2.Controls.Add(panel49);
			TP2.Controls.Add(panel48);
			TP2.Controls.Add(panel47);
			TP2.Controls.Add(panel46);
			TP2.Controls.Add(panel45);
			TP2.Controls.Add(panel44);
			TP2.Controls.Add(panel43);
			TP2.Controls.Add(panel40);
			TP2.Controls.Add(panel42);
			TP2.Controls.Add(panel41);
			TP2.Controls.Add(panel39);
			TP2.Controls.Add(panel38);
			TP2.Controls.Add(panel37);
			TP2.Controls.Add(panel35);
			TP2.Controls.Add(panel34);
			TP2.Controls.Add(panel33);
			TP2.Controls.Add(panel32);
			TP2.Controls.Add(panel31);
			TP2.Controls.Add(panel30);
			TP2.Controls.Add(panel29);
			TP2.Controls.Add(panel28);
			TP2.Controls.Add(panel27);
			TP2.Controls.Add(panel26);
			TP2.Controls.Add(panel25);
			TP2.Controls.Add(panel24);
			TP2.Controls.Add(label26);
			TP2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor",
			VisualSettings1, "AppColor", true,
			DataSourceUpdateMode.Never));
			TP2.Location = new Point(4, 22);
			TP2.Name = "TP2";
			TP2.Padding = new Padding(3);
			TP2.Size = new Size(771, 543);
			TP2.TabIndex = 1;
			TP2.Text = "Vat7(17)C";

			// 
			// panel83
			//
			panel83.BackColor = Color.White;
			panel83.BorderStyle = BorderStyle.FixedSingle;
			panel83.Controls.Add(P039);
			panel83.Controls.Add(label39);
			panel83.Location = new Point(630, 514);
			panel83.Name = "panel83";
			panel83.Size = new Size(137, 24);
			panel83.TabIndex = 61;

			// 
			// P039
			//
			P039.Location = new Point(24, 0);
			P039.Name = "P039";
			P039.Size = new Size(100, 21);
			P039.TabIndex = 6;
			P039.TextAlign = HorizontalAlignment.Right;
			P039.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P039.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label39
			//
			label39.AutoSize = true;
			label39.Font = new Font("Tahoma", 6.25F);
			label39.Location = new Point(3, 4);
			label39.Name = "label39";
			label39.Size = new Size(18, 11);
			label39.TabIndex = 5;
			label39.Text = "39.";

			// 
			// panel20
			//
			panel20.BackColor = Color.White;
			panel20.BorderStyle = BorderStyle.FixedSingle;
			panel20.Controls.Add(P037);
			panel20.Controls.Add(label24);
			panel20.Location = new Point(630, 466);
			panel20.Name = "panel20";
			panel20.Size = new Size(137, 24);
			panel20.TabIndex = 60;

			// 
			// P037
			//
			P037.Location = new Point(24, 0);
			P037.Name = "P037";
			P037.Size = new Size(100, 21);
			P037.TabIndex = 6;
			P037.TextAlign = HorizontalAlignment.Right;
			P037.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P037.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label24
			//
			label24.AutoSize = true;
			label24.Font = new Font("Tahoma", 6.25F);
			label24.Location = new Point(3, 4);
			label24.Name = "label24";
			label24.Size = new Size(18, 11);
			label24.TabIndex = 5;
			label24.Text = "37.";

			// 
			// panel84
			//
			panel84.BackColor = SystemColors.ControlLight;
			panel84.BorderStyle = BorderStyle.FixedSingle;
			panel84.Controls.Add(label80);
			panel84.Location = new Point(26, 514);
			panel84.Name = "panel84";
			panel84.Size = new Size(605, 24);
			panel84.TabIndex = 60;

			// 
			// label80
			//
			label80.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label80.Location = new Point(3, -1);
			label80.Name = "label80";
			label80.Size = new Size(589, 23);
			label80.TabIndex = 5;
			label80.Text = "19. Kwota podatku od wewnątrzwspólnotowego nabycia paliw silnikowych," 
            + " podlegająca wpłacie w terminach, o których mowa w art. 103 ust." 
            + " 5a i 5b ustawy";

			// 
			// panel36
			//
			panel36.BackColor = SystemColors.ControlLight;
			panel36.BorderStyle = BorderStyle.FixedSingle;
			panel36.Controls.Add(label25);
			panel36.Location = new Point(26, 466);
			panel36.Name = "panel36";
			panel36.Size = new Size(605, 24);
			panel36.TabIndex = 59;

			// 
			// label25
			//
			label25.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label25.Location = new Point(3, 3);
			label25.Name = "label25";
			label25.Size = new Size(598, 22);
			label25.TabIndex = 5;
			label25.Text = "17. Zwrot odliczonej lub zwróconej kwoty wydatkowanej na zakup kas re" 
            + "jestrujących, o którym mowa w art.111 ust.6 ustawy";

			// 
			// panel17
			//
			panel17.BackColor = Color.White;
			panel17.BorderStyle = BorderStyle.FixedSingle;
			panel17.Controls.Add(P038);
			panel17.Controls.Add(label20);
			panel17.Location = new Point(630, 490);
			panel17.Name = "panel17";
			panel17.Size = new Size(137, 24);
			panel17.TabIndex = 59;

			// 
			// P038
			//
			P038.Location = new Point(24, 0);
			P038.Name = "P038";
			P038.Size = new Size(100, 21);
			P038.TabIndex = 6;
			P038.TextAlign = HorizontalAlignment.Right;
			P038.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P038.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label20
			//
			label20.AutoSize = true;
			label20.Font = new Font("Tahoma", 6.25F);
			label20.Location = new Point(3, 4);
			label20.Name = "label20";
			label20.Size = new Size(18, 11);
			label20.TabIndex = 5;
			label20.Text = "38.";

			// 
			// panel16
			//
			panel16.BackColor = Color.White;
			panel16.BorderStyle = BorderStyle.FixedSingle;
			panel16.Controls.Add(P036);
			panel16.Controls.Add(label19);
			panel16.Location = new Point(630, 442);
			panel16.Name = "panel16";
			panel16.Size = new Size(137, 24);
			panel16.TabIndex = 58;

			// 
			// P036
			//
			P036.Location = new Point(24, 0);
			P036.Name = "P036";
			P036.Size = new Size(100, 21);
			P036.TabIndex = 6;
			P036.TextAlign = HorizontalAlignment.Right;
			P036.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P036.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label19
			//
			label19.AutoSize = true;
			label19.Font = new Font("Tahoma", 6.25F);
			label19.Location = new Point(3, 4);
			label19.Name = "label19";
			label19.Size = new Size(18, 11);
			label19.TabIndex = 5;
			label19.Text = "36.";

			// 
			// panel15
			//
			panel15.BackColor = SystemColors.ControlLight;
			panel15.BorderStyle = BorderStyle.FixedSingle;
			panel15.Controls.Add(label18);
			panel15.Location = new Point(26, 418);
			panel15.Name = "panel15";
			panel15.Size = new Size(469, 24);
			panel15.TabIndex = 57;

			// 
			// label18
			//
			label18.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label18.Location = new Point(3, -1);
			label18.Name = "label18";
			label18.Size = new Size(455, 23);
			label18.TabIndex = 5;
			label18.Text = "15. Dostawa towarów oraz świadczenie usług, dla których podatnikiem jest" 
            + " nabywca zgodnie z art. 17 ust 1 pkt 7 lub 8 ustawy (wypełnia" 
            + " nabywca)";

			// 
			// panel14
			//
			panel14.BackColor = Color.White;
			panel14.BorderStyle = BorderStyle.FixedSingle;
			panel14.Controls.Add(P035);
			panel14.Controls.Add(label17);
			panel14.Location = new Point(630, 418);
			panel14.Name = "panel14";
			panel14.Size = new Size(137, 24);
			panel14.TabIndex = 56;

			// 
			// P035
			//
			P035.Location = new Point(24, 0);
			P035.Name = "P035";
			P035.Size = new Size(100, 21);
			P035.TabIndex = 6;
			P035.TextAlign = HorizontalAlignment.Right;
			P035.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P035.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label17
			//
			label17.AutoSize = true;
			label17.Font = new Font("Tahoma", 6.25F);
			label17.Location = new Point(3, 4);
			label17.Name = "label17";
			label17.Size = new Size(18, 11);
			label17.TabIndex = 5;
			label17.Text = "35.";

			// 
			// panel13
			//
			panel13.BackColor = SystemColors.ControlLight;
			panel13.BorderStyle = BorderStyle.FixedSingle;
			panel13.Controls.Add(label16);
			panel13.Location = new Point(26, 394);
			panel13.Name = "panel13";
			panel13.Size = new Size(469, 24);
			panel13.TabIndex = 55;

			// 
			// label16
			//
			label16.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label16.Location = new Point(3, -1);
			label16.Name = "label16";
			label16.Size = new Size(455, 23);
			label16.TabIndex = 5;
			label16.Text = "14. Dostawa towarów, dla których podatnikiem jest nabywca zgodnie z art" 
            + ". 17 ust. 1 pkt 5 ustawy (wypełnia nabywca)";

			// 
			// panel12
			//
			panel12.BackColor = SystemColors.ControlLight;
			panel12.BorderStyle = BorderStyle.FixedSingle;
			panel12.Location = new Point(630, 370);
			panel12.Name = "panel12";
			panel12.Size = new Size(137, 24);
			panel12.TabIndex = 54;

            // 
			// panel11
			//
			panel11.BackColor = SystemColors.ControlLight;
			panel11.BorderStyle = BorderStyle.FixedSingle;
			panel11.Controls.Add(label5);
			panel11.Location = new Point(26, 370);
			panel11.Name = "panel11";
			panel11.Size = new Size(469, 24);
			panel11.TabIndex = 53;

			// 
			// label5
			//
			label5.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label5.Location = new Point(3, -1);
			label5.Name = "label5";
			label5.Size = new Size(455, 23);
			label5.TabIndex = 5;
			label5.Text = "13. Dostawa towarów oraz świadczenie usług, dla których podatnikiem jest" 
            + " nabywca zgodnie z art. 17 ust. 1 pkt 7 lub 8 ustawy (wypełnia dostawca)";

			// 
			// panel74
			//
			panel74.BackColor = SystemColors.ControlLight;
			panel74.BorderStyle = BorderStyle.FixedSingle;
			panel74.Location = new Point(630, 250);
			panel74.Name = "panel74";
			panel74.Size = new Size(137, 24);
			panel74.TabIndex = 52;

			// 
			// panel73
			//
			panel73.BackColor = SystemColors.ControlLight;
			panel73.BorderStyle = BorderStyle.FixedSingle;
			panel73.Location = new Point(630, 226);
			panel73.Name = "panel73";
			panel73.Size = new Size(137, 24);
			panel73.TabIndex = 51;

			// 
			// panel72
			//
			panel72.BackColor = SystemColors.ControlLight;
			panel72.BorderStyle = BorderStyle.FixedSingle;
			panel72.Location = new Point(630, 130);
			panel72.Name = "panel72";
			panel72.Size = new Size(137, 24);
			panel72.TabIndex = 50;

			// 
			// panel71
			//
			panel71.BackColor = SystemColors.ControlLight;
			panel71.BorderStyle = BorderStyle.FixedSingle;
			panel71.Location = new Point(630, 106);
			panel71.Name = "panel71";
			panel71.Size = new Size(137, 24);
			panel71.TabIndex = 49;

			// 
			// panel70
			//
			panel70.BackColor = SystemColors.ControlLight;
			panel70.BorderStyle = BorderStyle.FixedSingle;
			panel70.Location = new Point(630, 82);
			panel70.Name = "panel70";
			panel70.Size = new Size(137, 24);
			panel70.TabIndex = 48;

			// 
			// panel69
			//
			panel69.BackColor = SystemColors.ControlLight;
			panel69.BorderStyle = BorderStyle.FixedSingle;
			panel69.Location = new Point(630, 58);
			panel69.Name = "panel69";
			panel69.Size = new Size(137, 24);
			panel69.TabIndex = 47;

			// 
			// panel68
			//
			panel68.BackColor = SystemColors.ControlLight;
			panel68.BorderStyle = BorderStyle.FixedSingle;
			panel68.Location = new Point(630, 34);
			panel68.Name = "panel68";
			panel68.Size = new Size(137, 24);
			panel68.TabIndex = 46;

			// 
			// panel67
			//
			panel67.BackColor = Color.White;
			panel67.BorderStyle = BorderStyle.FixedSingle;
			panel67.Controls.Add(P034);
			panel67.Controls.Add(label71);
			panel67.Location = new Point(494, 418);
			panel67.Name = "panel67";
			panel67.Size = new Size(137, 24);
			panel67.TabIndex = 45;

			// 
			// P034
			//
			P034.Location = new Point(24, 0);
			P034.Name = "P034";
			P034.Size = new Size(100, 21);
			P034.TabIndex = 6;
			P034.TextAlign = HorizontalAlignment.Right;
			P034.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P034.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label71
			//
			label71.AutoSize = true;
			label71.Font = new Font("Tahoma", 6.25F);
			label71.Location = new Point(3, 4);
			label71.Name = "label71";
			label71.Size = new Size(18, 11);
			label71.TabIndex = 5;
			label71.Text = "34.";

			// 
			// panel66
			//
			panel66.BackColor = Color.White;
			panel66.BorderStyle = BorderStyle.FixedSingle;
			panel66.Controls.Add(P033);
			panel66.Controls.Add(label70);
			panel66.Location = new Point(630, 394);
			panel66.Name = "panel66";
			panel66.Size = new Size(137, 24);
			panel66.TabIndex = 44;

			// 
			// P033
			//
			P033.Location = new Point(24, 0);
			P033.Name = "P033";
			P033.Size = new Size(100, 21);
			P033.TabIndex = 6;
			P033.TextAlign = HorizontalAlignment.Right;
			P033.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P033.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label70
			//
			label70.AutoSize = true;
			label70.Font = new Font("Tahoma", 6.25F);
			label70.Location = new Point(3, 4);
			label70.Name = "label70";
			label70.Size = new Size(18, 11);
			label70.TabIndex = 5;
			label70.Text = "33.";

			// 
			// panel65
			//
			panel65.BackColor = Color.White;
			panel65.BorderStyle = BorderStyle.FixedSingle;
			panel65.Controls.Add(P032);
			panel65.Controls.Add(label69);
			panel65.Location = new Point(494, 394);
			panel65.Name = "panel65";
			panel65.Size = new Size(137, 24);
			panel65.TabIndex = 43;

			// 
			// P032
			//
			P032.Location = new Point(24, 0);
			P032.Name = "P032";
			P032.Size = new Size(100, 21);
			P032.TabIndex = 6;
			P032.TextAlign = HorizontalAlignment.Right;
			P032.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P032.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label69
			//
			label69.AutoSize = true;
			label69.Font = new Font("Tahoma", 6.25F);
			label69.Location = new Point(3, 4);
			label69.Name = "label69";
			label69.Size = new Size(18, 11);
			label69.TabIndex = 5;
			label69.Text = "32.";

			// 
			// panel64
			//
			panel64.BackColor = Color.White;
			panel64.BorderStyle = BorderStyle.FixedSingle;
			panel64.Controls.Add(P030);
			panel64.Controls.Add(label68);
			panel64.Location = new Point(630, 346);
			panel64.Name = "panel64";
			panel64.Size = new Size(137, 24);
			panel64.TabIndex = 42;

			// 
			// P030
			//
			P030.Location = new Point(24, 0);
			P030.Name = "P030";
			P030.Size = new Size(100, 21);
			P030.TabIndex = 6;
			P030.TextAlign = HorizontalAlignment.Right;
			P030.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P030.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label68
			//
			label68.AutoSize = true;
			label68.Font = new Font("Tahoma", 6.25F);
			label68.Location = new Point(3, 4);
			label68.Name = "label68";
			label68.Size = new Size(18, 11);
			label68.TabIndex = 5;
			label68.Text = "30.";

			// 
			// panel63
			//
			panel63.BackColor = Color.White;
			panel63.BorderStyle = BorderStyle.FixedSingle;
			panel63.Controls.Add(P028);
			panel63.Controls.Add(label67);
			panel63.Location = new Point(630, 322);
			panel63.Name = "panel63";
			panel63.Size = new Size(137, 24);
			panel63.TabIndex = 41;

			// 
			// P028
			//
			P028.Location = new Point(24, 0);
			P028.Name = "P028";
			P028.Size = new Size(100, 21);
			P028.TabIndex = 6;
			P028.TextAlign = HorizontalAlignment.Right;
			P028.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P028.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label67
			//
			label67.AutoSize = true;
			label67.Font = new Font("Tahoma", 6.25F);
			label67.Location = new Point(3, 4);
			label67.Name = "label67";
			label67.Size = new Size(18, 11);
			label67.TabIndex = 5;
			label67.Text = "28.";

			// 
			// panel62
			//
			panel62.BackColor = Color.White;
			panel62.BorderStyle = BorderStyle.FixedSingle;
			panel62.Controls.Add(P026);
			panel62.Controls.Add(label66);
			panel62.Location = new Point(630, 298);
			panel62.Name = "panel62";
			panel62.Size = new Size(137, 24);
			panel62.TabIndex = 40;

			// 
			// P026
			//
			P026.Location = new Point(24, 0);
			P026.Name = "P026";
			P026.Size = new Size(100, 21);
			P026.TabIndex = 6;
			P026.TextAlign = HorizontalAlignment.Right;
			P026.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P026.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label66
			//
			label66.AutoSize = true;
			label66.Font = new Font("Tahoma", 6.25F);
			label66.Location = new Point(3, 4);
			label66.Name = "label66";
			label66.Size = new Size(18, 11);
			label66.TabIndex = 5;
			label66.Text = "26.";

			// 
			// panel61
			//
			panel61.BackColor = Color.White;
			panel61.BorderStyle = BorderStyle.FixedSingle;
			panel61.Controls.Add(P024);
			panel61.Controls.Add(label65);
			panel61.Location = new Point(630, 274);
			panel61.Name = "panel61";
			panel61.Size = new Size(137, 24);
			panel61.TabIndex = 39;

			// 
			// P024
			//
			P024.Location = new Point(24, 0);
			P024.Name = "P024";
			P024.Size = new Size(100, 21);
			P024.TabIndex = 6;
			P024.TextAlign = HorizontalAlignment.Right;
			P024.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P024.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label65
			//
			label65.AutoSize = true;
			label65.Font = new Font("Tahoma", 6.25F);
			label65.Location = new Point(3, 4);
			label65.Name = "label65";
			label65.Size = new Size(18, 11);
			label65.TabIndex = 5;
			label65.Text = "24.";

			// 
			// panel60
			//
			panel60.BackColor = Color.White;
			panel60.BorderStyle = BorderStyle.FixedSingle;
			panel60.Controls.Add(P020);
			panel60.Controls.Add(label64);
			panel60.Location = new Point(630, 202);
			panel60.Name = "panel60";
			panel60.Size = new Size(137, 24);
			panel60.TabIndex = 38;

			// 
			// P020
			//
			P020.Location = new Point(24, 0);
			P020.Name = "P020";
			P020.Size = new Size(100, 21);
			P020.TabIndex = 6;
			P020.TextAlign = HorizontalAlignment.Right;
			P020.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P020.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label64
			//
			label64.AutoSize = true;
			label64.Font = new Font("Tahoma", 6.25F);
			label64.Location = new Point(3, 4);
			label64.Name = "label64";
			label64.Size = new Size(18, 11);
			label64.TabIndex = 5;
			label64.Text = "20.";

			// 
			// panel59
			//
			panel59.BackColor = Color.White;
			panel59.BorderStyle = BorderStyle.FixedSingle;
			panel59.Controls.Add(P018);
			panel59.Controls.Add(label63);
			panel59.Location = new Point(630, 178);
			panel59.Name = "panel59";
			panel59.Size = new Size(137, 24);
			panel59.TabIndex = 37;

			// 
			// P018
			//
			P018.Location = new Point(24, 0);
			P018.Name = "P018";
			P018.Size = new Size(100, 21);
			P018.TabIndex = 6;
			P018.TextAlign = HorizontalAlignment.Right;
			P018.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P018.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label63
			//
			label63.AutoSize = true;
			label63.Font = new Font("Tahoma", 6.25F);
			label63.Location = new Point(3, 4);
			label63.Name = "label63";
			label63.Size = new Size(18, 11);
			label63.TabIndex = 5;
			label63.Text = "18.";

			// 
			// panel58
			//
			panel58.BackColor = Color.White;
			panel58.BorderStyle = BorderStyle.FixedSingle;
			panel58.Controls.Add(P016);
			panel58.Controls.Add(label62);
			panel58.Location = new Point(630, 154);
			panel58.Name = "panel58";
			panel58.Size = new Size(137, 24);
			panel58.TabIndex = 36;

			// 
			// P016
			//
			P016.Location = new Point(24, 0);
			P016.Name = "P016";
			P016.Size = new Size(100, 21);
			P016.TabIndex = 6;
			P016.TextAlign = HorizontalAlignment.Right;
			P016.TextChanged += new EventHandler(Sum_P041_TextChanged);
			P016.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label62
			//
			label62.AutoSize = true;
			label62.Font = new Font("Tahoma", 6.25F);
			label62.Location = new Point(3, 4);
			label62.Name = "label62";
			label62.Size = new Size(18, 11);
			label62.TabIndex = 5;
			label62.Text = "16.";

			// 
			// panel57
			//
			panel57.BackColor = Color.White;
			panel57.BorderStyle = BorderStyle.FixedSingle;
			panel57.Controls.Add(P031);
			panel57.Controls.Add(label61);
			panel57.Location = new Point(494, 370);
			panel57.Name = "panel57";
			panel57.Size = new Size(137, 24);
			panel57.TabIndex = 35;

			// 
			// P031
			//
			P031.Location = new Point(24, 0);
			P031.Name = "P031";
			P031.Size = new Size(100, 21);
			P031.TabIndex = 6;
			P031.TextAlign = HorizontalAlignment.Right;
			P031.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P031.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label61
			//
			label61.AutoSize = true;
			label61.Font = new Font("Tahoma", 6.25F);
			label61.Location = new Point(3, 4);
			label61.Name = "label61";
			label61.Size = new Size(18, 11);
			label61.TabIndex = 5;
			label61.Text = "31.";

			// 
			// panel56
			//
			panel56.BackColor = Color.White;
			panel56.BorderStyle = BorderStyle.FixedSingle;
			panel56.Controls.Add(P029);
			panel56.Controls.Add(label60);
			panel56.Location = new Point(494, 346);
			panel56.Name = "panel56";
			panel56.Size = new Size(137, 24);
			panel56.TabIndex = 34;

			// 
			// P029
			//
			P029.Location = new Point(24, 0);
			P029.Name = "P029";
			P029.Size = new Size(100, 21);
			P029.TabIndex = 6;
			P029.TextAlign = HorizontalAlignment.Right;
			P029.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P029.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label60
			//
			label60.AutoSize = true;
			label60.Font = new Font("Tahoma", 6.25F);
			label60.Location = new Point(3, 4);
			label60.Name = "label60";
			label60.Size = new Size(18, 11);
			label60.TabIndex = 5;
			label60.Text = "29.";

			// 
			// panel55
			//
			panel55.BackColor = Color.White;
			panel55.BorderStyle = BorderStyle.FixedSingle;
			panel55.Controls.Add(P027);
			panel55.Controls.Add(label59);
			panel55.Location = new Point(494, 322);
			panel55.Name = "panel55";
			panel55.Size = new Size(137, 24);
			panel55.TabIndex = 33;

			// 
			// P027
			//
			P027.Location = new Point(24, 0);
			P027.Name = "P027";
			P027.Size = new Size(100, 21);
			P027.TabIndex = 6;
			P027.TextAlign = HorizontalAlignment.Right;
			P027.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P027.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label59
			//
			label59.AutoSize = true;
			label59.Font = new Font("Tahoma", 6.25F);
			label59.Location = new Point(3, 4);
			label59.Name = "label59";
			label59.Size = new Size(18, 11);
			label59.TabIndex = 5;
			label59.Text = "27.";

			// 
			// panel54
			//
			panel54.BackColor = Color.White;
			panel54.BorderStyle = BorderStyle.FixedSingle;
			panel54.Controls.Add(P025);
			panel54.Controls.Add(label58);
			panel54.Location = new Point(494, 298);
			panel54.Name = "panel54";
			panel54.Size = new Size(137, 24);
			panel54.TabIndex = 32;

			// 
			// P025
			//
			P025.Location = new Point(24, 0);
			P025.Name = "P025";
			P025.Size = new Size(100, 21);
			P025.TabIndex = 6;
			P025.TextAlign = HorizontalAlignment.Right;
			P025.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P025.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label58
			//
			label58.AutoSize = true;
			label58.Font = new Font("Tahoma", 6.25F);
			label58.Location = new Point(3, 4);
			label58.Name = "label58";
			label58.Size = new Size(18, 11);
			label58.TabIndex = 5;
			label58.Text = "25.";

			// 
			// panel53
			//
			panel53.BackColor = Color.White;
			panel53.BorderStyle = BorderStyle.FixedSingle;
			panel53.Controls.Add(P023);
			panel53.Controls.Add(label57);
			panel53.Location = new Point(494, 274);
			panel53.Name = "panel53";
			panel53.Size = new Size(137, 24);
			panel53.TabIndex = 31;

			// 
			// P023
			//
			P023.Location = new Point(24, 0);
			P023.Name = "P023";
			P023.Size = new Size(100, 21);
			P023.TabIndex = 6;
			P023.TextAlign = HorizontalAlignment.Right;
			P023.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P023.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label57
			//
			label57.AutoSize = true;
			label57.Font = new Font("Tahoma", 6.25F);
			label57.Location = new Point(3, 4);
			label57.Name = "label57";
			label57.Size = new Size(18, 11);
			label57.TabIndex = 5;
			label57.Text = "23.";

			// 
			// panel52
			//
			panel52.BackColor = Color.White;
			panel52.BorderStyle = BorderStyle.FixedSingle;
			panel52.Controls.Add(P022);
			panel52.Controls.Add(label56);
			panel52.Location = new Point(494, 250);
			panel52.Name = "panel52";
			panel52.Size = new Size(137, 24);
			panel52.TabIndex = 30;

			// 
			// P022
			//
			P022.Location = new Point(24, 0);
			P022.Name = "P022";
			P022.Size = new Size(100, 21);
			P022.TabIndex = 6;
			P022.TextAlign = HorizontalAlignment.Right;
			P022.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P022.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label56
			//
			label56.AutoSize = true;
			label56.Font = new Font("Tahoma", 6.25F);
			label56.Location = new Point(3, 4);
			label56.Name = "label56";
			label56.Size = new Size(18, 11);
			label56.TabIndex = 5;
			label56.Text = "22.";

			// 
			// panel51
			//
			panel51.BackColor = Color.White;
			panel51.BorderStyle = BorderStyle.FixedSingle;
			panel51.Controls.Add(P021);
			panel51.Controls.Add(label55);
			panel51.Location = new Point(494, 226);
			panel51.Name = "panel51";
			panel51.Size = new Size(137, 24);
			panel51.TabIndex = 29;

			// 
			// P021
			//
			P021.Location = new Point(24, 0);
			P021.Name = "P021";
			P021.Size = new Size(100, 21);
			P021.TabIndex = 6;
			P021.TextAlign = HorizontalAlignment.Right;
			P021.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P021.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label55
			//
			label55.AutoSize = true;
			label55.Font = new Font("Tahoma", 6.25F);
			label55.Location = new Point(3, 4);
			label55.Name = "label55";
			label55.Size = new Size(18, 11);
			label55.TabIndex = 5;
			label55.Text = "21.";

			// 
			// panel50
			//
			panel50.BackColor = Color.White;
			panel50.BorderStyle = BorderStyle.FixedSingle;
			panel50.Controls.Add(P019);
			panel50.Controls.Add(label54);
			panel50.Location = new Point(494, 202);
			panel50.Name = "panel50";
			panel50.Size = new Size(137, 24);
			panel50.TabIndex = 28;

			// 
			// P019
			//
			P019.Location = new Point(24, 0);
			P019.Name = "P019";
			P019.Size = new Size(100, 21);
			P019.TabIndex = 6;
			P019.TextAlign = HorizontalAlignment.Right;
			P019.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P019.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label54
			//
			label54.AutoSize = true;
			label54.Font = new Font("Tahoma", 6.25F);
			label54.Location = new Point(3, 4);
			label54.Name = "label54";
			label54.Size = new Size(18, 11);
			label54.TabIndex = 5;
			label54.Text = "19.";

			// 
			// panel49
			//
			panel49.BackColor = Color.White;
			panel49.BorderStyle = BorderStyle.FixedSingle;
			panel49.Controls.Add(P017);
			panel49.Controls.Add(label53);
			panel49.Location = new Point(494, 178);
			panel49.Name = "panel49";
			panel49.Size = new Size(137, 24);
			panel49.TabIndex = 27;

			// 
			// P017
			//
			P017.Location = new Point(24, 0);
			P017.Name = "P017";
			P017.Size = new Size(100, 21);
			P017.TabIndex = 6;
			P017.TextAlign = HorizontalAlignment.Right;
			P017.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P017.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label53
			//
			label53.AutoSize = true;
			label53.Font = new Font("Tahoma", 6.25F);
			label53.Location = new Point(3, 4);
			label53.Name = "label53";
			label53.Size = new Size(18, 11);
			label53.TabIndex = 5;
			label53.Text = "17.";

			// 
			// panel48
			//
			panel48.BackColor = Color.White;
			panel48.BorderStyle = BorderStyle.FixedSingle;
			panel48.Controls.Add(P015);
			panel48.Controls.Add(label52);
			panel48.Location = new Point(494, 154);
			panel48.Name = "panel48";
			panel48.Size = new Size(137, 24);
			panel48.TabIndex = 26;

			// 
			// P015
			//
			P015.Location = new Point(24, 0);
			P015.Name = "P015";
			P015.Size = new Size(100, 21);
			P015.TabIndex = 6;
			P015.TextAlign = HorizontalAlignment.Right;
			P015.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P015.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label52
			//
			label52.AutoSize = true;
			label52.Font = new Font("Tahoma", 6.25F);
			label52.Location = new Point(3, 4);
			label52.Name = "label52";
			label52.Size = new Size(18, 11);
			label52.TabIndex = 5;
			label52.Text = "15.";

			// 
			// panel47
			//
			panel47.BackColor = Color.White;
			panel47.BorderStyle = BorderStyle.FixedSingle;
			panel47.Controls.Add(P014);
			panel47.Controls.Add(label51);
			panel47.Location = new Point(494, 130);
			panel47.Name = "panel47";
			panel47.Size = new Size(137, 24);
			panel47.TabIndex = 25;

			// 
			// P014
			//
			P014.Location = new Point(24, 0);
			P014.Name = "P014";
			P014.Size = new Size(100, 21);
			P014.TabIndex = 6;
			P014.TextAlign = HorizontalAlignment.Right;
			P014.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label51
			//
			label51.AutoSize = true;
			label51.Font = new Font("Tahoma", 6.25F);
			label51.Location = new Point(3, 4);
			label51.Name = "label51";
			label51.Size = new Size(18, 11);
			label51.TabIndex = 5;
			label51.Text = "14.";

			// 
			// panel46
			//
			panel46.BackColor = Color.White;
			panel46.BorderStyle = BorderStyle.FixedSingle;
			panel46.Controls.Add(P013);
			panel46.Controls.Add(label50);
			panel46.Location = new Point(494, 106);
			panel46.Name = "panel46";
			panel46.Size = new Size(137, 24);
			panel46.TabIndex = 24;

			// 
			// P013
			//
			P013.Location = new Point(24, 0);
			P013.Name = "P013";
			P013.Size = new Size(100, 21);
			P013.TabIndex = 6;
			P013.TextAlign = HorizontalAlignment.Right;
			P013.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P013.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label50
			//
			label50.AutoSize = true;
			label50.Font = new Font("Tahoma", 6.25F);
			label50.Location = new Point(3, 4);
			label50.Name = "label50";
			label50.Size = new Size(18, 11);
			label50.TabIndex = 5;
			label50.Text = "13.";

			// 
			// panel45
			//
			panel45.BackColor = Color.White;
			panel45.BorderStyle = BorderStyle.FixedSingle;
			panel45.Controls.Add(P012);
			panel45.Controls.Add(label49);
			panel45.Location = new Point(494, 82);
			panel45.Name = "panel45";
			panel45.Size = new Size(137, 24);
			panel45.TabIndex = 23;

			// 
			// P012
			//
			P012.Location = new Point(24, 0);
			P012.Name = "P012";
			P012.Size = new Size(100, 21);
			P012.TabIndex = 6;
			P012.TextAlign = HorizontalAlignment.Right;
			P012.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label49
			//
			label49.AutoSize = true;
			label49.Font = new Font("Tahoma", 6.25F);
			label49.Location = new Point(3, 4);
			label49.Name = "label49";
			label49.Size = new Size(18, 11);
			label49.TabIndex = 5;
			label49.Text = "12.";

            // 
			// panel44
			//
			panel44.BackColor = Color.White;
			panel44.BorderStyle = BorderStyle.FixedSingle;
			panel44.Controls.Add(P011);
			panel44.Controls.Add(label48);
			panel44.Location = new Point(494, 58);
			panel44.Name = "panel44";
			panel44.Size = new Size(137, 24);
			panel44.TabIndex = 22;

			// 
			// P011
			//
			P011.Location = new Point(24, 0);
			P011.Name = "P011";
			P011.Size = new Size(100, 21);
			P011.TabIndex = 6;
			P011.TextAlign = HorizontalAlignment.Right;
			P011.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P011.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label48
			//
			label48.AutoSize = true;
			label48.Font = new Font("Tahoma", 6.25F);
			label48.Location = new Point(3, 4);
			label48.Name = "label48";
			label48.Size = new Size(18, 11);
			label48.TabIndex = 5;
			label48.Text = "11.";

			// 
			// panel43
			//
			panel43.BackColor = Color.White;
			panel43.BorderStyle = BorderStyle.FixedSingle;
			panel43.Controls.Add(P010);
			panel43.Controls.Add(label47);
			panel43.Location = new Point(494, 34);
			panel43.Name = "panel43";
			panel43.Size = new Size(137, 24);
			panel43.TabIndex = 21;

			// 
			// P010
			//
			P010.Location = new Point(24, 0);
			P010.Name = "P010";
			P010.Size = new Size(100, 21);
			P010.TabIndex = 6;
			P010.TextAlign = HorizontalAlignment.Right;
			P010.TextChanged += new EventHandler(Sum_P040_TextChanged);
			P010.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label47
			//
			label47.AutoSize = true;
			label47.Font = new Font("Tahoma", 6.25F);
			label47.Location = new Point(3, 4);
			label47.Name = "label47";
			label47.Size = new Size(18, 11);
			label47.TabIndex = 5;
			label47.Text = "10.";

			// 
			// panel40
			//
			panel40.BackColor = SystemColors.ControlLight;
			panel40.BorderStyle = BorderStyle.FixedSingle;
			panel40.Controls.Add(label44);
			panel40.Location = new Point(26, 490);
			panel40.Name = "panel40";
			panel40.Size = new Size(605, 24);
			panel40.TabIndex = 18;

			// 
			// label44
			//
			label44.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label44.Location = new Point(3, -1);
			label44.Name = "label44";
			label44.Size = new Size(589, 23);
			label44.TabIndex = 5;
			label44.Text = "18. Kwota podatku należnego od wawnątrzwspólnotowego nabycia środków tr" 
            + "ansportu, wskazanego w poz.24, podlegająca wpłacie w terminie, " 
            + "o którym mowa w art.103 ust.3, w związku z ust.4 ustawy";

			// 
			// panel42
			//
			panel42.BackColor = SystemColors.ControlLight;
			panel42.BorderStyle = BorderStyle.FixedSingle;
			panel42.Controls.Add(label46);
			panel42.Location = new Point(630, 17);
			panel42.Name = "panel42";
			panel42.Size = new Size(137, 19);
			panel42.TabIndex = 20;

			// 
			// label46
			//
			label46.AutoSize = true;
			label46.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label46.Location = new Point(3, 1);
			label46.Name = "label46";
			label46.Size = new Size(94, 11);
			label46.TabIndex = 5;
			label46.Text = "Podatek należny w zł";

			// 
			// panel41
			//
			panel41.BackColor = SystemColors.ControlLight;
			panel41.BorderStyle = BorderStyle.FixedSingle;
			panel41.Controls.Add(label45);
			panel41.Location = new Point(494, 17);
			panel41.Name = "panel41";
			panel41.Size = new Size(137, 19);
			panel41.TabIndex = 19;

			// 
			// label45
			//
			label45.AutoSize = true;
			label45.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label45.Location = new Point(3, 1);
			label45.Name = "label45";
			label45.Size = new Size(132, 11);
			label45.TabIndex = 5;
			label45.Text = "Podstawa opodatkowania w zł";

			// 
			// panel39
			//
			panel39.BackColor = SystemColors.ControlLight;
			panel39.BorderStyle = BorderStyle.FixedSingle;
			panel39.Controls.Add(label43);
			panel39.Location = new Point(26, 442);
			panel39.Name = "panel39";
			panel39.Size = new Size(605, 24);
			panel39.TabIndex = 17;

			// 
			// label43
			//
			label43.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label43.Location = new Point(3, 3);
			label43.Name = "label43";
			label43.Size = new Size(508, 22);
			label43.TabIndex = 5;
			label43.Text = "16. Kwota podatku należnego od towarów i usług objętych spisem z natury" 
            + ", o którym mowa w art.14 ust.5 ustawy";

			// 
			// panel38
			//
			panel38.BackColor = SystemColors.ControlLight;
			panel38.BorderStyle = BorderStyle.FixedSingle;
			panel38.Controls.Add(label42);
			panel38.Location = new Point(26, 346);
			panel38.Name = "panel38";
			panel38.Size = new Size(469, 24);
			panel38.TabIndex = 16;

			// 
			// label42
			//
			label42.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label42.Location = new Point(3, -1);
			label42.Name = "label42";
			label42.Size = new Size(455, 23);
			label42.TabIndex = 5;
			label42.Text = "12. Import usług nabywanych od podatników podatku od wartości dodanej," 
            + " do której stosuje się art. 28b ustawy";

			// 
			// panel37
			//
			panel37.BackColor = SystemColors.ControlLight;
			panel37.BorderStyle = BorderStyle.FixedSingle;
			panel37.Controls.Add(label40);
			panel37.Location = new Point(26, 322);
			panel37.Name = "panel37";
			panel37.Size = new Size(469, 24);
			panel37.TabIndex = 15;

			// 
			// label40
			//
			label40.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label40.Location = new Point(3, -1);
			label40.Name = "label40";
			label40.Size = new Size(461, 22);
			label40.TabIndex = 5;
			label40.Text = "11. Import usług z wyłączeniem usług nabywanych od podatników podatku o" 
            + "d wartości dodanej, do których stosuje się art. 28b ustawy";

			// 
			// panel35
			//
			panel35.BackColor = SystemColors.ControlLight;
			panel35.BorderStyle = BorderStyle.FixedSingle;
			panel35.Controls.Add(label38);
			panel35.Location = new Point(26, 298);
			panel35.Name = "panel35";
			panel35.Size = new Size(469, 24);
			panel35.TabIndex = 13;

			// 
			// label38
			//
			label38.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label38.Location = new Point(3, 3);
			label38.Name = "label38";
			label38.Size = new Size(462, 18);
			label38.TabIndex = 5;
			label38.Text = "10. Import towarów, podlegający rozliczeniu zgodnie z art33a ustawy";

			// 
			// panel34
			//
			panel34.BackColor = SystemColors.ControlLight;
			panel34.BorderStyle = BorderStyle.FixedSingle;
			panel34.Controls.Add(label37);
			panel34.Location = new Point(26, 274);
			panel34.Name = "panel34";
			panel34.Size = new Size(469, 24);
			panel34.TabIndex = 12;

			// 
			// label37
			//
			label37.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label37.Location = new Point(3, 1);
			label37.Name = "label37";
			label37.Size = new Size(274, 25);
			label37.TabIndex = 5;
			label37.Text = "9. Wewnątrzwspólnotowe nabycie towarów";

			// 
			// panel33
			//
			panel33.BackColor = SystemColors.ControlLight;
			panel33.BorderStyle = BorderStyle.FixedSingle;
			panel33.Controls.Add(label36);
			panel33.Location = new Point(26, 250);
			panel33.Name = "panel33";
			panel33.Size = new Size(469, 24);
			panel33.TabIndex = 11;

			// 
			// label36
			//
			label36.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label36.Location = new Point(3, 1);
			label36.Name = "label36";
			label36.Size = new Size(274, 25);
			label36.TabIndex = 5;
			label36.Text = "8. Eksport towarów";

			// 
			// panel32
			//
			panel32.BackColor = SystemColors.ControlLight;
			panel32.BorderStyle = BorderStyle.FixedSingle;
			panel32.Controls.Add(label35);
			panel32.Location = new Point(26, 226);
			panel32.Name = "panel32";
			panel32.Size = new Size(469, 24);
			panel32.TabIndex = 10;

			// 
			// label35
			//
			label35.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label35.Location = new Point(3, 3);
			label35.Name = "label35";
			label35.Size = new Size(274, 25);
			label35.TabIndex = 5;
			label35.Text = "7. Wewnątrzwspólnotowa dostawa towarów";

			// 
			// panel31
			//
			panel31.BackColor = SystemColors.ControlLight;
			panel31.BorderStyle = BorderStyle.FixedSingle;
			panel31.Controls.Add(label34);
			panel31.Location = new Point(26, 202);
			panel31.Name = "panel31";
			panel31.Size = new Size(469, 24);
			panel31.TabIndex = 9;

			// 
			// label34
			//
			label34.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label34.Location = new Point(3, 0);
			label34.Name = "label34";
			label34.Size = new Size(455, 25);
			label34.TabIndex = 5;
			label34.Text = "6. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opo" 
            + "datkowane stawką odpowiednio 22% albo 23%";

			// 
			// panel30
			//
			panel30.BackColor = SystemColors.ControlLight;
			panel30.BorderStyle = BorderStyle.FixedSingle;
			panel30.Controls.Add(label33);
			panel30.Location = new Point(26, 178);
			panel30.Name = "panel30";
			panel30.Size = new Size(469, 24);
			panel30.TabIndex = 8;

			// 
			// label33
			//
			label33.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label33.Location = new Point(3, 0);
			label33.Name = "label33";
			label33.Size = new Size(455, 21);
			label33.TabIndex = 5;
			label33.Text = "5. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opod" 
            + "atkowane stawką odpowiednio 7% albo 8%";

			// 
			// panel29
			//
			panel29.BackColor = SystemColors.ControlLight;
			panel29.BorderStyle = BorderStyle.FixedSingle;
			panel29.Controls.Add(label32);
			panel29.Location = new Point(26, 154);
			panel29.Name = "panel29";
			panel29.Size = new Size(469, 24);
			panel29.TabIndex = 7;

			// 
			// label32
			//
			label32.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label32.Location = new Point(3, 0);
			label32.Name = "label32";
			label32.Size = new Size(433, 22);
			label32.TabIndex = 4;
			label32.Text = "4. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opod" 
            + "atkowane stawką 5%";

			// 
			// panel28
			//
			panel28.BackColor = SystemColors.ControlLight;
			panel28.BorderStyle = BorderStyle.FixedSingle;
			panel28.Controls.Add(label31);
			panel28.Location = new Point(62, 130);
			panel28.Name = "panel28";
			panel28.Size = new Size(433, 24);
			panel28.TabIndex = 6;

			// 
			// label31
			//
			label31.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label31.Location = new Point(3, 0);
			label31.Name = "label31";
			label31.Size = new Size(274, 25);
			label31.TabIndex = 4;
			label31.Text = "3a. w tym dostawa towarów , o której mowa w art.129 ustawy";

			// 
			// panel27
			//
			panel27.BackColor = SystemColors.ControlLight;
			panel27.BorderStyle = BorderStyle.FixedSingle;
			panel27.Controls.Add(label30);
			panel27.Location = new Point(26, 106);
			panel27.Name = "panel27";
			panel27.Size = new Size(469, 24);
			panel27.TabIndex = 5;

			// 
			// label30
			//
			label30.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label30.Location = new Point(3, 1);
			label30.Name = "label30";
			label30.Size = new Size(410, 19);
			label30.TabIndex = 4;
			label30.Text = "3. Dostawa towarów oraz świadczenie usług, na terytorium kraju, opodatko" 
            + "wane stawką 0%";

			// 
			// panel26
			//
			panel26.BackColor = SystemColors.ControlLight;
			panel26.BorderStyle = BorderStyle.FixedSingle;
			panel26.Controls.Add(label29);
			panel26.Location = new Point(62, 82);
			panel26.Name = "panel26";
			panel26.Size = new Size(433, 24);
			panel26.TabIndex = 4;

			// 
			// label29
			//
			label29.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label29.Location = new Point(3, 1);
			label29.Name = "label29";
			label29.Size = new Size(374, 20);
			label29.TabIndex = 4;
			label29.Text = "2a. w tym świadczenie usług, o których mowa w art.100 ust.1 pkt 4 ustawy";

			// 
			// panel25
			//
			panel25.BackColor = SystemColors.ControlLight;
			panel25.BorderStyle = BorderStyle.FixedSingle;
			panel25.Controls.Add(label41);
			panel25.Controls.Add(label28);
			panel25.Location = new Point(26, 58);
			panel25.Name = "panel25";
			panel25.Size = new Size(469, 24);
			panel25.TabIndex = 3;

			// 
			// label41
			//
			label41.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label41.Location = new Point(3, 1);
			label41.Name = "label41";
			label41.Size = new Size(391, 14);
			label41.TabIndex = 4;
			label41.Text = "2. Dostawa towarów oraz świadczenie usług poza terytorium kraju";

			// 
			// label28
			//
			label28.AutoSize = true;
			label28.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label28.Location = new Point(3, 1);
			label28.Name = "label28";
			label28.Size = new Size(0, 11);
			label28.TabIndex = 3;

			// 
			// panel24
			//
			panel24.BackColor = SystemColors.ControlLight;
			panel24.BorderStyle = BorderStyle.FixedSingle;
			panel24.Controls.Add(label27);
			panel24.Location = new Point(26, 34);
			panel24.Name = "panel24";
			panel24.Size = new Size(469, 24);
			panel24.TabIndex = 2;

			// 
			// label27
			//
			label27.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label27.Location = new Point(3, 1);
			label27.Name = "label27";
			label27.Size = new Size(410, 20);
			label27.TabIndex = 3;
			label27.Text = "1. Dostawa towarów oraz świadczenie usług, na terytorium kraju, zwolnione" 
            + " od podatku";

			// 
			// label26
			//
			label26.AutoSize = true;
			label26.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label26.Location = new Point(6, 3);
			label26.Name = "label26";
			label26.Size = new Size(231, 14);
			label26.TabIndex = 1;
			label26.Text = "C. ROLICZENIE PODATKU NALEŻNEGO";

			// 
			// TP3
			//
			TP3.BackColor = SystemColors.Control;
			TP3.Controls.Add(panel79);
			TP3.Controls.Add(panel78);
			TP3.Controls.Add(panel76);
			TP3.Controls.Add(panel75);
			TP3.Location = new Point(4, 22);
			TP3.Name = "TP3";
			TP3.Size = new Size(771, 543);
			TP3.TabIndex = 2;
			TP3.Text = "Vat7(17)D";

			// 
			// panel79
			//
			panel79.BackColor = SystemColors.ControlLight;
			panel79.BorderStyle = BorderStyle.FixedSingle;
			panel79.Controls.Add(panel82);
			panel79.Controls.Add(panel81);
			panel79.Controls.Add(panel80);
			panel79.Controls.Add(label76);
			panel79.Location = new Point(3, 99);
			panel79.Name = "panel79";
			panel79.Size = new Size(765, 71);
			panel79.TabIndex = 27;

			// 
			// panel82
			//
			panel82.BackColor = SystemColors.ControlLight;
			panel82.BorderStyle = BorderStyle.FixedSingle;
			panel82.Controls.Add(label81);
			panel82.Location = new Point(586, -1);
			panel82.Name = "panel82";
			panel82.Size = new Size(178, 26);
			panel82.TabIndex = 28;

			// 
			// label81
			//
			label81.AutoSize = true;
			label81.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label81.Location = new Point(32, 7);
			label81.Name = "label81";
			label81.Size = new Size(114, 11);
			label81.TabIndex = 4;
			label81.Text = "Podatek do odliczenia w zł";

			// 
			// panel81
			//
			panel81.BackColor = Color.White;
			panel81.BorderStyle = BorderStyle.FixedSingle;
			panel81.Controls.Add(P042);
			panel81.Controls.Add(label79);
			panel81.Location = new Point(586, 24);
			panel81.Name = "panel81";
			panel81.Size = new Size(178, 30);
			panel81.TabIndex = 27;

			// 
			// P042
			//
			P042.Location = new Point(27, 4);
			P042.Name = "P042";
			P042.Size = new Size(146, 21);
			P042.TabIndex = 9;
			P042.TextAlign = HorizontalAlignment.Right;
			P042.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P042.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label79
			//
			label79.AutoSize = true;
			label79.Font = new Font("Tahoma", 6.25F);
			label79.Location = new Point(3, 4);
			label79.Name = "label79";
			label79.Size = new Size(18, 11);
			label79.TabIndex = 5;
			label79.Text = "42.";

			// 
			// panel80
			//
			panel80.BackColor = SystemColors.ControlLight;
			panel80.BorderStyle = BorderStyle.FixedSingle;
			panel80.Controls.Add(label78);
			panel80.Controls.Add(label77);
			panel80.Location = new Point(27, 24);
			panel80.Name = "panel80";
			panel80.Size = new Size(560, 30);
			panel80.TabIndex = 7;

			// 
			// label78
			//
			label78.AutoSize = true;
			label78.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label78.Location = new Point(3, 15);
			label78.Name = "label78";
			label78.Size = new Size(503, 11);
			label78.TabIndex = 5;
			label78.Text = "Kwota z poz.\"Kwota do przeniesienia na następny okres rozliczeniowy\"z" 
            + " poprzedniej deklaracji lub wynikająca z decyzji.";

			// 
			// label77
			//
			label77.AutoSize = true;
			label77.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label77.Location = new Point(3, 1);
			label77.Name = "label77";
			label77.Size = new Size(174, 11);
			label77.TabIndex = 4;
			label77.Text = "Kwota nadwyżki z poprzedniej deklaracji";

			// 
			// label76
			//
			label76.AutoSize = true;
			label76.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label76.Location = new Point(3, 0);
			label76.Name = "label76";
			label76.Size = new Size(115, 14);
			label76.TabIndex = 2;
			label76.Text = "D1. PRZENIESIENIA";

			// 
			// panel78
			//
			panel78.BackColor = SystemColors.ControlLight;
			panel78.BorderStyle = BorderStyle.FixedSingle;
			panel78.Controls.Add(panel94);
			panel78.Controls.Add(panel85);
			panel78.Controls.Add(label75);
			panel78.Location = new Point(3, 79);
			panel78.Name = "panel78";
			panel78.Size = new Size(765, 440);
			panel78.TabIndex = 26;

			// 
			// panel94
			//
			panel94.BackColor = SystemColors.ControlLight;
			panel94.BorderStyle = BorderStyle.FixedSingle;
			panel94.Controls.Add(panel129);
			panel94.Controls.Add(panel18);
			panel94.Controls.Add(panel136);
			panel94.Controls.Add(panel19);
			panel94.Controls.Add(panel96);
			panel94.Controls.Add(panel95);
			panel94.Controls.Add(panel98);
			panel94.Controls.Add(panel99);
			panel94.Controls.Add(panel101);
			panel94.Controls.Add(panel102);
			panel94.Controls.Add(label100);
			panel94.Location = new Point(-1, 238);
			panel94.Name = "panel94";
			panel94.Size = new Size(765, 187);
			panel94.TabIndex = 29;

			// 
			// panel129
			//
			panel129.BackColor = Color.White;
			panel129.BorderStyle = BorderStyle.FixedSingle;
			panel129.Controls.Add(P050);
			panel129.Controls.Add(label82);
			panel129.Location = new Point(586, 117);
			panel129.Name = "panel129";
			panel129.Size = new Size(178, 30);
			panel129.TabIndex = 32;

			// 
			// P050
			//
			P050.Location = new Point(27, 4);
			P050.Name = "P050";
			P050.Size = new Size(146, 21);
			P050.TabIndex = 9;
			P050.TextAlign = HorizontalAlignment.Right;
			P050.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P050.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label82
			//
			label82.AutoSize = true;
			label82.Font = new Font("Tahoma", 6.25F);
			label82.Location = new Point(3, 4);
			label82.Name = "label82";
			label82.Size = new Size(18, 11);
			label82.TabIndex = 5;
			label82.Text = "50.";

			// 
			// panel18
			//
			panel18.BackColor = Color.White;
			panel18.BorderStyle = BorderStyle.FixedSingle;
			panel18.Controls.Add(P047);
			panel18.Controls.Add(label21);
			panel18.Location = new Point(586, 31);
			panel18.Name = "panel18";
			panel18.Size = new Size(178, 30);
			panel18.TabIndex = 34;

			// 
			// P047
			//
			P047.Location = new Point(27, 4);
			P047.Name = "P047";
			P047.Size = new Size(146, 21);
			P047.TabIndex = 9;
			P047.TextAlign = HorizontalAlignment.Right;
			P047.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P047.KeyPress += new KeyPressEventHandler(decimalPlusMinus_KeyPress);

			// 
			// label21
			//
			label21.AutoSize = true;
			label21.Font = new Font("Tahoma", 6.25F);
			label21.Location = new Point(3, 4);
			label21.Name = "label21";
			label21.Size = new Size(18, 11);
			label21.TabIndex = 5;
			label21.Text = "47.";

			// 
			// panel136
			//
			panel136.BackColor = SystemColors.ControlLight;
			panel136.BorderStyle = BorderStyle.FixedSingle;
			panel136.Controls.Add(label99);
			panel136.Location = new Point(27, 117);
			panel136.Name = "panel136";
			panel136.Size = new Size(560, 30);
			panel136.TabIndex = 31;

			// 
			// label99
			//
			label99.AutoSize = true;
			label99.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label99.Location = new Point(3, 4);
			label99.Name = "label99";
			label99.Size = new Size(302, 11);
			label99.TabIndex = 6;
			label99.Text = "Korekta podatku naliczonego, o którym mowa w art. 89b ust. 4 ustawy";

			// 
			// panel19
			//
			panel19.BackColor = SystemColors.ControlLight;
			panel19.BorderStyle = BorderStyle.FixedSingle;
			panel19.Controls.Add(label22);
			panel19.Location = new Point(27, 31);
			panel19.Name = "panel19";
			panel19.Size = new Size(560, 30);
			panel19.TabIndex = 33;

			// 
			// label22
			//
			label22.AutoSize = true;
			label22.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label22.Location = new Point(3, 1);
			label22.Name = "label22";
			label22.Size = new Size(248, 11);
			label22.TabIndex = 4;
			label22.Text = "Korekta podatku naliczonego od nabycia środków trwałych";

			// 
			// panel96
			//
			panel96.BackColor = Color.White;
			panel96.BorderStyle = BorderStyle.FixedSingle;
			panel96.Controls.Add(P051);
			panel96.Controls.Add(label94);
			panel96.Location = new Point(586, 146);
			panel96.Name = "panel96";
			panel96.Size = new Size(178, 30);
			panel96.TabIndex = 32;

			// 
			// P051
			//
			P051.Location = new Point(27, 3);
			P051.Name = "P051";
			P051.Size = new Size(146, 21);
			P051.TabIndex = 9;
			P051.TextAlign = HorizontalAlignment.Right;
			P051.TextChanged += new EventHandler(Sum_P052_TextChanged);
			P051.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label94
			//
			label94.AutoSize = true;
			label94.Font = new Font("Tahoma", 6.25F);
			label94.Location = new Point(3, 4);
			label94.Name = "label94";
			label94.Size = new Size(18, 11);
			label94.TabIndex = 5;
			label94.Text = "51.";

			// 
			// panel95
			//
			panel95.BackColor = SystemColors.ControlLight;
			panel95.BorderStyle = BorderStyle.FixedSingle;
			panel95.Controls.Add(label93);
			panel95.Controls.Add(label92);
			panel95.Location = new Point(27, 146);
			panel95.Name = "panel95";
			panel95.Size = new Size(560, 30);
			panel95.TabIndex = 31;

			// 
			// label93
			//
			label93.AutoSize = true;
			label93.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label93.Location = new Point(3, 16);
			label93.Name = "label93";
			label93.Size = new Size(255, 11);
			label93.TabIndex = 5;
			label93.Text = "Należy wpisać sumę kwot z poz. 42, 44, 46, 47, 48, 49 i 50.";

			// 
			// label92
			//
			label92.AutoSize = true;
			label92.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label92.Location = new Point(3, 3);
			label92.Name = "label92";
			label92.Size = new Size(203, 11);
			label92.TabIndex = 4;
			label92.Text = "Razem kwota podatku naliczonego do odliczenia";

			// 
			// panel98
			//
			panel98.BackColor = Color.White;
			panel98.BorderStyle = BorderStyle.FixedSingle;
			panel98.Controls.Add(P049);
			panel98.Controls.Add(label95);
			panel98.Location = new Point(586, 88);
			panel98.Name = "panel98";
			panel98.Size = new Size(178, 30);
			panel98.TabIndex = 30;

			// 
			// P049
			//
			P049.Location = new Point(27, 4);
			P049.Name = "P049";
			P049.Size = new Size(146, 21);
			P049.TabIndex = 9;
			P049.TextAlign = HorizontalAlignment.Right;
			P049.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P049.KeyPress += new KeyPressEventHandler(decimalPlusMinus_KeyPress);

			// 
			// label95
			//
			label95.AutoSize = true;
			label95.Font = new Font("Tahoma", 6.25F);
			label95.Location = new Point(3, 4);
			label95.Name = "label95";
			label95.Size = new Size(18, 11);
			label95.TabIndex = 5;
			label95.Text = "49.";

			// 
			// panel99
			//
			panel99.BackColor = SystemColors.ControlLight;
			panel99.BorderStyle = BorderStyle.FixedSingle;
			panel99.Controls.Add(label23);
			panel99.Location = new Point(27, 88);
			panel99.Name = "panel99";
			panel99.Size = new Size(560, 30);
			panel99.TabIndex = 29;

			// 
			// label23
			//
			label23.AutoSize = true;
			label23.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label23.Location = new Point(3, 4);
			label23.Name = "label23";
			label23.Size = new Size(302, 11);
			label23.TabIndex = 6;
			label23.Text = "Korekta podatku naliczonego, o którym mowa w art. 89b ust. 1 ustawy";

			// 
			// panel101
			//
			panel101.BackColor = Color.White;
			panel101.BorderStyle = BorderStyle.FixedSingle;
			panel101.Controls.Add(P048);
			panel101.Controls.Add(label98);
			panel101.Location = new Point(586, 59);
			panel101.Name = "panel101";
			panel101.Size = new Size(178, 30);
			panel101.TabIndex = 27;

			// 
			// P048
			//
			P048.Location = new Point(27, 4);
			P048.Name = "P048";
			P048.Size = new Size(146, 21);
			P048.TabIndex = 9;
			P048.TextAlign = HorizontalAlignment.Right;
			P048.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P048.KeyPress += new KeyPressEventHandler(decimalPlusMinus_KeyPress);

			// 
			// label98
			//
			label98.AutoSize = true;
			label98.Font = new Font("Tahoma", 6.25F);
			label98.Location = new Point(3, 4);
			label98.Name = "label98";
			label98.Size = new Size(18, 11);
			label98.TabIndex = 5;
			label98.Text = "48.";

			// 
			// panel102
			//
			panel102.BackColor = SystemColors.ControlLight;
			panel102.BorderStyle = BorderStyle.FixedSingle;
			panel102.Controls.Add(label96);
			panel102.Location = new Point(27, 59);
			panel102.Name = "panel102";
			panel102.Size = new Size(560, 30);
			panel102.TabIndex = 7;

			// 
			// label96
			//
			label96.AutoSize = true;
			label96.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label96.Location = new Point(3, 4);
			label96.Name = "label96";
			label96.Size = new Size(215, 11);
			label96.TabIndex = 5;
			label96.Text = "Korekta podatku naliczonego od pozostałych nabyć";

			// 
			// label100
			//
			label100.AutoSize = true;
			label100.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label100.Location = new Point(3, 0);
			label100.Name = "label100";
			label100.Size = new Size(297, 14);
			label100.TabIndex = 2;
			label100.Text = "D3. PODATEK NALICZONY - DO ODLICZENIA ( w zł )";

			// 
			// panel85
			//
			panel85.BackColor = SystemColors.ControlLight;
			panel85.BorderStyle = BorderStyle.FixedSingle;
			panel85.Controls.Add(panel91);
			panel85.Controls.Add(panel92);
			panel85.Controls.Add(panel93);
			panel85.Controls.Add(panel86);
			panel85.Controls.Add(panel87);
			panel85.Controls.Add(panel88);
			panel85.Controls.Add(panel89);
			panel85.Controls.Add(panel90);
			panel85.Controls.Add(label89);
			panel85.Location = new Point(-1, 112);
			panel85.Name = "panel85";
			panel85.Size = new Size(765, 108);
			panel85.TabIndex = 28;

			// 
			// panel91
			//
			panel91.BackColor = Color.White;
			panel91.BorderStyle = BorderStyle.FixedSingle;
			panel91.Controls.Add(P045);
			panel91.Controls.Add(label87);
			panel91.Location = new Point(409, 62);
			panel91.Name = "panel91";
			panel91.Size = new Size(178, 30);
			panel91.TabIndex = 33;

			// 
			// P045
			//
			P045.Location = new Point(23, 4);
			P045.Name = "P045";
			P045.Size = new Size(146, 21);
			P045.TabIndex = 9;
			P045.TextAlign = HorizontalAlignment.Right;
			P045.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label87
			//
			label87.AutoSize = true;
			label87.Font = new Font("Tahoma", 6.25F);
			label87.Location = new Point(3, 4);
			label87.Name = "label87";
			label87.Size = new Size(18, 11);
			label87.TabIndex = 5;
			label87.Text = "45.";

			// 
			// panel92
			//
			panel92.BackColor = SystemColors.ControlLight;
			panel92.BorderStyle = BorderStyle.FixedSingle;
			panel92.Controls.Add(label90);
			panel92.Location = new Point(409, 16);
			panel92.Name = "panel92";
			panel92.Size = new Size(178, 18);
			panel92.TabIndex = 32;

			// 
			// label90
			//
			label90.AutoSize = true;
			label90.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label90.Location = new Point(48, 2);
			label90.Name = "label90";
			label90.Size = new Size(81, 11);
			label90.TabIndex = 4;
			label90.Text = "Wartośc netto w zł";

			// 
			// panel93
			//
			panel93.BackColor = Color.White;
			panel93.BorderStyle = BorderStyle.FixedSingle;
			panel93.Controls.Add(P043);
			panel93.Controls.Add(label91);
			panel93.Location = new Point(409, 33);
			panel93.Name = "panel93";
			panel93.Size = new Size(178, 30);
			panel93.TabIndex = 31;

			// 
			// P043
			//
			P043.Location = new Point(23, 4);
			P043.Name = "P043";
			P043.Size = new Size(146, 21);
			P043.TabIndex = 9;
			P043.TextAlign = HorizontalAlignment.Right;
			P043.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label91
			//
			label91.AutoSize = true;
			label91.Font = new Font("Tahoma", 6.25F);
			label91.Location = new Point(3, 4);
			label91.Name = "label91";
			label91.Size = new Size(18, 11);
			label91.TabIndex = 5;
			label91.Text = "43.";

			// 
			// panel86
			//
			panel86.BackColor = Color.White;
			panel86.BorderStyle = BorderStyle.FixedSingle;
			panel86.Controls.Add(P046);
			panel86.Controls.Add(label83);
			panel86.Location = new Point(586, 62);
			panel86.Name = "panel86";
			panel86.Size = new Size(178, 30);
			panel86.TabIndex = 30;

			// 
			// P046
			//
			P046.Location = new Point(27, 4);
			P046.Name = "P046";
			P046.Size = new Size(146, 21);
			P046.TabIndex = 9;
			P046.TextAlign = HorizontalAlignment.Right;
			P046.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P046.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label83
			//
			label83.AutoSize = true;
			label83.Font = new Font("Tahoma", 6.25F);
			label83.Location = new Point(3, 4);
			label83.Name = "label83";
			label83.Size = new Size(18, 11);
			label83.TabIndex = 5;
			label83.Text = "46.";

			// 
			// panel87
			//
			panel87.BackColor = SystemColors.ControlLight;
			panel87.BorderStyle = BorderStyle.FixedSingle;
			panel87.Controls.Add(label84);
			panel87.Location = new Point(27, 62);
			panel87.Name = "panel87";
			panel87.Size = new Size(383, 30);
			panel87.TabIndex = 29;

			// 
			// label84
			//
			label84.AutoSize = true;
			label84.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label84.Location = new Point(3, 4);
			label84.Name = "label84";
			label84.Size = new Size(159, 11);
			label84.TabIndex = 4;
			label84.Text = "Nabycie towarów i usług pozostałych";

			// 
			// panel88
			//
			panel88.BackColor = SystemColors.ControlLight;
			panel88.BorderStyle = BorderStyle.FixedSingle;
			panel88.Controls.Add(label85);
			panel88.Location = new Point(586, 16);
			panel88.Name = "panel88";
			panel88.Size = new Size(178, 18);
			panel88.TabIndex = 28;

			// 
			// label85
			//
			label85.AutoSize = true;
			label85.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label85.Location = new Point(35, 2);
			label85.Name = "label85";
			label85.Size = new Size(100, 11);
			label85.TabIndex = 4;
			label85.Text = "Podatek naliczony w zł";

			// 
			// panel89
			//
			panel89.BackColor = Color.White;
			panel89.BorderStyle = BorderStyle.FixedSingle;
			panel89.Controls.Add(P044);
			panel89.Controls.Add(label86);
			panel89.Location = new Point(586, 33);
			panel89.Name = "panel89";
			panel89.Size = new Size(178, 30);
			panel89.TabIndex = 27;

			// 
			// P044
			//
			P044.Location = new Point(27, 4);
			P044.Name = "P044";
			P044.Size = new Size(146, 21);
			P044.TabIndex = 9;
			P044.TextAlign = HorizontalAlignment.Right;
			P044.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P044.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label86
			//
			label86.AutoSize = true;
			label86.Font = new Font("Tahoma", 6.25F);
			label86.Location = new Point(3, 4);
			label86.Name = "label86";
			label86.Size = new Size(18, 11);
			label86.TabIndex = 5;
			label86.Text = "44.";

			// 
			// panel90
			//
			panel90.BackColor = SystemColors.ControlLight;
			panel90.BorderStyle = BorderStyle.FixedSingle;
			panel90.Controls.Add(label88);
			panel90.Location = new Point(27, 33);
			panel90.Name = "panel90";
			panel90.Size = new Size(383, 30);
			panel90.TabIndex = 7;

			// 
			// label88
			//
			label88.AutoSize = true;
			label88.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label88.Location = new Point(3, 1);
			label88.Name = "label88";
			label88.Size = new Size(298, 11);
			label88.TabIndex = 4;
			label88.Text = "Nabycie towarów i usług zaliczanych u podatnika do środków trwałych";

			// 
			// label89
			//
			label89.AutoSize = true;
			label89.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label89.Location = new Point(3, 0);
			label89.Name = "label89";
			label89.Size = new Size(526, 14);
			label89.TabIndex = 2;
			label89.Text = "D2. NABYCIE TOWARÓW I USŁUG ORAZ PODATEK NALICZONY Z UWZGLĘDNIENIEM KOREKT";

			// 
			// label75
			//
			label75.AutoSize = true;
			label75.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label75.Location = new Point(3, 2);
			label75.Name = "label75";
			label75.Size = new Size(254, 14);
			label75.TabIndex = 2;
			label75.Text = "D. ROZLICZENIE PODATKU NALICZONEGO";

			// 
			// panel76
			//
			panel76.BackColor = Color.White;
			panel76.BorderStyle = BorderStyle.FixedSingle;
			panel76.Controls.Add(P040);
			panel76.Controls.Add(label73);
			panel76.Location = new Point(410, 34);
			panel76.Name = "panel76";
			panel76.Size = new Size(181, 38);
			panel76.TabIndex = 25;

			// 
			// P040
			//
			P040.Location = new Point(27, 4);
			P040.Name = "P040";
			P040.Size = new Size(146, 21);
			P040.TabIndex = 7;
			P040.TextAlign = HorizontalAlignment.Right;
			P040.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label73
			//
			label73.AutoSize = true;
			label73.Font = new Font("Tahoma", 6.25F);
			label73.Location = new Point(3, 4);
			label73.Name = "label73";
			label73.Size = new Size(18, 11);
			label73.TabIndex = 5;
			label73.Text = "40.";

			// 
			// panel75
			//
			panel75.BackColor = SystemColors.ControlLight;
			panel75.BorderStyle = BorderStyle.FixedSingle;
			panel75.Controls.Add(panel77);
			panel75.Controls.Add(label72);
			panel75.Location = new Point(3, 34);
			panel75.Name = "panel75";
			panel75.Size = new Size(765, 38);
			panel75.TabIndex = 0;

			// 
			// panel77
			//
			panel77.BackColor = Color.White;
			panel77.BorderStyle = BorderStyle.FixedSingle;
			panel77.Controls.Add(P041);
			panel77.Controls.Add(label74);
			panel77.Location = new Point(586, -1);
			panel77.Name = "panel77";
			panel77.Size = new Size(178, 38);
			panel77.TabIndex = 26;

			// 
			// P041
			//
			P041.Location = new Point(27, 4);
			P041.Name = "P041";
			P041.Size = new Size(146, 21);
			P041.TabIndex = 8;
			P041.TextAlign = HorizontalAlignment.Right;
			P041.TextChanged += new EventHandler(Sum_P052_TextChanged);
			P041.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label74
			//
			label74.AutoSize = true;
			label74.Font = new Font("Tahoma", 6.25F);
			label74.Location = new Point(3, 4);
			label74.Name = "label74";
			label74.Size = new Size(18, 11);
			label74.TabIndex = 5;
			label74.Text = "41.";

			// 
			// label72
			//
			label72.Font = new Font("Tahoma", 6.5F, FontStyle.Regular, GraphicsUnit.Point, 238);
			label72.Location = new Point(-1, 1);
			label72.Name = "label72";
			label72.Size = new Size(411, 34);
			label72.TabIndex = 5;
			label72.Text = "Razem: (P.40=suma kwot z poz. 10, 11, 13, 15, 17, 19, 21, 22, 23, 25, 2" 
            + "7,29, 31, 32 i 34; \r\nP.41= suma kwot z poz.16, 18, 20, 24, 26, 28, 30, " 
            + "33, 35, 36 i 37 pomniejszony o kwote z pozycji 38 i 39)";

			// 
			// TP4
			//
			TP4.BackColor = SystemColors.Control;
			TP4.Controls.Add(panel127);
			TP4.Controls.Add(panel125);
			TP4.Controls.Add(panel120);
			TP4.Controls.Add(panel97);
			TP4.Location = new Point(4, 22);
			TP4.Name = "TP4";
			TP4.Size = new Size(771, 543);
			TP4.TabIndex = 3;
			TP4.Text = "Vat7(17)E-I";

			// 
			// panel127
			//
			panel127.BorderStyle = BorderStyle.FixedSingle;
			panel127.Controls.Add(panel133);
			panel127.Controls.Add(panel132);
			panel127.Controls.Add(panel131);
			panel127.Controls.Add(panel130);
			panel127.Controls.Add(panel128);
			panel127.Controls.Add(label140);
			panel127.Location = new Point(3, 436);
			panel127.Name = "panel127";
			panel127.Size = new Size(765, 79);
			panel127.TabIndex = 3;

			// 
			// panel133
			//
			panel133.BackColor = Color.White;
			panel133.BorderStyle = BorderStyle.FixedSingle;
			panel133.Controls.Add(label143);
			panel133.Location = new Point(538, 28);
			panel133.Name = "panel133";
			panel133.Size = new Size(215, 45);
			panel133.TabIndex = 41;

			// 
			// label143
			//
			label143.Font = new Font("Tahoma", 6.25F);
			label143.Location = new Point(3, 0);
			label143.Name = "label143";
			label143.Size = new Size(207, 22);
			label143.TabIndex = 5;
			label143.Text = "72. Podpis podatnika lub osoby reprezentującej podatnika";

			// 
			// panel132
			//
			panel132.BackColor = Color.White;
			panel132.BorderStyle = BorderStyle.FixedSingle;
			panel132.Controls.Add(P074);
			panel132.Controls.Add(label142);
			panel132.Location = new Point(300, 50);
			panel132.Name = "panel132";
			panel132.Size = new Size(239, 23);
			panel132.TabIndex = 38;

			// 
			// P074
			//
			P074.CustomFormat = "dd.MM.yyyy";
			P074.Format = DateTimePickerFormat.Custom;
			P074.Location = new Point(108, -1);
			P074.Name = "P074";
			P074.Size = new Size(94, 21);
			P074.TabIndex = 6;

			// 
			// label142
			//
			label142.AutoSize = true;
			label142.Font = new Font("Tahoma", 6.25F);
			label142.Location = new Point(3, 4);
			label142.Name = "label142";
			label142.Size = new Size(94, 11);
			label142.TabIndex = 5;
			label142.Text = "74. Data wypełnienia";

			// 
			// panel131
			//
			panel131.BackColor = Color.White;
			panel131.BorderStyle = BorderStyle.FixedSingle;
			panel131.Controls.Add(P073);
			panel131.Controls.Add(label141);
			panel131.Location = new Point(22, 50);
			panel131.Name = "panel131";
			panel131.Size = new Size(279, 23);
			panel131.TabIndex = 37;

			// 
			// P073
			//
			P073.Location = new Point(100, -1);
			P073.Name = "P073";
			P073.Size = new Size(176, 21);
			P073.TabIndex = 6;

			// 
			// label141
			//
			label141.AutoSize = true;
			label141.Font = new Font("Tahoma", 6.25F);
			label141.Location = new Point(3, 4);
			label141.Name = "label141";
			label141.Size = new Size(91, 11);
			label141.TabIndex = 5;
			label141.Text = "73. Tel. Kontaktowy";

			// 
			// panel130
			//
			panel130.BackColor = Color.White;
			panel130.BorderStyle = BorderStyle.FixedSingle;
			panel130.Controls.Add(P071);
			panel130.Controls.Add(label135);
			panel130.Location = new Point(242, 28);
			panel130.Name = "panel130";
			panel130.Size = new Size(297, 23);
			panel130.TabIndex = 36;

			// 
			// P071
			//
			P071.Location = new Point(62, -1);
			P071.Name = "P071";
			P071.Size = new Size(233, 21);
			P071.TabIndex = 6;

			// 
			// label135
			//
			label135.AutoSize = true;
			label135.Font = new Font("Tahoma", 6.25F);
			label135.Location = new Point(3, 4);
			label135.Name = "label135";
			label135.Size = new Size(61, 11);
			label135.TabIndex = 5;
			label135.Text = "71. Nazwisko";

			// 
			// panel128
			//
			panel128.BackColor = Color.White;
			panel128.BorderStyle = BorderStyle.FixedSingle;
			panel128.Controls.Add(P070);
			panel128.Controls.Add(label134);
			panel128.Location = new Point(22, 28);
			panel128.Name = "panel128";
			panel128.Size = new Size(221, 23);
			panel128.TabIndex = 35;

			// 
			// P070
			//
			P070.Location = new Point(46, -1);
			P070.Name = "P070";
			P070.Size = new Size(170, 21);
			P070.TabIndex = 6;

			// 
			// label134
			//
			label134.AutoSize = true;
			label134.Font = new Font("Tahoma", 6.25F);
			label134.Location = new Point(3, 4);
			label134.Name = "label134";
			label134.Size = new Size(40, 11);
			label134.TabIndex = 5;
			label134.Text = "70. Imię";

			// 
			// label140
			//
			label140.AutoSize = true;
			label140.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label140.Location = new Point(3, 0);
			label140.Name = "label140";
			label140.Size = new Size(412, 14);
			label140.TabIndex = 4;
			label140.Text = "H. PODPIS PODATNIKA LUB OSOBY REPREZENTUJĄCEJ PODATNIKA";

			// 
			// panel125
			//
			panel125.BorderStyle = BorderStyle.FixedSingle;
			panel125.Controls.Add(panel135);
			panel125.Controls.Add(panel134);
			panel125.Controls.Add(panel10);
			panel125.Controls.Add(panel126);
			panel125.Controls.Add(label137);
			panel125.Controls.Add(label138);
			panel125.Location = new Point(3, 340);
			panel125.Name = "panel125";
			panel125.Size = new Size(765, 82);
			panel125.TabIndex = 2;

			// 
			// panel135
			//
			panel135.BackColor = Color.White;
			panel135.BorderStyle = BorderStyle.FixedSingle;
			panel135.Controls.Add(P069);
			panel135.Controls.Add(label144);
			panel135.Location = new Point(362, 36);
			panel135.Name = "panel135";
			panel135.Size = new Size(391, 41);
			panel135.TabIndex = 42;

			// 
			// P069
			//
			P069.Location = new Point(106, 16);
			P069.Name = "P069";
			P069.Size = new Size(150, 21);
			P069.TabIndex = 7;

			// 
			// label144
			//
			label144.AutoSize = true;
			label144.Font = new Font("Tahoma", 6.25F);
			label144.Location = new Point(3, 4);
			label144.Name = "label144";
			label144.Size = new Size(373, 11);
			label144.TabIndex = 5;
			label144.Text = "69. Jeżeli w poz.68 zaznaczono kwadrat nr. 1 , należy podać liczbę załąc" 
            + "zników VAT-ZD ";

			// 
			// panel134
			//
			panel134.BackColor = Color.White;
			panel134.BorderStyle = BorderStyle.FixedSingle;
			panel134.Controls.Add(P068_2);
			panel134.Controls.Add(P068_1);
			panel134.Controls.Add(label15);
			panel134.Location = new Point(41, 36);
			panel134.Name = "panel134";
			panel134.Size = new Size(323, 41);
			panel134.TabIndex = 41;

			// 
			// P068_2
			//
			P068_2.AutoSize = true;
			P068_2.BackColor = Color.Transparent;
			P068_2.Font = new Font("Tahoma", 7F);
			P068_2.Location = new Point(258, 11);
			P068_2.Name = "P068_2";
			P068_2.Size = new Size(49, 16);
			P068_2.TabIndex = 39;
			P068_2.Text = "2. Nie";
			P068_2.UseVisualStyleBackColor = false;
			P068_2.CheckedChanged += new EventHandler(P068_CheckedChanged);
			P068_2.MouseClick += new MouseEventHandler(P068_nie_MouseClick); 

            // 
			// P068_1
			//
			P068_1.AutoSize = true;
			P068_1.BackColor = Color.Transparent;
			P068_1.Font = new Font("Tahoma", 7F);
			P068_1.Location = new Point(183, 11);
			P068_1.Name = "P068_1";
			P068_1.Size = new Size(52, 16);
			P068_1.TabIndex = 38;
			P068_1.Text = "1. Tak";
			P068_1.UseVisualStyleBackColor = false;
			P068_1.CheckedChanged += new EventHandler(P068_CheckedChanged);
			P068_1.MouseClick += new MouseEventHandler(P068_tak_MouseClick);

			// 
			// label15
			//
			label15.AutoSize = true;
			label15.Font = new Font("Tahoma", 6.25F);
			label15.Location = new Point(3, 4);
			label15.Name = "label15";
			label15.Size = new Size(162, 33);
			label15.TabIndex = 5;
			label15.Text = "68. Zawiadomienie o skorygowaniu\r\npodstawy opodatkowania oraz kwoty\r\npo" 
            + "datku należnego (VAT-ZD)\r\n";

			// 
			// panel10
			//
			panel10.BackColor = Color.White;
			panel10.BorderStyle = BorderStyle.FixedSingle;
			panel10.Controls.Add(P066_2);
			panel10.Controls.Add(P066_1);
			panel10.Controls.Add(label14);
			panel10.Location = new Point(41, 17);
			panel10.Name = "panel10";
			panel10.Size = new Size(323, 21);
			panel10.TabIndex = 40;

			// 
			// P066_2
			//
			P066_2.AutoSize = true;
			P066_2.BackColor = Color.Transparent;
			P066_2.Font = new Font("Tahoma", 7F);
			P066_2.Location = new Point(224, 4);
			P066_2.Name = "P066_2";
			P066_2.Size = new Size(49, 16);
			P066_2.TabIndex = 39;
			P066_2.Text = "2. Nie";
			P066_2.UseVisualStyleBackColor = false;
			P066_2.CheckedChanged += new EventHandler(P066_CheckedChanged);
			P066_2.MouseClick += new MouseEventHandler(P066_nie_MouseClick);

			// 
			// P066_1
			//
			P066_1.AutoSize = true;
			P066_1.BackColor = Color.Transparent;
			P066_1.Font = new Font("Tahoma", 7F);
			P066_1.Location = new Point(135, 3);
			P066_1.Name = "P066_1";
			P066_1.Size = new Size(52, 16);
			P066_1.TabIndex = 38;
			P066_1.Text = "1. Tak";
			P066_1.UseVisualStyleBackColor = false;
			P066_1.CheckedChanged += new EventHandler(P066_CheckedChanged);
			P066_1.MouseClick += new MouseEventHandler(P066_tak_MouseClick);

			// 
			// label14
			//
			label14.AutoSize = true;
			label14.Font = new Font("Tahoma", 6.25F);
			label14.Location = new Point(3, 4);
			label14.Name = "label14";
			label14.Size = new Size(125, 11);
			label14.TabIndex = 5;
			label14.Text = "66. Wniosek o zwrot podatku";

			// 
			// panel126
			//
			panel126.BackColor = Color.White;
			panel126.BorderStyle = BorderStyle.FixedSingle;
			panel126.Controls.Add(P067_2);
			panel126.Controls.Add(P067_1);
			panel126.Controls.Add(label133);
			panel126.Location = new Point(362, 17);
			panel126.Name = "panel126";
			panel126.Size = new Size(391, 21);
			panel126.TabIndex = 39;

			// 
			// P067_2
			//
			P067_2.AutoSize = true;
			P067_2.BackColor = Color.Transparent;
			P067_2.Font = new Font("Tahoma", 7F);
			P067_2.Location = new Point(308, 1);
			P067_2.Name = "P067_2";
			P067_2.Size = new Size(49, 16);
			P067_2.TabIndex = 39;
			P067_2.Text = "2. Nie";
			P067_2.UseVisualStyleBackColor = false;
			P067_2.CheckedChanged += new EventHandler(P067_CheckedChanged);
			P067_2.MouseClick += new MouseEventHandler(P067_nie_MouseClick);

			// 
			// P067_1
			//
			P067_1.AutoSize = true;
			P067_1.BackColor = Color.Transparent;
			P067_1.Font = new Font("Tahoma", 7F);
			P067_1.Location = new Point(235, 1);
			P067_1.Name = "P067_1";
			P067_1.Size = new Size(52, 16);
			P067_1.TabIndex = 38;
			P067_1.Text = "1. Tak";
			P067_1.UseVisualStyleBackColor = false;
			P067_1.CheckedChanged += new EventHandler(P067_CheckedChanged);
			P067_1.MouseClick += new MouseEventHandler(P067_tak_MouseClick);

			// 
			// label133
			//
			label133.AutoSize = true;
			label133.Font = new Font("Tahoma", 6.25F);
			label133.Location = new Point(3, 4);
			label133.Name = "label133";
			label133.Size = new Size(226, 11);
			label133.TabIndex = 5;
			label133.Text = "67. Wniosek o przyspieszenie terminu zwrotu podatku";

			// 
			// label137
			//
			label137.AutoSize = true;
			label137.Font = new Font("Tahoma", 6.1F);
			label137.Location = new Point(223, 2);
			label137.Name = "label137";
			label137.Size = new Size(275, 11);
			label137.TabIndex = 5;
			label137.Text = "Do niniejszej deklaracji dołączono (zaznaczyć właściwy kwadrat).";

			// 
			// label138
			//
			label138.AutoSize = true;
			label138.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label138.Location = new Point(3, 0);
			label138.Name = "label138";
			label138.Size = new Size(214, 14);
			label138.TabIndex = 4;
			label138.Text = "G. INFORMACJA O ZAŁĄCZNIKACH";

			// 
			// panel120
			//
			panel120.BorderStyle = BorderStyle.FixedSingle;
			panel120.Controls.Add(panel124);
			panel120.Controls.Add(panel123);
			panel120.Controls.Add(panel122);
			panel120.Controls.Add(panel121);
			panel120.Controls.Add(label128);
			panel120.Controls.Add(label127);
			panel120.Location = new Point(3, 280);
			panel120.Name = "panel120";
			panel120.Size = new Size(765, 46);
			panel120.TabIndex = 1;

			// 
			// panel124
			//
			panel124.BackColor = Color.White;
			panel124.BorderStyle = BorderStyle.FixedSingle;
			panel124.Controls.Add(cb_65);
			panel124.Controls.Add(label132);
			panel124.Location = new Point(575, 17);
			panel124.Name = "panel124";
			panel124.Size = new Size(178, 23);
			panel124.TabIndex = 39;

			// 
			// cb_65
			//
			cb_65.AutoSize = true;
			cb_65.BackColor = Color.Transparent;
			cb_65.Font = new Font("Tahoma", 7F);
			cb_65.Location = new Point(39, 3);
			cb_65.Name = "cb_65";
			cb_65.Size = new Size(89, 16);
			cb_65.TabIndex = 38;
			cb_65.Text = "art.136 ustawy";
			cb_65.UseVisualStyleBackColor = false;

			// 
			// label132
			//
			label132.AutoSize = true;
			label132.Font = new Font("Tahoma", 6.25F);
			label132.Location = new Point(3, 4);
			label132.Name = "label132";
			label132.Size = new Size(18, 11);
			label132.TabIndex = 5;
			label132.Text = "65.";

			// 
			// panel123
			//
			panel123.BackColor = Color.White;
			panel123.BorderStyle = BorderStyle.FixedSingle;
			panel123.Controls.Add(P064);
			panel123.Controls.Add(label131);
			panel123.Location = new Point(398, 17);
			panel123.Name = "panel123";
			panel123.Size = new Size(178, 23);
			panel123.TabIndex = 39;

			// 
			// P064
			//
			P064.AutoSize = true;
			P064.BackColor = Color.Transparent;
			P064.Font = new Font("Tahoma", 7F);
			P064.Location = new Point(39, 3);
			P064.Name = "P064";
			P064.Size = new Size(89, 16);
			P064.TabIndex = 38;
			P064.Text = "art.122 ustawy";
			P064.UseVisualStyleBackColor = false;

			// 
			// label131
			//
			label131.AutoSize = true;
			label131.Font = new Font("Tahoma", 6.25F);
			label131.Location = new Point(3, 4);
			label131.Name = "label131";
			label131.Size = new Size(18, 11);
			label131.TabIndex = 5;
			label131.Text = "64.";

			// 
			// panel122
			//
			panel122.BackColor = Color.White;
			panel122.BorderStyle = BorderStyle.FixedSingle;
			panel122.Controls.Add(P063);
			panel122.Controls.Add(label130);
			panel122.Location = new Point(221, 17);
			panel122.Name = "panel122";
			panel122.Size = new Size(178, 23);
			panel122.TabIndex = 38;

			// 
			// P063
			//
			P063.AutoSize = true;
			P063.BackColor = Color.Transparent;
			P063.Font = new Font("Tahoma", 7F);
			P063.Location = new Point(39, 3);
			P063.Name = "P063";
			P063.Size = new Size(138, 16);
			P063.TabIndex = 38;
			P063.Text = "art.120 ust.4 lub 5 ustawy";
			P063.UseVisualStyleBackColor = false;

			// 
			// label130
			//
			label130.AutoSize = true;
			label130.Font = new Font("Tahoma", 6.25F);
			label130.Location = new Point(3, 4);
			label130.Name = "label130";
			label130.Size = new Size(18, 11);
			label130.TabIndex = 5;
			label130.Text = "63.";

			// 
			// panel121
			//
			panel121.BackColor = Color.White;
			panel121.BorderStyle = BorderStyle.FixedSingle;
			panel121.Controls.Add(P062);
			panel121.Controls.Add(label129);
			panel121.Location = new Point(41, 17);
			panel121.Name = "panel121";
			panel121.Size = new Size(181, 23);
			panel121.TabIndex = 37;

			// 
			// P062
			//
			P062.AutoSize = true;
			P062.BackColor = Color.Transparent;
			P062.Font = new Font("Tahoma", 7F);
			P062.Location = new Point(39, 3);
			P062.Name = "P062";
			P062.Size = new Size(89, 16);
			P062.TabIndex = 38;
			P062.Text = "art.119 ustawy";
			P062.UseVisualStyleBackColor = false;

			// 
			// label129
			//
			label129.AutoSize = true;
			label129.Font = new Font("Tahoma", 6.25F);
			label129.Location = new Point(3, 4);
			label129.Name = "label129";
			label129.Size = new Size(18, 11);
			label129.TabIndex = 5;
			label129.Text = "62.";

			// 
			// label128
			//
			label128.AutoSize = true;
			label128.Font = new Font("Tahoma", 6.1F);
			label128.Location = new Point(191, 3);
			label128.Name = "label128";
			label128.Size = new Size(465, 11);
			label128.TabIndex = 5;
			label128.Text = "Podatnik wykonywał w okresie rozliczeniowym czynności, o których mowa w (" 
            + " zaznaczyć właściwy kwadrat )";

			// 
			// label127
			//
			label127.AutoSize = true;
			label127.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label127.Location = new Point(3, 0);
			label127.Name = "label127";
			label127.Size = new Size(182, 14);
			label127.TabIndex = 4;
			label127.Text = "F. INFORMACJE DODATKOWE";

			// 
			// panel97
			//
			panel97.BackColor = SystemColors.ControlLight;
			panel97.BorderStyle = BorderStyle.FixedSingle;
			panel97.Controls.Add(panel119);
			panel97.Controls.Add(panel118);
			panel97.Controls.Add(panel117);
			panel97.Controls.Add(panel116);
			panel97.Controls.Add(panel115);
			panel97.Controls.Add(panel114);
			panel97.Controls.Add(panel113);
			panel97.Controls.Add(panel112);
			panel97.Controls.Add(panel111);
			panel97.Controls.Add(panel110);
			panel97.Controls.Add(panel109);
			panel97.Controls.Add(panel108);
			panel97.Controls.Add(panel107);
			panel97.Controls.Add(panel106);
			panel97.Controls.Add(panel105);
			panel97.Controls.Add(panel104);
			panel97.Controls.Add(panel103);
			panel97.Controls.Add(panel100);
			panel97.Controls.Add(label97);
			panel97.Location = new Point(3, 3);
			panel97.Name = "panel97";
			panel97.Size = new Size(765, 263);
			panel97.TabIndex = 0;

			// 
			// panel119
			//
			panel119.BackColor = Color.White;
			panel119.BorderStyle = BorderStyle.FixedSingle;
			panel119.Controls.Add(P061);
			panel119.Controls.Add(label126);
			panel119.Location = new Point(575, 239);
			panel119.Name = "panel119";
			panel119.Size = new Size(178, 23);
			panel119.TabIndex = 44;

			// 
			// P061
			//
			P061.Location = new Point(18, 0);
			P061.Name = "P061";
			P061.Size = new Size(150, 21);
			P061.TabIndex = 6;
			P061.TextAlign = HorizontalAlignment.Right;
			P061.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label126
			//
			label126.AutoSize = true;
			label126.Font = new Font("Tahoma", 6.25F);
			label126.Location = new Point(3, 4);
			label126.Name = "label126";
			label126.Size = new Size(18, 11);
			label126.TabIndex = 5;
			label126.Text = "61.";

			// 
			// panel118
			//
			panel118.BackColor = SystemColors.ControlLight;
			panel118.BorderStyle = BorderStyle.FixedSingle;
			panel118.Controls.Add(label125);
			panel118.Location = new Point(69, 239);
			panel118.Name = "panel118";
			panel118.Size = new Size(507, 23);
			panel118.TabIndex = 43;

			// 
			// label125
			//
			label125.AutoSize = true;
			label125.Font = new Font("Tahoma", 6.1F);
			label125.Location = new Point(3, 3);
			label125.Name = "label125";
			label125.Size = new Size(447, 11);
			label125.TabIndex = 4;
			label125.Text = " Kwota do przeniesienia na następny okres rozliczeniowy. Od kwoty z poz." 
            + "56 należy odjąć kwotę z poz.57";

			// 
			// panel117
			//
			panel117.BackColor = Color.White;
			panel117.BorderStyle = BorderStyle.FixedSingle;
			panel117.Controls.Add(P058);
			panel117.Controls.Add(label124);
			panel117.Location = new Point(221, 205);
			panel117.Name = "panel117";
			panel117.Size = new Size(178, 35);
			panel117.TabIndex = 42;

			// 
			// P058
			//
			P058.Location = new Point(18, 12);
			P058.Name = "P058";
			P058.Size = new Size(150, 21);
			P058.TabIndex = 6;
			P058.TextAlign = HorizontalAlignment.Right;
			P058.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label124
			//
			label124.AutoSize = true;
			label124.Font = new Font("Tahoma", 6.25F);
			label124.Location = new Point(3, 0);
			label124.Name = "label124";
			label124.Size = new Size(93, 11);
			label124.TabIndex = 5;
			label124.Text = "58. w terminie 25 dni";

			// 
			// panel116
			//
			panel116.BackColor = Color.White;
			panel116.BorderStyle = BorderStyle.FixedSingle;
			panel116.Controls.Add(P059);
			panel116.Controls.Add(label123);
			panel116.Location = new Point(398, 205);
			panel116.Name = "panel116";
			panel116.Size = new Size(178, 35);
			panel116.TabIndex = 41;

			// 
			// P059
			//
			P059.Location = new Point(18, 12);
			P059.Name = "P059";
			P059.Size = new Size(150, 21);
			P059.TabIndex = 6;
			P059.TextAlign = HorizontalAlignment.Right;
			P059.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label123
			//
			label123.AutoSize = true;
			label123.Font = new Font("Tahoma", 6.25F);
			label123.Location = new Point(3, 0);
			label123.Name = "label123";
			label123.Size = new Size(93, 11);
			label123.TabIndex = 5;
			label123.Text = "59. w terminie 60 dni";

			// 
			// panel115
			//
			panel115.BackColor = Color.White;
			panel115.BorderStyle = BorderStyle.FixedSingle;
			panel115.Controls.Add(P060);
			panel115.Controls.Add(label122);
			panel115.Location = new Point(575, 205);
			panel115.Name = "panel115";
			panel115.Size = new Size(178, 35);
			panel115.TabIndex = 40;

			// 
			// P060
			//
			P060.Location = new Point(18, 12);
			P060.Name = "P060";
			P060.Size = new Size(150, 21);
			P060.TabIndex = 6;
			P060.TextAlign = HorizontalAlignment.Right;
			P060.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label122
			//
			label122.AutoSize = true;
			label122.Font = new Font("Tahoma", 6.25F);
			label122.Location = new Point(3, 0);
			label122.Name = "label122";
			label122.Size = new Size(98, 11);
			label122.TabIndex = 5;
			label122.Text = "60. w terminie 180 dni";

			// 
			// panel114
			//
			panel114.BackColor = SystemColors.ControlLight;
			panel114.BorderStyle = BorderStyle.FixedSingle;
			panel114.Controls.Add(label121);
			panel114.Location = new Point(56, 205);
			panel114.Name = "panel114";
			panel114.Size = new Size(166, 35);
			panel114.TabIndex = 39;

			// 
			// label121
			//
			label121.AutoSize = true;
			label121.Font = new Font("Tahoma", 6.1F);
			label121.Location = new Point(3, 3);
			label121.Name = "label121";
			label121.Size = new Size(106, 11);
			label121.TabIndex = 4;
			label121.Text = "w tym kwota do zwrotu";

			// 
			// panel113
			//
			panel113.BackColor = Color.White;
			panel113.BorderStyle = BorderStyle.FixedSingle;
			panel113.Controls.Add(P057);
			panel113.Controls.Add(label120);
			panel113.Location = new Point(575, 183);
			panel113.Name = "panel113";
			panel113.Size = new Size(178, 23);
			panel113.TabIndex = 38;

			// 
			// P057
			//
			P057.Location = new Point(18, 0);
			P057.Name = "P057";
			P057.Size = new Size(150, 21);
			P057.TabIndex = 6;
			P057.TextAlign = HorizontalAlignment.Right;
			P057.TextChanged += new EventHandler(Sum_P057_TextChanged);
			P057.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label120
			//
			label120.AutoSize = true;
			label120.Font = new Font("Tahoma", 6.25F);
			label120.Location = new Point(3, 4);
			label120.Name = "label120";
			label120.Size = new Size(18, 11);
			label120.TabIndex = 5;
			label120.Text = "57.";

			// 
			// panel112
			//
			panel112.BackColor = SystemColors.ControlLight;
			panel112.BorderStyle = BorderStyle.FixedSingle;
			panel112.Controls.Add(label119);
			panel112.Location = new Point(35, 183);
			panel112.Name = "panel112";
			panel112.Size = new Size(541, 23);
			panel112.TabIndex = 37;

			// 
			// label119
			//
			label119.AutoSize = true;
			label119.Font = new Font("Tahoma", 6.1F);
			label119.Location = new Point(3, 3);
			label119.Name = "label119";
			label119.Size = new Size(286, 11);
			label119.TabIndex = 4;
			label119.Text = "Kwota do zwrotu na rachunek bankowy wskazany przez podatnika.";

			// 
			// panel111
			//
			panel111.BackColor = Color.White;
			panel111.BorderStyle = BorderStyle.FixedSingle;
			panel111.Controls.Add(P056);
			panel111.Controls.Add(label118);
			panel111.Location = new Point(575, 148);
			panel111.Name = "panel111";
			panel111.Size = new Size(178, 36);
			panel111.TabIndex = 36;

			// 
			// P056
			//
			P056.Enabled = false;
			P056.Location = new Point(18, 6);
			P056.Name = "P056";
			P056.Size = new Size(150, 21);
			P056.TabIndex = 6;
			P056.TextAlign = HorizontalAlignment.Right;
			P056.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label118
			//
			label118.AutoSize = true;
			label118.Font = new Font("Tahoma", 6.25F);
			label118.Location = new Point(3, 4);
			label118.Name = "label118";
			label118.Size = new Size(18, 11);
			label118.TabIndex = 5;
			label118.Text = "56.";

			// 
			// panel110
			//
			panel110.BackColor = SystemColors.ControlLight;
			panel110.BorderStyle = BorderStyle.FixedSingle;
			panel110.Controls.Add(label114);
			panel110.Controls.Add(label116);
			panel110.Controls.Add(label117);
			panel110.Location = new Point(16, 148);
			panel110.Name = "panel110";
			panel110.Size = new Size(560, 36);
			panel110.TabIndex = 35;

			// 
			// label114
			//
			label114.AutoSize = true;
			label114.Font = new Font("Tahoma", 6.1F);
			label114.Location = new Point(3, 22);
			label114.Name = "label114";
			label114.Size = new Size(180, 11);
			label114.TabIndex = 29;
			label114.Text = "w przeciwnym wypadku należy wpisać 0.";

			// 
			// label116
			//
			label116.AutoSize = true;
			label116.Font = new Font("Tahoma", 6.1F);
			label116.Location = new Point(3, 11);
			label116.Name = "label116";
			label116.Size = new Size(426, 11);
			label116.TabIndex = 5;
			label116.Text = "Jeżeli różnica kwot pomiędzy poz.51 i 41 jest większa od 0, wówczas poz." 
            + "56=poz.51-poz.41+poz.55, ";

			// 
			// label117
			//
			label117.AutoSize = true;
			label117.Font = new Font("Tahoma", 6.1F);
			label117.Location = new Point(3, 0);
			label117.Name = "label117";
			label117.Size = new Size(197, 11);
			label117.TabIndex = 4;
			label117.Text = "Nadwyżka podatku naliczonego nad należnym";

			// 
			// panel109
			//
			panel109.BackColor = Color.White;
			panel109.BorderStyle = BorderStyle.FixedSingle;
			panel109.Controls.Add(P055);
			panel109.Controls.Add(label113);
			panel109.Location = new Point(575, 126);
			panel109.Name = "panel109";
			panel109.Size = new Size(178, 23);
			panel109.TabIndex = 34;

			// 
			// P055
			//
			P055.Location = new Point(18, 0);
			P055.Name = "P055";
			P055.Size = new Size(150, 21);
			P055.TabIndex = 6;
			P055.TextAlign = HorizontalAlignment.Right;
			P055.TextChanged += new EventHandler(Sum_P051_TextChanged);
			P055.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label113
			//
			label113.AutoSize = true;
			label113.Font = new Font("Tahoma", 6.25F);
			label113.Location = new Point(3, 4);
			label113.Name = "label113";
			label113.Size = new Size(18, 11);
			label113.TabIndex = 5;
			label113.Text = "55.";

			// 
			// panel108
			//
			panel108.BackColor = SystemColors.ControlLight;
			panel108.BorderStyle = BorderStyle.FixedSingle;
			panel108.Controls.Add(label115);
			panel108.Location = new Point(16, 126);
			panel108.Name = "panel108";
			panel108.Size = new Size(560, 23);
			panel108.TabIndex = 33;

			// 
			// label115
			//
			label115.AutoSize = true;
			label115.Font = new Font("Tahoma", 6.1F);
			label115.Location = new Point(3, 3);
			label115.Name = "label115";
			label115.Size = new Size(466, 11);
			label115.TabIndex = 4;
			label115.Text = "Kwota wydatkowana  na zakup kas rejestrujących, przysługująca do zwrotu " 
            + "w danym okresie rozliczeniowym.";

			// 
			// panel107
			//
			panel107.BackColor = Color.White;
			panel107.BorderStyle = BorderStyle.FixedSingle;
			panel107.Controls.Add(P054);
			panel107.Controls.Add(label112);
			panel107.Location = new Point(575, 91);
			panel107.Name = "panel107";
			panel107.Size = new Size(178, 36);
			panel107.TabIndex = 32;

			// 
			// P054
			//
			P054.Enabled = false;
			P054.Location = new Point(18, 6);
			P054.Name = "P054";
			P054.Size = new Size(150, 21);
			P054.TabIndex = 6;
			P054.TextAlign = HorizontalAlignment.Right;
			P054.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label112
			//
			label112.AutoSize = true;
			label112.Font = new Font("Tahoma", 6.25F);
			label112.Location = new Point(3, 4);
			label112.Name = "label112";
			label112.Size = new Size(18, 11);
			label112.TabIndex = 5;
			label112.Text = "54.";

			// 
			// panel106
			//
			panel106.BackColor = SystemColors.ControlLight;
			panel106.BorderStyle = BorderStyle.FixedSingle;
			panel106.Controls.Add(label109);
			panel106.Controls.Add(label110);
			panel106.Controls.Add(label111);
			panel106.Location = new Point(16, 91);
			panel106.Name = "panel106";
			panel106.Size = new Size(560, 36);
			panel106.TabIndex = 31;

			// 
			// label109
			//
			label109.AutoSize = true;
			label109.Font = new Font("Tahoma", 6.1F);
			label109.Location = new Point(3, 22);
			label109.Name = "label109";
			label109.Size = new Size(180, 11);
			label109.TabIndex = 29;
			label109.Text = "w przeciwnym wypadku należy wpisać 0.";

			// 
			// label110
			//
			label110.AutoSize = true;
			label110.Font = new Font("Tahoma", 6.1F);
			label110.Location = new Point(3, 11);
			label110.Name = "label110";
			label110.Size = new Size(464, 11);
			label110.TabIndex = 5;
			label110.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51 jest większa od 0, wówczas poz." 
            + "54=poz.41 - poz.51 - poz.52 - poz.53";

			// 
			// label111
			//
			label111.AutoSize = true;
			label111.Font = new Font("Tahoma", 6.1F);
			label111.Location = new Point(3, 0);
			label111.Name = "label111";
			label111.Size = new Size(260, 11);
			label111.TabIndex = 4;
			label111.Text = "Kwota podatku podlegającego wpłacie do urzędu skarbowego";

			// 
			// panel105
			//
			panel105.BackColor = Color.White;
			panel105.BorderStyle = BorderStyle.FixedSingle;
			panel105.Controls.Add(P053);
			panel105.Controls.Add(label108);
			panel105.Location = new Point(575, 56);
			panel105.Name = "panel105";
			panel105.Size = new Size(178, 36);
			panel105.TabIndex = 30;

			// 
			// P053
			//
			P053.Location = new Point(18, 6);
			P053.Name = "P053";
			P053.Size = new Size(150, 21);
			P053.TabIndex = 6;
			P053.TextAlign = HorizontalAlignment.Right;
			P053.TextChanged += new EventHandler(Sum_P053_TextChanged);
			P053.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label108
			//
			label108.AutoSize = true;
			label108.Font = new Font("Tahoma", 6.25F);
			label108.Location = new Point(3, 4);
			label108.Name = "label108";
			label108.Size = new Size(18, 11);
			label108.TabIndex = 5;
			label108.Text = "53.";

			// 
			// panel104
			//
			panel104.BackColor = SystemColors.ControlLight;
			panel104.BorderStyle = BorderStyle.FixedSingle;
			panel104.Controls.Add(label105);
			panel104.Controls.Add(label106);
			panel104.Controls.Add(label107);
			panel104.Location = new Point(16, 56);
			panel104.Name = "panel104";
			panel104.Size = new Size(560, 36);
			panel104.TabIndex = 29;

			// 
			// label105
			//
			label105.AutoSize = true;
			label105.Font = new Font("Tahoma", 6.1F);
			label105.Location = new Point(3, 22);
			label105.Name = "label105";
			label105.Size = new Size(503, 11);
			label105.TabIndex = 29;
			label105.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51, pomniejszona o kwotę z poz.52 j" 
            + "est mniejsza od 0, wówczas należy wpisać 0.";

			// 
			// label106
			//
			label106.AutoSize = true;
			label106.Font = new Font("Tahoma", 6.1F);
			label106.Location = new Point(3, 11);
			label106.Name = "label106";
			label106.Size = new Size(407, 11);
			label106.TabIndex = 5;
			label106.Text = "Kwota ta nie może być wyższa niż różnica pomiędzy kwotą z poz.41 a sumą " 
            + "kwot z poz. 51 i 52.";

			// 
			// label107
			//
			label107.AutoSize = true;
			label107.Font = new Font("Tahoma", 6.1F);
			label107.Location = new Point(3, 0);
			label107.Name = "label107";
			label107.Size = new Size(186, 11);
			label107.TabIndex = 4;
			label107.Text = "Kwota podatku objęta zaniechaniem poboru";

			// 
			// panel103
			//
			panel103.BackColor = Color.White;
			panel103.BorderStyle = BorderStyle.FixedSingle;
			panel103.Controls.Add(P052);
			panel103.Controls.Add(label103);
			panel103.Location = new Point(575, 21);
			panel103.Name = "panel103";
			panel103.Size = new Size(178, 36);
			panel103.TabIndex = 28;

			// 
			// P052
			//
			P052.Location = new Point(18, 6);
			P052.Name = "P052";
			P052.Size = new Size(150, 21);
			P052.TabIndex = 6;
			P052.TextAlign = HorizontalAlignment.Right;
			P052.TextChanged += new EventHandler(Sum_P052_TextChanged);
			P052.KeyPress += new KeyPressEventHandler(decimal_KeyPress);

			// 
			// label103
			//
			label103.AutoSize = true;
			label103.Font = new Font("Tahoma", 6.25F);
			label103.Location = new Point(3, 4);
			label103.Name = "label103";
			label103.Size = new Size(18, 11);
			label103.TabIndex = 5;
			label103.Text = "52.";

			// 
			// panel100
			//
			panel100.BackColor = SystemColors.ControlLight;
			panel100.BorderStyle = BorderStyle.FixedSingle;
			panel100.Controls.Add(label104);
			panel100.Controls.Add(label101);
			panel100.Controls.Add(label102);
			panel100.Location = new Point(16, 21);
			panel100.Name = "panel100";
			panel100.Size = new Size(560, 36);
			panel100.TabIndex = 8;

			// 
			// label104
			//
			label104.AutoSize = true;
			label104.Font = new Font("Tahoma", 6.1F);
			label104.Location = new Point(3, 22);
			label104.Name = "label104";
			label104.Size = new Size(395, 11);
			label104.TabIndex = 29;
			label104.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51 jest mniejsza lub równa 0, wówcz" 
            + "as należy wpisać 0";

			// 
			// label101
			//
			label101.AutoSize = true;
			label101.Font = new Font("Tahoma", 6.1F);
			label101.Location = new Point(3, 11);
			label101.Name = "label101";
			label101.Size = new Size(344, 11);
			label101.TabIndex = 5;
			label101.Text = "Kwota wykazana w poz.52  nie może być wyższa od różnicy kwot z poz. 41 " 
            + "i 51.";

			// 
			// label102
			//
			label102.AutoSize = true;
			label102.Font = new Font("Tahoma", 6.1F);
			label102.Location = new Point(3, 0);
			label102.Name = "label102";
			label102.Size = new Size(412, 11);
			label102.TabIndex = 4;
			label102.Text = "Kwota wydatkowana na zakup kas rejestrujących, do odliczenia w danym okre" 
            + "sie rozliczeniowym";

			// 
			// label97
			//
			label97.AutoSize = true;
			label97.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label97.Location = new Point(3, 4);
			label97.Name = "label97";
			label97.Size = new Size(548, 14);
			label97.TabIndex = 3;
			label97.Text = "E. OBLICZENIE WYSOKOŚCI ZOBOWIĄZANIA PODATKOWEGO LUB KWOTY ZWROTU ( w zł )";

			// 
			// tabp_vat_wsp
			//
			tabp_vat_wsp.BackColor = SystemColors.Control;
			tabp_vat_wsp.Controls.Add(dtg_vatwsp);
			tabp_vat_wsp.Location = new Point(4, 22);
			tabp_vat_wsp.Name = "tabp_vat_wsp";
			tabp_vat_wsp.Padding = new Padding(3);
			tabp_vat_wsp.Size = new Size(771, 543);
			tabp_vat_wsp.TabIndex = 4;
			tabp_vat_wsp.Text = "Współczynnik VAT";

			// 
			// dtg_vatwsp
			//
			dtg_vatwsp.AllowUserToAddRows = false;
			dtg_vatwsp.AllowUserToDeleteRows = false;
			dtg_vatwsp.AllowUserToResizeColumns = false;
			dtg_vatwsp.AllowUserToResizeRows = false;
			dtg_vatwsp.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			VisualSettings.VisualColors VisualSettings9 = new VisualSettings.VisualColors();
			VisualSettings9.AppColor = SystemColors.Control;
			VisualSettings9.GridFirstRow = Color.Empty;
			VisualSettings9.GridSecondRow = Color.Beige;
			VisualSettings9.Nie_aktywny_kolor = Color.Black;
			dtg_vatwsp.BackgroundColor = VisualSettings9.AppColor;
			dtg_vatwsp.BorderStyle = BorderStyle.Fixed3D;
			DataGridViewCellStyle DataGridViewCellStyle53 = new DataGridViewCellStyle();
			DataGridViewCellStyle53.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle53.BackColor = SystemColors.Control;
			DataGridViewCellStyle53.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			DataGridViewCellStyle53.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle53.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle53.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle53.WrapMode = DataGridViewTriState.True;
			dtg_vatwsp.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle53;
			dtg_vatwsp.ColumnHeadersHeight = 36;
			dtg_vatwsp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dtg_vatwsp.Columns.AddRange(new DataGridViewColumn[]{dtg_vatwsp_nazwa,dtg_vatwsp_kwota_all,dtg_vatwsp_kwota_pre,dtg_vatwsp_kwota_wsp,dtg_vatwsp_czy_bold});
			dtg_vatwsp.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor",
			VisualSettings9, "AppColor", true,
			DataSourceUpdateMode.Never));
			DataGridViewCellStyle DataGridViewCellStyle52 = new DataGridViewCellStyle();
			DataGridViewCellStyle52.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle52.BackColor = SystemColors.Window;
			DataGridViewCellStyle52.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			DataGridViewCellStyle52.ForeColor = SystemColors.ControlText;
			DataGridViewCellStyle52.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle52.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle52.WrapMode = DataGridViewTriState.True;
			dtg_vatwsp.DefaultCellStyle = DataGridViewCellStyle52;
			dtg_vatwsp.Location = new Point(8, 8);
			dtg_vatwsp.Name = "dtg_vatwsp";
			dtg_vatwsp.ReadOnly = true;
			dtg_vatwsp.RowHeadersVisible = false;
			dtg_vatwsp.RowHeadersWidth = 25;
			dtg_vatwsp.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dtg_vatwsp.RowTemplate.Height = 35;
			dtg_vatwsp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dtg_vatwsp.Size = new Size(755, 526);
			dtg_vatwsp.TabIndex = 66;
			dtg_vatwsp.RowPrePaint += new DataGridViewRowPrePaintEventHandler(dtg_vatwsp_RowPrePaint);

			// 
			// dtg_vatwsp_nazwa
			//
			dtg_vatwsp_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dtg_vatwsp_nazwa.DataPropertyName = "nazwa";
			dtg_vatwsp_nazwa.HeaderText = "";
			dtg_vatwsp_nazwa.Name = "dtg_vatwsp_nazwa";
			dtg_vatwsp_nazwa.ReadOnly = true;

			// 
			// dtg_vatwsp_kwota_all
			//
			dtg_vatwsp_kwota_all.DataPropertyName = "kwota_all";
			DataGridViewCellStyle DataGridViewCellStyle54 = new DataGridViewCellStyle();
			DataGridViewCellStyle54.Alignment = DataGridViewContentAlignment.MiddleRight;
			dtg_vatwsp_kwota_all.DefaultCellStyle = DataGridViewCellStyle54;
			dtg_vatwsp_kwota_all.HeaderText = "Wartość ogółem";
			dtg_vatwsp_kwota_all.Name = "dtg_vatwsp_kwota_all";
			dtg_vatwsp_kwota_all.ReadOnly = true;
			dtg_vatwsp_kwota_all.Width = 110;

			// 
			// dtg_vatwsp_kwota_pre
			//
			dtg_vatwsp_kwota_pre.DataPropertyName = "kwota_pre";
			DataGridViewCellStyle DataGridViewCellStyle55 = new DataGridViewCellStyle();
			DataGridViewCellStyle55.Alignment = DataGridViewContentAlignment.MiddleRight;
			dtg_vatwsp_kwota_pre.DefaultCellStyle = DataGridViewCellStyle55;
			dtg_vatwsp_kwota_pre.HeaderText = "Prewspółczynnik";
			dtg_vatwsp_kwota_pre.Name = "dtg_vatwsp_kwota_pre";
			dtg_vatwsp_kwota_pre.ReadOnly = true;
			dtg_vatwsp_kwota_pre.Width = 110;

			// 
			// dtg_vatwsp_kwota_wsp
			//
			dtg_vatwsp_kwota_wsp.DataPropertyName = "kwota_wsp";
			DataGridViewCellStyle DataGridViewCellStyle56 = new DataGridViewCellStyle();
			DataGridViewCellStyle56.Alignment = DataGridViewContentAlignment.MiddleRight;
			dtg_vatwsp_kwota_wsp.DefaultCellStyle = DataGridViewCellStyle56;
			dtg_vatwsp_kwota_wsp.HeaderText = "Współczynnik VAT";
			dtg_vatwsp_kwota_wsp.Name = "dtg_vatwsp_kwota_wsp";
			dtg_vatwsp_kwota_wsp.ReadOnly = true;
			dtg_vatwsp_kwota_wsp.Width = 120;

			// 
			// dtg_vatwsp_czy_bold
			//
			dtg_vatwsp_czy_bold.DataPropertyName = "czy_bold";
			dtg_vatwsp_czy_bold.HeaderText = "czy_bold";
			dtg_vatwsp_czy_bold.Name = "dtg_vatwsp_czy_bold";
			dtg_vatwsp_czy_bold.ReadOnly = true;
			dtg_vatwsp_czy_bold.Visible = false;

			// 
			// tabp_przyczyna
			//
			tabp_przyczyna.BackColor = SystemColors.Control;
			tabp_przyczyna.Controls.Add(txt_przyczyna);
			tabp_przyczyna.Location = new Point(4, 22);
			tabp_przyczyna.Name = "tabp_przyczyna";
			tabp_przyczyna.Padding = new Padding(3);
			tabp_przyczyna.Size = new Size(771, 543);
			tabp_przyczyna.TabIndex = 5;
			tabp_przyczyna.Text = "Przyczyna korekty";

			// 
			// txt_przyczyna
			//
			txt_przyczyna.Location = new Point(6, 6);
			txt_przyczyna.MaxLength = 1000;
			txt_przyczyna.Multiline = true;
			txt_przyczyna.Name = "txt_przyczyna";
			txt_przyczyna.Size = new Size(759, 531);
			txt_przyczyna.TabIndex = 7;

			// 
			// tabp_VAT_ZZ
			//
			tabp_VAT_ZZ.BackColor = SystemColors.Control;
			tabp_VAT_ZZ.Controls.Add(panel9);
			tabp_VAT_ZZ.Location = new Point(4, 22);
			tabp_VAT_ZZ.Name = "tabp_VAT_ZZ";
			tabp_VAT_ZZ.Padding = new Padding(3);
			tabp_VAT_ZZ.Size = new Size(771, 543);
			tabp_VAT_ZZ.TabIndex = 6;
			tabp_VAT_ZZ.Text = "VAT-ZZ";

			// 
			// panel9
			//
			panel9.BackColor = SystemColors.ControlLight;
			panel9.BorderStyle = BorderStyle.FixedSingle;
			panel9.Controls.Add(panel137);
			panel9.Controls.Add(panel150);
			panel9.Controls.Add(panel152);
			panel9.Controls.Add(label169);
			panel9.Location = new Point(3, 3);
			panel9.Name = "panel9";
			panel9.Size = new Size(765, 336);
			panel9.TabIndex = 1;

			// 
			// panel137
			//
			panel137.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			panel137.BackColor = SystemColors.Window;
			panel137.BorderStyle = BorderStyle.FixedSingle;
			panel137.Controls.Add(ZZ_P010);
			panel137.Controls.Add(label136);
			panel137.Location = new Point(16, 200);
			panel137.Name = "panel137";
			panel137.Size = new Size(737, 135);
			panel137.TabIndex = 32;

			// 
			// ZZ_P010
			//
			ZZ_P010.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			ZZ_P010.Location = new Point(35, 14);
			ZZ_P010.Multiline = true;
			ZZ_P010.Name = "ZZ_P010";
			ZZ_P010.Size = new Size(702, 120);
			ZZ_P010.TabIndex = 7;

			// 
			// label136
			//
			label136.AutoSize = true;
			label136.Font = new Font("Tahoma", 6.1F);
			label136.Location = new Point(3, 0);
			label136.Name = "label136";
			label136.Size = new Size(147, 11);
			label136.TabIndex = 4;
			label136.Text = "10. Uzasadnienie złożenia wniosku";

			// 
			// panel150
			//
			panel150.BackColor = SystemColors.Window;
			panel150.BorderStyle = BorderStyle.FixedSingle;
			panel150.Controls.Add(ZZ_P008_4);
			panel150.Controls.Add(ZZ_P008_3);
			panel150.Controls.Add(ZZ_P008_2);
			panel150.Controls.Add(ZZ_P008_1);
			panel150.Controls.Add(label160);
			panel150.Location = new Point(16, 23);
			panel150.Name = "panel150";
			panel150.Size = new Size(737, 143);
			panel150.TabIndex = 31;

			// 
			// ZZ_P008_4
			//
			ZZ_P008_4.AutoSize = true;
			ZZ_P008_4.BackColor = SystemColors.Window;
			ZZ_P008_4.CheckAlign = ContentAlignment.TopLeft;
			ZZ_P008_4.Location = new Point(38, 96);
			ZZ_P008_4.Name = "ZZ_P008_4";
			ZZ_P008_4.Size = new Size(699, 43);
			ZZ_P008_4.TabIndex = 8;
			ZZ_P008_4.Text = resources.GetString("ZZ_P008_4.Text");
			ZZ_P008_4.UseVisualStyleBackColor = false;
			ZZ_P008_4.CheckedChanged += new EventHandler(ZZ_P008_CheckedChanged);

			// 
			// ZZ_P008_3
			//
			ZZ_P008_3.AutoSize = true;
			ZZ_P008_3.BackColor = SystemColors.Window;
			ZZ_P008_3.CheckAlign = ContentAlignment.TopLeft;
			ZZ_P008_3.Location = new Point(38, 73);
			ZZ_P008_3.Name = "ZZ_P008_3";
			ZZ_P008_3.Size = new Size(662, 17);
			ZZ_P008_3.TabIndex = 7;
			ZZ_P008_3.Text = "3) zwrot podatnikowi, który dokonał nabycia (importu) towarów lub usług" 
            + " finansowych ze środków bezzwrotnej pomocy zagranicznej";
			ZZ_P008_3.UseVisualStyleBackColor = false;
			ZZ_P008_3.CheckedChanged += new EventHandler(ZZ_P008_CheckedChanged);

			// 
			// ZZ_P008_2
			//
			ZZ_P008_2.AutoSize = true;
			ZZ_P008_2.BackColor = SystemColors.Window;
			ZZ_P008_2.CheckAlign = ContentAlignment.TopLeft;
			ZZ_P008_2.Location = new Point(38, 40);
			ZZ_P008_2.Name = "ZZ_P008_2";
			ZZ_P008_2.Size = new Size(647, 30);
			ZZ_P008_2.TabIndex = 6;
			ZZ_P008_2.Text = "2) zwrot podatnikowi, który nie dokonał w okresie rozliczeniowym czynnoś" 
            + "ci opodatkowanych na terytorium kraju oraz czynności, \r\no których " 
            + "mowa w art. 86 ust. 8 pkt 1 ustawy";
			ZZ_P008_2.UseVisualStyleBackColor = false;
			ZZ_P008_2.CheckedChanged += new EventHandler(ZZ_P008_CheckedChanged);

			// 
			// ZZ_P008_1
			//
			ZZ_P008_1.AutoSize = true;
			ZZ_P008_1.BackColor = SystemColors.Window;
			ZZ_P008_1.CheckAlign = ContentAlignment.TopLeft;
			ZZ_P008_1.Location = new Point(38, 17);
			ZZ_P008_1.Name = "ZZ_P008_1";
			ZZ_P008_1.Size = new Size(638, 17);
			ZZ_P008_1.TabIndex = 5;
			ZZ_P008_1.Text = "1) zwrot podatnikowi, który dokonał dostawy lub świadczył usługi poza te" 
            + "rytorium kraju i nie dokonał sprzedaży opodatkowanej";
			ZZ_P008_1.UseVisualStyleBackColor = false;
			ZZ_P008_1.CheckedChanged += new EventHandler(ZZ_P008_CheckedChanged);

			// 
			// label160
			//
			label160.AutoSize = true;
			label160.Font = new Font("Tahoma", 6.1F);
			label160.Location = new Point(3, 0);
			label160.Name = "label160";
			label160.Size = new Size(76, 11);
			label160.TabIndex = 4;
			label160.Text = "8. Powód zwrotu";

			// 
			// panel152
			//
			panel152.BackColor = SystemColors.Window;
			panel152.BorderStyle = BorderStyle.FixedSingle;
			panel152.Controls.Add(ZZ_P009);
			panel152.Controls.Add(label164);
			panel152.Location = new Point(16, 165);
			panel152.Name = "panel152";
			panel152.Size = new Size(737, 36);
			panel152.TabIndex = 29;

			// 
			// ZZ_P009
			//
			ZZ_P009.Location = new Point(279, 10);
			ZZ_P009.Name = "ZZ_P009";
			ZZ_P009.Size = new Size(150, 21);
			ZZ_P009.TabIndex = 6;
			ZZ_P009.TextAlign = HorizontalAlignment.Right;

			// 
			// label164
			//
			label164.AutoSize = true;
			label164.Font = new Font("Tahoma", 6.1F);
			label164.Location = new Point(3, 0);
			label164.Name = "label164";
			label164.Size = new Size(133, 11);
			label164.TabIndex = 4;
			label164.Text = "9. Wnioskowana kwota zwrotu";

			// 
			// label169
			//
			label169.AutoSize = true;
			label169.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label169.Location = new Point(3, 4);
			label169.Name = "label169";
			label169.Size = new Size(124, 14);
			label169.TabIndex = 3;
			label169.Text = "B. TREŚĆ WNIOSKU";

			// 
			// tabp_VAT_ZT
			//
			tabp_VAT_ZT.BackColor = SystemColors.Control;
			tabp_VAT_ZT.Controls.Add(panel138);
			tabp_VAT_ZT.Location = new Point(4, 22);
			tabp_VAT_ZT.Name = "tabp_VAT_ZT";
			tabp_VAT_ZT.Padding = new Padding(3);
			tabp_VAT_ZT.Size = new Size(771, 543);
			tabp_VAT_ZT.TabIndex = 7;
			tabp_VAT_ZT.Text = "VAT-ZT";

			// 
			// panel138
			//
			panel138.BackColor = SystemColors.ControlLight;
			panel138.BorderStyle = BorderStyle.FixedSingle;
			panel138.Controls.Add(panel139);
			panel138.Controls.Add(panel141);
			panel138.Controls.Add(label147);
			panel138.Location = new Point(3, 3);
			panel138.Name = "panel138";
			panel138.Size = new Size(765, 192);
			panel138.TabIndex = 1;

			// 
			// panel139
			//
			panel139.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			panel139.BackColor = SystemColors.Window;
			panel139.BorderStyle = BorderStyle.FixedSingle;
			panel139.Controls.Add(ZT_P011);
			panel139.Controls.Add(label139);
			panel139.Location = new Point(16, 56);
			panel139.Name = "panel139";
			panel139.Size = new Size(737, 135);
			panel139.TabIndex = 32;

			// 
			// ZT_P011
			//
			ZT_P011.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			ZT_P011.Location = new Point(35, 14);
			ZT_P011.Multiline = true;
			ZT_P011.Name = "ZT_P011";
			ZT_P011.Size = new Size(702, 120);
			ZT_P011.TabIndex = 7;

			// 
			// label139
			//
			label139.AutoSize = true;
			label139.Font = new Font("Tahoma", 6.1F);
			label139.Location = new Point(3, 0);
			label139.Name = "label139";
			label139.Size = new Size(112, 11);
			label139.TabIndex = 4;
			label139.Text = "11. Uzasadnienie wniosku";

			// 
			// panel141
			//
			panel141.BackColor = SystemColors.Window;
			panel141.BorderStyle = BorderStyle.FixedSingle;
			panel141.Controls.Add(ZT_P010);
			panel141.Controls.Add(label146);
			panel141.Location = new Point(16, 21);
			panel141.Name = "panel141";
			panel141.Size = new Size(737, 36);
			panel141.TabIndex = 29;

			// 
			// ZT_P010
			//
			ZT_P010.Location = new Point(279, 10);
			ZT_P010.Name = "ZT_P010";
			ZT_P010.Size = new Size(150, 21);
			ZT_P010.TabIndex = 6;
			ZT_P010.TextAlign = HorizontalAlignment.Right;

			// 
			// label146
			//
			label146.AutoSize = true;
			label146.Font = new Font("Tahoma", 6.1F);
			label146.Location = new Point(3, 0);
			label146.Name = "label146";
			label146.Size = new Size(337, 11);
			label146.TabIndex = 4;
			label146.Text = "10. Kwota zwrotu w terminie 25 dni, o której przyspieszenie wnioskuje pod" 
            + "atnik";

			// 
			// label147
			//
			label147.AutoSize = true;
			label147.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label147.Location = new Point(3, 4);
			label147.Name = "label147";
			label147.Size = new Size(124, 14);
			label147.TabIndex = 3;
			label147.Text = "B. TREŚĆ WNIOSKU";

			// 
			// tabp_VAT_ZD
			//
			tabp_VAT_ZD.BackColor = SystemColors.Control;
			tabp_VAT_ZD.Controls.Add(panel140);
			tabp_VAT_ZD.Location = new Point(4, 22);
			tabp_VAT_ZD.Name = "tabp_VAT_ZD";
			tabp_VAT_ZD.Padding = new Padding(3);
			tabp_VAT_ZD.Size = new Size(771, 543);
			tabp_VAT_ZD.TabIndex = 8;
			tabp_VAT_ZD.Text = "VAT-ZD";

			// 
			// panel140
			//
			panel140.BackColor = SystemColors.ControlLight;
			panel140.BorderStyle = BorderStyle.FixedSingle;
			panel140.Controls.Add(dtg_vatzd);
			panel140.Controls.Add(label149);
			panel140.Location = new Point(3, 3);
			panel140.Name = "panel140";
			panel140.Size = new Size(765, 537);
			panel140.TabIndex = 1;

			// 
			// dtg_vatzd
			//
			dtg_vatzd.AllowUserToAddRows = false;
			dtg_vatzd.AllowUserToDeleteRows = false;
			dtg_vatzd.AllowUserToResizeColumns = false;
			dtg_vatzd.AllowUserToResizeRows = false;
			dtg_vatzd.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom 
            | AnchorStyles.Left) 
            | AnchorStyles.Right);
			VisualSettings.VisualColors VisualSettings26 = new VisualSettings.VisualColors();
			VisualSettings26.AppColor = SystemColors.Control;
			VisualSettings26.GridFirstRow = Color.Empty;
			VisualSettings26.GridSecondRow = Color.Beige;
			VisualSettings26.Nie_aktywny_kolor = Color.Black;
			dtg_vatzd.BackgroundColor = VisualSettings26.AppColor;
			dtg_vatzd.BorderStyle = BorderStyle.Fixed3D;
			DataGridViewCellStyle DataGridViewCellStyle60 = new DataGridViewCellStyle();
			DataGridViewCellStyle60.Alignment = DataGridViewContentAlignment.MiddleCenter;
			DataGridViewCellStyle60.BackColor = SystemColors.Control;
			DataGridViewCellStyle60.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			DataGridViewCellStyle60.ForeColor = SystemColors.WindowText;
			DataGridViewCellStyle60.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle60.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle60.WrapMode = DataGridViewTriState.True;
			dtg_vatzd.ColumnHeadersDefaultCellStyle = DataGridViewCellStyle60;
			dtg_vatzd.ColumnHeadersHeight = 36;
			dtg_vatzd.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dtg_vatzd.Columns.AddRange(new DataGridViewColumn[]{dtg_vatzd_lp,dtg_vatzd_nazwa,dtg_vatzd_nip,dtg_vatzd_dokument,dtg_vatzd_data_wys,dtg_vatzd_data_pla,dtg_vatzd_kwota_podstawy,dtg_vatzd_kwota_podatku});
			dtg_vatzd.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor",
			VisualSettings26, "AppColor", true,
			DataSourceUpdateMode.Never));
			DataGridViewCellStyle DataGridViewCellStyle58 = new DataGridViewCellStyle();
			DataGridViewCellStyle58.Alignment = DataGridViewContentAlignment.MiddleLeft;
			DataGridViewCellStyle58.BackColor = SystemColors.Window;
			DataGridViewCellStyle58.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			DataGridViewCellStyle58.ForeColor = SystemColors.ControlText;
			DataGridViewCellStyle58.SelectionBackColor = SystemColors.Highlight;
			DataGridViewCellStyle58.SelectionForeColor = SystemColors.HighlightText;
			DataGridViewCellStyle58.WrapMode = DataGridViewTriState.True;
			dtg_vatzd.DefaultCellStyle = DataGridViewCellStyle58;
			dtg_vatzd.Location = new Point(4, 35);
			dtg_vatzd.Name = "dtg_vatzd";
			dtg_vatzd.ReadOnly = true;
			dtg_vatzd.RowHeadersVisible = false;
			dtg_vatzd.RowHeadersWidth = 25;
			dtg_vatzd.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dtg_vatzd.RowTemplate.Height = 35;
			dtg_vatzd.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dtg_vatzd.Size = new Size(755, 476);
			dtg_vatzd.TabIndex = 67;
			dtg_vatzd.MouseClick += new MouseEventHandler(dtg_vatzd_MouseClick);

			// 
			// dtg_vatzd_lp
			//
			dtg_vatzd_lp.DataPropertyName = "LP";
			dtg_vatzd_lp.HeaderText = "Lp.";
			dtg_vatzd_lp.Name = "dtg_vatzd_lp";
			dtg_vatzd_lp.ReadOnly = true;
			dtg_vatzd_lp.Width = 30;

			// 
			// dtg_vatzd_nazwa
			//
			dtg_vatzd_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dtg_vatzd_nazwa.DataPropertyName = "nazwa";
			dtg_vatzd_nazwa.HeaderText = "Nazwa podatnika (dłużnika)";
			dtg_vatzd_nazwa.Name = "dtg_vatzd_nazwa";
			dtg_vatzd_nazwa.ReadOnly = true;

			// 
			// dtg_vatzd_nip
			//
			dtg_vatzd_nip.HeaderText = "NIP";
			dtg_vatzd_nip.Name = "dtg_vatzd_nip";
			dtg_vatzd_nip.ReadOnly = true;
			dtg_vatzd_nip.Width = 70;

			// 
			// dtg_vatzd_dokument
			//
			dtg_vatzd_dokument.HeaderText = "Nr faktury";
			dtg_vatzd_dokument.Name = "dtg_vatzd_dokument";
			dtg_vatzd_dokument.ReadOnly = true;
			dtg_vatzd_dokument.Width = 80;

			// 
			// dtg_vatzd_data_wys
			//
			dtg_vatzd_data_wys.HeaderText = "Data wystawienia faktury";
			dtg_vatzd_data_wys.Name = "dtg_vatzd_data_wys";
			dtg_vatzd_data_wys.ReadOnly = true;
			dtg_vatzd_data_wys.Width = 80;

			// 
			// dtg_vatzd_data_pla
			//
			dtg_vatzd_data_pla.HeaderText = "Data upływu terminu płatności";
			dtg_vatzd_data_pla.Name = "dtg_vatzd_data_pla";
			dtg_vatzd_data_pla.ReadOnly = true;
			dtg_vatzd_data_pla.Width = 80;

			// 
			// dtg_vatzd_kwota_podstawy
			//
			dtg_vatzd_kwota_podstawy.DataPropertyName = "kwota_all";
			DataGridViewCellStyle DataGridViewCellStyle59 = new DataGridViewCellStyle();
			DataGridViewCellStyle59.Alignment = DataGridViewContentAlignment.MiddleRight;
			dtg_vatzd_kwota_podstawy.DefaultCellStyle = DataGridViewCellStyle59;
			dtg_vatzd_kwota_podstawy.HeaderText = "Kwota korekty podstawy opodatkowania";
			dtg_vatzd_kwota_podstawy.Name = "dtg_vatzd_kwota_podstawy";
			dtg_vatzd_kwota_podstawy.ReadOnly = true;
			dtg_vatzd_kwota_podstawy.Width = 110;

			// 
			// dtg_vatzd_kwota_podatku
			//
			dtg_vatzd_kwota_podatku.DataPropertyName = "kwota_pre";
			DataGridViewCellStyle DataGridViewCellStyle61 = new DataGridViewCellStyle();
			DataGridViewCellStyle61.Alignment = DataGridViewContentAlignment.MiddleRight;
			dtg_vatzd_kwota_podatku.DefaultCellStyle = DataGridViewCellStyle61;
			dtg_vatzd_kwota_podatku.HeaderText = "Kwota korekty podatku należnego";
			dtg_vatzd_kwota_podatku.Name = "dtg_vatzd_kwota_podatku";
			dtg_vatzd_kwota_podatku.ReadOnly = true;
			dtg_vatzd_kwota_podatku.Width = 110;

			// 
			// label149
			//
			label149.AutoSize = true;
			label149.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, 238);
			label149.Location = new Point(3, 4);
			label149.Name = "label149";
			label149.Size = new Size(523, 28);
			label149.TabIndex = 3;
			label149.Text = "B. DANE IDENTYFIKACYJNE DŁUŻNIKA ORAZ INFORMACJE DOTYCZĄCE KWOT KOREKT " 
            + "\r\nPODSTAWY OPODATKOWANIA ORAZ PODATKU NALEŻNEGO";

			// 
			// glassPanel1
			//
			glassPanel1.Controls.Add(btn_anuluj);
			glassPanel1.Controls.Add(btn_ok);
			glassPanel1.Dock = DockStyle.Bottom;
			glassPanel1.Location = new Point(0, 577);
			glassPanel1.Name = "glassPanel1";
			glassPanel1.Size = new Size(788, 38);
			glassPanel1.TabIndex = 5;

			// 
			// btn_anuluj
			//
			btn_anuluj.BackColor = Color.White;
			btn_anuluj.BackImageColor = Color.Khaki;
			btn_anuluj.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
			btn_anuluj.ForeColor = Color.Black;
			btn_anuluj.Image = (Image)resources.GetObject("btn_anuluj.Image");
			btn_anuluj.InnerBorderColor = Color.Silver;
			btn_anuluj.Location = new Point(4, 4);
			btn_anuluj.Name = "btn_anuluj";
			btn_anuluj.Size = new Size(120, 30);
			btn_anuluj.TabIndex = 1;
			btn_anuluj.Text = "Anuluj";
			btn_anuluj.TextDescription = null;
			btn_anuluj.Typ = RalberiaPanelButton.PanelButtonType.Anuluj;
			btn_anuluj.Click += new EventHandler(btn_anuluj_Click);

			// 
			// btn_ok
			//
			btn_ok.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
			btn_ok.BackColor = Color.White;
			btn_ok.BackImageColor = Color.LightGreen;
			btn_ok.Font = new Font("Microsoft Sans Serif", 9, FontStyle.Regular);
			btn_ok.ForeColor = Color.Black;
			btn_ok.Image = (Image)resources.GetObject("btn_ok.Image");
			btn_ok.InnerBorderColor = Color.Silver;
			btn_ok.Location = new Point(664, 4);
			btn_ok.Name = "btn_ok";
			btn_ok.Size = new Size(120, 30);
			btn_ok.TabIndex = 0;
			btn_ok.Text = "OK";
			btn_ok.TextDescription = null;
			btn_ok.Typ = RalberiaPanelButton.PanelButtonType.OK;
			btn_ok.Click += new EventHandler(btn_ok_Click);
			AutoScaleDimensions = new SizeF(6, 13);
			AutoScaleMode = AutoScaleMode.Font;
			VisualSettings.VisualColors VisualSettings53 = new VisualSettings.VisualColors();
			VisualSettings53.AppColor = SystemColors.Control;
			VisualSettings53.GridFirstRow = Color.Empty;
			VisualSettings53.GridSecondRow = Color.Beige;
			VisualSettings53.Nie_aktywny_kolor = Color.Black;
			BackColor = VisualSettings53.AppColor;
			ClientSize = new Size(788, 615);
			Controls.Add(glassPanel1);
			Controls.Add(TC1);
			DataBindings.Add(new System.Windows.Forms.Binding("BackColor",
			VisualSettings53, "AppColor", true,
			DataSourceUpdateMode.Never));
			Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 238);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			KeyPreview = true;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = "frm_dekvat_edit_17";
			Rodzaj = BaseForm.FormListRodzaj.Edycja;
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "VAT7";
			TC1.ResumeLayout(false);
			TP1.ResumeLayout(false);
			TP1.PerformLayout();
			panel23.ResumeLayout(false);
			panel23.PerformLayout();
			panel22.ResumeLayout(false);
			panel22.PerformLayout();
			panel21.ResumeLayout(false);
			panel21.PerformLayout();
			panel8.ResumeLayout(false);
			panel8.PerformLayout();
			panel7.ResumeLayout(false);
			panel7.PerformLayout();
			panel4.ResumeLayout(false);
			panel4.PerformLayout();
			panel6.ResumeLayout(false);
			panel6.PerformLayout();
			panel5.ResumeLayout(false);
			panel5.PerformLayout();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			panel3.ResumeLayout(false);
			panel3.PerformLayout();
			panel2.ResumeLayout(false);
			panel2.PerformLayout();
			TP2.ResumeLayout(false);
			TP2.PerformLayout();
			panel83.ResumeLayout(false);
			panel83.PerformLayout();
			panel20.ResumeLayout(false);
			panel20.PerformLayout();
			panel84.ResumeLayout(false);
			panel36.ResumeLayout(false);
			panel17.ResumeLayout(false);
			panel17.PerformLayout();
			panel16.ResumeLayout(false);
			panel16.PerformLayout();
			panel15.ResumeLayout(false);
			panel14.ResumeLayout(false);
			panel14.PerformLayout();
			panel13.ResumeLayout(false);
			panel11.ResumeLayout(false);
			panel67.ResumeLayout(false);
			panel67.PerformLayout();
			panel66.ResumeLayout(false);
			panel66.PerformLayout();
			panel65.ResumeLayout(false);
			panel65.PerformLayout();
			panel64.ResumeLayout(false);
			panel64.PerformLayout();
			panel63.ResumeLayout(false);
			panel63.PerformLayout();
			panel62.ResumeLayout(false);
			panel62.PerformLayout();
			panel61.ResumeLayout(false);
			panel61.PerformLayout();
			panel60.ResumeLayout(false);
			panel60.PerformLayout();
			panel59.ResumeLayout(false);
			panel59.PerformLayout();
			panel58.ResumeLayout(false);
			panel58.PerformLayout();
			panel57.ResumeLayout(false);
			panel57.PerformLayout();
			panel56.ResumeLayout(false);
			panel56.PerformLayout();
			panel55.ResumeLayout(false);
			panel55.PerformLayout();
			panel54.ResumeLayout(false);
			panel54.PerformLayout();
			panel53.ResumeLayout(false);
			panel53.PerformLayout();
			panel52.ResumeLayout(false);
			panel52.PerformLayout();
			panel51.ResumeLayout(false);
			panel51.PerformLayout();
			panel50.ResumeLayout(false);
			panel50.PerformLayout();
			panel49.ResumeLayout(false);
			panel49.PerformLayout();
			panel48.ResumeLayout(false);
			panel48.PerformLayout();
			panel47.ResumeLayout(false);
			panel47.PerformLayout();
			panel46.ResumeLayout(false);
			panel46.PerformLayout();
			panel45.ResumeLayout(false);
			panel45.PerformLayout();
			panel44.ResumeLayout(false);
			panel44.PerformLayout();
			panel43.ResumeLayout(false);
			panel43.PerformLayout();
			panel40.ResumeLayout(false);
			panel42.ResumeLayout(false);
			panel42.PerformLayout();
			panel41.ResumeLayout(false);
			panel41.PerformLayout();
			panel39.ResumeLayout(false);
			panel38.ResumeLayout(false);
			panel37.ResumeLayout(false);
			panel35.ResumeLayout(false);
			panel34.ResumeLayout(false);
			panel33.ResumeLayout(false);
			panel32.ResumeLayout(false);
			panel31.ResumeLayout(false);
			panel30.ResumeLayout(false);
			panel29.ResumeLayout(false);
			panel28.ResumeLayout(false);
			panel27.ResumeLayout(false);
			panel26.ResumeLayout(false);
			panel25.ResumeLayout(false);
			panel25.PerformLayout();
			panel24.ResumeLayout(false);
			TP3.ResumeLayout(false);
			panel79.ResumeLayout(false);
			panel79.PerformLayout();
			panel82.ResumeLayout(false);
			panel82.PerformLayout();
			panel81.ResumeLayout(false);
			panel81.PerformLayout();
			panel80.ResumeLayout(false);
			panel80.PerformLayout();
			panel78.ResumeLayout(false);
			panel78.PerformLayout();
			panel94.ResumeLayout(false);
			panel94.PerformLayout();
			panel129.ResumeLayout(false);
			panel129.PerformLayout();
			panel18.ResumeLayout(false);
			panel18.PerformLayout();
			panel136.ResumeLayout(false);
			panel136.PerformLayout();
			panel19.ResumeLayout(false);
			panel19.PerformLayout();
			panel96.ResumeLayout(false);
			panel96.PerformLayout();
			panel95.ResumeLayout(false);
			panel95.PerformLayout();
			panel98.ResumeLayout(false);
			panel98.PerformLayout();
			panel99.ResumeLayout(false);
			panel99.PerformLayout();
			panel101.ResumeLayout(false);
			panel101.PerformLayout();
			panel102.ResumeLayout(false);
			panel102.PerformLayout();
			panel85.ResumeLayout(false);
			panel85.PerformLayout();
			panel91.ResumeLayout(false);
			panel91.PerformLayout();
			panel92.ResumeLayout(false);
			panel92.PerformLayout();
			panel93.ResumeLayout(false);
			panel93.PerformLayout();
			panel86.ResumeLayout(false);
			panel86.PerformLayout();
			panel87.ResumeLayout(false);
			panel87.PerformLayout();
			panel88.ResumeLayout(false);
			panel88.PerformLayout();
			panel89.ResumeLayout(false);
			panel89.PerformLayout();
			panel90.ResumeLayout(false);
			panel90.PerformLayout();
			panel76.ResumeLayout(false);
			panel76.PerformLayout();
			panel75.ResumeLayout(false);
			panel77.ResumeLayout(false);
			panel77.PerformLayout();
			TP4.ResumeLayout(false);
			panel127.ResumeLayout(false);
			panel127.PerformLayout();
			panel133.ResumeLayout(false);
			panel132.ResumeLayout(false);
			panel132.PerformLayout();
			panel131.ResumeLayout(false);
			panel131.PerformLayout();
			panel130.ResumeLayout(false);
			panel130.PerformLayout();
			panel128.ResumeLayout(false);
			panel128.PerformLayout();
			panel125.ResumeLayout(false);
			panel125.PerformLayout();
			panel135.ResumeLayout(false);
			panel135.PerformLayout();
			panel134.ResumeLayout(false);
			panel134.PerformLayout();
			panel10.ResumeLayout(false);
			panel10.PerformLayout();
			panel126.ResumeLayout(false);
			panel126.PerformLayout();
			panel120.ResumeLayout(false);
			panel120.PerformLayout();
			panel124.ResumeLayout(false);
			panel124.PerformLayout();
			panel123.ResumeLayout(false);
			panel123.PerformLayout();
			panel122.ResumeLayout(false);
			panel122.PerformLayout();
			panel121.ResumeLayout(false);
			panel121.PerformLayout();
			panel97.ResumeLayout(false);
			panel97.PerformLayout();
			panel119.ResumeLayout(false);
			panel119.PerformLayout();
			panel118.ResumeLayout(false);
			panel118.PerformLayout();
			panel117.ResumeLayout(false);
			panel117.PerformLayout();
			panel116.ResumeLayout(false);
			panel116.PerformLayout();
			panel115.ResumeLayout(false);
			panel115.PerformLayout();
			panel114.ResumeLayout(false);
			panel114.PerformLayout();
			panel113.ResumeLayout(false);
			panel113.PerformLayout();
			panel112.ResumeLayout(false);
			panel112.PerformLayout();
			panel111.ResumeLayout(false);
			panel111.PerformLayout();
			panel110.ResumeLayout(false);
			panel110.PerformLayout();
			panel109.ResumeLayout(false);
			panel109.PerformLayout();
			panel108.ResumeLayout(false);
			panel108.PerformLayout();
			panel107.ResumeLayout(false);
			panel107.PerformLayout();
			panel106.ResumeLayout(false);
			panel106.PerformLayout();
			panel105.ResumeLayout(false);
			panel105.PerformLayout();
			panel104.ResumeLayout(false);
			panel104.PerformLayout();
			panel103.ResumeLayout(false);
			panel103.PerformLayout();
			panel100.ResumeLayout(false);
			panel100.PerformLayout();
			tabp_vat_wsp.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(dtg_vatwsp)).EndInit();
			tabp_przyczyna.ResumeLayout(false);
			tabp_przyczyna.PerformLayout();
			tabp_VAT_ZZ.ResumeLayout(false);
			panel9.ResumeLayout(false);
			panel9.PerformLayout();
			panel137.ResumeLayout(false);
			panel137.PerformLayout();
			panel150.ResumeLayout(false);
			panel150.PerformLayout();
			panel152.ResumeLayout(false);
			panel152.PerformLayout();
			tabp_VAT_ZT.ResumeLayout(false);
			panel138.ResumeLayout(false);
			panel138.PerformLayout();
			panel139.ResumeLayout(false);
			panel139.PerformLayout();
			panel141.ResumeLayout(false);
			panel141.PerformLayout();
			tabp_VAT_ZD.ResumeLayout(false);
			panel140.ResumeLayout(false);
			panel140.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(dtg_vatzd)).EndInit();
			glassPanel1.ResumeLayout(false);
			ResumeLayout(false);

		}
	}
}
