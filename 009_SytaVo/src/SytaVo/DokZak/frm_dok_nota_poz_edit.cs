/*
 * Dialog for adding or editing one correction-note entry (symbol, document and three dates).
 * Passing null opens it for a new entry; OK copies the fields into the entry, creating it if
 * needed, and closes with DialogResult.OK, after which the caller reads Poz. Cancel and Escape
 * close without writing anything.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.DokZak
{
    public partial class frm_dok_nota_poz_edit : FormList
    {
        private DDokNotaDok.Poz _poz;

        public DDokNotaDok.Poz Poz
        {
            get { return _poz; }
        }

        public frm_dok_nota_poz_edit(DDokNotaDok.Poz poz)
        {
            InitializeComponent();
            _poz = poz;
            if (_poz != null)
                Text = "Pozycja noty korygującej - edycja";
            else
                Text = "Pozycja noty korygującej - nowa";
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter moves focus to the next control and is consumed; on a button it falls through
            // to base handling.
            if (keyData == Keys.Return && !(ActiveControl is Button))
            {
                SelectNextControl(ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                Close();
                return true;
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
            Application.DoEvents();

            if (_poz != null)
            {
                this.txt_symbol.Text = _poz.Symbol;
                this.txt_dokument.Text = _poz.Dokument;
                this.dtp_data_dok.Value = _poz.Data_dok;
                this.dtp_data_wys.Value = _poz.Data_wys;
                this.dtp_data_prz.Value = _poz.Data_prz;
            }

            // Reset after filling the controls so loading the entry does not count as a user
            // change.
            DataChenged = false;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (_poz == null)
            {
                _poz = new DDokNotaDok.Poz();
            }

            // An entry passed to the constructor is changed in place, so the caller's object is
            // updated too.
            _poz.Symbol = txt_symbol.Text;
            _poz.Dokument = txt_dokument.Text;
            _poz.Data_dok = dtp_data_dok.Value;
            _poz.Data_wys = dtp_data_wys.Value;
            _poz.Data_prz = dtp_data_prz.Value;

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
