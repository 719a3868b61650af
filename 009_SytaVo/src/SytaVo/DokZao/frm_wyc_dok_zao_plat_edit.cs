/*
 * Edits one payment DataRow supplied by the caller, in one of two modes chosen by the
 * zaowyc_plat_id_nad column. When it is null or 0, only the description box is shown and the form
 * is shortened; otherwise payment type, amount and date are editable too. On show, the
 * payment-type combo is filled first and then the row's values are copied into the controls. OK
 * writes them back into the same row between BeginEdit and EndEdit, then closes with
 * DialogResult.OK.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokZao
{
    public partial class frm_wyc_dok_zao_plat_edit : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Base date for due dates: choosing a payment type sets the date to this plus the type's
        /// il_dni days, e.g. the 10th plus 14 gives the 24th.
        /// </summary>
        private DateTime _data_wyc = new DateTime();
        DataRow _row;
        public DataRow DataRow { get { return _row; } set { _row = value; } }
        public frm_wyc_dok_zao_plat_edit(DataRow row, DateTime data)
        {
            InitializeComponent();
            _data_wyc = data;
            
            // A non-null row is required, because nothing else sets _row before the next line
            // reads it.
            if (row != null) { this._row = row; }
            // A Detached row has not been added to a table yet, so it is captioned as new.
            if (this._row.RowState != DataRowState.Detached) 
            {
                this.Text = "Płatność - edycja";
            }
            else
            {
                this.Text = "Płatność - nowa";
            }

            if ((this._row.IsNull("zaowyc_plat_id_nad")) || ((long)this._row["zaowyc_plat_id_nad"] == 0))
            {
                // Shrinks the form by the gap between the amount row and the description row,
                // removing the space of the controls hidden below.
                this.Height = this.Height - (num_kwota.Bottom - txt_opis.Bottom);
                cmb_platnosc_typ.Visible = false;
                num_kwota.Visible = false;
                dtp_data.Visible = false;
            }

 

        }        
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            // The combo must be filled before data_load sets its SelectedValue. That assignment
            // fires SelectedValueChanged, which sets a computed date that data_load then
            // overwrites with the row's own date.
            cmb_platnosc_typ_load();
            data_load();
  
            DataChenged = false;
        }

        private void cmb_platnosc_typ_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                App.ComboLoad(App.SQLConnection, null, this.cmb_platnosc_typ);
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania typów płatności", ex);
            }
        }

        private void cmb_platnosc_typ_SelectedValueChanged(object sender, EventArgs e)
        {
            if (this.cmb_platnosc_typ.SelectedItem is DataRowView)
            {
                // The il_dni value must be boxed as a short, or the cast throws.
                this.dtp_data.Value = _data_wyc.AddDays((short)(this.cmb_platnosc_typ.SelectedItem as DataRowView)["il_dni"]);
            }
        }

        private void data_load()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                if (this._row.IsNull("platnosc_typ_id") == false)
                {
                    this.cmb_platnosc_typ.SelectedValue = _row["platnosc_typ_id"];
                }
                // DBNull or any non-decimal value falls back to 0; a missing date falls back to
                // today.
                this.num_kwota.Value = ((this._row["kwota"]) is decimal) ? (decimal)this._row["kwota"] : 0m;
                this.dtp_data.Value = ((this._row["data"]) is DateTime) ? (DateTime)this._row["data"] : DateTime.Today;
                
                // The description box shows nazwa in the short mode and opis otherwise, matching
                // where btn_ok_Click stores the text.
                if ((this._row.IsNull("zaowyc_plat_id_nad")) || ((long)this._row["zaowyc_plat_id_nad"] == 0))
                {
                    this.txt_opis.Text = this._row["nazwa"].ToString();
                }
                else
                {
                    this.txt_opis.Text = this._row["opis"].ToString();
                }
                
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // A button of type Zamknij closes the form without writing to the row.
            if (this.btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }
            try
            {
                _row.BeginEdit();
                if ((this._row.IsNull("zaowyc_plat_id_nad") == false) && ((long)this._row["zaowyc_plat_id_nad"] != 0))
                {
                    // A selection that is not a long is stored as 0.
                    this._row["platnosc_typ_id"] = this.cmb_platnosc_typ.SelectedValue is long ? (long)this.cmb_platnosc_typ.SelectedValue : 0;
                    this._row["nazwa"] = this.cmb_platnosc_typ.Text;
                    this._row["kwota"] = this.num_kwota.Value;
                    this._row["data"] = this.dtp_data.Value;
                    this._row["opis"] = this.txt_opis.Text;
                }
                else
                {
                    // In the short mode the payment fields are cleared, and the description text
                    // becomes the name.
                    this._row["platnosc_typ_id"] = DBNull.Value;
                    this._row["nazwa"] = this.txt_opis.Text;
                    this._row["kwota"] = DBNull.Value;
                    this._row["data"] = DBNull.Value;
                    this._row["opis"] = "";
                }
                _row.EndEdit();
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex) 
            {
                Cursor = Cursors.Default;
                App.OnError(this, "zapisu danych", ex);
            }
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            // Closes without touching the row.
            this.Close();
        }            
    }
}
