/*
 * Windows Forms dialog that shows one VAT return, either as a stored return identified by
 * Dekvat_id or, when that id is not positive, from an audit-file record identified by the JPK id.
 * The constructor only records the ids and adjusts which panels and tabs exist. OnShown then locks
 * the form in preview mode and fills the P-named fields through the loaders, after which the
 * changed flag is cleared. While the user edits, event handlers keep paired checkboxes exclusive,
 * add or remove the reason tab, and recompute the P037 total. The print action depends on the
 * selected tab, and the tab-change handler asks the base form to refresh its menu.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using SytaVo;
using SytaVo.Items;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Xml.Schema;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_23 : SytaVo.Controls.FormList
    {

        /// <summary>
        /// Preview flag from the constructor: when true, OnShown disables the tab pages and hides
        /// the OK button.
        /// </summary>
        private bool _czy_podglad;
        /// <summary>
        /// Id of the stored return; a positive value selects the stored-return path in both the
        /// constructor and OnShown, and it takes precedence over the JPK id.
        /// </summary>
        public long Dekvat_id { get; private set; }
        private pl.gov.briletec.JPK.JPKBase _jpk;
        /// <summary>
        /// Exposes the constructor's jpk_id unchanged; the _jpk field is not involved.
        /// </summary>
        public long JPK_id { get { return this._jpk_id; } }
        private string _jpk_rodzaj;
        private short _jpk_wersja;
        private string _jpk_wersja_schemy;
        private short _jpk_typ;

        /// <summary>
        /// A positive value, when Dekvat_id is not positive, removes the coefficient tab and loads
        /// from the audit file. It is also passed to the stored-return loader.
        /// </summary>
        private long _jpk_id;

        private short _numer;
        private bool _czy_kwartal;
        /// <summary>
        /// Key for the VAT coefficient grid and its printout; the printout is offered only when
        /// this is above zero.
        /// </summary>
        private long _dane_id;//pobierane przy jpk/dek_vat_edit

        /// <summary>
        /// Designer-owned container for components that need disposing with the form.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// TC1 holds the tab pages. Controls named P plus digits hold the numbered fields of the
        /// return, and getPoleNumer derives a field number from such a name.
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
        private System.Windows.Forms.TextBox P004;
        private System.Windows.Forms.Panel panB;
        private System.Windows.Forms.Panel panel6;
        private SytaVo.Controls.BiznesCheckBox P008_2;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.BiznesCheckBox P008_1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox P009;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panA;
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
        private System.Windows.Forms.Panel panel66;
        private System.Windows.Forms.TextBox P032;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.TextBox P031;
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
        private System.Windows.Forms.TextBox P052;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.TextBox P051;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Panel panel106;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Panel panel105;
        private System.Windows.Forms.TextBox P050;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Panel panel104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panel103;
        private System.Windows.Forms.TextBox P049;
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
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel115;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Panel panel114;
        private System.Windows.Forms.Panel panel113;
        private System.Windows.Forms.TextBox P054;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Panel panel112;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Panel panel111;
        private System.Windows.Forms.TextBox P053;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Panel panel110;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panBEmail;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Panel panBTelefon;
        private System.Windows.Forms.TextBox P_telefon;
        private System.Windows.Forms.Label label141;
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
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox P035;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox P033;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox P037;
        private System.Windows.Forms.TextBox P038;
        private System.Windows.Forms.TextBox P039;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox P044;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox P048;
        private System.Windows.Forms.TextBox P046;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox P045;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox P042;
        private System.Windows.Forms.TextBox P040;
        private System.Windows.Forms.TextBox P043;
        private System.Windows.Forms.TextBox P041;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.TextBox P034;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Panel panel83;
        private System.Windows.Forms.TextBox P036;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Panel panel84;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Panel panel129;
        private System.Windows.Forms.TextBox P047;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Panel panel136;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.TabPage tabp_przyczyna;
        private System.Windows.Forms.TextBox txt_przyczyna;
        private System.Windows.Forms.TextBox P_email;
        private System.Windows.Forms.Panel panel142;
        private SytaVo.Controls.BiznesCheckBox P067;
        private System.Windows.Forms.Panel panel135;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Panel panel144;
        private System.Windows.Forms.Label label148;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label14;
        private SytaVo.Controls.BiznesCheckBox P055;
        private SytaVo.Controls.BiznesCheckBox P056;
        private SytaVo.Controls.BiznesCheckBox P058;
        private System.Windows.Forms.Panel panel10;
        private SytaVo.Controls.BiznesCheckBox P059;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.TextBox P061;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel panel57;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.TextBox P060;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel126;
        private System.Windows.Forms.TextBox P069;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Panel panel125;
        private System.Windows.Forms.TextBox P068;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Panel panel67;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.TabPage tabp_vat_wsp;
        /// <summary>
        /// Coefficient grid. It shows only the five columns declared below, because the constructor
        /// turns off automatic column generation.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_vatwsp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;
        private SytaVo.Controls.BiznesCheckBox P560;
        private SytaVo.Controls.BiznesCheckBox P540;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label134;
        private SytaVo.Controls.BiznesCheckBox P660;
        private System.Windows.Forms.Panel panel127;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Panel panel128;
        private System.Windows.Forms.TextBox P360;
        private System.Windows.Forms.Label label128;
        private System.Windows.Forms.Panel panel130;
        private System.Windows.Forms.Label label138;

        /// <summary>
        /// Print handler chosen each time the property is read, so the answer follows the tab that
        /// is selected at that moment.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                // Both conditions are required: on any other tab, or with no positive data id, the
                // base form's handler is used.
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                {
                    // The lambda reads P004 and P005 only when printing runs, so the title
                    // reflects edits made after the menu was built.
                    return (object sender, EventArgs e) =>
                    {
                        // The title joins the two fields with a slash; P004 "3" and P005 "2024"
                        // give "3/2024".
                        WdrVAT_wsp RRR = new WdrVAT_wsp(this, this._dane_id, P004.Text + "/" + P005.Text);
                        this.Drukuj(sender, e, RRR, false);
                    };
                }
                else
                {
                    return base.PrintItemClick;
                }
            }
        }



        /// <summary>
        /// Runs only layout setup; no data is read until OnShown. If both ids are zero or negative,
        /// neither branch runs and all panels and tabs stay as designed.
        /// </summary>
        public frm_dekvat_edit_23(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            InitializeComponent();
            // Set before dtg_vatwsp_load assigns a DataSource, so the grid does not add a column
            // for every property of the returned rows.
            this.dtg_vatwsp.AutoGenerateColumns = false;
            this.Dekvat_id = dek_vat_id;
            this._dane_id = dane_id;
            this._jpk_id = jpk_id;
            this._czy_podglad = czy_podglad;
            // For a stored return the phone and email panels are hidden. Otherwise, with a JPK id,
            // the VAT coefficient tab is removed, because the coefficient grid is loaded only on
            // the stored-return path.
            if (this.Dekvat_id > 0)
            {
                this.panBTelefon.Visible = false;
                this.panBEmail.Visible = false;
            }
            else if (this._jpk_id > 0)
            {
                this.TC1.TabPages.Remove(this.tabp_vat_wsp);
            }
        }



        /// <summary>
        /// Form-level key handling that runs before the focused control sees the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus forward like Tab, wrapping past the last control. Buttons keep
            // Enter so they can still be pressed, and the reason text box keeps Enter for its own
            // input.
            if (keyData == Keys.Return && !(this.ActiveControl is Button) && this.ActiveControl != this.txt_przyczyna)
            {
                SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes without setting DialogResult to OK, the same as the cancel button.
                Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }

            // Returning true marks Enter or Escape as handled, so the focused control never
            // receives it.
            return true;

        }


        /// <summary>
        /// Loading happens here rather than in the constructor, so the form is already on screen
        /// while data is fetched.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages, such as painting, before the possibly slow load
            // starts.
            Application.DoEvents();
            if ((_czy_podglad))
            {
                // TC1.Controls are the tab pages, so disabling each one disables every field on
                // it. The OK button is hidden inside the loop, which means it stays visible only
                // if TC1 has no pages.
                foreach (Control c in this.TC1.Controls)
                {
                    ((Control)c).Enabled = false;
                    this.btn_ok.Visible = false;
                }
            }

            // Same precedence as the constructor: a positive Dekvat_id wins even when a JPK id is
            // also given, and neither loader runs if both ids are zero or negative.
            if (this.Dekvat_id > 0)
            {
                this.load_data_dek();
                // The coefficient grid is keyed by _dane_id, not by Dekvat_id, and is filled only
                // on the stored-return path.
                dtg_vatwsp_load();
            }
            else if (this._jpk_id > 0)
            {
                this.load_data_jpk();
            }
            // Cleared last, so values written by the loaders do not leave the form marked as
            // changed.
            this.DataChenged = false;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // The caller can tell OK from other closes only by this result, because Escape and the
            // cancel button close the form without setting it.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Lets the base form rebuild its top menu on a tab switch, so the menu picks up the
        /// tab-dependent PrintItemClick.
        /// </summary>
        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            base.OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Shared KeyPress filter for amount boxes. It passes 0 and true to Kwota.key_press, while
        /// the handler below passes only 0 and leaves the remaining parameter at its default.
        /// </summary>
        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            Kwota.key_press(sender, e, 0, true);
        }

        private void decimalPlusMinus_KeyPress(object sender, KeyPressEventArgs e)
        {
            Kwota.key_press(sender, e, 0);
        }

        /// <summary>
        /// Turns a P-field control name into its number by dropping the leading P and any leading
        /// zeros: "P010" gives "10" and "P008_1" gives "8_1". A name that does not start with P
        /// gives "". A name made of P and zeros, such as "P000", also gives "". "P_telefon" gives
        /// "_telefon".
        /// </summary>
        private string getPoleNumer(Control control)
        {
            string numer = "";
            if (control.Name.StartsWith("P"))
            {
                numer = control.Name.Remove(0, 1).TrimStart(new char[] { '0' });
            }
            return numer;
        }

        /// <summary>
        /// Handles a click that has already toggled P008_1. If that click unchecked it, P008_2 is
        /// checked instead; if it checked it, P008_2 is cleared. The pair thus acts as exclusive
        /// options and can never both end up empty through mouse clicks.
        /// </summary>
        private void P008_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (P008_1.Checked == false)
            {
                P008_2.Checked = true;
            }
            else
            {
                if (P008_2.Checked)
                {
                    P008_2.Checked = false;
                }
            }
        }

        /// <summary>
        /// Mirror of the P008_1 handler, so a click on either box keeps exactly one of the pair
        /// checked.
        /// </summary>
        private void P008_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (P008_2.Checked == false)
            {
                P008_1.Checked = true;
            }
            else
            {
                if (P008_1.Checked)
                {
                    P008_1.Checked = false;
                }
            }
        }

        private void P007_1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void P007_2_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Keeps P007_1 and P007_2 opposite. Setting P007_2 raises its own CheckedChanged, which
        /// writes back the value P007_1 already has; the exchange ends there as long as the control
        /// raises the event only on a real change.
        /// </summary>
        private void P007_1_CheckedChanged(object sender, EventArgs e)
        {
            P007_2.Checked = !P007_1.Checked;
            // Called from both handlers, so the reason tab follows whichever box changed last.
            tabp_przyczyna_setVisible();
        }

        private void P007_2_CheckedChanged(object sender, EventArgs e)
        {
            P007_1.Checked = !P007_2.Checked;
            tabp_przyczyna_setVisible();
        }

        /// <summary>
        /// Shows the reason tab only when P007_2 is checked. The Contains checks keep the tab from
        /// being added twice or removed when it is absent. If neither box is checked, the tab stays
        /// as it was.
        /// </summary>
        private void tabp_przyczyna_setVisible()
        {
            if ((P007_2.Checked) && (!TC1.TabPages.Contains(tabp_przyczyna)))
            {
                TC1.TabPages.Add(tabp_przyczyna);
            }

            if ((P007_1.Checked) && (TC1.TabPages.Contains(tabp_przyczyna)))
            {
                TC1.TabPages.Remove(tabp_przyczyna);
            }
        }

        /// <summary>
        /// Writes into P037 the total of P010, P011, P013, P015, P017, P019, P021, P022, P023,
        /// P025, P027, P029 and P031. It has an event-handler signature so it can be attached to
        /// those inputs' change events.
        /// </summary>
        private void Sum_P037_Calculate(object sender, EventArgs e)
        {
            TextBox calculate = this.P037;
            // Uses lifted nullable addition: if any conversion returns null, the whole sum is
            // null. If empty fields read as zero, P010 = 100 and P011 = 23 with the rest empty
            // give 123.
            decimal? suma = eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P010.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P011.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P013.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P015.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P017.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P019.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P021.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P022.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P023.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P025.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P027.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P029.Text)
                + eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(this.P031.Text);
            // A null sum turns into an empty string here, so P037 is cleared instead of showing 0.
            calculate.Text = suma.ToString();
        }
    
        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void load_data_dek()
        {
            // The wait cursor is reset after the try/catch, so it is restored on failure as well,
            // because every exception is caught.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Passes the JPK id together with a deferred read of the stored return by
                // Dekvat_id. The query runs only if DekVatPola.Wiersz calls the lambda, and
                // DekVatPola.Wypelnij then writes the resulting row into this form.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_23(App.SQLConnection, Dekvat_id)));
            }
            catch (Exception ex)
            {
                // Errors are reported through the application handler and the form stays open with
                // whatever was already filled in.
                App.OnError(this, "pobierania danych", ex);
            }
            Cursor = Cursors.Default;
        }

        /// <summary>The VAT proportion coefficients of the return, as (17) loads them.</summary>
        private void dtg_vatwsp_load()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Binds the rows returned for _dane_id directly as the DataSource, replacing any
                // earlier list. On failure the previous DataSource is left in place.
                dtg_vatwsp.DataSource = SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);
            }
            catch (Exception ex)
            {
                // The message names the coefficient load, so a failure here can be told apart from
                // the field load in load_data_dek.
                App.OnError(this, "pobierania danych współczynników VAT", ex);
            }
            Cursor = Cursors.Default;
        }
    }
}
