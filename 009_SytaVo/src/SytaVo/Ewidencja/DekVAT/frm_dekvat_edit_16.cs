/*
 * Shows one declaration made of numbered positions P001–P073 in a tabbed dialog, for editing or,
 * in preview mode, for viewing only. The data comes either from a stored VAT_16 record or from JPK
 * data whose bytes are decoded as UTF-8. The constructor only stores the ids and, for JPK data,
 * removes three tab pages. Loading waits for OnShown, which calls LadujDane and, for a stored
 * record, dtg_vatwsp_load, then clears DataChenged. LadujDane copies each result column into the
 * control of the same name, and the MouseClick handlers keep each pair of yes/no boxes to exactly
 * one checked box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_16 : FormList
    {
        /// <summary>
        /// Preview flag from the constructor; when set, OnShown disables every control directly
        /// inside TC1 and hides btn_ok, so nothing can be edited or confirmed.
        /// </summary>
        private bool _czy_podglad;
        /// <summary>
        /// Read from the 'numer' column when a stored record is loaded; JPK loading leaves it at 0.
        /// </summary>
        private Int16 _numer;
        /// <summary>
        /// Set from 'czy_kwartal' for stored records only; it picks the caption of label_okres.
        /// </summary>
        private bool _czy_kwartal;
        /// <summary>
        /// Id of the stored record; a nonzero value makes OnShown load it through VAT_16_lst and
        /// also fill the dtg_vatwsp grid.
        /// </summary>
        private Int64 _dekvat_id;
        /// <summary>
        /// Passed to WdrVAT_wsp when printing from tabp_vat_wsp; printing takes that route only
        /// when this is positive.
        /// </summary>
        private Int64 _dane_id;
        /// <summary>
        /// When positive, data comes from JPK instead of VAT_16_lst; the constructor then removes
        /// TP1, TP4 and tabp_vat_wsp, and LadujDane fills only P010–P049.
        /// </summary>
        private Int64 _jpk_id;

        private IContainer components;
        /// <summary>
        /// Controls built by InitializeComponent; each TextBox or check box named P0nn shows the
        /// result column of the same name in LadujDane.
        /// </summary>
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
        private Panel panel9;
        private Panel panel6;
        private BiznesCheckBox P008_2;
        private Label label11;
        private BiznesCheckBox P008_1;
        private Panel panel5;
        private TextBox P009;
        private Label label10;
        private Label label13;
        private Label label12;
        private Panel panel1;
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
        private TextBox P053;
        private Label label113;
        private Panel panel108;
        private Label label115;
        private Panel panel107;
        private TextBox P052;
        private Label label112;
        private Panel panel106;
        private Label label109;
        private Label label110;
        private Label label111;
        private Panel panel105;
        private TextBox P051;
        private Label label108;
        private Panel panel104;
        private Label label105;
        private Label label106;
        private Label label107;
        private Panel panel103;
        private TextBox P050;
        private Label label103;
        private Panel panel100;
        private Label label104;
        private Label label101;
        private Label label102;
        private Label label97;
        private Panel panel120;
        private Label label128;
        private Label label127;
        private Panel panel119;
        private TextBox P059;
        private Label label126;
        private Panel panel118;
        private Label label125;
        private Panel panel117;
        private TextBox P056;
        private Label label124;
        private Panel panel116;
        private TextBox P057;
        private Label label123;
        private Panel panel115;
        private TextBox P058;
        private Label label122;
        private Panel panel114;
        private Label label121;
        private Panel panel113;
        private TextBox P055;
        private Label label120;
        private Panel panel112;
        private Label label119;
        private Panel panel111;
        private TextBox P054;
        private Label label118;
        private Panel panel110;
        private Label label114;
        private Label label116;
        private Label label117;
        private Panel panel127;
        private Panel panel133;
        private Label label143;
        private Panel panel132;
        private SytaVo.Controls.DateTimePicker P073;
        private Label label142;
        private Panel panel131;
        private TextBox P072;
        private Label label141;
        private Panel panel130;
        private TextBox P070;
        private Label label135;
        private Panel panel128;
        private TextBox P069;
        private Label label134;
        private Label label140;
        private Panel panel125;
        private Panel panel126;
        private BiznesCheckBox P066_2;
        private BiznesCheckBox P066_1;
        private Label label133;
        private Panel panel129;
        private BiznesCheckBox P064_2;
        private BiznesCheckBox P064_1;
        private Label label136;
        private Label label137;
        private Label label138;
        private Panel panel124;
        /// <summary>
        /// This box shows column P063, not P062, when LadujDane fills the form.
        /// </summary>
        private BiznesCheckBox cb_62;
        private Label label132;
        private Panel panel123;
        private BiznesCheckBox P062;
        private Label label131;
        private Panel panel122;
        private BiznesCheckBox P061;
        private Label label130;
        private Panel panel121;
        private BiznesCheckBox P060;
        private Label label129;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Panel panel10;
        private BiznesCheckBox P065_2;
        private BiznesCheckBox P065_1;
        private Label label14;
        private Panel panel135;
        private TextBox P068;
        private Label label144;
        private Panel panel134;
        private BiznesCheckBox P067_2;
        private BiznesCheckBox P067_1;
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
        private TextBox P039;
        private TextBox P040;
        private TextBox P041;
        private Panel panel18;
        private TextBox P046;
        private Label label21;
        private Panel panel19;
        private Label label22;
        private TextBox P049;
        private TextBox P048;
        private Label label23;
        private TextBox P047;
        private Label label96;
        private TextBox P044;
        private TextBox P042;
        private TextBox P045;
        private TextBox P043;
        private Panel panel20;
        private TextBox P037;
        private Label label24;
        private Panel panel36;
        private Label label25;
        private TabPage tabp_vat_wsp;
        private ZenriBex.RalberiaGrid dtg_vatwsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_nazwa;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_all;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_pre;
        private DataGridViewTextBoxColumn dtg_vatwsp_kwota_wsp;
        private DataGridViewTextBoxColumn dtg_vatwsp_czy_bold;

        /// <summary>
        /// Exposes the id given to the constructor; nothing in the shown code changes it
        /// afterwards.
        /// </summary>
        public Int64 Dekvat_id { get { return this._dekvat_id; } }

        /// <summary>
        /// Read each time a print is requested, so the choice follows the tab selected at that
        /// moment. Only while tabp_vat_wsp is selected and _dane_id is positive does it return a
        /// handler that prints a WdrVAT_wsp report, passing P004 and P005 joined by a slash; the
        /// report object and that text are built when the handler runs, not when it is returned.
        /// Every other case keeps the base print action.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (TC1.SelectedTab == tabp_vat_wsp && _dane_id > 0)
                    return (sender, e) => Drukuj(sender, e, new WdrVAT_wsp(this, this._dane_id, P004.Text + "/" + P005.Text), false);
                else
                    return base.PrintItemClick;
            }
        }

        /// <summary>
        /// No data is read here; loading happens in OnShown once the form is visible.
        /// </summary>
        public frm_dekvat_edit_16(Int64 dek_vat_id, Int64 dane_id, Int64 jpk_id, bool czy_podglad)
        {
            InitializeComponent();
            // Keeps the grid to its designer-defined columns, so a bound data source can't add
            // columns of its own.
            dtg_vatwsp.AutoGenerateColumns = false;

            _dekvat_id = dek_vat_id;
            _dane_id = dane_id;
            _jpk_id = jpk_id;

            _czy_podglad = czy_podglad;

            // LadujDane fills neither the header positions nor P050 onward for JPK data, and
            // OnShown doesn't load the grid for it, so these pages are taken out before the form
            // is shown.
            if (_jpk_id > 0)
            {
                TC1.TabPages.Remove(TP1);
                TC1.TabPages.Remove(TP4);
                TC1.TabPages.Remove(tabp_vat_wsp);
            }
        }

        /// <summary>
        /// Enter moves focus to the next tab-stop control, descending into containers and wrapping
        /// at the end, unless a Button has focus, in which case Enter still presses it. Escape
        /// closes the form. Returning true marks the key as handled; every other key goes to the
        /// base implementation.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes queued window messages, such as painting, before the load starts.
            Application.DoEvents();

            // Disabling a tab page disables everything on it; btn_ok is hidden as the loop runs,
            // so a preview with at least one tab page has no OK button.
            if (_czy_podglad)
            {
                foreach (Control c in this.TC1.Controls)
                {
                    c.Enabled = false;

                    btn_ok.Visible = false;
                }
            }

            // A stored record also fills the grid, while JPK data fills only the fields. With both
            // ids zero nothing is loaded and the controls keep their designer values.
            if (_dekvat_id != 0)
            {
                LadujDane();
                dtg_vatwsp_load();
            }
            else if (_jpk_id != 0)
            {
                LadujDane();
            }

            // Cleared last so that the Text and Checked changes made while loading don't mark the
            // form as edited.
            DataChenged = false;
        }

        /// <summary>
        /// Turns typed text into a decimal. It keeps everything before the first '.' or ',' and at
        /// most two characters after it; anything further is dropped, not rounded. is_sep is 0
        /// before a separator, 2 for the character right after it and 3 once one fraction character
        /// is kept; is_more records that a separator was seen. Null or empty input gives null, and
        /// so does text that TryParse rejects.
        /// </summary>
        public decimal? StringToDecimalNullable(string liczba)
        {
            string value = liczba;

            if (string.IsNullOrEmpty(liczba)) return null;

            int is_more = 0;

            String s = value;
            char delimiter1 = '.';
            char delimiter2 = ',';
            int is_sep = 0;
            String output = "";


            // Trace of "12.345": '1' and '2' are copied, '.' is copied and moves the state to 2,
            // '3' is copied and moves it to 3, then '4' is copied and the loop stops, giving
            // "12.34"; the '5' is lost.
            for (int i = 0; i < s.Length; i++)
            {
                // Whenever the scan reaches the final character, that character is appended and
                // the scan ends, even if it is a separator; for example, "7," stays "7,".
                if (i == s.Length - 1 && is_sep != 3)
                {
                    output += s[i];
                    break;
                }
                if (is_sep == 3)
                {
                    output += s[i];
                    break;
                }
                // A second separator directly after the first removes the first one and ends the
                // scan: "1..5" yields "1".
                if (s[i] == delimiter1 || s[i] == delimiter2)
                {
                    if (is_more == 1)
                    {
                        output = output.Substring(0, output.Length - 1);
                        break;
                    }
                    output += s[i];
                    is_sep = 1;
                    is_more = 1;
                }
                // This state holds only for the character right after the separator. It is copied
                // and the state moves to 3, so the next character is the last one kept.
                if (is_sep == 2)
                {
                    output += s[i];
                    is_sep = 3;
                    continue;
                }
                // The separator set is_sep to 1 just above; moving it on to 2 in the same pass
                // keeps the is_sep == 0 branch from copying the separator a second time.
                if (is_sep == 1)
                {
                    is_sep = 2;
                }
                // Before any separator, every character is copied as typed, digit or not; TryParse
                // decides afterwards whether the result is a number.
                if (is_sep == 0)
                {
                    output += s[i];
                }

            }

            // Both separators are normalised to the current culture's decimal mark before
            // TryParse, which uses the current culture's number format.
            output = output.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            decimal ret;
            // Text that isn't a number gives null rather than an exception.
            if (!decimal.TryParse(output, out ret))
            {
                return null;
            }

            return ret;
        }

        /// <summary>
        /// Uses the same scan and parsing as StringToDecimalNullable. The only difference is that
        /// null or empty input gives 0 (new decimal() is 0m) instead of null; text that still fails
        /// to parse gives null.
        /// </summary>
        public decimal? StringToDecimalNullableWith0(string liczba)
        {
            string value = liczba;

            if (string.IsNullOrEmpty(liczba)) return new decimal();

            int is_more = 0;

            String s = value;
            char delimiter1 = '.';
            char delimiter2 = ',';
            int is_sep = 0;
            String output = "";


            for (int i = 0; i < s.Length; i++)
            {
                if (i == s.Length - 1 && is_sep != 3)
                {
                    output += s[i];
                    break;
                }
                if (is_sep == 3)
                {
                    output += s[i];
                    break;
                }
                if (s[i] == delimiter1 || s[i] == delimiter2)
                {
                    if (is_more == 1)
                    {
                        output = output.Substring(0, output.Length - 1);
                        break;
                    }
                    output += s[i];
                    is_sep = 1;
                    is_more = 1;
                }
                if (is_sep == 2)
                {
                    output += s[i];
                    is_sep = 3;
                    continue;
                }
                if (is_sep == 1)
                {
                    is_sep = 2;
                }
                if (is_sep == 0)
                {
                    output += s[i];
                }

            }

            // Under a culture whose decimal separator is ',', the input "3.5" becomes "3,5" here
            // and parses as 3.5.
            output = output.Replace(".", ",").Replace(",", NumberFormatInfo.CurrentInfo.NumberDecimalSeparator);

            decimal ret;
            if (!decimal.TryParse(output, out ret))
            {
                return null;
            }

            return ret;
        }
        #region LadujDane()
        /// <summary>
        /// Reads one result row and copies it into the controls. The JPK path first fetches the
        /// stored JPK record, reads its 'wersja' value and passes the 'dane' bytes, decoded as
        /// UTF-8 text, to the query for that version. The other path reads VAT_16_lst by
        /// _dekvat_id. Only the first row of the result is used.
        /// </summary>
        private void LadujDane()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dt = null;
                Int16 verJPK = 1;

                if (_jpk_id > 0)
                {
                    dt = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, this._jpk_id);
                    // The unboxing cast needs the column to hold a boxed Int16; any other type, or
                    // DBNull, throws and is reported by the catch below.
                    verJPK = (Int16)dt.Rows[0]["wersja"];
                    switch (verJPK)
                    {
                        case 1:
                            dt = SQL.JPK.pJPK_lst_DekVat_1(App.SQLConnection, null, Encoding.UTF8.GetString((Byte[])dt.Rows[0]["dane"]));
                            break;
                        case 2:
                            dt = SQL.JPK.pJPK_lst_DekVat_2(App.SQLConnection, null, Encoding.UTF8.GetString((Byte[])dt.Rows[0]["dane"]));
                            break;
                        // Any version other than 1 or 2 throws before a single field is filled;
                        // the catch reports it through App.OnError.
                        default:
                            throw new Exception(string.Format("Nieobsługiwana wersja danych JPK [{0}]", dt.Rows[0]["wersja"]));

                    }
                }
                else
                {
                    dt = SQL.DekVAT.VAT_16_lst(App.SQLConnection, this._dekvat_id);
                }

                // An empty result makes this index throw, and the same catch reports it.
                DataRow dr = dt.Rows[0];

                // Header positions are filled only for a stored record; JPK data leaves these
                // controls unchanged.
                if (_jpk_id == 0)
                {
                    this._czy_kwartal = (bool)dr["czy_kwartal"];

                    if (_czy_kwartal) this.label_okres.Text = "4. Kwartał";
                    else this.label_okres.Text = "4. Miesiąc";

                    this._numer = (Int16)dr["numer"];

                    this.P001.Text = (string)dr["P001"];
                    this.P004.Text = ((Int16)dr["okres"]).ToString();
                    this.P005.Text = ((Int16)dr["rok"]).ToString();
                    this.P006.Text = (string)dr["P006"];

                    // Coded columns map value 1 to the first box of a pair and 2 to the second;
                    // any other value leaves both boxes clear.
                    this.P007_1.Checked = ((Int16)dr["P007"]) == 1;
                    this.P007_2.Checked = ((Int16)dr["P007"]) == 2;

                    this.P008_1.Checked = ((Int16)dr["P008"]) == 1;
                    this.P008_2.Checked = ((Int16)dr["P008"]) == 2;

                    this.P009.Text = (string)dr["P009"];
                }

                // P010–P049 are filled for both sources. Each amount shows as a whole number with
                // group separators, and a null column shows as an empty box.
                this.P010.Text = GetkwotaString(dr["P010"]);
                this.P011.Text = GetkwotaString(dr["P011"]);
                this.P012.Text = GetkwotaString(dr["P012"]);
                this.P013.Text = GetkwotaString(dr["P013"]);
                this.P014.Text = GetkwotaString(dr["P014"]);
                this.P015.Text = GetkwotaString(dr["P015"]);
                this.P016.Text = GetkwotaString(dr["P016"]);
                this.P017.Text = GetkwotaString(dr["P017"]);
                this.P018.Text = GetkwotaString(dr["P018"]);
                this.P019.Text = GetkwotaString(dr["P019"]);
                this.P020.Text = GetkwotaString(dr["P020"]);
                this.P021.Text = GetkwotaString(dr["P021"]);
                this.P022.Text = GetkwotaString(dr["P022"]);
                this.P023.Text = GetkwotaString(dr["P023"]);
                this.P024.Text = GetkwotaString(dr["P024"]);
                this.P025.Text = GetkwotaString(dr["P025"]);
                this.P026.Text = GetkwotaString(dr["P026"]);
                this.P027.Text = GetkwotaString(dr["P027"]);
                this.P028.Text = GetkwotaString(dr["P028"]);
                this.P029.Text = GetkwotaString(dr["P029"]);
                this.P030.Text = GetkwotaString(dr["P030"]);
                this.P031.Text = GetkwotaString(dr["P031"]);
                this.P032.Text = GetkwotaString(dr["P032"]);
                this.P033.Text = GetkwotaString(dr["P033"]);
                this.P034.Text = GetkwotaString(dr["P034"]);
                this.P035.Text = GetkwotaString(dr["P035"]);
                this.P036.Text = GetkwotaString(dr["P036"]);
                this.P037.Text = GetkwotaString(dr["P037"]);
                this.P038.Text = GetkwotaString(dr["P038"]);
                this.P039.Text = GetkwotaString(dr["P039"]);
                this.P040.Text = GetkwotaString(dr["P040"]);
                this.P041.Text = GetkwotaString(dr["P041"]);
                this.P042.Text = GetkwotaString(dr["P042"]);
                this.P043.Text = GetkwotaString(dr["P043"]);
                this.P044.Text = GetkwotaString(dr["P044"]);
                this.P045.Text = GetkwotaString(dr["P045"]);
                this.P046.Text = GetkwotaString(dr["P046"]);
                this.P047.Text = GetkwotaString(dr["P047"]);
                this.P048.Text = GetkwotaString(dr["P048"]);
                this.P049.Text = GetkwotaString(dr["P049"]);

                if (_jpk_id == 0)
                {
                    this.P050.Text = GetkwotaString(dr["P050"]);
                    this.P051.Text = GetkwotaString(dr["P051"]);
                    this.P052.Text = GetkwotaString(dr["P052"]);
                    this.P053.Text = GetkwotaString(dr["P053"]);
                    this.P054.Text = GetkwotaString(dr["P054"]);
                    // The handler is detached so that setting P055 doesn't run
                    // Sum_P059_TextChanged; P059 is set from its own stored column a few lines
                    // below.
                    this.P055.TextChanged -= Sum_P059_TextChanged;
                    this.P055.Text = GetkwotaString(dr["P055"]);
                    this.P055.TextChanged += Sum_P059_TextChanged;
                    this.P056.Text = GetkwotaString(dr["P056"]);
                    this.P057.Text = GetkwotaString(dr["P057"]);
                    this.P058.Text = GetkwotaString(dr["P058"]);
                    this.P059.Text = GetkwotaString(dr["P059"]);
                    this.P060.Checked = ((Int16)dr["P060"]) == 1;
                    this.P061.Checked = ((Int16)dr["P061"]) == 1;
                    this.P062.Checked = ((Int16)dr["P062"]) == 1;
                    this.cb_62.Checked = ((Int16)dr["P063"]) == 1;
                    this.P064_1.Checked = ((Int16)dr["P064"]) == 1;
                    this.P064_2.Checked = ((Int16)dr["P064"]) == 2;
                    this.P065_1.Checked = ((Int16)dr["P065"]) == 1;
                    this.P065_2.Checked = ((Int16)dr["P065"]) == 2;
                    this.P066_1.Checked = ((Int16)dr["P066"]) == 1;
                    this.P066_2.Checked = ((Int16)dr["P066"]) == 2;
                    this.P067_1.Checked = ((Int16)dr["P067"]) == 1;
                    this.P067_2.Checked = ((Int16)dr["P067"]) == 2;
                    // DBNull.ToString() returns an empty string, so null text columns show as
                    // empty boxes.
                    this.P068.Text = dr["P068"].ToString();
                    this.P069.Text = dr["P069"].ToString();
                    this.P070.Text = dr["P070"].ToString();
                    this.P072.Text = dr["P072"].ToString();

                    // A null date, or any value that isn't a DateTime, falls back to today, so the
                    // picker always shows a date.
                    if (dr["P073"] is DateTime)
                        P073.Value = (DateTime)dr["P073"];
                    else
                        P073.Value = DateTime.Today;
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // If a step fails, the form stays open with whatever fields were filled before the
                // failure, and the cursor is restored as on success.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        #endregion

        /// <summary>
        /// null and DBNull give an empty string; any other value must be a boxed decimal, or the
        /// cast throws. "N0" formats with no decimal places and the current culture's group
        /// separators; for example, 1234567m becomes "1,234,567" under en-US.
        /// </summary>
        private string GetkwotaString(object value)
        {
            if (value == null || value == DBNull.Value)
                return "";
            return ((decimal)value).ToString("N0");
        }

        /// <summary>
        /// Lets through only digits, Backspace and Enter; every other key, including '.', ',' and
        /// '-', is swallowed by setting Handled. Text pasted into a box doesn't pass through this
        /// handler.
        /// </summary>
        private void decimal_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)Keys.Back || e.KeyChar == (char)Keys.Enter)
            {
                e.Handled = false;
                return;
            }
            e.Handled = true;
        }

        /// <summary>
        /// Keeps the P008 pair as an either-or choice: after this runs, exactly one of P008_1 and
        /// P008_2 is checked. If P008_1 is checked, P008_2 is cleared; if it is clear, P008_2 is
        /// checked, so a click can't leave both empty. Setting Checked from code, as LadujDane
        /// does, doesn't go through this handler, so a loaded value other than 1 or 2 can still
        /// leave both boxes clear.
        /// </summary>
        private void cb_8_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (P008_1.Checked)
            {
                if (P008_2.Checked)
                {
                    P008_2.Checked = false;
                }
            }
            else
            {
                P008_2.Checked = true;
            }
        }

        /// <summary>
        /// Mirror of cb_8_1_MouseClick with the two boxes swapped: P008_2 decides, and P008_1 is
        /// cleared or checked to match.
        /// </summary>
        private void cb_8_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (P008_2.Checked)
            {
                if (P008_1.Checked)
                {
                    P008_1.Checked = false;
                }
            }
            else
            {
                P008_1.Checked = true;
            }
        }

        /// <summary>
        /// Applies the same either-or rule to the P007 pair, with P007_1 deciding the state of
        /// P007_2.
        /// </summary>
        private void cb_7_1_MouseClick(object sender, MouseEventArgs e)
        {
            if (P007_1.Checked)
            {
                if (P007_2.Checked)
                {
                    P007_2.Checked = false;
                }
            }
            else
            {
                P007_2.Checked = true;
            }
        }

        /// <summary>
        /// Mirror for the P007 pair, with P007_2 deciding the state of P007_1.
        /// </summary>
        private void cb_7_2_MouseClick(object sender, MouseEventArgs e)
        {
            if (P007_2.Checked)
            {
                if (P007_1.Checked)
                {
                    P007_1.Checked = false;
                }
            }
            else
            {
                P007_1.Checked = true;
            }
        }

        /// <summary>
        /// Applies the same either-or rule to the P064 pair, with P064_1 deciding the state of
        /// P064_2.
        /// </summary>
        private void cb_70_tak_MouseClick(object sender, MouseEventArgs e)
        {
            if (P064_1.Checked)
            {
                if (P064_2.Checked)
                {
                    P064_2.Checked = false;
                }
            }
            else
            {
                P064_2.Checked = true;
            }
        }

        /// <summary>
        /// Mirror for the P064 pair, with P064_2 deciding the state of P064_1.
        /// </summary>
        private void cb_70_nie_MouseClick(object sender, MouseEventArgs e)
        {
            if (P064_2.Checked)
            {
                if (P064_1.Checked)
                {
                    P064_1.Checked = false;
                }
            }
            else
            {
                P064_1.Checked = true;
            }
        }
    }
}
