/*
 * Shows three lists (employee groups, payout groups and a tree of organizational units), each
 * filled from its own list call on App.SQLConnection. The toolbar's add, edit and delete handlers
 * are picked from whichever grid has focus. Add and edit open an MDI child edit form and disable
 * this form; the child's FormClosed handler re-enables it, reloads that list and reselects the row
 * whose key was kept in the shared id field. Deletes ask for confirmation, then run one
 * stored-procedure call per transaction and branch on its numeric result, which can repeat the
 * call after a confirmed warning.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using ZenriBex;


namespace SytaVo.Forms {
	// Definicje
	public partial class frm_personel_definicje : SytaVo.Controls.BaseForm {
		/// <summary>
		/// Key of the row being edited, shared by each Dodaj_* method and its FormClosed handler; 0
		/// means a new entry, and then no row is reselected. Only one edit window is open at a time
		/// because this form is disabled until the child closes.
		/// </summary>
		private long id;

        private System.Collections.Generic.HashSet<System.DateTime> _swieta = new System.Collections.Generic.HashSet<System.DateTime>();
        private System.DateTime _kalendarz_swiat_data = System.DateTime.Today;
        private System.DateTime _kalendarz_data = System.DateTime.Today;

        /// <summary>
        /// Picks the add action from the focused grid. The tree case with exactly one selected row
        /// is tested before the plain tree case, so a new unit gets the selected row's key as its
        /// parent; with no single selection it is added at the top level.
        /// </summary>
        public override EventHandler AddItemClick {
            get {
                if (dtg_grupy.Focused) {
                    return delegate { Dodaj_grupe(null); };
                } else if (dtg_wyplaty.Focused) {
                    return delegate { Dodaj_wyplate(null); };
                } else if (tgv_komorka.Focused && tgv_komorka.SelectedRows.Count == 1) {
                    return delegate { Dodaj_komorke(tgv_komorka.SelectedRows[0], true, false); };
                } else if (tgv_komorka.Focused) {
                    return delegate { Dodaj_komorke(null, true, false); };
                } else {
                    return base.AddItemClick;
                }
            }
        }

        /// <summary>
        /// Returns an edit action only when a grid has focus and exactly one selected row;
        /// otherwise it returns null rather than the base handler.
        /// </summary>
        public override EventHandler EditItemClick {
            get {
                if (dtg_grupy.Focused && dtg_grupy.SelectedRows.Count == 1) {
                    return delegate { Dodaj_grupe(dtg_grupy.SelectedRows[0]); };
                } else if (dtg_wyplaty.Focused && dtg_wyplaty.SelectedRows.Count == 1) {
                    return delegate { Dodaj_wyplate(dtg_wyplaty.SelectedRows[0]); };
                } else if (tgv_komorka.Focused && tgv_komorka.SelectedRows.Count == 1) {
                    return delegate { Dodaj_komorke(tgv_komorka.SelectedRows[0], false, false); };
                } else {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same focus and single-row rule as EditItemClick, mapped to the matching delete method.
        /// </summary>
        public override EventHandler DellItemClick {
            get {
                if (dtg_grupy.Focused && dtg_grupy.SelectedRows.Count == 1) {
                    return delegate { Usun_grupe(dtg_grupy.SelectedRows[0]); };
                } else if (dtg_wyplaty.Focused && dtg_wyplaty.SelectedRows.Count == 1) {
                    return delegate { Usun_wyplate(dtg_wyplaty.SelectedRows[0]); };
                } else if (tgv_komorka.Focused && tgv_komorka.SelectedRows.Count == 1) {
                    return delegate { Usun_komorke(tgv_komorka.SelectedRows[0]); };
                } else {
                    return null;
                }
            }
        }

        
        /// <summary>
        /// Okno edycji grupy
        /// </summary>
        /// <param name="row"></param>
        private void Dodaj_grupe(DataGridViewRow row) {
            // Reset first so that adding (row == null) passes 0 to the edit form and the close
            // handler skips reselection. The cast requires the hidden grupa_id cell to hold a
            // long.
            this.id = 0;
            if (row != null) { this.id = (long)row.Cells[this.dtg_grupa_grupa_id.Index].Value; }
            frm_slo_grupa_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_slo_grupa_edit(this.id), this);
            // Removing before adding keeps the handler attached once, even if the same form
            // instance is handed back again.
            oknoEdit.FormClosed -= oknoEditgrupa_FormClosed;
            oknoEdit.FormClosed += oknoEditgrupa_FormClosed;
            // Re-enabled only in oknoEditgrupa_FormClosed.
            this.Enabled = false;
        }

        /// <summary>
        /// Reloads the groups after the edit window closes and reselects the edited row. Example:
        /// editing id 15 in row 3 deselects rows 0 to 2, selects row 3, scrolls it to the top and
        /// stops. If the id no longer exists, no row is selected by this loop.
        /// </summary>
        private void oknoEditgrupa_FormClosed(object sender, FormClosedEventArgs e) {
            this.Enabled = true;
            this.dtg_grupy_load();
            if (this.id != 0) {
                foreach (DataGridViewRow row in this.dtg_grupy.Rows) {
                    if ((long)row.Cells[this.dtg_grupa_grupa_id.Index].Value == this.id) {
                        row.Selected = true;
                        this.dtg_grupy.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    } else {
                        row.Selected = false;
                    }
                }
            }
        }
        /// <summary>
        /// Okno edycji wyplaty
        /// </summary>
        /// <param name="row"></param>
        private void Dodaj_wyplate(DataGridViewRow row) {
            // Same flow as Dodaj_grupe, keyed by the hidden wyplata_id column.
            this.id = 0;
            if (row != null) { this.id = (long)row.Cells[this.dtg_wyplaty_wyplata_id.Index].Value; }
            frm_slo_wyplata_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_slo_wyplata_edit(this.id), this);
            oknoEdit.FormClosed -= oknoEditwyplata_FormClosed;
            oknoEdit.FormClosed += oknoEditwyplata_FormClosed;
            this.Enabled = false;
        }

        /// <summary>
        /// Reloads payouts and reselects the edited payout, using the same loop as for groups.
        /// </summary>
        private void oknoEditwyplata_FormClosed(object sender, FormClosedEventArgs e) {
            this.Enabled = true;
            this.dtg_wyplaty_load();
            if (this.id != 0) {
                foreach (DataGridViewRow row in this.dtg_wyplaty.Rows) {
                    if ((long)row.Cells[this.dtg_wyplaty_wyplata_id.Index].Value == this.id) {
                        row.Selected = true;
                        this.dtg_wyplaty.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    } else {
                        row.Selected = false;
                    }
                }
            }
        }
        /// <summary>
        /// Okno edycji komórki
        /// </summary>
        /// <param name="row"></param>
        private void Dodaj_komorke(DataGridViewRow row, bool czy_dodawanie, bool czy_podrzedny) {
            // Works out (id, parent) for the edit form. Example with the selected row's komorka_id
            // = 7: add gives (0, 7); edit gives (7, 7); with no row both stay 0. czy_podrzedny is
            // passed through unchanged.
            this.id = 0;
            long komorka_id_nad = 0;
            if (row != null) {
                if(czy_dodawanie){ komorka_id_nad =(long)row.Cells[this.tgv_komorka_komorka_id.Index].Value; }
            } 
            if (row != null && !czy_dodawanie) { 
                this.id  = (long)row.Cells[this.tgv_komorka_komorka_id.Index].Value;
                komorka_id_nad = (long)row.Cells[this.tgv_komorka_komorka_id.Index].Value;
            }
            if (row == null) {
                if (czy_dodawanie) {
                    this.id  = 0;
                    komorka_id_nad = 0;
                }
            }
            frm_slo_komorka_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_slo_komorka_edit(this.id, komorka_id_nad, czy_podrzedny), this);
            oknoEdit.FormClosed -= oknoEditkomorka_FormClosed;
            oknoEdit.FormClosed += oknoEditkomorka_FormClosed;
            this.Enabled = false;
        }

        /// <summary>
        /// Reloads the tree and reselects the edited unit by komorka_id, in the same way as the
        /// other close handlers.
        /// </summary>
        private void oknoEditkomorka_FormClosed(object sender, FormClosedEventArgs e) {
            this.Enabled = true;
            this.tgv_komorka_load();
            if (this.id != 0) {
                foreach(DataGridViewRow row in this.tgv_komorka.Rows){
                    if ((long)row.Cells[this.tgv_komorka_komorka_id.Index].Value == this.id) {
                        row.Selected = true;
                        this.tgv_komorka.FirstDisplayedScrollingRowIndex = row.Index;
                        break;
                    } else {
                        row.Selected = false;
                    }
                }
            }
        }

		/// <summary>
		/// Usuwanie grupy pracowników
		/// </summary>
		/// <param name="row"></param>
		private void Usun_grupe(DataGridViewRow row) {
			// The row's name appears in the question; nothing is sent to the database unless the
			// answer is Yes.
			if(MessageBox.Show("Czy usunąć grupę " + row.Cells[dtg_grupa_nazwa.Index].Value + " ? ","Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				SqlTransaction transaction = null;
				try {					
					string message = "";
					// Starts at -255 and is passed by ref, so each call receives the value left by
					// the previous one.
					short wynik = -255;
					short retry = 0;
					do {
						this.Cursor = Cursors.WaitCursor;
						transaction = App.SQLConnection.BeginTransaction();
						// A new transaction is begun on every pass through the loop, so each
						// attempt is committed or rolled back on its own.
						PrcSloGrupa.pPrcSloGrupa_del(
							App.SQLConnection,
							transaction,
							(long)row.Cells[this.dtg_grupa_grupa_id.Index].Value,
							(string)row.Cells[this.dtg_grupa_symbol.Index].Value,
							PS_Usr.Nazwa,
							ref wynik,
							ref message);
						this.Cursor = Cursors.Default;
						// Result ranges: -255 or less is an unexpected error; -254 to -200 is a
						// warning the user may accept; -199 to -100 is an error with an optional
						// message; anything above -100 commits.
						if (wynik <= -255) {
							transaction.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							retry = 0;
						} else if (wynik <= -200) {
							transaction.Rollback();
							if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
								// Storing the warning code (for example -210) keeps the loop
								// going, and the next call goes in with wynik still -210 rather
								// than -255.
								retry = wynik;
							} else {
								retry = 0;
							}
						} else if (wynik <= -100) {
							transaction.Rollback();
							if (string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							} else {
								MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							retry = 0;
						} else {
							// Commits only on success, then shows any informational message and
							// refreshes the groups list.
							transaction.Commit();
							if (!string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							retry = 0;
							this.dtg_grupy_load();
						}
					} while (retry != 0);
				} catch (Exception myError) {
					this.Cursor = Cursors.Default;
					// Guarded because the transaction is null if BeginTransaction itself threw,
					// and may already be finished.
					try {
						transaction.Rollback();
					} catch { }
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !\n[" + myError.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Usuwanie wypłaty pracowników
		/// </summary>
		/// <param name="row"></param>
		private void Usun_wyplate(DataGridViewRow row) {
			// Same confirm, transaction and result-code loop as Usun_grupe, calling the payout
			// delete with its id and symbol.
			if(MessageBox.Show("Czy usunąć wypłate " + row.Cells[dtg_wyplaty_nazwa.Index].Value + " ? ","Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				SqlTransaction transaction = null;
				try {					
					string message = "";
					short wynik = -255;
					short retry = 0;
					do {
						this.Cursor = Cursors.WaitCursor;
						transaction = App.SQLConnection.BeginTransaction();
						PrcSloWyplata.pPrcSloWyplata_del(
							App.SQLConnection,
							transaction,
							(long)row.Cells[this.dtg_wyplaty_wyplata_id.Index].Value,
							(string)row.Cells[this.dtg_wyplaty_symbol.Index].Value,
							PS_Usr.Nazwa,
							ref wynik,
							ref message);
						this.Cursor = Cursors.Default;
						if (wynik <= -255) {
							transaction.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wypłaty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							retry = 0;
						} else if (wynik <= -200) {
							transaction.Rollback();
							if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
								retry = wynik;
							} else {
								retry = 0;
							}
						} else if (wynik <= -100) {
							transaction.Rollback();
							if (string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wypłaty !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							} else {
								MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							retry = 0;
						} else {
							transaction.Commit();
							if (!string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							retry = 0;
							this.dtg_grupy_load();
						}
					} while (retry != 0);
				} catch (Exception myError) {
					this.Cursor = Cursors.Default;
					try {
						transaction.Rollback();
					} catch { }
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania wypłaty !\n[" + myError.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// Runs after the confirmation whether the answer was Yes or No, and whatever the
			// delete's outcome.
			this.dtg_wyplaty_load();
		}

		/// <summary>
		/// Usuwanie komórki organizacyjnej
		/// </summary>
		/// <param name="row"></param>
		private void Usun_komorke(DataGridViewRow row) {
			// Same loop as Usun_grupe; the unit's name, not its symbol, is sent as the second
			// value.
			if(MessageBox.Show("Czy usunąć komórkę " + row.Cells[this.tgv_komorka_nazwa.Index].Value + " ? ","Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) {
				SqlTransaction transaction = null;
				try {					
					string message = "";
					short wynik = -255;
					short retry = 0;
					do {
						this.Cursor = Cursors.WaitCursor;
						transaction = App.SQLConnection.BeginTransaction();
						PrcSloKomorka.pPrcSloKomorka_del(
							App.SQLConnection,
							transaction,
							(long)row.Cells[this.tgv_komorka_komorka_id.Index].Value,
							(string)row.Cells[this.tgv_komorka_nazwa.Index].Value,
							PS_Usr.Nazwa,
							ref wynik,
							ref message);
						this.Cursor = Cursors.Default;
						if (wynik <= -255) {
							transaction.Rollback();
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania komórki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							retry = 0;
						} else if (wynik <= -200) {
							transaction.Rollback();
							if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) {
								retry = wynik;
							} else {
								retry = 0;
							}
						} else if (wynik <= -100) {
							transaction.Rollback();
							if (string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania komórki !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							} else {
								MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							retry = 0;
						} else {
							transaction.Commit();
							if (!string.IsNullOrEmpty(message)) {
								MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							retry = 0;
							// On success the whole tree is reloaded rather than only the deleted
							// node being removed.
							this.tgv_komorka_load();
						}
					} while (retry != 0);
				} catch (Exception myError) {
					this.Cursor = Cursors.Default;
					try {
						transaction.Rollback();
					} catch { }
					MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania komórki !\n[" + myError.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

        public frm_personel_definicje() {
  			InitializeComponent();
			// With auto-generation off, only the columns built in InitializeComponent appear,
			// bound through their DataPropertyName.
			this.dtg_grupy.AutoGenerateColumns = false;
			this.dtg_wyplaty.AutoGenerateColumns = false;
			this.tgv_komorka.AutoGenerateColumns = false;
        }

		/// <summary>
		/// Okno jest załadowane
		/// </summary>
        protected override void OnShown(EventArgs e){
            base.OnShown(e);
			// Processes pending window messages so the form is painted before the three loads
			// below run.
			Application.DoEvents();
			dtg_grupy_load();
			dtg_wyplaty_load();
			tgv_komorka_load();
			// Giving the groups grid focus and then raising OnTopMenuItemsChanged makes the
			// toolbar's actions start out for that grid.
			this.dtg_grupy.Focus();
			OnTopMenuItemsChanged();
        }

		/// <summary>
		/// Ładowanie grup pracowników
		/// </summary>
        public void dtg_grupy_load(){
			// The wait cursor is reset on both the success and the error path.
			this.Cursor = Cursors.WaitCursor;
            try {
                DataTable dt = PrcSloGrupa.pPrcSloGrupa_lst(App.SQLConnection, null, 0);
                // A new BindingSource wraps each freshly loaded table, replacing the previous
                // binding.
                dtg_grupy.DataSource = new BindingSource(dt, null);
                this.Cursor = Cursors.Default;
            } catch (Exception myError) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + myError.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		/// <summary>
		/// Selection changes alter which edit and delete actions apply, so the toolbar is asked to
		/// refresh.
		/// </summary>
		private void dtg_grupy_SelectionChanged(object sender, EventArgs e) {
			OnTopMenuItemsChanged();
		}

        private void dtg_grupy_MouseClick(object sender, MouseEventArgs e) {
			// Focus is taken first because the add, edit and delete properties decide by Focused.
			this.dtg_grupy.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                DataGridView.HitTestInfo hti = this.dtg_grupy.HitTest(e.X, e.Y);
                // A right click on an unselected row makes it the only selection, a click on an
                // already selected row keeps the current selection, and a click outside any row
                // clears it, so the context menu matches what is selected.
                if (hti.RowIndex >= 0) {
					if (!this.dtg_grupy.Rows[hti.RowIndex].Selected) {
						this.dtg_grupy.ClearSelection();
					}
                    this.dtg_grupy.Rows[hti.RowIndex].Selected = true;
                } else {
                    this.dtg_grupy.ClearSelection();
                }

				ContextMenuStrip cms = PrepareContextMenu();
				cms.Show(this.dtg_grupy, e.Location);
			}
        }

		private void dtg_grupy_MouseDoubleClick(object sender, MouseEventArgs e) {
			// Opens the first selected row for editing; nothing happens when no row is selected.
			if (dtg_grupy.SelectedRows.Count > 0) {
				this.Dodaj_grupe(dtg_grupy.SelectedRows[0]);
			}
		}

		/// <summary>
		/// Ładowanie grup wypłat pracowników
		/// </summary>
        public void dtg_wyplaty_load(){
			this.Cursor = Cursors.WaitCursor;
            try {
                DataTable dt = PrcSloWyplata.pPrcSloWyplata_lst(App.SQLConnection, null, 0);
				this.dtg_wyplaty.DataSource = new BindingSource(dt, null);
                this.Cursor = Cursors.Default;
            } catch (Exception myError) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + myError.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void dtg_wyplaty_SelectionChanged(object sender, EventArgs e) {
			// Refreshes the toolbar when the payout selection changes.
			OnTopMenuItemsChanged();
		}

        private void dtg_wyplaty_MouseClick(object sender, MouseEventArgs e) {
			this.dtg_wyplaty.Focus();
            // Refreshes the toolbar at once because the focus just moved to this grid.
            OnTopMenuItemsChanged();
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                DataGridView.HitTestInfo hti = this.dtg_wyplaty.HitTest(e.X, e.Y);
                // Same right-click selection rule as in the groups grid.
                if (hti.RowIndex >= 0) {
					if (!this.dtg_wyplaty.Rows[hti.RowIndex].Selected) {
						this.dtg_wyplaty.ClearSelection();
					}
                    this.dtg_wyplaty.Rows[hti.RowIndex].Selected = true;
                } else {
                    this.dtg_wyplaty.ClearSelection();
                }

				ContextMenuStrip cms = PrepareContextMenu();
				cms.Show(this.dtg_wyplaty, e.Location);
			}
        }

		/// <summary>
		/// Opens the first selected payout for editing, if there is one.
		/// </summary>
		private void dtg_wyplaty_MouseDoubleClick(object sender, MouseEventArgs e) {
			if (dtg_wyplaty.SelectedRows.Count > 0) {
				this.Dodaj_wyplate(dtg_wyplaty.SelectedRows[0]);
			}
		}

		/// <summary>
		/// Ładowanie komórek organizacyjnych
		/// </summary>
        public void tgv_komorka_load(){
			this.Cursor = Cursors.WaitCursor;
            try {
                // The table carries komorka_id and komorka_id_nad, which the tree column is set to
                // use as each row's key and parent key.
                DataTable dt = PrcSloKomorka.pPrcSloKomorka_lst(App.SQLConnection, null, 0);
                // The source is set to null before the new table is assigned.
                this.tgv_komorka.DataSource = null;
				this.tgv_komorka.DataSource = dt;
                this.Cursor = Cursors.Default;
            } catch (Exception myError) {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + myError.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This grid has no SelectionChanged handler attached, so the toolbar refresh is done here
        /// on every click.
        /// </summary>
        private void tgv_komorka_MouseClick(object sender, MouseEventArgs e) {
			this.tgv_komorka.Focus();
            OnTopMenuItemsChanged();
            if (e.Button == MouseButtons.Right && e.Clicks == 1) {
                DataGridView.HitTestInfo hti = this.tgv_komorka.HitTest(e.X, e.Y);
                // Unlike the flat grids, a click outside any row leaves the current selection as
                // it is.
                if (hti.RowIndex >= 0) {
					if (!this.tgv_komorka.Rows[hti.RowIndex].Selected) {
						this.tgv_komorka.ClearSelection();
					}
                    this.tgv_komorka.Rows[hti.RowIndex].Selected = true;
                }
				ContextMenuStrip cms = PrepareContextMenu();
				// The extra item appears only with exactly one selected unit, and it opens the
				// edit form in add mode with the selected unit as parent and czy_podrzedny set to
				// true.
				if(this.tgv_komorka.SelectedRows.Count == 1 && this.tgv_komorka.SelectedRows.Count == 1){
					cms.Items.Add("Dodaj podrzędne", Images.Create, delegate(object ss, EventArgs ee) { this.Dodaj_komorke(tgv_komorka.SelectedRows[0], true, true); });
				}
				cms.Show(this.tgv_komorka, e.Location);
			}
        }

		/// <summary>
		/// Opens the first selected unit in edit mode, if any is selected.
		/// </summary>
		private void tgv_komorka_MouseDoubleClick(object sender, MouseEventArgs e) {
            if (tgv_komorka.SelectedRows.Count > 0) {
                this.Dodaj_komorke(tgv_komorka.SelectedRows[0], false, false);
            }
		}

		/// <summary>
		/// Shared by all three grids, so row colouring comes from one place,
		/// VisualSettings.ExtendedGridRowPrePaint.
		/// </summary>
		private void dtg_all_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e) {
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
    }
}
