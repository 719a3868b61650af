/*
 * Edits one position of an inventory document, as the window titles say. The constructor stores
 * the ids and mode flags and locks inputs for preview. OnShown then loads an existing position,
 * and setCecha shows or hides the batch-attribute rows and resizes the form. A product is chosen
 * in a separate MagInwTowarSelector window, whose close handler writes the chosen ids, quantities
 * and price back into the fields. btn_ok_Click saves through MagInw.pMagInwPoz in a transaction,
 * repeating the call while the procedure asks the user a question; it saves only when DataChenged
 * has switched the button away from Zamknij.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using SytaVo.Controls;
using SytaVo.SQL;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.DokMag
{
    public partial class frm_mag_inw_poz_edit : FormList
    {
        /// <summary>
        /// When set, OnShown focuses the counted quantity, and data_load copies the stock quantity
        /// into a zero counted quantity.
        /// </summary>
        private bool _czy_fast;

        /// <summary>
        /// Zero or less means a new position; after a successful save it holds the id returned by
        /// the procedure.
        /// </summary>
        private long _maginw_poz_id;
        private long _maginw_id;
        private long _towar_id;
        /// <summary>
        /// Set only from a selector result, so it stays 0 for a position loaded by data_load.
        /// </summary>
        private long _partia_id;
        /// <summary>
        /// Comes from the selected item and is passed to the save, unlike _maginw_magazyn_id, which
        /// comes from the constructor and is passed only to the selector.
        /// </summary>
        private long _magazyn_id;
        private long _maginw_magazyn_id;

        public bool Czy_fast
        {
            get { return _czy_fast; }
        }

        public long Maginw_poz_id
        {
            get { return _maginw_poz_id; }
        }

        public long MagInw_id
        {
            get { return _maginw_id; }
        }

        /// <summary>
        /// czy_podglad and czy_stan_edit act independently: without stock editing only
        /// num_ilosc_stan is locked. The title check reads Rodzaj after the preview branch, so it
        /// must stay below it.
        /// </summary>
        public frm_mag_inw_poz_edit(long maginw_id, long magazyn_id, long maginw_poz_id, bool czy_fast, bool czy_podglad, bool czy_stan_edit)
        {
            InitializeComponent();
            _maginw_poz_id = maginw_poz_id;
            _maginw_magazyn_id = magazyn_id;
            _maginw_id = maginw_id;
            _czy_fast = czy_fast;

            if (czy_podglad)
            {
                this.cmb_towar.Enabled = false;
                this.num_ilosc_spis.Enabled = false;
                this.num_ilosc_stan.Enabled = false;
                this.num_cena.Enabled = false;
                this.txt_opis.ReadOnly = true;
                Rodzaj = FormListRodzaj.Podglad;
            }

            if (!czy_stan_edit)
                this.num_ilosc_stan.Enabled = false;

            if (this._maginw_poz_id > 0) //edit
            {
                if (this.Rodzaj == FormListRodzaj.Podglad)
                    this.Text = "Pozycja inwentaryzacji - podgląd";
                else
                    this.Text = "Pozycja inwentaryzacji - edycja";
            }
            else
            {
                this.Text = "Pozycja inwentaryzacji - nowa";
            }
        }

        /// <summary>
        /// The designer leaves both batch panels visible, so the first setCecha call hides them and
        /// shrinks the form before any data arrives. DoEvents lets the form paint before the
        /// blocking query.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            setCecha(false, false, "", "", "", null);
            Application.DoEvents();
            bool czy_fast_podana = false;

            if (_maginw_poz_id > 0)
            {
                czy_fast_podana = data_load();
            }

            // True only when data_load prefilled the counted quantity; OnDataChangedChenged turns
            // the button into OK, so that value is saved instead of the dialog just closing.
            DataChenged = czy_fast_podana;

            if (_czy_fast)
            {
                // Selecting the whole text lets the first keystroke replace the prefilled
                // quantity.
                this.num_ilosc_spis.Select();
                this.num_ilosc_spis.Select(0, this.num_ilosc_spis.Text.Length);
            }
        }

        /// <summary>
        /// Enter moves focus like Tab unless a Button is active. Escape closes without setting
        /// DialogResult.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return)
            {
                if (!(ActiveControl is Button))
                {
                    SelectNextControl(ActiveControl, true, true, true, true);
                    return true;
                }
            }

            if (keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnDataChangedChenged()
        {
            base.OnDataChangedChenged();
            // With no changes, OK becomes Zamknij, and btn_ok_Click then closes without saving.
            btn_ok.Typ = this.DataChenged ? ZenriBex.RalberiaPanelButton.PanelButtonType.OK : ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij;
            OnTopMenuItemsChanged();
        }

        #region towar

        /// <summary>
        /// BeginInvoke runs after the DropDown event returns, so the native list is closed again
        /// and the selector window opens in its place with no filter.
        /// </summary>
        private void cmb_towar_DropDown(object sender, EventArgs e)
        {
            this.BeginInvoke((MethodInvoker)delegate()
            {
                cmb_towar.DroppedDown = false;
                showWyborTowaru("");
            });
        }

        private void cmb_towar_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the first letter or digit typed into an empty combo opens the selector. That
            // character becomes the filter, and the key is suppressed so it is not also typed into
            // the combo.
            if (cmb_towar.Enabled && !cmb_towar.ReadOnly && VisualSettings.IsDigitOrLetter(e) && string.IsNullOrEmpty(cmb_towar.Text))
            {
                showWyborTowaru(VisualSettings.KeysToChar(e).ToString() ?? "");
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        /// <summary>
        /// Existing positions return at once, so their product cannot be changed. For a new
        /// position the current choice, if any, is passed to the selector as its starting item.
        /// </summary>
        private void showWyborTowaru(string filtr)
        {
            if (this._maginw_poz_id > 0)
                return;

            MagInwTowarSelector.Item item = new MagInwTowarSelector.Item();

            if (_towar_id > 0) //edycja - przekazanie towaru
            {
                item.Towar_id = _towar_id;
                item.Towar = cmb_towar.Text;
                item.Partia_id = _partia_id;
                item.Ilosc = num_ilosc_spis.Value;
                item.Ilosc_stan = num_ilosc_stan.Value;
            }

            MagInwTowarSelector dlg = App.OknoGlowne.ShowMdiChildForm<MagInwTowarSelector>(new MagInwTowarSelector(_maginw_id, _maginw_magazyn_id, item));
            dlg.FiltrSymbol = filtr;
            // Removing the handler before adding it keeps a single subscription.
            dlg.FormClosed -= new FormClosedEventHandler(okno_towar_wybor_FormClosed);
            dlg.FormClosed += new FormClosedEventHandler(okno_towar_wybor_FormClosed);
            ((SytaVo.Controls.OknoGlowneForm)this.MdiParent).UstawForme(dlg, cmb_towar.PointToScreen(new Point((cmb_towar.Width - dlg.Width) / 2, 0)));
            dlg.Show();
            dlg.Activate();
            // The form stays disabled until okno_towar_wybor_FormClosed runs.
            this.Enabled = false;
        }

        private void okno_towar_wybor_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enables the form on every close, but copies values only when the selector
            // returned OK and this form still exists.
            this.Enabled = true;
            MagInwTowarSelector dlg = sender as MagInwTowarSelector;
            if (dlg != null && !this.IsDisposed && dlg.DialogResult == DialogResult.OK)
            {
                _towar_id = dlg.SelectedItem.Towar_id;
                _partia_id = dlg.SelectedItem.Partia_id;
                _magazyn_id = dlg.SelectedItem.Magazyn_id;
                cmb_towar.Text = dlg.SelectedItem.Towar;
                num_ilosc_spis.Value = dlg.SelectedItem.Ilosc;
                num_ilosc_stan.Value = dlg.SelectedItem.Ilosc_stan;
                num_cena.Value = dlg.SelectedItem.Cena;
                // Also rebuilds the batch rows for the chosen product, which cms_Closed does not
                // do.
                setCecha(dlg.SelectedItem.CzyPartiaCecha,dlg.SelectedItem.CzyPartiaData,dlg.SelectedItem.PartiaCecha,dlg.SelectedItem.PartiaData,dlg.SelectedItem.Cecha,dlg.SelectedItem.Cechad);

            }
        }

        private void cms_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.Alt)
            {
                // Alt combinations are marked as input keys so the control receives them.
                e.IsInputKey = true;
            }
        }

        private void cms_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            // Acts only when the drop-down closed because an item was clicked and its first item
            // hosts a control; that control is read as the selector.
            if (sender is ToolStripDropDown && ((ToolStripDropDown)sender).Items[0] is ToolStripControlHost
                && e.CloseReason == ToolStripDropDownCloseReason.ItemClicked)
            {
                MagInwTowarSelector dlg = ((ToolStripControlHost)((ToolStripDropDown)sender).Items[0]).Control as MagInwTowarSelector;
                if (dlg.DialogResult == DialogResult.OK)
                {
                    _towar_id = dlg.SelectedItem.Towar_id;
                    _partia_id = dlg.SelectedItem.Partia_id;
                    _magazyn_id = dlg.SelectedItem.Magazyn_id;
                    cmb_towar.Text = dlg.SelectedItem.Towar;
                    num_ilosc_spis.Value = dlg.SelectedItem.Ilosc;
                    num_ilosc_stan.Value = dlg.SelectedItem.Ilosc_stan;
                    num_cena.Value = dlg.SelectedItem.Cena;
                }
            }
        }


        #endregion

        #region zakładki

        private bool data_load()
        {
            bool czy_fast_podana = false;

            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // Asks for exactly one position, so a row count other than 1 throws. The catch
                // shows the message, and the method returns false.
                DataTable dt = MagInw.pMagInw_lst_poz(App.SQLConnection, null, _maginw_id, _maginw_poz_id, 1, true, null, null, null);

                if (dt.Rows.Count != 1)
                    throw new ArgumentOutOfRangeException("Procedura pMagInw_lst_poz zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");

                DataRow drow = dt.Rows[0];

                cmb_towar.Text = drow["nazwa"].ToString();
                // Columns are cast directly, so a DBNull in any of them throws into the catch
                // below.
                _towar_id = (long)drow["towar_id"];
                // Fast mode prefills the count from stock. For example, ilosc_spis 0 and
                // ilosc_stan 12.5 show 12.500 and return true, marking the form as changed.
                if ((decimal)drow["ilosc_spis"] == 0 && _czy_fast)
                {
                    num_ilosc_spis.Value = (decimal)drow["ilosc_stan"];
                    czy_fast_podana = true;
                }
                else
                {
                    num_ilosc_spis.Value = (decimal)drow["ilosc_spis"];
                }
                num_ilosc_stan.Value = (decimal)drow["ilosc_stan"];
                num_cena.Value = (decimal)drow["cena"];
                txt_opis.Text = drow["opis"].ToString();
                bool czy_partia_cecha=(bool)drow["czy_partia_cecha"];
                bool czy_partia_data=(bool)drow["czy_partia_data"];
                string partia_cecha=drow["partia_cecha"].ToString();
                string partia_data=drow["partia_data"].ToString();
                string cecha = drow["cecha"].ToString();
                // A DBNull date becomes null, which clears the checked date picker.
                DateTime? cechad = drow["cechad"] is DateTime ? (DateTime)drow["cechad"] : (DateTime?)null; 
                setCecha(czy_partia_cecha,czy_partia_data,partia_cecha,partia_data,cecha,cechad);

                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset here too, because the throw skipped the reset above.
                this.Cursor = System.Windows.Forms.Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            return czy_fast_podana;
        }

        /// <summary>
        /// Changes the form height only by the panels whose visibility flips. Starting from both
        /// panels visible, (false, false) gives delta = -23 - 23 = -46. The captions come from the
        /// partia_* texts, replacing the designer's labels.
        /// </summary>
        private void setCecha(bool czy_partia_cecha,bool czy_partia_data,string partia_cecha,string partia_data,string cecha,DateTime? cechad)
        {
            int delta = 0;
            if (czy_partia_cecha != pan_cecha.Visible)
            {
                delta += czy_partia_cecha ? pan_cecha.Height : -pan_cecha.Height;
                pan_cecha.Visible = czy_partia_cecha;
            }
            if (czy_partia_data != pan_cechad.Visible)
            {
                delta += czy_partia_data ? pan_cechad.Height : -pan_cechad.Height;
                pan_cechad.Visible = czy_partia_data;
            }
            if (delta != 0)
            {
                this.Height += delta;
            }

            lbl_cecha.Text = partia_cecha;
            poz_cecha.Text = cecha;
            lbl_cechad.Text = partia_data;
            poz_cechad.Value = cechad;
        }
        #endregion

        #region buttons
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (btn_ok.Typ == ZenriBex.RalberiaPanelButton.PanelButtonType.Zamknij)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
                return;
            }

            // A zero _towar_id means no product was picked or loaded.
            if (_towar_id == 0)
            {
                MessageBox.Show(this, "Proszę wybrać towar !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.cmb_towar.Select();
                return;
            }

            SqlTransaction tran = null;

            try
            {
                long maginw_poz_id = _maginw_poz_id;
                string message = "";
                // Starts as the failure code, so a call that leaves commit unchanged is treated as
                // an error.
                short commit = -255;
                // The first call sends 0; later calls send the user's answer to the previous
                // question.
                short status=0;
                do
                {
                    this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                    //Transakcja
                    tran = App.SQLConnection.BeginTransaction();
                    MagInw.pMagInwPoz(App.SQLConnection, tran, status, ref maginw_poz_id, _magazyn_id, _maginw_id, _towar_id, _partia_id,
                        num_ilosc_stan.Value, num_ilosc_spis.Value, num_cena.Value, txt_opis.Text, chb_czy_spisano.Checked,poz_cecha.Text,poz_cechad.Value,ref commit, ref message);
                    this.Cursor = System.Windows.Forms.Cursors.Default;
                    
                    // Codes at or below -255 are failures. Codes from -254 to -200 are questions,
                    // -199 to -100 are errors with a message, and anything above -100 commits.
                    if (commit <= -255)
                    {
                        //nie udało się
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        status = 0;
                        continue;
                    }
                    if (commit <= -200)
                    {
                        tran.Rollback();
                        //poproś o odpowiedź
                        DialogResult dlg = MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                        if(dlg==DialogResult.Yes)
                        {
                            // The answer goes back in status: Yes resends the code, and No resends
                            // its negation. For example, -210 becomes -210 or 210, and the loop
                            // calls the procedure again with it.
                            status = commit;
                        }
                        else if(dlg==DialogResult.No)
                        {
                            status = (short)(-commit);
                        }
                        else
                        {
                            status = 0;
                        }
                        continue;
                    }
                    if (commit <= -100)
                    {
                        //poinformuj
                        tran.Rollback();
                        if (string.IsNullOrEmpty(message))
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        else
                            MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        // Setting status to 0 ends the loop; the dialog stays open for another
                        // try.
                        status = 0;
                        continue;
                    }
                    //OK - wyjdz z pętli
                    tran.Commit();
                    if (!string.IsNullOrEmpty(message))
                        MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // The new id is copied out only after the commit, so Maginw_poz_id reflects
                    // the saved row.
                    _maginw_poz_id = maginw_poz_id;
                    DialogResult = DialogResult.OK;
                    Close();
                    status = 0;
                } while (status!=0);
            }
            catch (Exception ex)
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                try
                {
                    // The rollback is wrapped in its own try because tran may be null or already
                    // committed or rolled back.
                    tran.Rollback();
                }
                catch
                {
                }
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !\n[" + ex.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Closes without setting DialogResult, so no save is signalled.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
