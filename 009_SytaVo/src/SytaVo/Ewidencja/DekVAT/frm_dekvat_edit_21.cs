/*
 * Shows a VAT return in a tabbed form of numbered P fields and lets the user view, edit and print
 * parts of it. The constructor stores the return, data and audit-file ids and the preview flag,
 * and changes which panels and tabs appear. OnShown then locks the tabs in preview mode and loads
 * the values. With a return id it uses load_data_dek plus the VAT coefficient grid; otherwise,
 * with an audit-file id, it uses load_data_jpk; finally it clears DataChenged. Checkbox handlers
 * keep the P007 and P008 pairs mutually exclusive, and P007 also shows or hides the reason tab.
 * Sum_P037_Calculate rebuilds P037 from thirteen other fields, and PrintItemClick offers a
 * coefficient printout only while that tab is selected.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Items;
using pl.gov.briletec.JPK;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_21 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Preview flag set once by the constructor; when true, OnShown disables every control
        /// placed directly in TC1 and hides btn_ok, so the user can only look at the values.
        /// </summary>
        private bool _czy_podglad;
        
        #region "Deklaracja"

        /// <summary>
        /// Id of the stored return; a positive value chooses the return-loading path in both the
        /// constructor and OnShown, and it wins over the audit-file id when both are set.
        /// </summary>
        public long Dekvat_id { get; private set; }

        #endregion

        #region "JPK - Rejestry ewidencji VAT"

        private pl.gov.briletec.JPK.JPKBase _jpk;
        private string _jpk_rodzaj;
        private short _jpk_wersja;
        private string _jpk_wersja_schemy;
        private short _jpk_typ;
        /// <summary>
        /// Audit-file id; it drives loading only when Dekvat_id is not positive, and load_data_dek
        /// also passes it to DekVatPola.Wiersz.
        /// </summary>
        private long _jpk_id;
        private short _numer;
        private bool _czy_kwartal;

        public long JPK_id
        {
            get { return _jpk_id; }
        }

        #endregion // JPK

        /// <summary>
        /// Data id passed to the coefficient list query and to the coefficient printout; zero or
        /// less turns that printout off.
        /// </summary>
        private long _dane_id;
        #region "Details"

        /// <summary>
        /// Read each time the menu needs a print action. It returns a coefficient printout handler
        /// only while the coefficient tab is selected and a data id exists; in every other case it
        /// falls back to the base class handler.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                {
                    return delegate (object sender, EventArgs e)
                    {
                        // The title is built when the handler runs, not when the property is read,
                        // by joining P004 and P005 with a slash, e.g. "3" and "2021" give
                        // "3/2021".
                        WdrVAT_wsp wydr = new WdrVAT_wsp(this, _dane_id, this.P004.Text + "/" + this.P005.Text);
                        this.Drukuj(sender, e, wydr, false);
                    };
                }

                return base.PrintItemClick;
            }
        }

        #endregion

        /// <summary>
        /// Only stores the ids and flag and adjusts layout here; no data is read until OnShown, so
        /// the form can be built before any database work starts.
        /// </summary>
        public frm_dekvat_edit_21(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            InitializeComponent();

            // Set before any DataSource is bound, so the grid keeps only its designer columns
            // instead of adding one for each property of the loaded rows.
            dtg_vatwsp.AutoGenerateColumns = false;

            this.Dekvat_id = dek_vat_id;
            this._dane_id = dane_id;
            this._jpk_id = jpk_id;
            this._czy_podglad = czy_podglad;

            // With a stored return the phone and email panels are hidden, but the coefficient tab
            // stays. With only an audit-file id that tab is removed, since the coefficient grid is
            // loaded only for stored returns. With both ids zero the layout is left unchanged.
            if (Dekvat_id > 0)
            {
                this.panBTelefon.Visible = false;
                this.panBEmail.Visible = false;
            }
            else if (_jpk_id > 0)
            {
                this.TC1.TabPages.Remove(this.tabp_vat_wsp);
            }
        }

        #region "Funkcje"

        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // Enter moves focus to the next control, wrapping to the first, as a Tab key would.
            // Buttons still get Enter so they can be pressed, and txt_przyczyna keeps it so the
            // user can type line breaks in the reason text.
            if (keyData == (Keys.Return) && !(this.ActiveControl is System.Windows.Forms.Button) && this.ActiveControl != txt_przyczyna)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
                return true;
            }
            else if (keyData == (Keys.Escape))
            {
                // Escape closes the form without setting DialogResult, so the caller sees it the
                // same way as a cancel.
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region "Showing data"

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Lets pending window messages run so the form is drawn before the database is read
            // below.
            Application.DoEvents();

            if (_czy_podglad)
            {
                // TC1.Controls holds the tab pages, so disabling each page also disables every
                // field on it.
                foreach (Control control in TC1.Controls)
                {
                    control.Enabled = false;
                    this.btn_ok.Visible = false;
                }
            }

            // The same precedence as the constructor: a stored return id wins, and the audit-file
            // id is used only when no return id is given.
            if (Dekvat_id > 0)
            {
                load_data_dek();
                dtg_vatwsp_load();
            }
            else if (_jpk_id > 0)
            {
                load_data_jpk();
            }

            // Cleared after loading so that values written into the fields while loading are not
            // taken as user edits.
            this.DataChenged = false;
        }

        #endregion

        /// <summary>
        /// OK only reports success to the caller; nothing is saved here.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // PrintItemClick depends on the selected tab, so each tab change tells the base class
            // that the top menu items may have changed.
            base.OnTopMenuItemsChanged();
        }

        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Both key handlers hand filtering to Kwota.key_press with 0; this one also passes
            // true, while decimalPlusMinus_KeyPress leaves that argument at its default.
            Kwota.key_press(sender, e, 0, true);
        }
        private void decimalPlusMinus_KeyPress(object sender, KeyPressEventArgs e)
        {
            Kwota.key_press(sender, e, 0);
        }

        /// <summary>
        /// Gets a field number from a control name by dropping the leading "P" and then any leading
        /// zeros, e.g. "P008_1" gives "8_1" and "P_email" gives "_email". A name not starting with
        /// "P" gives "", and so does a name made only of "P" and zeros, such as "P000".
        /// </summary>
        private string getPoleNumer(Control control)
        {
            string ret = "";

            if (control.Name.StartsWith("P"))
            {
                ret = control.Name.Remove(0, 1).TrimStart('0');
            }

            return ret;
        }

        /// <summary>
        /// Makes P008_1 and P008_2 behave like radio buttons that can't both be cleared. Unchecking
        /// P008_1 checks P008_2, and checking P008_1 clears P008_2, so after any click exactly one
        /// of the two is checked. P008_2_MouseClick mirrors this.
        /// </summary>
        private void P008_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.P008_1.Checked)
            {
                P008_2.Checked = true;
            }
            else if (P008_2.Checked)
            {
                P008_2.Checked = false;
            }
        }

        private void P008_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (!this.P008_2.Checked)
            {
                P008_1.Checked = true;
            }
            else if (P008_1.Checked)
            {
                P008_1.Checked = false;
            }
        }

        private void P007_1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void P007_2_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Each P007 handler sets the other box to the opposite state. The handler that runs in
        /// turn then assigns the value the first box already has, so no further CheckedChanged is
        /// raised and the loop ends. tabp_przyczyna_setVisible can run twice in a row, which is
        /// harmless because it checks Contains first.
        /// </summary>
        private void P007_1_CheckedChanged(object sender, EventArgs e)
        {
            P007_2.Checked = !P007_1.Checked;
            tabp_przyczyna_setVisible();
        }

        private void P007_2_CheckedChanged(object sender, EventArgs e)
        {
            P007_1.Checked = !P007_2.Checked;
            tabp_przyczyna_setVisible();
        }

        private void tabp_przyczyna_setVisible()
        {
            // The reason tab is shown only while P007_2 is checked. It is added at the end of the
            // tab list and only if it is missing, so repeated calls never add it twice, and
            // checking P007_1 removes it.
            if (P007_2.Checked)
                if (!TC1.TabPages.Contains(tabp_przyczyna))
                    TC1.TabPages.Add(tabp_przyczyna);
            if (P007_1.Checked)
                if (TC1.TabPages.Contains(tabp_przyczyna))
                    TC1.TabPages.Remove(tabp_przyczyna);

        }

        /// <summary>
        /// Recomputes P037 as the sum of P010, P011, P013, P015, P017, P019, P021, P022, P023,
        /// P025, P027, P029 and P031; the other fields in that range, such as P012 and P014, are
        /// not part of the sum.
        /// </summary>
        private void Sum_P037_Calculate(object sender, EventArgs e)
        {
            // Each text goes through StringToDecimalNullableWith0 before adding, e.g. P010 "100",
            // P011 "23" and the others giving 0 make P037 "123". The result is written with the
            // decimal's default ToString format.
            P037.Text = (
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P010.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P011.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P013.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P015.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P017.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P019.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P021.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P022.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P023.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P025.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P027.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P029.Text) +
                eDeklaracje.NumericTextHelper.StringToDecimalNullableWith0(P031.Text)).ToString();

        }

        private System.ComponentModel.IContainer components;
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
        private Panel panB;
        private Panel panel6;
        private BiznesCheckBox P008_2;
        private Label label11;
        private BiznesCheckBox P008_1;
        private Panel panel5;
        private TextBox P009;
        private Label label10;
        private Label label13;
        private Label label12;
        private Panel panA;
        private Panel panel3;
        private BiznesCheckBox P007_2;
        private BiznesCheckBox P007_1;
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
        private Panel panel66;
        private TextBox P032;
        private Label label70;
        private Panel panel65;
        private TextBox P031;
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
        private TextBox P052;
        private Label label113;
        private Panel panel108;
        private Label label115;
        private Panel panel107;
        private TextBox P051;
        private Label label112;
        private Panel panel106;
        private Label label109;
        private Label label110;
        private Label label111;
        private Panel panel105;
        private TextBox P050;
        private Label label108;
        private Panel panel104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Panel panel103;
        private TextBox P049;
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
        private Label label124;
        private Panel panel116;
        private Label label123;
        private Panel panel115;
        private Label label122;
        private Panel panel114;
        private Label label121;
        private Panel panel113;
        private TextBox P054;
        private Label label120;
        private Panel panel112;
        private Label label119;
        private Panel panel111;
        private TextBox P053;
        private Label label118;
        private Panel panel110;
        private Label label114;
        private Label label116;
        private Label label117;
        private Panel panBEmail;
        private Label label143;
        private Panel panBTelefon;
        private TextBox P_telefon;
        private Label label141;
        private Panel panel124;
        private BiznesCheckBox P066;
        private Label label132;
        private Panel panel123;
        private BiznesCheckBox P065;
        private Label label131;
        private Panel panel122;
        private BiznesCheckBox P064;
        private Label label130;
        private Panel panel121;
        private BiznesCheckBox P063;
        private Label label129;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Panel panel17;
        private TextBox P035;
        private Label label20;
        private Panel panel16;
        private TextBox P033;
        private Label label19;
        private Panel panel13;
        private Label label16;
        private TextBox P037;
        private TextBox P038;
        private TextBox P039;
        private Panel panel18;
        private TextBox P044;
        private Label label21;
        private Panel panel19;
        private Label label22;
        private TextBox P048;
        private TextBox P046;
        private Label label23;
        private TextBox P045;
        private Label label96;
        private TextBox P042;
        private TextBox P040;
        private TextBox P043;
        private TextBox P041;
        private Panel panel20;
        private TextBox P034;
        private Label label24;
        private Panel panel36;
        private Label label25;
        private Panel panel83;
        private TextBox P036;
        private Label label39;
        private Panel panel84;
        private Label label80;
        private Panel panel129;
        private TextBox P047;
        private Label label82;
        private Panel panel136;
        private Label label99;
        private TabPage tabp_przyczyna;
        private TextBox txt_przyczyna;
        private TextBox P_email;
        private Panel panel142;
        private BiznesCheckBox P067;
        private Label label128;
        private Panel panel135;
        private Label label144;
        private Panel panel144;
        private Label label148;
        private Panel panel9;
        private Label label14;
        private BiznesCheckBox P055;
        private BiznesCheckBox P056;
        private BiznesCheckBox P057;
        private BiznesCheckBox P058;
        private Panel panel10;
        private BiznesCheckBox P059;
        private Label label5;
        private Panel panel11;
        private Label label18;
        private Panel panel15;
        private TextBox P061;
        private Label label61;
        private Panel panel57;
        private Label label71;
        private Panel panel12;
        private TextBox P060;
        private Label label15;
        private Panel panel14;
        private Label label17;
        private Panel panel126;
        private TextBox P069;
        private Label label137;
        private Panel panel125;
        private TextBox P068;
        private Label label136;
        private Panel panel67;
        private Label label133;
        private TabPage tabp_vat_wsp;
        private ZenriBex.RalberiaGrid dtg_vatwsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;
    
        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void load_data_dek()
        {
            // The cursor is reset after the catch, not in a finally block, so it goes back to
            // default after both a successful load and an error reported through App.OnError.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The database read of the stored return is passed as a lambda together with the
                // audit-file id to DekVatPola.Wiersz. Whatever row that yields is then handed to
                // DekVatPola.Wypelnij, which writes it into this form's fields.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_21(App.SQLConnection, Dekvat_id)));
            }
            catch (Exception ex)
            {
                // Any exception during the read or fill is reported through App.OnError with this
                // form as owner, and the form stays open with whatever values were already set.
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
                // Binds the grid to the coefficient list for the data id. Because
                // AutoGenerateColumns was turned off in the constructor, only the dtg_vatwsp_*
                // designer columns show the result.
                dtg_vatwsp.DataSource = SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);
            }
            catch (Exception ex)
            {
                // A failed coefficient load is reported separately from the field load, so fields
                // filled by load_data_dek stay in place even if this step fails.
                App.OnError(this, "pobierania danych współczynników VAT", ex);
            }
            Cursor = Cursors.Default;
        }
    }
}
