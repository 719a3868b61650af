/*
 * A WinForms edit form built on FormList that shows one record, found by a long id, either for
 * editing or as a read-only preview. The constructor only stores the id and the preview flag. The
 * real work waits for the Shown event. That handler lets pending messages paint the window, locks
 * the tab pages and hides btn_ok in preview mode, and then calls LadujDane only when the id is
 * non-zero. Key handling turns Enter into a move to the next tab stop except on buttons, and makes
 * Escape close the form. Two public helpers turn typed amounts into decimals, accepting a dot or a
 * comma as the decimal mark and keeping at most two characters after it; they differ only in what
 * null or empty input returns.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_14 : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Id of the record the form works on, set once by the constructor and read back through
        /// Dekvat_id; zero means Shown loads nothing and the controls keep their designer values.
        /// </summary>
        private long _dekvat_id;
        private short numer;
        /// <summary>
        /// Preview flag fixed by the constructor; when true, Shown disables the contents of TC1 and
        /// hides btn_ok before any data is loaded.
        /// </summary>
        private bool _czy_podglad;

        //pomocnicze
        private bool P060;
        private bool P061;
        private bool P062;
        private bool P063;
        private bool P07;
        private bool P08;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control whose direct children are what preview mode disables; controls nested in
        /// those children become unusable too, because a disabled container makes its children act
        /// disabled.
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
        private System.Windows.Forms.Panel panel36;
        private System.Windows.Forms.Label label39;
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
        private System.Windows.Forms.TextBox tb_35;
        private System.Windows.Forms.Label label73;
        private System.Windows.Forms.Panel panel75;
        private System.Windows.Forms.Panel panel77;
        private System.Windows.Forms.TextBox tb_36;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Panel panel94;
        private System.Windows.Forms.Panel panel98;
        private System.Windows.Forms.TextBox tb_44;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.Panel panel99;
        private System.Windows.Forms.Label label96;
        private System.Windows.Forms.Panel panel101;
        private System.Windows.Forms.TextBox tb_43;
        private System.Windows.Forms.Label label98;
        private System.Windows.Forms.Panel panel102;
        private System.Windows.Forms.Label label99;
        private System.Windows.Forms.Label label100;
        private System.Windows.Forms.Panel panel79;
        private System.Windows.Forms.Panel panel84;
        private System.Windows.Forms.TextBox tb_38;
        private System.Windows.Forms.Label label80;
        private System.Windows.Forms.Panel panel83;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Panel panel82;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Panel panel81;
        private System.Windows.Forms.TextBox tb_37;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Panel panel80;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Panel panel85;
        private System.Windows.Forms.Panel panel91;
        private System.Windows.Forms.TextBox tb_41;
        private System.Windows.Forms.Label label87;
        private System.Windows.Forms.Panel panel92;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Panel panel93;
        private System.Windows.Forms.TextBox tb_39;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Panel panel86;
        private System.Windows.Forms.TextBox tb_42;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Panel panel87;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Panel panel88;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Panel panel89;
        private System.Windows.Forms.TextBox tb_40;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Panel panel90;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Panel panel96;
        private System.Windows.Forms.TextBox tb_45;
        private System.Windows.Forms.Label label94;
        private System.Windows.Forms.Panel panel95;
        private System.Windows.Forms.Label label93;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Panel panel97;
        private System.Windows.Forms.Panel panel109;
        private System.Windows.Forms.TextBox tb_49;
        private System.Windows.Forms.Label label113;
        private System.Windows.Forms.Panel panel108;
        private System.Windows.Forms.Label label115;
        private System.Windows.Forms.Panel panel107;
        private System.Windows.Forms.TextBox tb_48;
        private System.Windows.Forms.Label label112;
        private System.Windows.Forms.Panel panel106;
        private System.Windows.Forms.Label label109;
        private System.Windows.Forms.Label label110;
        private System.Windows.Forms.Label label111;
        private System.Windows.Forms.Panel panel105;
        private System.Windows.Forms.TextBox tb_47;
        private System.Windows.Forms.Label label108;
        private System.Windows.Forms.Panel panel104;
        private System.Windows.Forms.Label label105;
        private System.Windows.Forms.Label label106;
        private System.Windows.Forms.Label label107;
        private System.Windows.Forms.Panel panel103;
        private System.Windows.Forms.TextBox tb_46;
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
        private System.Windows.Forms.TextBox tb_55;
        private System.Windows.Forms.Label label126;
        private System.Windows.Forms.Panel panel118;
        private System.Windows.Forms.Label label125;
        private System.Windows.Forms.Panel panel117;
        private System.Windows.Forms.TextBox tb_52;
        private System.Windows.Forms.Label label124;
        private System.Windows.Forms.Panel panel116;
        private System.Windows.Forms.TextBox tb_53;
        private System.Windows.Forms.Label label123;
        private System.Windows.Forms.Panel panel115;
        private System.Windows.Forms.TextBox tb_54;
        private System.Windows.Forms.Label label122;
        private System.Windows.Forms.Panel panel114;
        private System.Windows.Forms.Label label121;
        private System.Windows.Forms.Panel panel113;
        private System.Windows.Forms.TextBox tb_51;
        private System.Windows.Forms.Label label120;
        private System.Windows.Forms.Panel panel112;
        private System.Windows.Forms.Label label119;
        private System.Windows.Forms.Panel panel111;
        private System.Windows.Forms.TextBox tb_50;
        private System.Windows.Forms.Label label118;
        private System.Windows.Forms.Panel panel110;
        private System.Windows.Forms.Label label114;
        private System.Windows.Forms.Label label116;
        private System.Windows.Forms.Label label117;
        private System.Windows.Forms.Panel panel127;
        private System.Windows.Forms.Panel panel133;
        private System.Windows.Forms.Label label143;
        private System.Windows.Forms.Panel panel132;
        private SytaVo.Controls.DateTimePicker dtp_69;
        private System.Windows.Forms.Label label142;
        private System.Windows.Forms.Panel panel131;
        private System.Windows.Forms.TextBox tb_68;
        private System.Windows.Forms.Label label141;
        private System.Windows.Forms.Panel panel130;
        private System.Windows.Forms.TextBox tb_66;
        private System.Windows.Forms.Label label135;
        private System.Windows.Forms.Panel panel128;
        private System.Windows.Forms.TextBox tb_65;
        private System.Windows.Forms.Label label134;
        private System.Windows.Forms.Label label139;
        private System.Windows.Forms.Label label140;
        private System.Windows.Forms.Panel panel125;
        private System.Windows.Forms.Panel panel126;
        private SytaVo.Controls.BiznesCheckBox cb_62_nie;
        private SytaVo.Controls.BiznesCheckBox cb_62_tak;
        private System.Windows.Forms.Label label133;
        private System.Windows.Forms.Panel panel129;
        private SytaVo.Controls.BiznesCheckBox cb_60_nie;
        private SytaVo.Controls.BiznesCheckBox cb_60_tak;
        private System.Windows.Forms.Label label136;
        private System.Windows.Forms.Label label137;
        private System.Windows.Forms.Label label138;
        private System.Windows.Forms.Panel panel124;
        private SytaVo.Controls.BiznesCheckBox cb_59;
        private System.Windows.Forms.Label label132;
        private System.Windows.Forms.Panel panel123;
        private SytaVo.Controls.BiznesCheckBox cb_58;
        private System.Windows.Forms.Label label131;
        private System.Windows.Forms.Panel panel122;
        private SytaVo.Controls.BiznesCheckBox cb_57;
        private System.Windows.Forms.Label label130;
        private System.Windows.Forms.Panel panel121;
        private SytaVo.Controls.BiznesCheckBox cb_56;
        private System.Windows.Forms.Label label129;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        /// <summary>
        /// Shown hides this button in preview mode; nothing in the shown code changes btn_anuluj.
        /// </summary>
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.Panel panel10;
        private SytaVo.Controls.BiznesCheckBox cb_61_nie;
        private SytaVo.Controls.BiznesCheckBox cb_61_tak;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel135;
        private System.Windows.Forms.TextBox tb_64;
        private System.Windows.Forms.Label label144;
        private System.Windows.Forms.Panel panel134;
        private SytaVo.Controls.BiznesCheckBox cb_63_nie;
        private SytaVo.Controls.BiznesCheckBox cb_63_tak;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Only stores the arguments after InitializeComponent has built the controls; no data is
        /// read here, so loading happens later in the Shown handler. Pass 0 as dek_vat_id to get a
        /// form with nothing loaded.
        /// </summary>
        public frm_dekvat_edit_14(long dek_vat_id, bool czy_podglad)
        {
            InitializeComponent();

            _czy_podglad = czy_podglad;
            _dekvat_id = dek_vat_id;
        }


        /// <summary>
        /// Runs before the focused control sees the key; returning true marks the key as handled,
        /// so the control never receives it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                // Enter on anything that is not a Button moves focus like Tab does; on a Button it
                // falls through to the base handling, so the button keeps its normal Enter
                // behaviour.
                if (!(ActiveControl is Button))
                {
                    // Arguments are: forward, tab stops only, include nested children, and wrap
                    // from the last control back to the first.
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }
            else if (keyData == Keys.Escape)
            {
                // Escape closes the form from any control and in either mode, including preview,
                // where btn_ok is hidden.
                Close();
                return true;
            }
            // Every other key, and Enter on a button, goes to the inherited FormList handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shown handler, so both the lockdown and the loading happen after the window is visible
        /// and not in the constructor.
        /// </summary>
        private void frm_dek_vat7_14_Shown(object sender, EventArgs e)
        {
            // Processes pending window messages so the form finishes painting before LadujDane
            // runs synchronously on the UI thread.
            Application.DoEvents();

            if (_czy_podglad)
            {
                // Walks only the direct children of TC1; deeper controls are not touched one by
                // one and rely on their container being disabled.
                foreach (Control item in TC1.Controls)
                {
                    item.Enabled = false;
                    // Sits inside the loop, so it runs once per child of TC1; setting Visible to
                    // false again has no further effect.
                    btn_ok.Visible = false;
                }
            }

            // Locking runs first and loading second, so in preview mode the data goes into
            // controls that are already disabled.
            if (_dekvat_id != 0)
            {
                LadujDane();
            }
        }

        #region Właściwości

        /// <summary>
        /// Read-only; it returns the constructor's id, because nothing in the shown code reassigns
        /// _dekvat_id.
        /// </summary>
        public long Dekvat_id
        {
            get { return _dekvat_id; }
        }

        #endregion

        /// <summary>
        /// Returns null for null, empty or unparseable input, otherwise the parsed value. The loop
        /// copies everything up to the first dot or comma, that separator, and at most two
        /// characters after it, so extra decimals are cut off, not rounded: "12.345" keeps "12.34"
        /// and parses to 12.34.
        /// </summary>
        public decimal? StringToDecimalNullable(string liczba)
        {
            
            string lang = liczba;
            if (string.IsNullOrEmpty(liczba))
                {
                    return null;

                }
            // Becomes 1 once a separator has been copied; a later separator met while the scan is
            // still running then ends it.
            int potwierdzenie = 0;
            string pom = lang;
            char kropka = '.';
            char przecinek = ',';
            // Scan state: 0 copies every character; the separator's own pass moves it through 1 to
            // 2; at 2 the next character is copied and it becomes 3; at 3 one more character is
            // copied and the loop stops.
            int flaga = 0;
            string wynik = "";
            for (int x = 0; x < pom.Length; x++)
            {
                // When the last character is reached and fewer than two decimals are in, it is
                // copied whatever it is and the scan ends; "5" and "12.3" both finish here.
                if (x == pom.Length - 1 && flaga != 3) { wynik += pom[x]; break; }

                // Copies the second character after the separator and stops, dropping the rest,
                // e.g. "7,891" ends as "7,89". A separator in that spot is copied the same way, so
                // "1.2.3" keeps "1.2." and TryParse decides.
                if (flaga == 3) { wynik += pom[x]; break; }

                if (pom[x] == kropka || pom[x] == przecinek)
                {
                    // Reached only when a second separator directly follows the first and is not
                    // the last character. It removes the first separator from wynik and stops, so
                    // "1..5" keeps "1" and yields 1.
                    if (potwierdzenie == 1)
                    {
                        wynik = wynik.Substring(0, wynik.Length - 1); break;
                    }
                    else
                    {
                        // The first separator is copied as typed; the replacements after the loop
                        // turn it into the culture's mark.
                        wynik += pom[x];
                        flaga = 1;//flaga informująca o napotkaniu separatora
                        potwierdzenie = 1;
                    }
                }
                // The order of these three checks matters: on the separator's own pass only the
                // flaga == 1 step fires and turns it into 2, so the separator is not copied twice;
                // the following pass copies the first decimal and sets 3.
                if (flaga == 2) { wynik += pom[x]; flaga = 3; }//po separatorze
                if (flaga == 1) { flaga = 2; }//flaga informująca o wykryciu pojedynczej cyfry po separatorze -pierwszy obieg petli po separatorze
                // Before any separator every character is copied, signs and spaces included, so
                // the check for a valid number is left entirely to TryParse.
                if (flaga == 0) { wynik += pom[x]; }//wypelnianie od poczatku

            }
            // Dot and comma both end up as the current culture's decimal mark before parsing,
            // and the parse uses the current culture.
            wynik = wynik.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            // Any letters or stray characters that survive the copy make TryParse fail, and the
            // method returns null instead of throwing; e.g. "abc" is copied unchanged and gives
            // null.
            if(!decimal.TryParse(wynik, out decimal decimalowo))
            {
                return null;
            }
            return decimalowo;
        }
        /// <summary>
        /// Same scan and parse as StringToDecimalNullable; only null or empty input differs and
        /// yields 0 instead of null. Whitespace-only or unparseable text still returns null, so
        /// callers must handle null from this method as well.
        /// </summary>
        public decimal? StringToDecimalNullableWith0(string liczba)
        {
            var lang = liczba;
            if (string.IsNullOrEmpty(liczba))
            {
                // An empty field counts as zero; a string of spaces is not empty, so it goes
                // through the scan and ends at TryParse.
                decimal h = 0;
                return h;

            }
            int potwierdzenie = 0;
            string pom = lang;
            char kropka = '.';
            char przecinek = ',';
            int flaga = 0;
            string wynik = "";
            // Keeps the integer part, the first dot or comma and at most two following characters,
            // the same way as the sibling method: "0,999" keeps "0,99".
            for (int x = 0; x < pom.Length; x++)
            {
                if (x == pom.Length - 1 && flaga != 3) { wynik += pom[x]; break; }

                if (flaga == 3) { wynik += pom[x]; break; }

                if (pom[x] == kropka || pom[x] == przecinek)
                {
                    if (potwierdzenie == 1)
                    {
                        // Two separators in a row: the first is dropped and only the integer part
                        // remains, e.g. "3,,7" keeps "3" and yields 3.
                        wynik = wynik.Substring(0, wynik.Length - 1); break;
                    }
                    else
                    {
                        wynik += pom[x];
                        flaga = 1;//flaga informująca o napotkaniu separatora
                        potwierdzenie = 1;
                    }
                }
                if (flaga == 2) { wynik += pom[x]; flaga = 3; }//po separatorze
                if (flaga == 1) { flaga = 2; }//flaga informująca o wykryciu pojedynczej cyfry po separatorze -pierwszy obieg petli po separatorze
                if (flaga == 0) { wynik += pom[x]; }//wypelnianie od poczatku

            }
            // With a culture whose decimal mark is a dot, "2,5" becomes "2.5"; with a comma
            // culture it stays "2,5"; either way TryParse reads 2.5.
            wynik = wynik.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            if (!decimal.TryParse(wynik, out decimal decimalowo))
            {
                // Null here even though empty input gave 0, e.g. "x" returns null.
                return null;
            }
            return decimalowo;
        }

    }
}
