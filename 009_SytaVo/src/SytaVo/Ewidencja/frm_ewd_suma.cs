/*
 * Shows a read-only grid of totals for a sales register, a purchase register or the yearly income
 * and expense book, chosen by the Obiekt passed in. The constructor only stores the filter values
 * and sets the title, and for the book it also sets the height. The query runs from OnShown
 * through ewd_load, after the form is on screen. Each kind calls its own summary query with its
 * own subset of the stored filters and binds the result to dtg_poz, whose ColumnAdded handler
 * right-aligns decimal columns. Enter moves focus between controls and Escape closes the form.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo.SQL.Ewd;
using SytaVo.Controls;

namespace SytaVo.Ewidencja
{
    public partial class frm_ewd_suma : FormList
    {
        Obiekt _doktyp;
        long _okres_id;
        DateTime? _data_ewd_od;
        DateTime? _data_ewd_do;
        long _typ_rej_id;
        long _typ_vat_id;
        /// <summary>
        /// Used only by the purchase query, as are _czy_vat_korekta, _czy_vat_wsp,
        /// _czy_vat_wsp_pre, _czy_koszty_wsp, _czy_mpp, _czy_imp and _odn.
        /// </summary>
        long _vat_id;
        long _opis_id;
        long _typ_id;
        long _typ_ksi_id;
        bool? _czy_dokwew;
        bool _czy_waluta;
        bool? _czy_vat_wsp;
        bool? _czy_vat_wsp_pre;
        SQL.Typy.DDane _ewdnag;
        SQL.Typy.DDokEwdZak _ewdPoz;
        /// <summary>
        /// Used only by the book query, while _czy_detal, _czy_fv_paragon, _czy_fvwdr, _czy_vat,
        /// _czy_vat_ue, _czy_jpk, _gtu, _odp and _ods are used only by the sales query.
        /// </summary>
        int _rok;
        bool? _czy_detal;
        bool? _czy_fv_paragon;
        bool? _czy_fvwdr;
        bool? _czy_vat_korekta;
        bool? _czy_vat;
        bool? _czy_vat_ue;
        bool? _czy_koszty_wsp;
        bool? _czy_jpk;
        bool? _czy_vat_marza;
        bool? _czy_mpp;
        bool? _czy_imp;
        long _gtu;
        long _odp;
        long _ods;
        long _odn;

        public frm_ewd_suma(Obiekt doktyp, long okres_id, DateTime? data_ewd_od, DateTime? data_ewd_do, long typ_rej_id, long typ_vat_id, long vat_id, long opis_id, long typ_id, long typ_ksi_id,
            bool? czy_vat_korekta, bool? czy_dokwew, bool? czy_vat_wsp, bool? czy_vat_wsp_pre, bool? czy_koszty_wsp, bool czy_waluta, SQL.Typy.DDane EwdNag, SQL.Typy.DDokEwdZak EwdPoz, int rok
            , Nullable<bool> czy_vat_marza = null, Nullable<bool> czy_mpp = null, Nullable<bool> czy_imp = null, long odn = 0,
            bool? czy_detal = null, bool? czy_fv_paragon = null, bool? czy_fvwdr = null, bool? czy_vat = null, bool? czy_vat_ue = null, bool? czy_jpk = null,
            long gtu = 0, long odp = 0, long ods = 0)
        {
            InitializeComponent();

            _okres_id = okres_id;
            _data_ewd_od = data_ewd_od;
            _data_ewd_do = data_ewd_do;
            _typ_rej_id = typ_rej_id;
            _typ_vat_id = typ_vat_id;
            _vat_id = vat_id;
            _opis_id = opis_id;
            _typ_id = typ_id;
            _typ_ksi_id = typ_ksi_id;
            _czy_vat_korekta = czy_vat_korekta;
            _czy_dokwew = czy_dokwew;
            _czy_waluta = czy_waluta;
            _czy_vat_wsp = czy_vat_wsp;
            _czy_vat_wsp_pre = czy_vat_wsp_pre;
            _czy_koszty_wsp = czy_koszty_wsp;
            _doktyp = doktyp;
            _ewdnag = EwdNag;
            _ewdPoz = EwdPoz;
            _rok = rok;
            _czy_detal = czy_detal;
            _czy_fv_paragon = czy_fv_paragon;
            _czy_fvwdr = czy_fvwdr;
            _czy_vat = czy_vat;
            _czy_vat_ue = czy_vat_ue;
            _czy_jpk = czy_jpk;
            _czy_vat_marza = czy_vat_marza;
            _gtu = gtu;
            _odp = odp;
            _odn = odn;
            _czy_mpp = czy_mpp;
            _czy_imp = czy_imp;
            _ods = ods;

            switch (_doktyp)
            {
                case Obiekt.EwdSpr:
                    this.Text = "Ewidencja sprzedaży";
                    break;
                case Obiekt.EwdZak:
                    this.Text = "Ewidencja zakupu";
                    break;
                case Obiekt.KPiR:
                    this.Text = "Książka przychodów i rozchodów";
                    // Grows the form so the grid can hold its header plus 13 rows with a 20 pixel
                    // margin; the grid is anchored on all sides, so it grows with the form. With a
                    // header of 25, a row height of 22 and a grid height of 150, the form grows by
                    // 25 + 286 - 150 + 20 = 181.
                    this.Height += dtg_poz.ColumnHeadersHeight + 13 * dtg_poz.RowTemplate.Height - dtg_poz.Height + 20;
                    break;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter on any control other than a button moves focus to the next control and wraps
            // at the end. On a button, Enter falls through to the base handling.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else
            {
                if (keyData == Keys.Escape)
                {
                    Close();
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            // Returning true marks Enter and Escape as handled, so they go no further.
            return true;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending window messages so the form is drawn before the query blocks the
            // UI thread.
            Application.DoEvents();
            ewd_load();
        }

        void ewd_load() {
            SQL.Typy.DDokEwdSpr sprzedazPozycje;

            try
            {
                Cursor = Cursors.WaitCursor;

                switch (_doktyp) {
                    case Obiekt.EwdSpr :
                        sprzedazPozycje = new SQL.Typy.DDokEwdSpr();
                        // The sales query takes positions of its own type, so each purchase-type
                        // position in _ewdPoz is cast one at a time. When _ewdPoz is null, an
                        // empty list is passed.
                        if (_ewdPoz != null) {
                            foreach (SQL.Typy.DDokEwdZak.Poz p in _ewdPoz)
                                sprzedazPozycje.Add((SQL.Typy.DDokEwdSpr.Poz)p);
                        }

                        dtg_poz.DataSource = EwdSpr.pEwdSpr_lst_poz_sum(App.SQLConnection
                            , _okres_id
                            , _data_ewd_od
                            , _data_ewd_do
                            , _typ_rej_id
                            , _typ_vat_id
                            , _opis_id
                            , _typ_id
                            , _typ_ksi_id
                            , _czy_dokwew
                            , _czy_waluta
                            , _czy_detal
                            , _czy_fv_paragon
                            , _czy_fvwdr
                            , _czy_vat
                            , _czy_vat_ue
                            , _czy_jpk
                            , _czy_vat_marza
                            , _gtu
                            , _odp
                            , _ods
                            , _ewdnag
                            , sprzedazPozycje);
                        break;
                    case Obiekt.EwdZak :
                        dtg_poz.DataSource = EwdZak.pEwdZak_lst_poz_sum(App.SQLConnection, _okres_id, _data_ewd_od, _data_ewd_do, _typ_rej_id, _typ_vat_id, _vat_id, _opis_id, _typ_id, _typ_ksi_id, _czy_vat_korekta,
                            _czy_dokwew, _czy_waluta, _czy_vat_wsp, _czy_vat_wsp_pre, _czy_koszty_wsp, _czy_vat_marza, _czy_mpp, _czy_imp, _odn, _ewdnag, _ewdPoz);
                        break;
                    case Obiekt.KPiR:
                        // Column 0 is right-aligned whatever its type, in addition to the decimal
                        // columns handled in dtg_poz_ColumnAdded; the count check covers a result
                        // with no columns.
                        dtg_poz.DataSource = SQL.KPiR.pKsiKPiR_lst_sum(App.SQLConnection, _rok);
                        if (dtg_poz.Columns.Count > 0)
                            dtg_poz.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        // A doktyp other than these three leaves the grid without a data source.
                        break;
                }

                Cursor = Cursors.Default;

            } catch (Exception e) {
                // The error is shown but not rethrown, so the form stays open with whatever the
                // grid held before.
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !" + "\n[" + e.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void dtg_poz_ColumnAdded(object sender, DataGridViewColumnEventArgs e) {
            // Fires for each column generated when DataSource is set, so only decimal-typed
            // columns are right-aligned here.
            if (e.Column.ValueType == typeof(decimal))
                e.Column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
    }
}
