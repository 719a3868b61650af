/*
 * Backs the grid of stored XML VAT declarations on the list form. A right-click opens a context
 * menu: "Wyślij" sends the signed XML to the eDeklaracje gateway, "Pobierz UPO" fetches the UPO by
 * reference number, and "Eksportuj dane XML" saves the data XML to a file. Both gateway actions
 * follow the same path: read input from the clicked row, call the real or test gateway, record the
 * response through a stored procedure in a transaction on the shared App.SQLConnection, then
 * reload the grid. Selecting a single row copies its submission, sending, UPO and reference
 * details into the labels and text box below the grid.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;
using System.Data.SqlClient;
using SytaVo.Controls;
using pl.gov;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.IO;
using System.Net;


using User = SytaVo.SQL.User;

namespace SytaVo.Ewidencja.DekVAT {
    public partial class frm_dekvat_lista : FormList {
        /// <summary>
        /// Every handler reads cells through the column fields' Index values, so these columns must
        /// stay in the grid for the casts and lookups to work.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_dekvat_xml;
        private Label lbl_dekvat_xml_wysylka;
        private Label lbl_dekvat_xml_podpis;
        /// <summary>
        /// Unlike the other detail fields this one is a TextBox; SelectionChanged writes the row's
        /// reference number into it.
        /// </summary>
        private TextBox lbl_dekvat_xml_nrref;
        private Label lbl_dekvat_xml_data_upo;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_dekvat_xml_id;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_status_id;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_status_nr;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_refnr;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_data_upo;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_podpis;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_usr_wrt;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_data_wrt;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_komp_wrt;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_usr_out;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_data_out;
        private DataGridViewTextBoxColumn dtg_dekvat_xml_czy_tryb_real;

        #region dtg_dekvat_xml_MouseClick
        /// <summary>
        /// Every click focuses the grid, but only a single right click builds and shows the menu; a
        /// double right click does nothing more.
        /// </summary>
        private void dtg_dekvat_xml_MouseClick(object sender, MouseEventArgs e) {
            dtg_dekvat_xml.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                var hti = dtg_dekvat_xml.HitTest(e.X, e.Y);
                // HitTest gives a negative RowIndex over headers or empty space, and then the
                // current selection is left unchanged.
                if (hti.RowIndex >= 0) {
                    dtg_dekvat_xml.ClearSelection();
                    dtg_dekvat_xml.Rows[hti.RowIndex].Selected = true;
                }

                // Base items come from PrepareContextMenu; a separator is added before the row
                // actions only when that menu already has items.
                var cms = PrepareContextMenu();

                if (dtg_dekvat_xml.SelectedRows.Count == 1) {

                    // These direct casts require the status_id cell to hold an Int64 and status_nr
                    // an Int16; any other value, including DBNull, throws InvalidCastException
                    // before the menu is shown.
                    var status = (Int64)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_status_id.Index].Value;
                    var status_nr = (Int16)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_status_nr.Index].Value;

                    if (cms.Items.Count > 0)
                        cms.Items.Add(new ToolStripSeparator());

                    cms.Items.Add("Wyślij", null, (ss, ee) => {
                        // Real or test mode is decided by the current user's permission at click
                        // time, not by anything stored on the row.
                        var czy_real = PS_Usr.Prawo(User.UsrPrawa.Uprawnienie.DeklaracjaVATTrybRzeczywisty);
                        this.Cursor = Cursors.WaitCursor;
                        try {
                            // The id is read at hti.RowIndex, the row captured when the menu
                            // opened, not the current selection.
                            var id = (Int64)dtg_dekvat_xml[dtg_dekvat_xml_dekvat_xml_id.Index, hti.RowIndex].Value;

                            // Only real mode asks for confirmation; anything other than OK
                            // restores the cursor and sends nothing.
                            if (czy_real) {
                                if (MessageBox.Show("Pracujesz w trybie rzeczywistym !!!", "UWAGA", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning) != DialogResult.OK) {
                                    this.Cursor = Cursors.Default;
                                    return;
                                }
                            }



                            this.Cursor = Cursors.WaitCursor;

                            string xml_podpis = "";
                            eDeklaracje.Bramka.ServiceResponse serviceResponse = null;

                            try {
                                // Passing null means no transaction is used for the read. Any
                                // result other than exactly one row throws and is reported by the
                                // catch below, so nothing is sent.
                                var dtb = DekVatXML.pDekVatXML_lst_xml(App.SQLConnection, null, id);
                                if (dtb.Rows.Count != 1) throw new Exception("Procedura pDekVatXML_lst_xml zwróciła niaprawisłoą liczbe wierszy -" + dtb.Rows.Count + ".");

                                xml_podpis = dtb.Rows[0]["xml_podpis"].ToString();


                            } catch(Exception exc) {
                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania danych !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            try {
                                if (czy_real) {
                                    // The same signed XML goes to either the real or the test
                                    // gateway method, selected by czy_real.
                                    serviceResponse = eDeklaracje.Bramka.Wyslij(xml_podpis);
                                } else {
                                    serviceResponse = eDeklaracje.Bramka.TestWyslij(xml_podpis);
                                }

                            }catch (Exception exc) {
                                this.Cursor = Cursors.Default;
                                // A SecurityNegotiationException wrapping a WebException gets the
                                // missing-certificate message; every other failure gets the
                                // generic one. Both return before anything is written to the
                                // database.
                                if ((exc is System.ServiceModel.Security.SecurityNegotiationException) && (exc.InnerException is System.Net.WebException)) {
                                    MessageBox.Show(this, "Wystąpił błąd podczas wysyłania deklaracji !" + Environment.NewLine +
                                                          "Prawdopodobnie wymagany certyfikat ministerstwa finansów " + Environment.NewLine +
                                                          "nie jest zainstalowany !" + Environment.NewLine + Environment.NewLine +
                                                          "Proszę zainstalować potrzeben ceryfikaty i spróbować ponownie !" + Environment.NewLine + 
                                                          "[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                } else {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas wysyłania deklaracji !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                return;
                            }




                            SqlTransaction t = null;
                            try {
                                t = App.SQLConnection.BeginTransaction();
                                var mess = "";
                                // err starts at -255, so if the procedure leaves it unchanged the
                                // check below counts that as a failure and rolls back.
                                var err = (short)-255;

                                // Stores the gateway's reference id, status code (narrowed to
                                // short), status text and the sender's identity for this
                                // declaration.
                                DekVatXML.pDekVatXML_wyslij(App.SQLConnection, t, id, serviceResponse.RefId, (short)serviceResponse.Status, serviceResponse.StatusOpis, PS_Usr.UsrId, PS_Usr.Nazwa, czy_real, ref err, ref mess);
                                // Values of -100 or lower mean failure. For example, -100 rolls
                                // back and shows mess (or a generic text if empty), while -99 or 0
                                // commits.
                                if (err <= -100) {
                                    t.Rollback();

                                    this.Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(mess)) {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    } else {
                                        MessageBox.Show(this, mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    return;
                                }

                                t.Commit();


                            } catch (Exception exc) {
                                // Rollback sits in its own swallowed try because t is still null
                                // when BeginTransaction itself threw, or the transaction may
                                // already be finished.
                                try { t.Rollback(); } catch { }

                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            // The grid is reloaded only after a successful commit; every failure
                            // path returns before this.
                            dtg_dekvat_xml_load(id);
                            this.Cursor = Cursors.Default;



                        } catch (Exception ex) {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Nieznany błąd podczas wysyłania deklaracji!" + Environment.NewLine + ex.Message);
                        }
                    }).Enabled = (status == 2 || status_nr == 300) && PS_Usr.Prawo(User.UsrPrawa.Uprawnienie.DeklaracjaVATWysyłka); 


                    cms.Items.Add("Pobierz UPO", null, (ss, ee) => {
                        this.Cursor = Cursors.WaitCursor;
                        try {
                            var refnr = dtg_dekvat_xml[dtg_dekvat_xml_refnr.Index, hti.RowIndex].Value.ToString();
                            var id = (Int64)dtg_dekvat_xml[dtg_dekvat_xml_dekvat_xml_id.Index, hti.RowIndex].Value;
                            // Unlike sending, the mode here comes from the row's czy_tryb_real
                            // column, and the cast requires that cell to be a bool.
                            var czy_real = (bool)dtg_dekvat_xml[dtg_dekvat_xml_czy_tryb_real.Index, hti.RowIndex].Value;

                            // Rows without a reference number (empty cell, or DBNull which gives
                            // an empty string) end silently with no message.
                            if (string.IsNullOrEmpty(refnr)) {
                                this.Cursor = Cursors.Default;
                                return;
                            }


                            eDeklaracje.Bramka.ServiceResponse serviceResponse = null;
                            DateTime? data_podpisu = null;

                            try {
                                if (czy_real) {
                                    serviceResponse = eDeklaracje.Bramka.GetUpo(refnr);
                                } else {
                                    serviceResponse = eDeklaracje.Bramka.TestGetUpo(refnr);
                                }

                                // The UPO is parsed only when the response carries one. Its
                                // Czas_podpisu becomes data_podpisu; otherwise null is stored.
                                if (!string.IsNullOrEmpty(serviceResponse.Upo)) {
                                    data_podpisu = pl.gov.UPO.Parse(serviceResponse.Upo).Czas_podpisu;
                                }

                            } catch (Exception exc) {
                                this.Cursor = Cursors.Default;
                                if ((exc is System.ServiceModel.Security.SecurityNegotiationException) && (exc.InnerException is System.Net.WebException)) {
                                    MessageBox.Show(this, "Wystąpił błąd podczas pobierania UPO !" + Environment.NewLine +
                                                          "Prawdopodobnie wymagany certyfikat ministerstwa finansów " + Environment.NewLine +
                                                          "nie jest zainstalowany !" + Environment.NewLine + Environment.NewLine +
                                                          "Proszę zainstalować potrzeben ceryfikaty i spróbować ponownie !" + Environment.NewLine +
                                                          "[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                } else {
                                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania UPO !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                }
                                return;
                            }




                            SqlTransaction t = null;
                            try {
                                t = App.SQLConnection.BeginTransaction();
                                var mess = "";
                                var err = (short)-255;

                                // The row is identified to the procedure by serviceResponse.RefId,
                                // not by id; id is used only for the reload afterwards. The
                                // err/mess convention matches sending: -100 or lower rolls back.
                                DekVatXML.pDekVatXML_upo(App.SQLConnection, t, serviceResponse.RefId, (short)serviceResponse.Status, serviceResponse.StatusOpis, serviceResponse.Upo, data_podpisu, PS_Usr.UsrId, PS_Usr.Nazwa, ref err, ref mess);

                                if (err <= -100) {
                                    t.Rollback();

                                    this.Cursor = Cursors.Default;
                                    if (string.IsNullOrEmpty(mess)) {
                                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania UPO !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    } else {
                                        MessageBox.Show(this, mess, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    }
                                    return;
                                }

                                t.Commit();


                            } catch (Exception exc) {
                                // Same guarded rollback as in sending, since t can be null or
                                // already completed.
                                try { t.Rollback(); } catch { }

                                this.Cursor = Cursors.Default;
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania UPO !\n[" + exc.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return;
                            }

                            dtg_dekvat_xml_load(id);
                            this.Cursor = Cursors.Default;
                        } catch (Exception ex) {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show(this, "Nieznany błąd podczas pobierania UPO deklaracji!" + Environment.NewLine + ex.Message);
                        }
                    }).Enabled = (status == 3 || status == 5 || status == 7 || status_nr == 102) && PS_Usr.Prawo(User.UsrPrawa.Uprawnienie.DeklaracjaVATWysyłka); 

                    cms.Items.Add(new ToolStripSeparator());

                    // Export is always enabled once a single row is selected. It saves the
                    // xml_dane column, not the xml_podpis column that sending uses.
                    cms.Items.Add("Eksportuj dane XML", null, (ss, ee) => {
                        this.Cursor = Cursors.WaitCursor;

                        var xml = "";

                        try {
                            var id = (Int64)dtg_dekvat_xml[dtg_dekvat_xml_dekvat_xml_id.Index, hti.RowIndex].Value;

                            var dtb = DekVatXML.pDekVatXML_lst_xml(App.SQLConnection, null, id);
                            if (dtb.Rows.Count != 1) throw new Exception("Procedura pDekVatXML_lst_xml zwróciła niaprawisłoą liczbe wierszy -" + dtb.Rows.Count + ".");

                            xml = dtb.Rows[0]["xml_dane"].ToString();


                        } catch (Exception exc) {
                            this.Cursor = Cursors.Default;
                            // Failures here are reported through App.OnError with a short
                            // description of the step, not a MessageBox.
                            App.OnError(this, "pobierania danych", exc);
                            return;
                        }

                        try {
                            using (SaveFileDialog dialog = new SaveFileDialog()) {
                                dialog.Filter = "Pliki XML(*.xml)|*.xml";
                                // Cancelling the dialog writes nothing. File.WriteAllText replaces
                                // an existing file and writes UTF-8 without a byte order mark.
                                if (dialog.ShowDialog() == DialogResult.OK) {
                                    System.IO.File.WriteAllText(dialog.FileName, xml);
                                }
                            }
                            this.Cursor = Cursors.Default;
                        } catch (Exception exc) {
                            this.Cursor = Cursors.Default;
                            App.OnError(this, "zapisu pliku", exc);
                        }
                    });

                }


                // The menu is shown even with zero or several selected rows, holding only the base
                // items in that case.
                cms.Show(dtg_dekvat_xml, e.Location);
            }
        }
        #endregion

        #region dtg_dekvat_xml_SelectionChanged
        private void dtg_dekvat_xml_SelectionChanged(object sender, EventArgs e) {
            // OnTopMenuItemsChanged runs before the labels update, on every selection change,
            // including when the selection becomes empty.
            OnTopMenuItemsChanged();

            if (dtg_dekvat_xml.SelectedRows.Count == 1) {
                // Builds two lines: write date in short "g" format, user and computer joined by "
                // : ", then the podpis text. data_wrt must be a DateTime or the cast throws; the
                // other cells go through ToString, so DBNull shows as empty.
                lbl_dekvat_xml_podpis.Text = ((DateTime)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_data_wrt.Index].Value).ToString("g") + " : " + dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_usr_wrt.Index].Value.ToString() + " : " + dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_komp_wrt.Index].Value.ToString() + Environment.NewLine +
                                             dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_podpis.Index].Value.ToString();

                // The "is DateTime" check covers rows not yet sent, where the cell holds DBNull,
                // leaving the label blank instead of throwing.
                if (dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_data_out.Index].Value is DateTime) {
                    lbl_dekvat_xml_wysylka.Text = ((DateTime)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_data_out.Index].Value).ToString("g") + " : " + dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_usr_out.Index].Value.ToString();
                } else {
                    lbl_dekvat_xml_wysylka.Text = "";
                }

                // The same check applies to the UPO date, which stays blank until a UPO has been
                // recorded.
                if (dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_data_upo.Index].Value is DateTime) {
                    lbl_dekvat_xml_data_upo.Text = ((DateTime)dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_data_upo.Index].Value).ToString("g");
                } else {
                    lbl_dekvat_xml_data_upo.Text = "";
                }


                lbl_dekvat_xml_nrref.Text = dtg_dekvat_xml.SelectedRows[0].Cells[dtg_dekvat_xml_refnr.Index].Value.ToString();



            } else {
                // With no row or several rows selected, all detail fields are cleared.
                lbl_dekvat_xml_podpis.Text = "";
                lbl_dekvat_xml_wysylka.Text = "";
                lbl_dekvat_xml_data_upo.Text = "";
                lbl_dekvat_xml_nrref.Text = "";
            }

        }
        #endregion

        /// <summary>
        /// Row painting is handed entirely to the shared VisualSettings helper.
        /// </summary>
        private void dtg_dekvat_xml_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
    }
}
