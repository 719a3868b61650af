/*
 * Partial form code that drives three detail grids beside the customer list dtg_lista: the
 * customer's groups, the customer's attributes and a sales analysis. Most save actions read the
 * customer id from the first selected row of dtg_lista. They then write through a stored-procedure
 * wrapper inside a transaction opened on the shared App.SQLConnection, commit, and reload the
 * affected grid through dtg_grupy_load, dtg_atrybuty_load or dtg_lista_load. Attribute choices are
 * offered as drop-downs of buttons built from pAppCombo lists, and a check image marks the current
 * value. On failure the transaction is rolled back, the cursor is reset and the exception goes to
 * App.OnError.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Drawing;
using SytaVo;
using SytaVo.SQL.Kontrahenci;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Kontrahenci
{
    public partial class frm_kontrahent_lista : FormList, SysRunInterface, ISysRunEdiFolder, miroTra.Classes.IObiektAtr
    {

		//Grupy kontrahenta/////////////////////////////////////////////////////////////////////////////////////////////////////////

		private void dtg_grupy_load(Int64 kontrahent_id, Int64 grupa_id = 0)
		{
			// The wait cursor is set back to Default both at the end of the try block and in the
			// catch, so a failed query does not leave it spinning.
			Cursor = Cursors.WaitCursor;

			try
			{
				// A customer id of 0 keeps the bound rows but blanks their kontrahent_grupa_id.
				// dtg_grupy_CellPainting then draws no check mark in any row.
				if (kontrahent_id == 0)
				{
					if (dtg_grupy.DataSource != null)
						foreach (DataRow dr in ((DataTable)dtg_grupy.DataSource).Rows)
							dr[dtg_grupy_kontrahent_grupa_id.DataPropertyName] = DBNull.Value;
				}
				else
				{
					dtg_grupy.SuspendLayout();

					// Resetting grupa_id to 0 means the query always returns every group row for
					// the customer, whatever the caller passed. The grupa_id == 0 branch below is
					// therefore always taken.
					grupa_id = 0;

					DataTable tab = Grupa.pKontrahentGrupa_lst(App.SQLConnection, null, kontrahent_id, grupa_id);

					if (grupa_id == 0)
					{
						// When a source is already bound, matching rows are updated in place
						// instead of rebinding. This keeps the existing DataTable, its row order
						// and the per-row styles set at first binding.
						if (dtg_grupy.DataSource != null)		// odświeżenia grupy danego kontrahenta
						{
							// The ordinal is taken from the new table and used on the bound table
							// too, so both tables must have the id column at the same position.
							Int32 ID_ord = tab.Columns[dtg_grupy_nazwa.DataPropertyNameForId].Ordinal;

							foreach (DataRow dSrc in ((DataTable)dtg_grupy.DataSource).Rows)
								foreach (DataRow dTrg in tab.Rows)
								{
									if (dTrg[ID_ord].Equals(dSrc[ID_ord]))
									{
										// Copying ItemArray overwrites every column of the bound
										// row with the fresh values.
										dSrc.ItemArray = dTrg.ItemArray;
										// The matched row is removed so later scans are shorter.
										// The break is required because continuing a foreach over
										// tab.Rows after removing from it would throw.
										tab.Rows.Remove(dTrg);
										break;
									}
								}

							// Refresh repaints the grid, because values were changed inside the
							// existing rows.
							dtg_grupy.Refresh();
						}
						else										// nowy źródło danych do grupy kontrahenta
						{
							// On first binding, each row gets its own font and colour from its
							// data. For example, size 9 with bold true and italic false gives a
							// 9-point bold font. The casts need the size cell to hold an int and
							// the bold and italic cells to hold bools.
							dtg_grupy.DataSource = tab;

							foreach (DataGridViewRow r in dtg_grupy.Rows)
							{
								r.DefaultCellStyle.Font = new Font(dtg_grupy.DefaultCellStyle.Font.FontFamily,
											  (int)r.Cells[dtg_grupy_size.Index].Value,
											  ((bool)r.Cells[dtg_grupy_bold.Index].Value ? FontStyle.Bold : 0) |
											  ((bool)r.Cells[dtg_grupy_italic.Index].Value ? FontStyle.Italic : 0));

								// The colour column holds an HTML colour string such as "#FF0000",
								// which ColorTranslator.FromHtml turns into the row's text colour.
								r.DefaultCellStyle.ForeColor = ColorTranslator.FromHtml(r.Cells[dtg_grupy_kolor.Index].Value.ToString());
								r.Height = 22;
							}
						}
					}

					dtg_grupy.ResumeLayout();
				}

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania grup", e);
			}
		}

		/// <summary>
		/// Gaining focus calls OnTopMenuItemsChanged, and so do the Enter handlers of the other two
		/// grids.
		/// </summary>
		private void dtg_grupy_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_grupy_MouseClick(object sender, MouseEventArgs e)
		{
			// Selecting the grid first gives it focus, which raises dtg_grupy_Enter if it was not
			// focused yet.
			dtg_grupy.Select();

			if (e.Button == MouseButtons.Left && e.Clicks == 1)
			{
				DataGridView.HitTestInfo ht = dtg_grupy.HitTest(e.X, e.Y);
				if (ht.RowIndex >= 0)
				{
					// A single left click on the image column saves the group link for the clicked
					// row. This column is the one where dtg_grupy_CellPainting draws the check
					// mark.
					if (ht.ColumnIndex == dtg_grupy_image.Index)	// UmieśćUsuń
					{
						// kontrahent_grupa_id stays 0 when the row's cell is not an Int64, which
						// is the unlinked state shown without a check mark.
						Int64 kontrahent_grupa_id = 0;
						// This needs a selected customer row in dtg_lista; otherwise
						// SelectedRows[0] throws before the try block.
						Int64 kontrahent_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
						Int64 grupa_id = (Int64)dtg_grupy[dtg_grupy_grupa_id.Index, ht.RowIndex].Value;

						if (dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, ht.RowIndex].Value is Int64)
							kontrahent_grupa_id = (Int64)dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, ht.RowIndex].Value;

						SqlTransaction tran = null;
						try
						{
							Cursor = Cursors.WaitCursor;

							tran = App.SQLConnection.BeginTransaction();

							// Passes 0 in the slot where the attribute drop-downs pass 1 or 2, and
							// 0 for both attribute ids.
							Grupa.pKontrahentGrupa(App.SQLConnection, tran, kontrahent_grupa_id, kontrahent_id, 0, grupa_id, 0, 0);

							tran.Commit();

							Cursor = Cursors.Default;

							// refresh datasoruce
							dtg_grupy_load(kontrahent_id, grupa_id);
						}
						catch (Exception ex)
						{
							// The rollback is wrapped because tran is still null when
							// BeginTransaction itself failed. A second exception must not hide the
							// original one reported below.
							try { tran.Rollback(); }
							catch { }
							Cursor = Cursors.Default;
							App.OnError(this, "zapisu danych grupy", ex);
						}
					}
				}
			}
		}

		private void dtg_grupy_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Double-clicking the first attribute column opens a drop-down with one button per
				// choice. The lambda captures e, so the save uses the row that was double-clicked.
				if (e.ColumnIndex == dtg_grupy_atrybut1.Index)	// Atrybuty
				{
					ToolStripDropDown cms = new ToolStripDropDown();

					EventHandler eh = new EventHandler((ss, ee) =>
					{
						Button b = ss as Button;

						// Buttons whose Tag is not an Int64 are ignored, so the click does nothing
						// for them.
						if (b != null && b.Tag is Int64)
						{
							Int64 kontrahent_grupa_id = 0;
							Int64 kontrahent_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
							Int64 grupa_id = (Int64)dtg_grupy[dtg_grupy_grupa_id.Index, e.RowIndex].Value;
							Int64 kontrahent_grupa_atrybut_id = (Int64)b.Tag;

							if (dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, e.RowIndex].Value is Int64)
								kontrahent_grupa_id = (Int64)dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, e.RowIndex].Value;

							SqlTransaction tran = null;
							try
							{
								Cursor = Cursors.WaitCursor;

								tran = App.SQLConnection.BeginTransaction();

								// Saves the first attribute: mode 1, the chosen id in the first
								// attribute slot and -1 in the second.
								Grupa.pKontrahentGrupa(App.SQLConnection, tran, kontrahent_grupa_id, kontrahent_id, 1, grupa_id, kontrahent_grupa_atrybut_id, -1);

								tran.Commit();

								Cursor = Cursors.Default;

								// refresh datasoruce
								dtg_grupy_load(kontrahent_id, grupa_id);

								// The drop-down is disposed only after a successful save. After an
								// error it stays open so another choice can be made.
								cms.Dispose();
							}
							catch (Exception ex)
							{
								try { tran.Rollback(); }
								catch { }
								Cursor = Cursors.Default;
								App.OnError(this, "zapisu danych grupy", ex);
							}
						}
					});

					// Choices come from pAppCombo keyed by the form name and
					// "dtg_grupy_atrybut_1". Columns 0 and 1 are used as the id and the label.
					DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, this.Name, "dtg_grupy_atrybut_1", PS_Usr.UsrId);
					// A blank entry with id 0 is inserted at the top, so the list always starts
					// with an empty choice.
					DataRow dr = dt.NewRow();
					dr[0] = 0;
					dr[1] = "";
					dt.Rows.InsertAt(dr, 0);

					foreach (DataRow r in dt.Rows)
					{
						Button b = new Button();
						b.Tag = r[0];
						// The leading spaces leave room for the check image aligned to the left.
						b.Text = "       " + r[1].ToString();

						// The check image marks the button whose Tag equals the row's current
						// dtg_grupy_atrybut_1 value.
						if (dtg_grupy[dtg_grupy_atrybut_1.Index, e.RowIndex].Value is Int64 && (Int64)dtg_grupy[dtg_grupy_atrybut_1.Index, e.RowIndex].Value == (Int64)b.Tag)
							b.Image = SytaVo.Properties.Resources.Yes;

						b.ImageAlign = ContentAlignment.MiddleLeft;
						b.TextAlign = ContentAlignment.MiddleLeft;

						b.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
						// Each button is the column width plus 50 pixels wide. For a 100-pixel
						// column that gives 150 x 25.
						b.Size = new System.Drawing.Size(dtg_grupy_atrybut1.Width + 50, 25);
						b.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));

						b.Click += eh;

						ToolStripControlHost tsh = new ToolStripControlHost(b);
						tsh.AutoSize = false;
						tsh.Size = b.Size;
						tsh.Margin = new System.Windows.Forms.Padding(0);

						cms.Items.Add(tsh);
					}

					Rectangle c = dtg_grupy.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
					Point l = c.Location;
					l.Y += dtg_grupy[e.ColumnIndex, e.RowIndex].OwningRow.Height;
					// Shifting left by the drop-down's extra width lines up its right edge with
					// the cell. For example, a 150-wide drop-down under a 100-wide column moves 50
					// pixels left.
					l.X -= (cms.Width - dtg_grupy_atrybut1.Width);

					cms.Show(dtg_grupy, l.X, l.Y);
				}
				else if (e.ColumnIndex == dtg_grupy_atrybut2.Index)	// Atrybut cenowy
				{
					ToolStripDropDown cms = new ToolStripDropDown();

					EventHandler eh = new EventHandler((ss, ee) =>
					{
						Button b = ss as Button;

						if (b != null && b.Tag is Int64)
						{
							Int64 kontrahent_grupa_id = 0;
							Int64 kontrahent_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
							Int64 grupa_id = (Int64)dtg_grupy[dtg_grupy_grupa_id.Index, e.RowIndex].Value;
							Int64 kontrahent_grupa_atrybut_id = (Int64)b.Tag;

							if (dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, e.RowIndex].Value is Int64)
								kontrahent_grupa_id = (Int64)dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, e.RowIndex].Value;

							SqlTransaction tran = null;
							try
							{
								Cursor = Cursors.WaitCursor;

								tran = App.SQLConnection.BeginTransaction();

								// Same flow as the first attribute list, but mode 2 puts -1 in the
								// first attribute slot and the chosen id in the second.
								Grupa.pKontrahentGrupa(App.SQLConnection, tran, kontrahent_grupa_id, kontrahent_id, 2, grupa_id, -1, kontrahent_grupa_atrybut_id);

								tran.Commit();

								Cursor = Cursors.Default;

								// refresh datasoruce
								dtg_grupy_load(kontrahent_id, grupa_id);

								cms.Dispose();
							}
							catch (Exception ex)
							{
								try { tran.Rollback(); }
								catch { }
								Cursor = Cursors.Default;
								App.OnError(this, "zapisu danych grupy", ex);
							}
						}
					});

					DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, this.Name, "dtg_grupy_atrybut_2", PS_Usr.UsrId);
					DataRow dr = dt.NewRow();
					dr[0] = 0;
					dr[1] = "";
					dt.Rows.InsertAt(dr, 0);

					foreach (DataRow r in dt.Rows)
					{
						Button b = new Button();
						b.Tag = r[0];
						b.Text = "       " + r[1].ToString();

						if (dtg_grupy[dtg_grupy_atrybut_2.Index, e.RowIndex].Value is Int64 && (Int64)dtg_grupy[dtg_grupy_atrybut_2.Index, e.RowIndex].Value == (Int64)b.Tag)
							b.Image = SytaVo.Properties.Resources.Yes;

						b.ImageAlign = ContentAlignment.MiddleLeft;
						b.TextAlign = ContentAlignment.MiddleLeft;

						b.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
						b.Size = new System.Drawing.Size(dtg_grupy_atrybut2.Width + 50, 25);
						b.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));

						b.Click += eh;

						ToolStripControlHost tsh = new ToolStripControlHost(b);
						tsh.AutoSize = false;
						tsh.Size = b.Size;
						tsh.Margin = new System.Windows.Forms.Padding(0);

						cms.Items.Add(tsh);
					}

					Rectangle c = dtg_grupy.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
					Point l = c.Location;
					l.Y += dtg_grupy[e.ColumnIndex, e.RowIndex].OwningRow.Height;

					// No horizontal shift here, so the drop-down's left edge lines up with the
					// cell's left edge.
					cms.Show(dtg_grupy, l.X, l.Y);
				}
			}
		}

		private void dtg_grupy_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == dtg_grupy_image.Index)
			{
				// The cell is painted normally first, and the check image is drawn over it.
				e.Paint(e.ClipBounds, DataGridViewPaintParts.All);

				if (dtg_grupy[dtg_grupy_kontrahent_grupa_id.Index, e.RowIndex].Value is Int64)
				{
					Image img = SytaVo.Properties.Resources.Yes;
					// The image is centred and raised 2 pixels. For a 40x22 cell and a 16x16
					// image, the offset is (12, 1).
					Point imgl = new Point(
						e.CellBounds.X + (e.CellBounds.Width - img.Width) / 2,
						e.CellBounds.Y + (e.CellBounds.Height - img.Height) / 2 - 2);

					e.Graphics.DrawImage(img, imgl);
				}

				// Handled stops the grid from painting the cell again over the image.
				e.Handled = true;
			}
		}

		//Atrybuty kontrahenta//////////////////////////////////////////////////////////////////////////////////////////////////////

		private void dtg_atrybuty_load(Int64 kontrahent_id, Int64 kontrahent_atrybut_id = 0)
		{
			Cursor = Cursors.WaitCursor;

			try
			{
				// A customer id and attribute id of 0 together clear the grid.
				if (kontrahent_id == 0 && kontrahent_atrybut_id == 0)
				{
					dtg_atrybuty.DataSource = null;
				}
				else
				{
					DataTable tab = Kontrahent.pKontrahent_lst_Atrybut(App.SQLConnection, null, kontrahent_atrybut_id, kontrahent_id);

					// Attribute id 0 rebinds the whole result. A specific id passes the result to
					// AppUtils.AddDellDataRowToDataGridView with the id column, instead of
					// replacing the grid's source.
					if (kontrahent_atrybut_id == 0)
						dtg_atrybuty.DataSource = tab;
					else
						AppUtils.AddDellDataRowToDataGridView(dtg_atrybuty, dtg_atrybuty_kontrahent_atrybut_id, kontrahent_atrybut_id, tab, true);
				}

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania atrybutów", e);
			}
		}

		private void dtg_atrybuty_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_atrybuty_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_atrybuty.Select();

			// A right click selects the row under the cursor, keeping an existing multi-selection
			// if that row is already part of it, and then opens the context menu.
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo ht = dtg_atrybuty.HitTest(e.X, e.Y);
				if (ht.RowIndex >= 0)
				{
					if (ht.RowIndex >= 0)
					{
						if (!dtg_atrybuty.Rows[ht.RowIndex].Selected)
							dtg_atrybuty.ClearSelection();
						dtg_atrybuty.Rows[ht.RowIndex].Selected = true;
					}
				}

				// The menu starts from PrepareContextMenu, and a separator is added before each
				// extra group only if items are already present.
				ContextMenuStrip cms = PrepareContextMenu();

				// "Dodaj brakujące" is offered only when exactly one customer is selected.
				if (dtg_lista.SelectedRows.Count == 1)        // Dodaj brakujące atrybuty
				{

					if (cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator());
					cms.Items.Add("Dodaj brakujące", Images.Create, (ss, ee) => 
					{
						SqlTransaction tran = null;
						try
						{
							Cursor = Cursors.WaitCursor;

							Int64 @kontrahent_atrybut_id = 0;

							Int64 @kontrahent_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
							Int64 atrybut_grupa_id = 0;
							Int64 @atrybut_id = 0;
							String wartosc = "";
							Int16 @Error = 0;
							String @ErrorText = "";

							tran = App.SQLConnection.BeginTransaction();

							// The call is made with every id set to 0 and an empty value. Error
							// and ErrorText come back by reference.
							Atrybut.pKontrahentAtrybut(
								App.SQLConnection, tran,
								ref kontrahent_atrybut_id,
								kontrahent_id,
								atrybut_grupa_id,
								atrybut_id,
								wartosc,
								ref Error, ref ErrorText);

							Cursor = Cursors.Default;

							// An Error of -100 or below is a failure: the transaction is rolled
							// back and the error box shows ErrorText, or a fixed message if
							// ErrorText is empty. Any other result commits, after first showing
							// any non-empty ErrorText as information.
							if (Error <= -100)
							{
								tran.Rollback();
								if (String.IsNullOrEmpty(ErrorText)) ErrorText = "Wystąpił nieznany bład podczas zapisu danych !";
								MessageBox.Show(this, ErrorText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								if (!String.IsNullOrEmpty(ErrorText))
									MessageBox.Show(this, ErrorText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

								tran.Commit();

								// refresh datasoruce
								dtg_atrybuty_load(kontrahent_id, 0);
							}
						}
						catch (Exception ex)
						{
							try { tran.Rollback(); }
							catch { }
							Cursor = Cursors.Default;
							App.OnError(this, "zapisu atrybutu", ex);
						}
					});
				}

				// add_spacer records whether the pin block already added a separator, so the
				// remove item never gets a second one.
				Boolean add_spacer = false;

				if (dtg_atrybuty.SelectedRows.Count == 1)        // Dodaj pokaż / Usuń atrybut z listy kontrahentów
				{
					if (cms.Items.Count > 0)
					{
						cms.Items.Add(new ToolStripSeparator());
						add_spacer = true;
					}

					cms.Items.Add("Pokaż na liście kontrahentów", SytaVo.Properties.Resources.Blue_pin,
						(ss, ee) =>
					{
						SqlTransaction tran = null;
						try
						{
							Cursor = Cursors.WaitCursor;

							Int64 atrybut_id = (Int64)dtg_atrybuty.SelectedRows[0].Cells[dtg_atrybuty_atrybut_id.Index].Value;

							tran = App.SQLConnection.BeginTransaction();

							// Stores the selected attribute id for the current user, then reloads
							// the customer list.
							Atrybut.pKontrahentAtrybutUsr(
								App.SQLConnection, tran, atrybut_id, PS_Usr.UsrId);

							tran.Commit();

							dtg_lista_load(0);
							Cursor = Cursors.Default;
						}
						catch (Exception ex)
						{
							try { tran.Rollback(); }
							catch { }
							Cursor = Cursors.Default;
							App.OnError(this, "zapisu atrybutu", ex);
						}
					});
				}

				// Trace: on an empty menu with one attribute selected, the order is the show item,
				// then a separator, then the remove item. If the menu already had items, the order
				// is separator, show item, remove item.
				if (!add_spacer)
					if (cms.Items.Count > 0)
						cms.Items.Add(new ToolStripSeparator());

				// The remove item is added whatever the selection. It stores 0 for the current
				// user in the same way the show item stores an attribute id.
				cms.Items.Add("Usuń atrybut z listy kontrahentów", SytaVo.Properties.Resources.Black_pin,
					(ss, ee) =>
				{
					SqlTransaction tran = null;
					try
					{
						Cursor = Cursors.WaitCursor;

						tran = App.SQLConnection.BeginTransaction();

						Atrybut.pKontrahentAtrybutUsr(
							App.SQLConnection, tran, 0, PS_Usr.UsrId);

						tran.Commit();

						dtg_lista_load(0);
						Cursor = Cursors.Default;
					}
					catch (Exception ex)
					{
						try { tran.Rollback(); }
						catch { }
						Cursor = Cursors.Default;
						App.OnError(this, "usuwania atrybutu", ex);
					}
				});

				cms.Show(dtg_atrybuty, e.Location);
			}
		}

		private void dtg_atrybuty_MouseDoubleClick(object sender, MouseEventArgs e)
		{
		}

		private void dtg_atrybuty_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				// Attributes flagged in the czy_slownik column get a drop-down of their positions.
				// Other attributes go to EditItemClick.
				if ((Boolean)dtg_atrybuty[dtg_atrybuty_czy_slownik.Index, e.RowIndex].Value)
					{
						ToolStripDropDown cms = new ToolStripDropDown();

						EventHandler eh = new EventHandler((ss, ee) =>
						{
							Button b = ss as Button;

							if (b != null && b.Tag is Int64)
							{
								Int64 kontrahent_id = (Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
								// kontrahent_atrybut_id is passed by reference, so the value the
								// call returns is the one used for the single-row reload below.
								Int64 @kontrahent_atrybut_id = (Int64)dtg_atrybuty[dtg_atrybuty_kontrahent_atrybut_id.Index, e.RowIndex].Value;
								Int64 atrybut_id = (Int64)dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value;
								Int64 atrybut_grupa_id = (Int64)b.Tag;
								Int16 @Error = 0;
								String @ErrorText = "";

								SqlTransaction tran = null;
								try
								{
									Cursor = Cursors.WaitCursor;

									tran = App.SQLConnection.BeginTransaction();

									Atrybut.pKontrahentAtrybut(
										App.SQLConnection, tran,
										ref kontrahent_atrybut_id,
										kontrahent_id,
										atrybut_id,
										atrybut_grupa_id,
										"",
										ref Error, ref ErrorText);

									Cursor = Cursors.Default;

									// The same Error and ErrorText rules apply as in "Dodaj
									// brakujące": -100 or below rolls back, anything else commits
									// after an optional information box.
									if (Error <= -100)
									{
										tran.Rollback();
										if (String.IsNullOrEmpty(ErrorText)) ErrorText = "Wystąpił nieznany bład podczas zapisu danych !";
										MessageBox.Show(this, ErrorText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
									}
									else
									{
										if (!String.IsNullOrEmpty(ErrorText))
											MessageBox.Show(this, ErrorText, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

										tran.Commit();

										// refresh datasoruce
										dtg_atrybuty_load(kontrahent_id, kontrahent_atrybut_id);

										cms.Dispose();
									}
								}
								catch (Exception ex)
								{
									try { tran.Rollback(); }
									catch { }
									Cursor = Cursors.Default;
									App.OnError(this, "zapisu atrybutu", ex);
								}
							}
						});

						// The shared position list is filtered to the rows whose atrybut_id equals
						// this row's attribute, so the drop-down holds only this attribute's
						// positions.
						DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, "frm_kontrahent_atrybut_edit", "cmb_atrybut_poz", PS_Usr.UsrId);

						foreach (DataRow r in dt.Rows)
						{
							if ((Int64)dtg_atrybuty[dtg_atrybuty_atrybut_id.Index, e.RowIndex].Value == (Int64)r["atrybut_id"])
							{
								Button b = new Button();
								b.Tag = r[0];
								b.Text = "       " + r[1].ToString();

								if (dtg_atrybuty[dtg_atrybuty_atrybut_poz_id.Index, e.RowIndex].Value is Int64 && (Int64)dtg_atrybuty[dtg_atrybuty_atrybut_poz_id.Index, e.RowIndex].Value == (Int64)b.Tag)
									b.Image = SytaVo.Properties.Resources.Yes;

								b.ImageAlign = ContentAlignment.MiddleLeft;
								b.TextAlign = ContentAlignment.MiddleLeft;

								b.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
								b.Size = new System.Drawing.Size(dtg_atrybuty_atrybut_poz.Width + 50, 25);
								b.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));

								b.Click += eh;

								ToolStripControlHost tsh = new ToolStripControlHost(b);
								tsh.AutoSize = false;
								tsh.Size = b.Size;
								tsh.Margin = new System.Windows.Forms.Padding(0);

								cms.Items.Add(tsh);

								// The width is set from the last button so the left shift below
								// uses the real drop-down width.
								cms.Width = tsh.Width;
							}
						}

						Rectangle c = dtg_atrybuty.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
						Point l = c.Location;
						l.Y += dtg_atrybuty[e.ColumnIndex, e.RowIndex].OwningRow.Height;

						// When the double-clicked column is not dtg_atrybuty_atrybut, the
						// drop-down is shifted left so its right edge lines up with the position
						// column's width.
						if (e.ColumnIndex != dtg_atrybuty_atrybut.Index)
							l.X -= (cms.Width - dtg_atrybuty_atrybut_poz.Width);

						cms.Show(dtg_atrybuty, l.X, l.Y);
					}
				else
				{
					// The delegate is copied to a local so the null check and the call see the
					// same handler.
					EventHandler eh = EditItemClick;

					if (eh != null)
						eh.Invoke(this, e);
				}
			}
		}

		//Analiza sprzedaży/////////////////////////////////////////////////////////////////////////////////////////////////////////
		private void chb_analiza_dok_czy_dokspr_all_CheckedChanged(object sender, EventArgs e)
		{
			// Toggling the checkbox reloads the analysis only when exactly one customer is
			// selected.
			if (dtg_lista.SelectedRows.Count == 1)
				dtg_analiza_load((Int64)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value);
		}

		private void dtg_analiza_load(Int64 kontrahent_id)
		{
			try
			{
				DataSet ds = null;

				Cursor = Cursors.WaitCursor;

				// Customer ids 0 and 1 are template customers according to the existing comment,
				// so they are skipped. For skipped ids both grids are
				// cleared.
				if (kontrahent_id > 1)		// 0 i 1 to szablonowe kontrahenty
					ds = Kontrahent.pKontrahentAnaliza_lst(App.SQLConnection,null,
													  kontrahent_id,
													  chb_analiza_dok_czy_dokspr_all.Checked);

				// Both grids are bound only when at least two tables come back. The first table
				// goes to the document grid and the second to the summary grid.
				if (ds != null && ds.Tables.Count > 1)
				{
					dtg_analiza_dok.DataSource = ds.Tables[0];
					dtg_analiza.DataSource = ds.Tables[1];
				}
				else
				{
					dtg_analiza_dok.DataSource = null;
					dtg_analiza.DataSource = null;
				}

				// The summary is recalculated even after both grids were cleared.
				dtg_analiza_dok_calculate_podsumowanie();

				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
                App.OnError(this, "generowania analizy sprzedaży", e);
			}
		}

		private void dtg_analiza_dok_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_analiza_dok.Select();

			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo ht = dtg_analiza_dok.HitTest(e.X, e.Y);
				if (ht.RowIndex >= 0)
				{
					if (!dtg_analiza_dok.Rows[ht.RowIndex].Selected)
						dtg_analiza_dok.ClearSelection();
					dtg_analiza_dok.Rows[ht.RowIndex].Selected = true;
				}

				ContextMenuStrip cms = PrepareContextMenu();

				// "Twórz nowy na podstawie" calls the main window's Show_frm_dok_spr_edit with 0
				// first and the selected row's dokspr id second.
				if (dtg_analiza_dok.SelectedRows.Count == 1)        // Twórz nowy na podstawie
				{
					if (cms.Items.Count > 0) cms.Items.Add(new ToolStripSeparator());

					cms.Items.Add("Twórz nowy na podstawie", null,
					(ss, ee) =>
					{
						(App.OknoGlowne as frm__okno_glowne).Show_frm_dok_spr_edit(0,
								(Int64)dtg_analiza_dok.SelectedRows[0].Cells[dtg_analiza_dok_dokspr_id.Index].Value,
								false, false, null, false);
					});
				}

				cms.Show(dtg_analiza_dok, e.Location);
			}
		}

		private void dtg_analiza_dok_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			dtg_analiza_dok.Select();

			DataGridView.HitTestInfo ht = dtg_analiza_dok.HitTest(e.X, e.Y);
			if (ht.RowIndex >= 0)
			{
				// A double-click leaves only the hit row selected, so the edit or preview handler
				// acts on that single document.
				dtg_analiza_dok.ClearSelection();
				dtg_analiza_dok.Rows[ht.RowIndex].Selected = true;

				// EditItemClick is used when set; otherwise PreViewItemClick is tried, and nothing
				// happens if neither is set.
				EventHandler eh = EditItemClick;

				if (eh != null)
					eh.Invoke(sender, e);
				else
				{
					eh = PreViewItemClick;

					if (eh != null)
						eh.Invoke(sender, e);
				}
			}


		}

		private void dtg_analiza_dok_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			// Clicking content in the symbol column behaves like a double-click on that row.
			if (e.RowIndex >= 0 && e.ColumnIndex == dtg_analiza_dok_symbol.Index)
			{
				dtg_analiza_dok.Select();
				dtg_analiza_dok.ClearSelection();
				dtg_analiza_dok.Rows[e.RowIndex].Selected = true;

				EventHandler eh = EditItemClick;

				if (eh != null)
					eh.Invoke(sender, e);
				else
				{
					eh = PreViewItemClick;

					if (eh != null)
						eh.Invoke(sender, e);
				}
			}
		}

		private void dtg_analiza_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}

		private void dtg_analiza_dok_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
		{
			// The colour swatch column shows the text from the colour description column as its
			// tooltip.
			if (e.RowIndex >= 0 && e.ColumnIndex == dtg_analiza_dok_kolor_.Index)
				e.ToolTipText = dtg_analiza_dok[dtg_analiza_dok_kolor_opis.Index, e.RowIndex].Value.ToString();
		}

		private void dtg_analiza_dok_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		private void dtg_analiza_dok_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			VisualSettings.ExtendedGridRowPrePaint(sender, e);

			if (e.RowIndex >= 0)
			{
				// The row's HTML colour string fills the swatch cell. SelectionBackColor is set as
				// well, so the colour stays visible when the row is selected.
				Color col = ColorTranslator.FromHtml(dtg_analiza_dok[dtg_analiza_dok_kolor.Index, e.RowIndex].Value.ToString());
				dtg_analiza_dok[dtg_analiza_dok_kolor_.Index, e.RowIndex].Style.BackColor = col;
				dtg_analiza_dok[dtg_analiza_dok_kolor_.Index, e.RowIndex].Style.SelectionBackColor = col;
			}
		}


	}
}
