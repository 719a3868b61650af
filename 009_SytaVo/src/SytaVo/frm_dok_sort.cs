/*
 * A fixed dialog for sorting document positions, built on FormList; Enter moves focus between
 * fields, Escape closes it, and both buttons clear DataChenged.
 */
using System;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.SQL;
using miroTra;
using SytaVo.Controls;
using System.Drawing.Imaging;
using SytaVo.SQL.Typy;

namespace SytaVo
{
    public partial class frm_dok_sort : FormList
    {
        

        public frm_dok_sort(DDokPoz pozycje)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Enter on anything but a Button moves focus to the next tab stop instead of pressing a
        /// button. Escape closes the dialog. Both keys are reported as handled by returning true,
        /// and all other keys go to the base class.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !(this.ActiveControl is Button))
            {
                this.SelectNextControl(this.ActiveControl, true, true, true, true);
            }
            else if (keyData == Keys.Escape)
            {
                this.Close();
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        { 
            DataChenged = false; 
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            DataChenged = false;
            // Cancel sets the dialog result explicitly before closing, while OK only clears the
            // flag.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
    }
}
