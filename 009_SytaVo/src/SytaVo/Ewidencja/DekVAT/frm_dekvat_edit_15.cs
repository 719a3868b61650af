/*
 * Holds the state and key handling of a WinForms edit form built on FormList. The constructor only
 * stores a record id and a read-only flag; the Shown-style handler uses them later, disabling the
 * tab pages and hiding btn_ok when the flag is set, and calling LadujDane when the id is non-zero.
 * ProcessCmdKey makes Enter move focus like Tab and Escape close the form. Two public helpers turn
 * typed amounts into nullable decimals: they accept '.' or ',' as the decimal mark, keep at most
 * two characters after it, and differ only in what they return for empty input.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_15 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Id passed to the constructor and assigned nowhere else in this class; zero makes the
        /// Shown handler skip LadujDane.
        /// </summary>
        long _dekvat_id;
        /// <summary>
        /// Read-only view of the id, so callers can read it after the form closes but cannot change
        /// it.
        /// </summary>
        public long Dekvat_id
        {
            get
            {
                return _dekvat_id;
            }
        }
        short numer;
        /// <summary>
        /// When true, the Shown handler disables the children of TC1 and hides btn_ok, so the
        /// pages' fields cannot be edited and OK cannot be pressed.
        /// </summary>
        bool _czy_podglad;

        bool P063, P064, P065, P066, P07, P08;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its direct children are what the read-only mode disables; in WinForms a disabled
        /// container makes all the controls inside it unusable too, so one loop covers every field
        /// on the pages.
        /// </summary>
        private System.Windows.Forms.TabControl TC1;
        private System.Windows.Forms.TabPage TP1;
        private System.Windows.Forms.TabPage TP2;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_rok;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label_okres;
        private System.Windows.Forms.TextBox tb_miesiac;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Panel panel6;
        private SytaVo.Controls.BiznesCheckBox cb_8_2;
        private System.Windows.Forms.Label label11;
        private SytaVo.Controls.BiznesCheckBox cb_8_1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.TextBox tb_9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private SytaVo.Controls.BiznesCheckBox cb_7_2;
        private SytaVo.Controls.BiznesCheckBox cb_7_1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tb_urzad_skarbowy;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_status;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_nr_dok;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_numer_id_pod;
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
        private System.Windows.Forms.TextBox tb_34;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Panel panel66;
        private System.Windows.Forms.TextBox tb_33;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Panel panel65;
        private System.Windows.Forms.TextBox tb_32;
        private System.Windows.Forms.Label label69;
        private System.Windows.Forms.Panel panel64;
        private System.Windows.Forms.TextBox tb_30;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Panel panel63;
        private System.Windows.Forms.TextBox tb_28;
        private System.Windows.Forms.Label label67;
        private System.Windows.Forms.Panel panel62;
        private System.Windows.Forms.TextBox tb_26;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Panel panel61;
        private System.Windows.Forms.TextBox tb_24;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Panel panel60;
        private System.Windows.Forms.TextBox tb_20;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Panel panel59;
        private System.Windows.Forms.TextBox tb_18;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Panel panel58;
        private System.Windows.Forms.TextBox tb_16;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Panel panel57;
        private System.Windows.Forms.TextBox tb_31;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Panel panel56;
        private System.Windows.Forms.TextBox tb_29;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Panel panel55;
        private System.Windows.Forms.TextBox tb_27;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Panel panel54;
        private System.Windows.Forms.TextBox tb_25;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.Panel panel53;
        private System.Windows.Forms.TextBox tb_23;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Panel panel52;
        private System.Windows.Forms.TextBox tb_22;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Panel panel51;
        private System.Windows.Forms.TextBox tb_21;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Panel panel50;
        private System.Windows.Forms.TextBox tb_19;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Panel panel49;
        private System.Windows.Forms.TextBox tb_17;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Panel panel48;
        private System.Windows.Forms.TextBox tb_15;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Panel panel47;
        private System.Windows.Forms.TextBox tb_14;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Panel panel46;
        private System.Windows.Forms.TextBox tb_13;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Panel panel45;
        private System.Windows.Forms.TextBox tb_12;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Panel panel44;
        private System.Windows.Forms.TextBox tb_11;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Panel panel43;
        private System.Windows.Forms.TextBox tb_10;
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
        private System.Windows.Forms.TextBox tb_52;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.TextBox tb_51;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Panel panel106;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Panel panel105;
        private System.Windows.Forms.TextBox tb_50;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Panel panel104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panel103;
        private System.Windows.Forms.TextBox tb_49;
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
        private System.Windows.Forms.TextBox tb_58;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel panel118;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Panel panel117;
        private System.Windows.Forms.TextBox tb_55;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel116;
        private System.Windows.Forms.TextBox tb_56;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Panel panel115;
        private System.Windows.Forms.TextBox tb_57;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Panel panel114;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Panel panel113;
        private System.Windows.Forms.TextBox tb_54;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Panel panel112;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Panel panel111;
        private System.Windows.Forms.TextBox tb_53;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Panel panel110;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panel127;
        private System.Windows.Forms.Panel panel133;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Panel panel132;
        private SytaVo.Controls.DateTimePicker dtp_72;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Panel panel131;
        private System.Windows.Forms.TextBox tb_71;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Panel panel130;
        private System.Windows.Forms.TextBox tb_69;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panel128;
        private System.Windows.Forms.TextBox tb_68;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Panel panel125;
        private System.Windows.Forms.Panel panel126;
        private SytaVo.Controls.BiznesCheckBox cb_65_nie;
        private SytaVo.Controls.BiznesCheckBox cb_65_tak;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Panel panel129;
        private SytaVo.Controls.BiznesCheckBox cb_63_nie;
        private SytaVo.Controls.BiznesCheckBox cb_63_tak;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Panel panel124;
        private SytaVo.Controls.BiznesCheckBox cb_62;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Panel panel123;
        private SytaVo.Controls.BiznesCheckBox cb_61;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Panel panel122;
        private SytaVo.Controls.BiznesCheckBox cb_60;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Panel panel121;
        private SytaVo.Controls.BiznesCheckBox cb_59;
        private System.Windows.Forms.Label label129;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// Hidden in read-only mode by the Shown handler; btn_anuluj is left visible.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel10;
        private SytaVo.Controls.BiznesCheckBox cb_64_nie;
        private SytaVo.Controls.BiznesCheckBox cb_64_tak;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel135;
        private System.Windows.Forms.TextBox tb_67;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Panel panel134;
        private SytaVo.Controls.BiznesCheckBox cb_66_nie;
        private SytaVo.Controls.BiznesCheckBox cb_66_tak;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.TextBox tb_37;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.TextBox tb_36;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.TextBox tb_35;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_38;
        private System.Windows.Forms.TextBox tb_39;
        private System.Windows.Forms.TextBox tb_40;
        private System.Windows.Forms.Panel panel18;
        private System.Windows.Forms.TextBox tb_45;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tb_48;
        private System.Windows.Forms.TextBox tb_47;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TextBox tb_46;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.TextBox tb_43;
        private System.Windows.Forms.TextBox tb_41;
        private System.Windows.Forms.TextBox tb_44;
        private System.Windows.Forms.TextBox tb_42;

        /// <summary>
        /// InitializeComponent must run first so the controls exist; the id and the flag are only
        /// stored here and are read later in frm_dek_vat7_14_Shown.
        /// </summary>
        public frm_dekvat_edit_15(long dek_vat_id, bool czy_podglad)
        {
            InitializeComponent();
            _czy_podglad = czy_podglad;
            _dekvat_id = dek_vat_id;
        }

        /// <summary>
        /// Runs before the focused control sees the key. Returning true marks the key as consumed,
        /// so Enter and Escape handled here never reach the control; every other key goes to the
        /// base implementation and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on anything but a Button moves focus forward; on a Button it falls to the else
            // branch, so the button keeps its usual Enter handling.
            if (keyData == Keys.Return && !(this.ActiveControl is System.Windows.Forms.Button))
            {
                // Arguments: forward, tab-stop controls only, descend into nested containers such
                // as panels and tab pages, and wrap from the last control back to the first.
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes the form whichever control has focus, with no confirmation in this
                // method.
                this.Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            // Reached only from the Enter and Escape branches; true tells WinForms those keys are
            // fully handled.
            return true;
        }


        /// <summary>
        /// Applies read-only mode first and loads data second, so in read-only mode the data
        /// arrives in controls that are already disabled.
        /// </summary>
        private void frm_dek_vat7_14_Shown(object sender, EventArgs e)
        {
            // Lets pending window messages, such as the first paint of the form, be processed
            // before the loop and the load below run.
            Application.DoEvents();
            if (_czy_podglad)
            {
                foreach (Control c in TC1.Controls)
                {
                    c.Enabled = false;
                    // Set once per child with the same effect each time; because it sits inside
                    // the loop, it only happens when TC1 has at least one child.
                    btn_ok.Visible = false;
                }
            }
            // A zero id skips LadujDane, so the controls keep the values InitializeComponent gave
            // them.
            if (_dekvat_id != 0)
            {
                LadujDane();
            }
        }


        /// <summary>
        /// Reads an amount typed with '.' or ',' as the decimal mark. It rebuilds the text in
        /// liczba2, keeping everything before the first mark and at most two characters after it,
        /// then makes the mark the culture's separator and calls decimal.TryParse. Null, empty,
        /// unparseable or out-of-range input returns null. Example: "1234.5678" is cut to "1234.56"
        /// and yields 1234.56; the extra digits are dropped, not rounded.
        /// </summary>
        public decimal? StringToDecimalNullable(string liczba)
        {
            string wynik = liczba;

            // Null and "" both return null here, while StringToDecimalNullableWith0 returns 0 for
            // them.
            if (String.IsNullOrEmpty(liczba))
                return null;

            // Becomes 1 once the first mark has been copied, so a second mark can be recognised.
            int czy_juz = 0;
            // State of the scan: 0 copies the integer part, 1 means a mark was just copied and is
            // moved to 2 in the same pass, 2 waits for the first fraction character, and 3 means
            // that character was copied and the next one ends the loop.
            int pozycja = 0;
            string liczba2 = "";
            for (int i = 0; i < wynik.Length; i++)
            {
                // Checked before the other branches: if the loop reaches the last character with
                // pozycja below 3, that character is appended, even a mark or a letter, and the
                // loop stops. For example "7,5" reaches '5' at pozycja 2 and is copied whole, and
                // "12." keeps its trailing mark.
                if (i == wynik.Length - 1 && pozycja != 3)
                {
                    liczba2 = liczba2 + wynik[i];
                    break;
                }
                // Second character after the mark: it is appended whatever it is, and the loop
                // ends, so "1234.5678" stops as "1234.56".
                if (pozycja == 3)
                {
                    liczba2 = liczba2 + wynik[i];
                    break;
                }
                // The first mark is copied unchanged and starts fraction mode; the replacement
                // after the loop turns it into the culture's separator.
                if (wynik[i] == '.' || wynik[i] == ',')
                {
                    // A second mark can reach this point only at pozycja 2, straight after the
                    // first, because at pozycja 3 the branch above breaks first. The first mark is
                    // removed and the scan ends, e.g. "12.,5" becomes "12" and parses as 12.
                    if (czy_juz == 1)
                    {
                        liczba2 = liczba2.Substring(0, liczba2.Length - 1);
                        break;
                    }
                    liczba2 = liczba2 + wynik[i];
                    pozycja = 1;
                    czy_juz = 1;
                }
                // The mark branch does not continue to the next pass, so this check has to come
                // before the pozycja == 1 step; in the other order the mark's own pass would reach
                // 2 and copy the mark a second time.
                if (pozycja == 2)
                {
                    liczba2 = liczba2 + wynik[i];
                    pozycja = 3;
                }
                // Moves from "mark just copied" to "waiting for the first fraction character"
                // within the mark's pass, so the character copied at pozycja 2 is the one after
                // the mark.
                if (pozycja == 1)
                {
                    pozycja = 2;
                }
                // Integer part: every character before the first mark is kept, including a sign or
                // letters, and TryParse then accepts or rejects them; "-3.456" keeps "-3" here and
                // ends as -3.45, while "12a" fails and returns null.
                if (pozycja == 0)
                {
                    liczba2 = liczba2 + wynik[i];
                }
            }
            // Dot and comma both become the current culture's decimal mark, which
            // decimal.TryParse then reads with the current thread culture.
            liczba2 = liczba2.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            decimal number;
            // TryParse rather than Parse, so bad text or a value outside decimal's range gives
            // null and does not throw.
            if (!decimal.TryParse(liczba2, out number))
                return null;
            return number;
        }
        /// <summary>
        /// Same truncation and parsing as StringToDecimalNullable, except that null or empty input
        /// returns 0. Text that TryParse rejects still returns null, so callers can get null from
        /// this method too.
        /// </summary>
        public decimal? StringToDecimalNullableWith0(string liczba)
        {
            string wynik = liczba;

            // The only line that differs from StringToDecimalNullable.
            if (String.IsNullOrEmpty(liczba))
                return 0;

            int czy_juz = 0;
            int pozycja = 0;
            string liczba2 = "";
            // Same scan as in StringToDecimalNullable: the integer part is copied, the first '.'
            // or ',' is kept, and at most two characters follow it.
            for (int i = 0; i < wynik.Length; i++)
            {
                // For example "0,7" is copied whole, because '7' is the last character and pozycja
                // is 2.
                if (i == wynik.Length - 1 && pozycja != 3)
                {
                    liczba2 = liczba2 + wynik[i];
                    break;
                }
                // For example "-3,456" stops here as "-3,45".
                if (pozycja == 3)
                {
                    liczba2 = liczba2 + wynik[i];
                    break;
                }
                if (wynik[i] == '.' || wynik[i] == ',')
                {
                    // For example "5,.9" drops the first mark and stops as "5", which yields 5.
                    if (czy_juz == 1)
                    {
                        liczba2 = liczba2.Substring(0, liczba2.Length - 1);
                        break;
                    }
                    liczba2 = liczba2 + wynik[i];
                    pozycja = 1;
                    czy_juz = 1;
                }
                if (pozycja == 2)
                {
                    liczba2 = liczba2 + wynik[i];
                    pozycja = 3;
                }
                if (pozycja == 1)
                {
                    pozycja = 2;
                }
                if (pozycja == 0)
                {
                    liczba2 = liczba2 + wynik[i];
                }
            }
            // In a culture whose separator is ',' the text "3.5" becomes "3,5"; in one whose
            // separator is '.', "3,5" first stays "3,5" and then becomes "3.5".
            liczba2 = liczba2.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);
            decimal number;
            // Unlike the empty case, unparseable text returns null: "ab" gives null while "" gives
            // 0.
            if (!decimal.TryParse(liczba2, out number))
                return null;
            return number;
        }
    }
}
