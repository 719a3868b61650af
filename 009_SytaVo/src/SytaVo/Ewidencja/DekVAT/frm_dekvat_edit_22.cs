/*
 * Windows Forms editor for one VAT return, whose numbered fields are text boxes and checkboxes
 * named P004 to P069. It opens for a stored return (Dekvat_id), for an import from a JPK audit
 * file (_jpk_id), or read-only as a preview. The constructor only stores the ids and drops the
 * panels and tabs that do not apply; data is loaded later, in OnShown, which then clears
 * DataChenged. Checkbox handlers keep the P007 and P008 pairs exclusive and show the reason tab
 * only while P007_2 is set. Sum_P037_Calculate rebuilds P037 from a fixed list of amount fields,
 * and printing switches to a coefficient report while that tab is active.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Xml.Serialization;

using SytaVo.Controls;
using SytaVo.Items;
using ZenriBex;

using eDeklaracje;

using pl.gov.mf;
using System.Data.SqlClient;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_22 : FormList
    {
        #region Zmienne globalne
        /// <summary>
        /// Preview flag from the constructor; OnShown uses it to disable every page of TC1 and hide
        /// the OK button.
        /// </summary>
        private Boolean _czy_podglad;
        private pl.gov.briletec.JPK.JPKBase _jpk;
        private string _jpk_rodzaj;
        private Int16 _jpk_wersja;
        private string _jpk_wersja_schemy;
        private Int16 _jpk_typ;
        private long _jpk_id;

        private Int16 _numer;
        private Boolean _czy_kwartal;
        /// <summary>
        /// Id passed to the coefficient list query and to the coefficient print; printing that tab
        /// only happens while it is above zero.
        /// </summary>
        private long _dane_id;
        /// <summary>
        /// Id of the stored return; a value above zero selects the database load path in OnShown
        /// and hides the phone and e-mail panels.
        /// </summary>
        public long Dekvat_id { get; private set; }
        /// <summary>
        /// Read-only view of the JPK id given to the constructor, so a caller can read it back
        /// after the dialog closes.
        /// </summary>
        public long JPK_id { get { return _jpk_id; } }
        #endregion

        #region Kontrolki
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
        /// <summary>
        /// Hidden by the constructor when an existing return is opened, together with panBTelefon.
        /// </summary>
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
        private RalberiaPanel glassPanel1;
        private RalberiaPanelButton btn_anuluj;
        private RalberiaPanelButton btn_ok;
        private Panel panel17;
        private TextBox P035;
        private Label label20;
        private Panel panel16;
        private TextBox P033;
        private Label label19;
        private Panel panel13;
        private Label label16;
        /// <summary>
        /// Computed field: Sum_P037_Calculate overwrites its text with the sum of the listed amount
        /// fields.
        /// </summary>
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
        /// <summary>
        /// Added to and removed from TC1 at run time by tabp_przyczyna_setVisible, so it is not
        /// always part of TabPages.
        /// </summary>
        private TabPage tabp_przyczyna;
        /// <summary>
        /// Excluded from Enter-key navigation in ProcessCmdKey, so Enter inside it is handled by
        /// the box itself.
        /// </summary>
        private TextBox txt_przyczyna;
        private TextBox P_email;
        private Panel panel142;
        private BiznesCheckBox P067;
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
        /// <summary>
        /// Removed from TC1 in the constructor for a JPK import without a stored return.
        /// </summary>
        private TabPage tabp_vat_wsp;
        private RalberiaGrid dtg_vatwsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;
        private BiznesCheckBox P560;
        private BiznesCheckBox P540;
        private Panel panel4;
        private Label label135;
        private Panel panel1;
        private Label label134;
        private BiznesCheckBox P660;
        private Panel panel127;
        private Label label121;
        #endregion

        /// <summary>
        /// Re-evaluated on each access, so the handler it returns follows the tab that is selected
        /// at that moment.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                // Both conditions are needed: the coefficient tab is active and there is a data id
                // to report on; otherwise the base print handler is used.
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        // The report title joins the texts of P004 and P005 with a slash, for
                        // example "A" and "B" give "A/B".
                        WdrVAT_wsp drukuj = new WdrVAT_wsp(this, _dane_id, P004.Text + "/" + P005.Text);
                        Drukuj(sender, e, drukuj);
                    };
                }

                return base.PrintItemClick;
            }
        }
        #region Konstruktor
        /// <summary>
        /// Only stores the ids and adjusts the layout; loading waits for OnShown, which is why the
        /// grid must already have AutoGenerateColumns switched off here.
        /// </summary>
        public frm_dekvat_edit_22(long dek_vat_id, long dane_id, long jpk_id, bool czy_podglad)
        {
            InitializeComponent();
            dtg_vatwsp.AutoGenerateColumns = false;//musi byc bo load danych wywolywany w onload

            Dekvat_id = dek_vat_id;
            _dane_id = dane_id;
            _jpk_id = jpk_id;
            _czy_podglad = czy_podglad;

            // A stored return takes priority: when both Dekvat_id and jpk_id are above zero, only
            // this branch runs and the coefficient tab stays. When both are zero, the layout is
            // left as designed.
            if (Dekvat_id > 0)
            {
                panBTelefon.Visible = false;
                panBEmail.Visible = false;
            }
            else if (_jpk_id > 0)
                this.TC1.TabPages.Remove(this.tabp_vat_wsp);//nie dotyczy przy imporcie z JPK
        }
        #endregion
        #region KeyPress
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus forward, wrapping around and descending into nested containers,
            // except on buttons (so Enter still presses them) and in the reason box.
            if (keyData == Keys.Return && !(this.ActiveControl is Button) && this.ActiveControl != this.txt_przyczyna)
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes the form without setting DialogResult.
                this.Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Returning true marks Enter and Escape as handled, so the base class never sees them;
            // every other key goes to the base implementation.
            return true;
        }
        #endregion
        #region Load
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets pending window messages run, so the form finishes painting before the possibly
            // slow load below.
            Application.DoEvents();

            // Each page of TC1 is disabled, which also disables every field on it; btn_ok sits
            // outside TC1 and is hidden instead.
            if (_czy_podglad)
            {
                foreach (Control item in TC1.Controls)
                {
                    item.Enabled = false;
                    btn_ok.Visible = false;
                }
            }

            // A stored return loads both its fields and the coefficient grid; a JPK import loads
            // fields only, and its coefficient tab was already removed in the constructor.
            if (Dekvat_id > 0)
            {
                this.load_data_dek();
                dtg_vatwsp_load();
            }
            else if (_jpk_id > 0)
                this.load_data_jpk();

            // Cleared after loading, so filling the fields in code does not leave the form marked
            // as changed.
            DataChenged = false;
        }
        #endregion
        #region Tools
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Only this button sets DialogResult.OK, which lets the caller tell a confirmed edit
            // from closing by Escape or Cancel.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void TC1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-publishes the top menu items after a tab change, because PrintItemClick returns a
            // different handler on the coefficient tab.
            OnTopMenuItemsChanged();
        }

        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Differs from decimalPlusMinus_KeyPress only by the trailing true argument passed to
            // Kwota.key_press.
            Kwota.key_press(sender, e, 0, true);
        }

        private void decimalPlusMinus_KeyPress(object sender, KeyPressEventArgs e)
        {
            Kwota.key_press(sender, e, 0);
        }

        /// <summary>
        /// Turns a field control's name into its field number by dropping the leading "P" and any
        /// leading zeros: "P037" gives "37", "P_telefon" gives "_telefon", "P000" gives "", and a
        /// name not starting with "P" also gives "".
        /// </summary>
        private string getPoleNumer(Control control)
        {
            string pole = "";
            if (control.Name.StartsWith("P"))
                pole = control.Name.Remove(0, 1).TrimStart(new Char[] { '0' });
            return pole;
        }
        #endregion

        #region zaznaczanie Check w P008 P007
        /// <summary>
        /// Keeps exactly one box of the P008 pair checked after the click: unchecking P008_1 checks
        /// P008_2, and when both end up checked P008_2 is cleared. P008_2_MouseClick mirrors this.
        /// </summary>
        private void P008_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (!P008_1.Checked)
                P008_2.Checked = true;
            else if (P008_2.Checked)
                P008_2.Checked = false;
        }

        private void P008_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (!P008_2.Checked)
                P008_1.Checked = true;
            else if (P008_1.Checked)
                P008_1.Checked = false;
        }

        private void P007_1_MouseClick(object sender, MouseEventArgs e)
        {
        }

        private void P007_2_MouseClick(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Makes P007_1 and P007_2 opposites. Setting the partner fires its own CheckedChanged,
        /// which writes back the value P007_1 already holds; if the box raises the event only on a
        /// real change, as a standard CheckBox does, the echo stops after one round.
        /// </summary>
        private void P007_1_CheckedChanged(object sender, EventArgs e)
        {
            this.P007_2.Checked = !P007_1.Checked;
            tabp_przyczyna_setVisible();
        }

        private void P007_2_CheckedChanged(object sender, EventArgs e)
        {
            this.P007_1.Checked = !P007_2.Checked;
            tabp_przyczyna_setVisible();
        }

        /// <summary>
        /// The Contains checks stop the reason tab from being added twice or removed when it is
        /// absent. If neither box is checked, the tab is left as it is; when added, it goes to the
        /// end of the tab list.
        /// </summary>
        private void tabp_przyczyna_setVisible()
        {
            if (P007_2.Checked && !TC1.TabPages.Contains(tabp_przyczyna))
                TC1.TabPages.Add(tabp_przyczyna);
            if (P007_1.Checked && TC1.TabPages.Contains(tabp_przyczyna))
                TC1.TabPages.Remove(tabp_przyczyna);
        }
        #endregion


        /// <summary>
        /// Wired as a handler on the amount fields, so P037 is rebuilt from scratch on each call.
        /// </summary>
        private void Sum_P037_Calculate(object sender, EventArgs e)
        {
            // Sums P010, P011, P013, P015, P017, P019, P021, P022, P023, P025, P027, P029 and
            // P031. For example P010 = 100 and P011 = 20.50 with the rest 0 gives 120.50, since
            // decimal addition keeps the larger number of decimals; the separator follows the
            // current culture.
            P037.Text = (
                NumericTextHelper.StringToDecimalNullableWith0(P010.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P011.Text) +                                 
                NumericTextHelper.StringToDecimalNullableWith0(P013.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P015.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P017.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P019.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P021.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P022.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P023.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P025.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P027.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P029.Text) +
                NumericTextHelper.StringToDecimalNullableWith0(P031.Text)).ToString();
        }
    
        /// <summary>Fills the fields from the stored return or from the audit file; errors are reported.</summary>
        private void load_data_dek()
        {
            // The wait cursor is restored after the catch, so it is reset whether the load
            // succeeds or fails.
            Cursor = Cursors.WaitCursor;
            try
            {
                // The query is handed over as a lambda, so it runs only if and when
                // DekVatPola.Wiersz invokes it, together with _jpk_id; the row it returns is then
                // written into this form's controls by DekVatPola.Wypelnij.
                DekVatPola.Wypelnij(this, DekVatPola.Wiersz(_jpk_id, () => SytaVo.SQL.DekVAT.rDekVat_7_22(App.SQLConnection, Dekvat_id)));
            }
            catch (Exception ex)
            {
                // Errors are reported instead of rethrown, so the form stays open with whatever
                // fields were filled.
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
                // The result is bound as the grid's data source; because AutoGenerateColumns is
                // off, only the columns defined in the designer are shown.
                dtg_vatwsp.DataSource = SytaVo.SQL.DekVAT.pDekVat_lst_wsp(App.SQLConnection, _dane_id);
            }
            catch (Exception ex)
            {
                // Uses its own message, so a failure here can be told apart from a failure while
                // loading the return fields.
                App.OnError(this, "pobierania danych współczynników VAT", ex);
            }
            Cursor = Cursors.Default;
        }
    }
}
