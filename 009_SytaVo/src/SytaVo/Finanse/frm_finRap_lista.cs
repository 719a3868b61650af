/*
 * Shows financial reports in dtg_rap, the selected report's lines as a tree in dtg_rap_poz, and
 * the selected line's definitions in dtg_def, with the sum of those definitions in lbl_def_suma.
 * Loading cascades through the SelectionChanged handlers: picking a report loads its lines, and
 * picking a line loads its definitions. The toolbar actions are overridden properties whose
 * getters pick a handler by which grid has focus, falling back to the base handler. Every database
 * change runs in a transaction on App.SQLConnection, reads an error code and text back by ref,
 * commits or rolls back on that code, and then reloads the grid it touched. Editors open as MDI
 * children and keep this form disabled until their FormClosed handler enables it again and
 * reloads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Finanse.XML;
using SytaVo.Properties;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.Finanse
{
	/// <summary>
	/// The getters below are evaluated each time they are read, so the handler they return depends
	/// on ActiveControl and the selection at that moment; OnTopMenuItemsChanged is called after
	/// focus and selection changes so the menu can read them again.
	/// </summary>
	public class frm_finRap_lista : FormList
	{
		/// <summary>
		/// Line id stored by "Kopiuj definicje" and used as the source by "Wklej definicje". It is
		/// zero until a copy is made, and paste stays disabled while it is zero. It keeps its value
		/// when another report is selected, so definitions can be pasted into a line of a different
		/// report.
		/// </summary>
		private long dtg_rap_poz_finrap_poz_id_copy;
		/// <summary>
		/// Always returns a handler, whatever has focus: it reloads the whole report list, puts
		/// focus back on dtg_rap and asks the menu to read the item handlers again.
		/// </summary>
		public override EventHandler RefreshItemClick
		{
			get
			{
				return (object s, EventArgs e) =>
				{
					// Id zero rebinds the full list; the lines and definitions grids follow
					// through dtg_rap_SelectionChanged when the selection changes.
					dtg_rap_load(0L);
					dtg_rap.Select();
					OnTopMenuItemsChanged();
				};
			}
		}

		public override EventHandler AddItemClick
		{
			get
			{
                // Each action depends on the grid with focus: reports, positions or definitions.
                // When no case applies, the base handler is returned.
                if (this.ActiveControl == dtg_rap)
				{
                    return (object s, EventArgs e) =>
					{
						// Id zero with a null FinRap opens the editor on an empty new report; the
						// import action passes a report read from XML instead.
						dtg_rap_edytuj(0L, null);
					};
				}
                // Adding a position needs one selected report; the new position goes next to the
                // selected line, or at the top level when none is selected.
                if (this.ActiveControl == dtg_rap_poz && dtg_rap.SelectedRows.Count == 1)
				{
                    return (object s, EventArgs e) =>
					{
						// The is-long test skips a cell that does not hold a boxed long, such as
						// DBNull; in that case the new line is created with a reference id of
						// zero.
						if (dtg_rap_poz.SelectedRows.Count == 1 && dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value is long)
						{
							// Passes zero as the new line's id, the selected line as the reference
							// and false for podrzedny, so the new line is not a sub-line;
							// AddPodItemClick passes true.
							dtg_rap_poz_edytuj(0L, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, false, 1L);
						}
						else
						{
							dtg_rap_poz_edytuj(0L, 0L, false, 1L);
						}
					};
				}
                // Definitions can be added only to a line whose czy_definicja count is above zero.
                if (this.ActiveControl == dtg_def && dtg_rap_poz.SelectedRows.Count == 1 && (int)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_czy_definicja.Index].Value > 0)
				{
                    return (object s, EventArgs e) =>
					{
						// Takes plan_id, czy_robocze and finrap_id from the selected report row
						// and the id of the selected line; a finrap_def_id of zero opens the
						// definition editor for a new definition. The casts assume one report row
						// is selected, which holds whenever lines are shown.
						dtg_def_edytuj((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_plan_id.Index].Value, (bool)dtg_rap.SelectedRows[0].Cells[dtg_rap_czy_robocze.Index].Value, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, 0L);
					};
				}
				return base.AddItemClick;
			}
		}

		public override EventHandler AddPodItemClick
		{
			get
			{
                // Offered only when the lines grid has focus and exactly one line with a long id
                // is selected; otherwise the base handler is used.
                if (this.ActiveControl == dtg_rap_poz && dtg_rap_poz.SelectedRows.Count == 1 && dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value is long)
				{
                    return (object s, EventArgs e) =>
					{
						// Adding a sub-line deletes the parent's existing definitions, so the user
						// must confirm when dtg_def shows any.
						if (dtg_def.Rows.Count > 0 && MessageBox.Show(this, "Dla wybranej pozycji istnieją definicje.\nJeśli dodasz podpozycję zostaną one skasowane !\n Czy kontynuować ?", "Nowa pozycja", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) != DialogResult.Yes)
						{
							return;
						}
						// Passes true for podrzedny, so the selected line becomes the parent of
						// the new one.
						dtg_rap_poz_edytuj(0L, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, true, 1L);
					};
				}
				return base.AddPodItemClick;
			}
		}

		public override EventHandler EditItemClick
		{
			get
			{
                // Each branch requires exactly one selected row in the focused grid; with none,
                // the base handler is returned and the action does nothing here.
                if (this.ActiveControl == dtg_rap && dtg_rap.SelectedRows.Count == 1)
				{
                    return (object s, EventArgs e) =>
					{
						dtg_rap_edytuj((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, null);
					};
				}
                if (this.ActiveControl == dtg_rap_poz && dtg_rap_poz.SelectedRows.Count == 1)
				{
                    return (object s, EventArgs e) =>
					{
						// Editing an existing line needs no reference line, so finrap_poz_id_tmp
						// is zero.
						dtg_rap_poz_edytuj((long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, 0L, false, 1L);
					};
				}
                if (this.ActiveControl == dtg_def && dtg_def.SelectedRows.Count == 1)
				{
                    return (object s, EventArgs e) =>
					{
						// A definition edit also reads the selected report and line, so all three
						// grids must have a single selected row when this runs.
						dtg_def_edytuj((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_plan_id.Index].Value, (bool)dtg_rap.SelectedRows[0].Cells[dtg_rap_czy_robocze.Index].Value, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, (long)dtg_def.SelectedRows[0].Cells[dtg_def_finrap_def_id.Index].Value);
					};
				}
				return base.EditItemClick;
			}
		}

		public override EventHandler DellItemClick
		{
			get
			{
                // The delete helpers ask for confirmation themselves, so these handlers only pass
                // the selected ids and names on.
                if (this.ActiveControl == dtg_rap && dtg_rap.SelectedRows.Count == 1)
				{
					return delegate (object s, EventArgs e)
					{
						usunRap((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, dtg_rap.SelectedRows[0].Cells[dtg_rap_nazwa.Index].Value.ToString());
					};
				}
                if (this.ActiveControl == dtg_rap_poz && dtg_rap_poz.SelectedRows.Count == 1)
				{
					return delegate (object s, EventArgs e)
					{
						// The whole row is passed so dtg_rap_poz_usun can read the line name for
						// the prompt and find its tree node after the delete.
						dtg_rap_poz_usun((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, dtg_rap_poz.SelectedRows[0]);
					};
				}
                if (this.ActiveControl == dtg_def && dtg_def.SelectedRows.Count == 1)
				{
					return delegate (object s, EventArgs e)
					{
						// The account text is shown in the confirmation and sent to the delete
						// procedure together with the id.
						dtg_def_usun((long)dtg_def.SelectedRows[0].Cells[dtg_def_finrap_def_id.Index].Value, dtg_def.SelectedRows[0].Cells[dtg_def_konto.Index].Value.ToString());
					};
				}
				return base.DellItemClick;
			}
		}

		public override EventHandler PrintItemClick
		{
			get
			{
                // Printing is offered only for a single selected report; the other grids fall back
                // to the base handler.
                if (this.ActiveControl == dtg_rap && dtg_rap.SelectedRows.Count == 1)
				{
					return delegate (object s, EventArgs e)
					{
						long finrap_id = (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value;
						string nazwa = dtg_rap.SelectedRows[0].Cells[dtg_rap_nazwa.Index].Value.ToString();
						// The cast needs czy_grupa to be a bool in the selected row; DBNull there
						// would throw.
						bool czy_grupa = (bool)dtg_rap.SelectedRows[0].Cells[dtg_rap_czy_grupa.Index].Value;
						DateTime? data_rap;
						// The report date is passed as null when the cell holds no DateTime, such
						// as DBNull.
						if (!(dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value is DateTime))
						{
							data_rap = null;
						}
						else
						{
							data_rap = (DateTime?)dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value;
						}
						// The current column headers are passed so the printout uses the labels
						// built for the selected report.
						WdrFinRap wdrFinRap = new WdrFinRap(this, finrap_id, nazwa, czy_grupa, data_rap, dtg_rap_poz_wartosc_bo.HeaderText, dtg_rap_poz_wartosc.HeaderText);
						Cursor = Cursors.Default;
						// Show, not ShowDialog, so the print window opens without blocking this
						// form.
						wdrFinRap.Show();
					};
				}
				return base.PrintItemClick;
			}
		}

		/// <summary>
		/// Asks for confirmation, deletes the report with all its lines in one transaction and then
		/// reloads the whole list.
		/// </summary>
		private void usunRap(long finrap_id, string nazwa)
		{
			if (MessageBox.Show("Czy usunąć raport " + System.Environment.NewLine + nazwa + System.Environment.NewLine + "wraz z wszystkimi jego pozycjami ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SqlTransaction fin_Transakcja = null;
				try
				{
					short error = 0;
					string text = "";
					// The transaction is begun on the shared App.SQLConnection and handed to the
					// procedure, so the delete takes effect only at Commit.
					fin_Transakcja = App.SQLConnection.BeginTransaction();
					// The report name and PS_Usr.Nazwa are sent along with the id; error and text
					// come back by ref and decide the message and the outcome below.
					SQL.Finanse.FinRap.pFinRap_del(App.SQLConnection, fin_Transakcja, finrap_id, nazwa, PS_Usr.Nazwa, ref error, ref text);
					// The procedure's text takes priority; the generic message shows only when
					// there is no text and the error is below -100.
					if (!string.IsNullOrEmpty(text))
					{
						MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
					}
                    else if (error < -100)
					{
						MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					// Only errors below -100 roll back; any other value, warnings with text
					// included, is committed.
					if (error < -100)
					{
						fin_Transakcja.Rollback();
					}
					else
					{
						fin_Transakcja.Commit();
					}
				}
				catch (Exception e)
				{
					// The null test covers BeginTransaction itself throwing, when there is nothing
					// to roll back.
					if (fin_Transakcja != null)
					{
						// A failing rollback is swallowed so that App.OnError reports the first
						// exception, not the rollback error.
						try
						{
							fin_Transakcja.Rollback();
						}
						catch
						{
						}
					}
					App.OnError(this, "usuwania raportu", e);
				}
				// Reloads the list after success and failure alike, so the grid matches the
				// database either way.
				dtg_rap_load(0L);
			}
		}

		/// <summary>
		/// Opens the line editor through the MDI parent and keeps this form disabled until it
		/// closes; finrap_poz_id zero means a new line, finrap_poz_id_tmp is the reference line and
		/// podrzedny marks a sub-line. The report id cast needs one selected report row.
		/// </summary>
		private void dtg_rap_poz_edytuj(long finrap_poz_id, long finrap_poz_id_tmp, bool podrzedny, long grupa_id)
		{
			// Expects the MDI parent to be frm__okno_glowne; the report id comes from the selected
			// report row.
			frm_finRapPoz_edit frm_finRapPoz_edit = ((this.MdiParent as frm__okno_glowne).Show_frm_finRapPoz_edit(finrap_poz_id, finrap_poz_id_tmp, podrzedny, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value));
			// Removing before adding keeps one handler if the same editor instance is returned
			// again.
			frm_finRapPoz_edit.FormClosed -= new FormClosedEventHandler(oknoEditPoz_FormClosed);
			frm_finRapPoz_edit.FormClosed += new FormClosedEventHandler(oknoEditPoz_FormClosed);
			// Enabled is set back to true in oknoEditPoz_FormClosed.
			this.Enabled = false;
		}

		/// <summary>
		/// Enables the form first, so it is usable again even when the editor was cancelled or this
		/// form is being torn down.
		/// </summary>
		private void oknoEditPoz_FormClosed(object sender, FormClosedEventArgs e)
		{
			Enabled = true;
			frm_finRapPoz_edit frm_finRapPoz_edit = sender as frm_finRapPoz_edit;
			// The tree is reloaded only when the editor closed with OK and this window still
			// exists.
			if (frm_finRapPoz_edit == null || frm_finRapPoz_edit.DialogResult != DialogResult.OK || IsDisposed)
			{
				return;
			}
			// The editor's own ids are used, so a newly created line, whose id only the editor
			// knows, is found and selected after the reload.
			dtg_rap_poz_load(frm_finRapPoz_edit.Finrap_id, frm_finRapPoz_edit.Finrap_poz_id, frm_finRapPoz_edit.Finrap_poz_id_tmp);
		}

		/// <summary>
		/// Asks for confirmation and deletes one line in its own transaction; on success it reloads
		/// the tree and selects a line near the deleted one.
		/// </summary>
		private void dtg_rap_poz_usun(long finrap_id, DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć pozycję " + row.Cells[dtg_rap_poz_nazwa.Index].Value.ToString().Trim() + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SqlTransaction finTransakcja = null;
				try
				{
					Cursor = Cursors.WaitCursor;
					finTransakcja = App.SQLConnection.BeginTransaction();
					string message = "";
					// Starts below -100, so an unset error counts as failure and the delete is
					// rolled back.
					short error = -255;
					// The name is trimmed both for the prompt above and for the value sent to the
					// procedure.
					SQL.Finanse.FinRapPoz.pFinRapPoz_del(App.SQLConnection, finTransakcja, (long)row.Cells[dtg_rap_poz_finrap_poz_id.Index].Value, row.Cells[dtg_rap_poz_nazwa.Index].Value.ToString().Trim(), PS_Usr.Nazwa, ref error, ref message);
					// Errors of -100 and below fail here, while usunRap and dtg_def_usun roll back
					// only below -100, so exactly -100 is handled differently.
					if (error <= -100)
					{
						finTransakcja.Rollback();
						Cursor = Cursors.Default;
						if (string.IsNullOrEmpty(message))
						{
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania pozycji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
					}
					else
					{
						finTransakcja.Commit();
						Cursor = Cursors.Default;
						if (!string.IsNullOrEmpty(message))
						{
							MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
						}
						// The node is fetched before any reload, because dtg_rap_poz_load rebinds
						// the tree and creates new nodes.
						TreeGridNode treeGridNode = dtg_rap_poz.GetNodeForRow(row);
						// After a delete the parent line is reselected if there is one; for a
						// top-level line the deleted id is passed, and when it is not found the
						// load falls back to the old scroll and row position.
						if (treeGridNode.Parent != null && treeGridNode.Parent.Id != null)
						{
							dtg_rap_poz_load(finrap_id, (long)treeGridNode.Parent.Id, 0L);
						}
						else
						{
							dtg_rap_poz_load(finrap_id, (long)treeGridNode.Id, 0L);
						}
					}
				}
				catch (Exception e)
				{
					// When BeginTransaction threw, finTransakcja is null; the resulting exception
					// is swallowed like any other rollback failure.
					try
					{
						finTransakcja.Rollback();
					}
					catch
					{
					}
					Cursor = Cursors.Default;
					App.OnError(this, "usuwania pozycji", e);
				}
			}
		}

		/// <summary>
		/// Opens the definition editor below dtg_def and passes the end-of-month date from
		/// dtp_rap_data_getDate; finrap_def_id zero means a new definition.
		/// </summary>
		private void dtg_def_edytuj(long plan_id, bool czy_robocze, long finrap_id, long finrap_poz_id, long finrap_def_id)
		{
			frm_finRapPozDef_edit frm_finRapPozDef_edit = App.OknoGlowne.ShowMdiChildForm(new frm_finRapPozDef_edit(plan_id, czy_robocze, finrap_def_id, finrap_id, finrap_poz_id, dtp_rap_data_getDate()));
			// The definition editor is docked under dtg_def, which shrinks by the editor height
			// plus a 6-pixel gap; the close handler adds the same amount back.
			dtg_def.Height -= (frm_finRapPozDef_edit.Height + 6);
			frm_finRapPozDef_edit.Width = dtg_def.Width;
			// PointToScreen turns the client point 3 pixels below dtg_def's new bottom into screen
			// coordinates for UstawForme.
			App.OknoGlowne.UstawForme(frm_finRapPozDef_edit, PointToScreen(new Point(dtg_def.Left, dtg_def.Bottom + 3)));
			frm_finRapPozDef_edit.FormClosed -= new FormClosedEventHandler(oknoEdit_FormClosed_def_edit);
			frm_finRapPozDef_edit.FormClosed += new FormClosedEventHandler(oknoEdit_FormClosed_def_edit);
			// This window stays disabled while an editor is open; each close handler enables it
			// again.
			Enabled = false;
		}

		/// <summary>
		/// The height is given back only when the sender is a definition editor, so the shrink in
		/// dtg_def_edytuj and this growth stay paired.
		/// </summary>
		private void oknoEdit_FormClosed_def_edit(object sender, FormClosedEventArgs e)
		{
			Enabled = true;
			frm_finRapPozDef_edit frm_finRapPozDef_edit = sender as frm_finRapPozDef_edit;
			if (frm_finRapPozDef_edit != null)
			{
				dtg_def.Height += frm_finRapPozDef_edit.Height + 6;
			}
			// The reload reads the selected report and line ids, so both grids must still have a
			// single selected row.
			if (!IsDisposed)
			{
				// Reloads even when the editor was cancelled, reselecting the current line so its
				// definitions refresh.
				dtg_rap_poz_load((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, 0L);
			}
		}

		/// <summary>
		/// Same confirm, transaction and error rules as usunRap, applied to one definition.
		/// </summary>
		private void dtg_def_usun(long finrap_def_id, string konto)
		{
			if (MessageBox.Show("Czy usunąć definicję " + konto + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				SqlTransaction finTransakcja = null;
				try
				{
					short error = 0;
					string text = "";
					finTransakcja = App.SQLConnection.BeginTransaction();
					// Error and text come back by ref; below -100 is a failure and is rolled back,
					// any other value is committed.
					SQL.Finanse.FinRapPozDef.pFinRapPozDef_del(App.SQLConnection, finTransakcja, finrap_def_id, konto, PS_Usr.Nazwa, ref error, ref text);
					if (!string.IsNullOrEmpty(text))
					{
						MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
					}
                    else if (error < -100)
					{
						MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					if (error < -100)
					{
						finTransakcja.Rollback();
					}
					else
					{
						finTransakcja.Commit();
					}
				}
				catch (Exception e)
				{
					if (finTransakcja != null)
					{
						try
						{
							finTransakcja.Rollback();
						}
						catch
						{
						}
					}
					App.OnError(this, "usuwania definicji", e);
				}
				// Reloads the current line's definitions after the attempt, whatever the outcome.
				dtg_def_load((long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value);
			}
		}
		/// <summary>
		/// AutoGenerateColumns is turned off so the bound tables fill only the columns created in
		/// InitializeComponent, matched by DataPropertyName.
		/// </summary>
		public frm_finRap_lista()
		{
			InitializeComponent();
			dtg_rap.AutoGenerateColumns = false;
			dtg_rap_poz.AutoGenerateColumns = false;
			dtg_def.AutoGenerateColumns = false;
			lbl_rap_info.Text = "";
			lbl_def_suma.Text = "";
			// Setting the value raises dtp_rap_data_ValueChanged, which moves the date to the
			// first of its month.
			dtp_rap_data.Value = App.BierzacaDataDok;
		}

		/// <summary>
		/// The form is shown before any data is loaded; the report list is fetched only after the
		/// size is fixed.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Sizes the form to the positions tree only, so the definitions panel starts hidden;
			// btn_def widens it.
			Width = dtg_rap_poz.Width + dtg_rap_poz.Margin.Horizontal + Padding.Horizontal + 16;
			// Equal minimum and maximum widths lock the width, so the user can only change the
			// height, from 500 to 3000 pixels.
			MaximumSize = new Size(Width, 3000);
			MinimumSize = new Size(Width, 500);
			// Lets the resized form paint before the report list, which may take a while, is
			// loaded.
			Application.DoEvents();
			dtg_rap_load(0L);
		}

		/// <summary>
		/// Opens the report editor as an MDI child tied to this form; a new handler is attached to
		/// each new editor, so one FormClosed subscription exists per editor.
		/// </summary>
		private void dtg_rap_edytuj(long finrap_id, FinRap xrap)
		{
			App.OknoGlowne.ShowMdiChildForm(new frm_finRap_edit(finrap_id, xrap), this).FormClosed += delegate (object s, FormClosedEventArgs e)
			{
				frm_finRap_edit oknoEdit = s as frm_finRap_edit;
				this.Enabled = true;
				if (!this.IsDisposed && oknoEdit != null)
				{
					dtg_rap_load(0L);
					// Selection is by the id the editor holds; when no row has that id,
					// dtg_rap_select changes nothing.
					dtg_rap_select(oknoEdit.Finrap_id);
				}
			};
			this.Enabled = false;
		}

		/// <summary>
		/// With id zero the whole list is rebound; otherwise only that report's row is added,
		/// refreshed or removed and its dependent grids are reloaded.
		/// </summary>
		private void dtg_rap_load(long finrap_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// With id zero the procedure returns all reports; otherwise the table is used to
				// add, refresh or remove that one row.
				DataTable finRap_lst = SQL.Finanse.FinRap.pFinRap_lst(App.SQLConnection, finrap_id);
				if (finrap_id == 0L)
				{
					dtg_rap.DataSource = new BindingSource(finRap_lst, null);
				}
				else
				{
					AppUtils.AddDellDataRowToDataGridView(dtg_rap, dtg_rap_finrap_id, finrap_id, finRap_lst, true);
					// Raised by hand because updating a single row does not reliably fire
					// SelectionChanged.
					dtg_rap_SelectionChanged(dtg_rap, EventArgs.Empty);
				}
				// The cursor is reset on both the success and the error path.
				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania raportów", e);
			}
		}

		/// <summary>
		/// Selects the report row with the given id and scrolls it into view.
		/// </summary>
		private void dtg_rap_select(long finrap_id)
		{
			foreach (DataGridViewRow item in dtg_rap.Rows)
			{
				// long.Equals on a boxed cell value is true only for a boxed long of the same
				// value, so DBNull or other types never match.
				if (finrap_id.Equals(item.Cells[dtg_rap_finrap_id.Index].Value))
				{
					dtg_rap.ClearSelection();
					item.Selected = true;
					// Puts the selected report as the third visible row when it can, e.g. index 7
					// scrolls to row 5.
					if (item.Index > 2)
					{
						dtg_rap.FirstDisplayedScrollingRowIndex = item.Index - 2;
					}
					else
					{
						dtg_rap.FirstDisplayedScrollingRowIndex = 0;
					}
				}
			}
		}

		/// <summary>
		/// Loads the selected report's lines and fills the info label, the month picker and the
		/// three value column headers from the report row; with no single selection the tree is
		/// emptied.
		/// </summary>
		private void dtg_rap_SelectionChanged(object sender, EventArgs e)
		{
			if (dtg_rap.SelectedRows.Count == 1)
			{
				// Line id zero rebinds the tree without selecting a line or reloading the
				// definitions.
				dtg_rap_poz_load((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, 0L, 0L);
				// The info cell must not be null, since ToString is called on it; DBNull gives an
				// empty string.
				lbl_rap_info.Text = dtg_rap.SelectedRows[0].Cells[dtg_rap_info.Index].Value.ToString();
				// A report with no stored date falls back to the application's current document
				// date.
				dtp_rap_data.Value = ((dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value != DBNull.Value) ? ((DateTime)dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value) : App.BierzacaDataDok);
				// The etykieta0 and etykieta1 columns of the report row become the headers of the
				// name and opening-value columns, and are later passed to the printout.
				dtg_rap_poz_nazwa.HeaderText = dtg_rap.SelectedRows[0].Cells[dtg_rap_etykieta0.Index].Value.ToString();
				dtg_rap_poz_wartosc_bo.HeaderText = dtg_rap.SelectedRows[0].Cells[dtg_rap_etykieta1.Index].Value.ToString();
				// The date for the value-column header is the report's own date, or today when it
				// has none.
				DateTime today = DateTime.Today;
				if (dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value is DateTime)
				{
					today = (DateTime)dtg_rap.SelectedRows[0].Cells[dtg_rap_data.Index].Value;
				}
				// Replaces the placeholders in the third label, e.g. "Stan na @data@" becomes
				// "Stan na 31.12.2023" under the current culture.
				dtg_rap_poz_wartosc.HeaderText = dtg_rap.SelectedRows[0].Cells[dtg_rap_etykieta2.Index].Value.ToString().Replace("@data@", today.ToShortDateString()).Replace("@rok@", today.Year.ToString());
			}
			else
			{
				lbl_rap_info.Text = "";
				dtg_rap_poz_load(0L, 0L, 0L);
			}
			// The menu reads the item-click properties again, since which actions apply depends on
			// this selection.
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// Getting focus changes ActiveControl, which changes the handlers the item-click getters
		/// return.
		/// </summary>
		private void dtg_rap_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// A right click selects the clicked row and builds the menu from the base items plus copy,
		/// recalculate, export, save, import and the Przelicz BO submenu.
		/// </summary>
		private void dtg_rap_MouseClick(object sender, MouseEventArgs e)
		{
			// Select gives the grid focus, so ActiveControl matches dtg_rap for the base items
			// too.
			dtg_rap.Select();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hitTestInfo = dtg_rap.HitTest(e.X, e.Y);
				// RowIndex is -1 over headers or empty space; the current selection is then kept
				// and the menu still opens.
				if (hitTestInfo.RowIndex >= 0)
				{
					if (!dtg_rap.Rows[hitTestInfo.RowIndex].Selected)
					{
						dtg_rap.ClearSelection();
					}
					dtg_rap.Rows[hitTestInfo.RowIndex].Selected = true;
				}
				// The menu is rebuilt on every right click, so item states reflect the selection
				// at that moment.
				ContextMenuStrip contextMenuStrip = PrepareContextMenu();
				if (contextMenuStrip.Items.Count > 0)
				{
					contextMenuStrip.Items.Add(new ToolStripSeparator());
				}
				contextMenuStrip.Items.Add("Kopiuj", Resources.Copy, delegate
				{
					long finrap_id_nowy = 0L;
					SqlTransaction finTransakcja = null;
					try
					{
						short error = 0;
						string text = "";
						finTransakcja = App.SQLConnection.BeginTransaction();
						// The copy procedure returns the new report's id in finrap_id_nowy by ref.
						SQL.Finanse.FinRap.pFinRapCopy(App.SQLConnection, finTransakcja, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, ref finrap_id_nowy, PS_Usr.Nazwa, ref error, ref text);
						if (!string.IsNullOrEmpty(text))
						{
							MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
						}
						else if (error < -100)
						{
							MessageBox.Show(this, "Wystąpił nieznany bład podczas kopiowania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						if (error < -100)
						{
							finTransakcja.Rollback();
						}
						else
						{
							finTransakcja.Commit();
						}
					}
					catch (Exception err)
					{
						if (finTransakcja != null)
						{
							try
							{
								finTransakcja.Rollback();
							}
							catch
							{
							}
						}
						App.OnError(this, "kopiowania", err);
					}
					// After a copy the new report's row is loaded; when the copy failed finrap_id_nowy
					// is still zero and the whole list reloads.
					dtg_rap_load(finrap_id_nowy);
				}).Enabled = (dtg_rap.SelectedRows.Count == 1);
				contextMenuStrip.Items.Add(new ToolStripSeparator());
				contextMenuStrip.Items.Add("Przelicz", Resources.Sync, delegate
				{
					// A null row and definition id zero make przelicz recalculate the whole report
					// and reload that report's row.
					przelicz((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, null, 0L);
				}).Enabled = (dtg_rap.SelectedRows.Count == 1);
				contextMenuStrip.Items.Add(new ToolStripSeparator());
				contextMenuStrip.Items.Add("Eksportuj", Resources.Upload, delegate
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						short error = 0;
						string text = "";
						// Export passes no transaction; the DataSet is only read and turned into a
						// FinRap object for the XML file.
						DataSet dataSet = SQL.Finanse.FinRap.pFinRapXMLExport(App.SQLConnection, null, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, ref error, ref text);
						Cursor = Cursors.Default;
						if (!string.IsNullOrEmpty(text))
						{
							MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
						}
						else if (error < -100)
						{
							MessageBox.Show(this, "Wystąpił nieznany bład podczas kopiowania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						// Export continues only above -100, so the DataSet must hold header, lines
						// and definitions in tables 0, 1 and 2.
						if (error > -100)
						{
							Cursor = Cursors.WaitCursor;
							FinRap finRap = new FinRap();
							// Table 0 must hold at least one row; reading Rows[0] throws otherwise
							// and App.OnError reports it.
							DataRow dataRow = dataSet.Tables[0].Rows[0];
							finRap.Nazwa = dataRow["nazwa"].ToString();
							finRap.Opis = dataRow["opis"].ToString();
							finRap.Czy_grupa = (bool)dataRow["czy_grupa"];
							finRap.Czy_robocze = (bool)dataRow["czy_robocze"];
							finRap.Czy_okres_wdr = (bool)dataRow["czy_okres_wdr"];
							// Missing dates become DateTime.MinValue in the exported object.
							finRap.Data_od = ((dataRow["data_od"] is DateTime) ? ((DateTime)dataRow["data_od"]) : DateTime.MinValue);
							finRap.Data = ((dataRow["data"] is DateTime) ? ((DateTime)dataRow["data"]) : DateTime.MinValue);
							finRap.Naglowek = dataRow["naglowek"].ToString();
							finRap.Etykieta0 = dataRow["etykieta0"].ToString();
							finRap.Etykieta1 = dataRow["etykieta1"].ToString();
							finRap.Etykieta2 = dataRow["etykieta2"].ToString();
							finRap.Stopka = dataRow["stopka"].ToString();
							finRap.Data_rap = ((dataRow["data_rap"] is DateTime) ? ((DateTime)dataRow["data_rap"]) : DateTime.MinValue);
							finRap.Info = dataRow["info"].ToString();
							// Table 1 is read through a data reader and each parsed line is copied
							// field by field into a FinRap.Pozycja.
							foreach (DFinRapPoz.Poz item in DFinRapPoz.Poz.Parse(dataSet.Tables[1].CreateDataReader()))
							{
								FinRap.Pozycja pozycja = new FinRap.Pozycja();
								pozycja.Czy_znak = item.Czy_znak;
								pozycja.Finrap_poz_id = item.Finrap_poz_id;
								pozycja.Finrap_poz_id_nad = item.Finrap_poz_id_nad;
								pozycja.Grupa_id = item.Grupa_id;
								pozycja.Nazwa = item.Nazwa;
								pozycja.Poziom = item.Poziom;
								pozycja.Sort = item.Sort;
								pozycja.Wartosc = item.Wartosc;
								pozycja.Wartosc_bo = item.Wartosc_bo;
								finRap.Poz.Add(pozycja);
							}
							// Table 2 is handled the same way, giving one FinRap.Definicja per
							// parsed definition.
							foreach (DFinRapPozDef.Poz pozDef in DFinRapPozDef.Poz.Parse(dataSet.Tables[2].CreateDataReader()))
							{
								FinRap.Definicja definicja = new FinRap.Definicja();
								definicja.Czy_minus = pozDef.Czy_minus;
								definicja.Finrap_def_id = pozDef.Finrap_def_id;
								definicja.Finrap_poz_id = pozDef.Finrap_poz_id;
								definicja.Finrap_poz_id_get = pozDef.Finrap_poz_id_get;
								definicja.Funkcja_id = pozDef.Funkcja_id;
								definicja.Konto = pozDef.Konto;
								definicja.Operator = pozDef.Operator;
								definicja.Stala = pozDef.Stala;
								definicja.Strona = pozDef.Strona;
								definicja.Wartosc = pozDef.Wartosc;
								// The rounding setting is written only when the source has one.
								if (pozDef.Zaokr.HasValue)
								{
									definicja.Zaokr = pozDef.Zaokr.Value.ToString();
								}
								finRap.Def.Add(definicja);
							}
							// The dialog is disposed by the using block whether or not a file is
							// chosen.
							using (SaveFileDialog saveFileDialog = new SaveFileDialog())
							{
								saveFileDialog.Filter = "Pliki XML (*.xml)|*.xml";
								Cursor = Cursors.Default;
								if (saveFileDialog.ShowDialog() == DialogResult.OK)
								{
									Cursor = Cursors.WaitCursor;
									// The XML is written only after the user confirms a file name;
									// cancelling discards the built object.
									finRap.WriteXML(saveFileDialog.FileName);
								}
							}
						}
						Cursor = Cursors.Default;
					}
					catch (Exception err)
					{
						Cursor = Cursors.Default;
						App.OnError(this, "eksportowania raportu", err);
					}
				}).Enabled = (dtg_rap.SelectedRows.Count == 1);
				contextMenuStrip.Items.Add("Zapisz dane do pliku", Resources.Upload, delegate
				{
					try
					{
						Cursor = Cursors.WaitCursor;
						// No transaction is used; an empty table stops the action with a message
						// before the file dialog opens.
						DataTable dataTable = SQL.Finanse.FinRap.pFinRapXLS(App.SQLConnection, null, (long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value);
						if (dataTable.Rows.Count < 1)
						{
							Cursor = Cursors.Default;
							MessageBox.Show(this, "Brak danych do zapisu.", "Zapis danych reaportu", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						else
						{
							Cursor = Cursors.Default;
							string fileName = ExportGetFileName();
							// An empty file name ends the action without saving.
							if (string.IsNullOrEmpty(fileName))
							{
								return;
							}
							Cursor = Cursors.WaitCursor;
							ExportSaveToFile(dataTable, fileName);
							Cursor = Cursors.Default;
						}
					}
					catch (Exception arg)
					{
						Cursor = Cursors.Default;
						App.OnError(this, "zapisywania danych raportu", arg);
					}
				}).Enabled = (dtg_rap.SelectedRows.Count == 1);
				// Import needs no selected report, so this item is never disabled.
				contextMenuStrip.Items.Add("Importuj", Resources.Download, delegate
				{
					try
					{
						using (OpenFileDialog openFileDialog = new OpenFileDialog())
						{
							openFileDialog.Filter = "Pliki XML (*.xml)|*.xml";
							if (openFileDialog.ShowDialog() == DialogResult.OK)
							{
								Cursor = Cursors.WaitCursor;
								// A file ReadXML cannot read throws, and the catch reports it.
								FinRap xrap = FinRap.ReadXML(openFileDialog.FileName);
								Cursor = Cursors.Default;
								// An imported report opens in the new-report editor and is saved
								// only from there.
								dtg_rap_edytuj(0L, xrap);
							}
						}
					}
					catch (Exception err)
					{
						Cursor = Cursors.Default;
						App.OnError(this, "odczytu pliku importu", err);
					}
				});
				// The opening-balance submenu is added only for one selected report; its Tag
				// carries the report id for the handler.
				if (dtg_rap.SelectedRows.Count == 1)
				{
					contextMenuStrip.Items.Add(new ToolStripSeparator());
					ToolStripMenuItem toolStripMenuItem = new ToolStripMenuItem("Przelicz BO", Resources.fin_konta);
					toolStripMenuItem.DropDownOpening += ttmp_DropDownOpening;
					// A placeholder entry lets the drop-down open so the list can be read.
					toolStripMenuItem.DropDownItems.Add(new ToolStripSeparator());
					// The Tag holds the boxed report id, cast back to long in ttmp_DropDownOpening
					// and its item handlers.
					toolStripMenuItem.Tag = dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value;
					contextMenuStrip.Items.Add(toolStripMenuItem);
				}
				// The menu opens at the click point, given relative to the grid.
				contextMenuStrip.Show(dtg_rap, e.Location);
			}
		}

		private void dtg_rap_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			// Only a double click on a data row acts; headers and empty space are ignored.
			DataGridView.HitTestInfo hitTestInfo = dtg_rap.HitTest(e.X, e.Y);
			if (hitTestInfo.RowIndex >= 0)
			{
				if (!dtg_rap.Rows[hitTestInfo.RowIndex].Selected)
				{
					dtg_rap.ClearSelection();
				}
				dtg_rap.Rows[hitTestInfo.RowIndex].Selected = true;
				// A double click runs the edit action, or preview when editing is unavailable.
				if (EditItemClick != null)
				{
					EditItemClick(this, e);
				}
				else if (PreViewItemClick != null)
				{
					PreViewItemClick(this, e);
				}
			}
		}

		/// <summary>
		/// Fills the Przelicz BO submenu each time it opens with one entry per row from
		/// pFinRapGetBO_lst for the report id in the Tag.
		/// </summary>
		private void ttmp_DropDownOpening(object sender, EventArgs e)
		{
			ToolStripMenuItem mi = sender as ToolStripMenuItem;
			try
			{
				// The list is fetched each time the submenu opens and replaces the entries shown.
				mi.DropDownItems.Clear();
				foreach (object item in SQL.Finanse.FinRap.pFinRapGetBO_lst(App.SQLConnection, null, (long)mi.Tag).Rows)
				{
					// bO is declared inside the loop body, so each entry's handler captures its
					// own row.
					DataRow bO = (DataRow)item;
					// Column 0 of each row holds the source id and column 1 the text shown.
					mi.DropDownItems.Add(bO[1].ToString(), null, delegate
					{
						try
						{
							short error = 0;
							string text = "";
							// Runs with no transaction, so whatever the procedure writes is not
							// rolled back here.
							SQL.Finanse.FinRap.pFinRapGetBO(App.SQLConnection, null, (long)mi.Tag, (long)bO[0], PS_Usr.Nazwa, ref error, ref text);
							Cursor = Cursors.Default;
							if (!string.IsNullOrEmpty(text))
							{
								MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
							}
							else if (error < -100)
							{
								MessageBox.Show(this, "Wystąpił nieznany bład podczas przeliczania !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							// Only this report's row is reloaded, followed by the
							// selection-changed work that dtg_rap_load does for a single id.
							dtg_rap_load((long)mi.Tag);
						}
						catch (Exception err)
						{
							Cursor = Cursors.Default;
							App.OnError(this, "przeliczania raportu", err);
						}
					});
				}
			}
			catch (Exception err)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "odczytu pliku importu", err);
			}
		}

		/// <summary>
		/// Rebinds the line tree for finrap_id and selects finrap_poz_id when it is non-zero,
		/// expanding its ancestors so the row is visible.
		/// </summary>
		private void dtg_rap_poz_load(long finrap_id, long finrap_poz_id, long finrap_poz_id_tmp)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// With finrap_id and finrap_poz_id both zero the tree is emptied; this is what a
				// cleared report selection does.
				if (finrap_id == 0 && finrap_poz_id == 0L)
				{
					dtg_rap_poz.DataSource = null;
				}
				else
				{
					// Zero is passed as the second argument; the whole line list of the report is
					// fetched each time.
					DataTable dataSource = SQL.Finanse.FinRapPoz.pFinRapPoz_lst(App.SQLConnection, finrap_id, 0L);
					// Scroll position and selected index are taken before rebinding, because
					// rebinding resets them.
					int firstDisplayedScrollingRowIndex = dtg_rap_poz.FirstDisplayedScrollingRowIndex;
					// With no single selection the saved index is zero, so the fallback below
					// selects the first row.
					int selectedIndex = (dtg_rap_poz.SelectedRows.Count == 1) ? dtg_rap_poz.SelectedRows[0].Index : 0;
					// Clearing DataSource before rebinding makes the tree rebuild from the new
					// table and not keep stale nodes.
					dtg_rap_poz.DataSource = null;
					dtg_rap_poz.DataSource = dataSource;
					// With finrap_poz_id zero no row is reselected and the definitions grid is not
					// reloaded.
					if (finrap_poz_id > 0)
					{
						// FindNode searches the whole tree, from the top-level nodes down, for a
						// node with this id.
						TreeGridNode treeGridNode = dtg_rap_poz.FindNode(dtg_rap_poz.Nodes, finrap_poz_id);
						if (treeGridNode != null)
						{
							// Ancestors are pushed bottom-up and popped top-down, so each parent
							// is expanded before its child and the target row gets a valid
							// RowIndex.
							Stack<TreeGridNode> stack = new Stack<TreeGridNode>();
							TreeGridNode ancestor = treeGridNode;
							while (ancestor.Parent != null)
							{
								stack.Push(ancestor.Parent);
								ancestor = ancestor.Parent;
							}
							while (stack.Count > 0)
							{
								ancestor = stack.Pop();
								ancestor.Expand();
							}
							// The target node is expanded too, so its sub-lines are visible after
							// selection.
							treeGridNode.Expand();
							// Scrolls the found row about ten rows below the top, or to the top
							// when it is within the first ten rows.
							dtg_rap_poz.FirstDisplayedScrollingRowIndex = ((treeGridNode.RowIndex > 10) ? (treeGridNode.RowIndex - 10) : 0);
							// Example: a row at index 25 scrolls so row 15 is at the top; a row at
							// index 4 scrolls to the top.
							dtg_rap_poz.CurrentCell = dtg_rap_poz[dtg_rap_poz_nazwa.Index, treeGridNode.RowIndex];
						}
						else if (dtg_rap_poz.RowCount > 0)
						{
							// When the target line no longer exists, restores the old scroll and
							// selection, clamped to the last row when the tree has shrunk.
							dtg_rap_poz.FirstDisplayedScrollingRowIndex = ((firstDisplayedScrollingRowIndex < dtg_rap_poz.RowCount) ? firstDisplayedScrollingRowIndex : (dtg_rap_poz.RowCount - 1));
							if (selectedIndex < dtg_rap_poz.RowCount)
							{
								// Example: selection was at index 12 and the tree now has 8 rows,
								// so the else branch selects row 7.
								dtg_rap_poz.CurrentCell = dtg_rap_poz[dtg_rap_poz_nazwa.Index, dtg_rap_poz.GetNodeForRow(selectedIndex).RowIndex];
							}
							else
							{
								dtg_rap_poz.CurrentCell = dtg_rap_poz[dtg_rap_poz_nazwa.Index, dtg_rap_poz.GetNodeForRow(dtg_rap_poz.RowCount - 1).RowIndex];
							}
						}
						// Called directly so the definitions grid follows the row selected in
						// code.
						dtg_rap_poz_SelectionChanged(dtg_rap_poz, null);
					}
					// Called on every rebind with a report, whether or not a line was selected.
					dtg_rap_poz_SetRowReadonly(dtg_rap_poz.Nodes);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania pozycji raportu", e);
			}
		}

		/// <summary>
		/// Only walks the tree; no node is changed.
		/// </summary>
		private void dtg_rap_poz_SetRowReadonly(TreeGridNodeCollection nodes)
		{
			// Recurses only into nodes with children, so the depth of recursion equals the depth
			// of the tree.
			foreach (TreeGridNode node in nodes)
			{
				if (node.HasChildren)
				{
					dtg_rap_poz_SetRowReadonly(node.Nodes);
				}
			}
		}

		/// <summary>
		/// With no single selection the definitions grid keeps its previous content; only the menu
		/// is updated.
		/// </summary>
		private void dtg_rap_poz_SelectionChanged(object sender, EventArgs e)
		{
			if (dtg_rap_poz.SelectedRows.Count == 1)
			{
				// The id cast needs the hidden finrap_poz_id cell to hold a long.
				dtg_def_load((long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value);
			}
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// Builds the line menu: copy and paste of definitions, recalculate, and moving the line up
		/// or down.
		/// </summary>
		private void dtg_rap_poz_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_rap_poz.Select();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hitTestInfo = dtg_rap_poz.HitTest(e.X, e.Y);
				if (hitTestInfo.RowIndex >= 0)
				{
					if (!dtg_rap_poz.Rows[hitTestInfo.RowIndex].Selected)
					{
						dtg_rap_poz.ClearSelection();
					}
					dtg_rap_poz.Rows[hitTestInfo.RowIndex].Selected = true;
				}
				ContextMenuStrip contextMenuStrip = PrepareContextMenu();
				if (contextMenuStrip.Items.Count > 0)
				{
					contextMenuStrip.Items.Add(new ToolStripSeparator());
				}
				contextMenuStrip.Items.Add("Kopiuj definicje", Resources.Copy, delegate
				{
					// Only the line id is remembered; definitions are read when pasted, so later
					// edits to the source take effect.
					dtg_rap_poz_finrap_poz_id_copy = (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value;
				}).Enabled = (dtg_rap_poz.SelectedRows.Count == 1 && (int)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_czy_definicja.Index].Value > 0);
				contextMenuStrip.Items.Add("Wklej definicje", Resources.Paste, delegate
				{
					SqlTransaction finTransakcja = null;
					try
					{
						Cursor = Cursors.WaitCursor;
						finTransakcja = App.SQLConnection.BeginTransaction();
						string message = "";
						// Starts below -100, so an unset error counts as failure and the paste is
						// rolled back.
						short error = -255;
						// The remembered line is the source and the selected line the target; the
						// procedure reports the result by ref.
						SQL.Finanse.FinRapPoz.pFinRapPozDefCopy(App.SQLConnection, finTransakcja, dtg_rap_poz_finrap_poz_id_copy, (long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value, PS_Usr.Nazwa, ref error, ref message);
						if (error <= -100)
						{
							finTransakcja.Rollback();
							Cursor = Cursors.Default;
							if (string.IsNullOrEmpty(message))
							{
								MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowani adefinicji !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
							else
							{
								MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
							}
						}
						else
						{
							finTransakcja.Commit();
							Cursor = Cursors.Default;
							if (!string.IsNullOrEmpty(message))
							{
								MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
							}
							// Only the definitions grid is reloaded; the tree is left as it is.
							dtg_def_load((long)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_finrap_poz_id.Index].Value);
						}
					}
					catch (Exception err)
					{
						try
						{
							finTransakcja.Rollback();
						}
						catch
						{
						}
						Cursor = Cursors.Default;
						App.OnError(this, "kopiowania definicji", err);
					}
				}).Enabled = (dtg_rap_poz.SelectedRows.Count == 1 && (int)dtg_rap_poz.SelectedRows[0].Cells[dtg_rap_poz_czy_definicja.Index].Value > 0 && dtg_rap_poz_finrap_poz_id_copy > 0);
				if (contextMenuStrip.Items.Count > 0)
				{
					contextMenuStrip.Items.Add(new ToolStripSeparator());
				}
				contextMenuStrip.Items.Add("Przelicz", Resources.Sync, delegate
				{
					// Passing the selected row makes przelicz recalculate this line and then
					// reload the tree up through its ancestors.
					przelicz((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, dtg_rap_poz.SelectedRows[0], 0L);
				}).Enabled = (dtg_rap_poz.SelectedRows.Count == 1);
				contextMenuStrip.Items.Add("Przesuń w górę", Resources.up03, delegate
				{
					if (MessageBox.Show("Czy na pewno przesunąć wybrane dokumenty w górę ?", "Dowody księgowe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Cursor = Cursors.WaitCursor;
						SqlTransaction finTransakcja = null;
						try
						{
							finTransakcja = App.SQLConnection.BeginTransaction();
							// MultiSelect is off on this grid, so the loop moves one line per
							// command.
							foreach (DataGridViewRow selectedRow in dtg_rap_poz.SelectedRows)
							{
								// The last argument picks the direction: true here moves up, false
								// in the handler below moves down.
								SQL.Finanse.FinRapPoz.pFinRapPozSort(App.SQLConnection, finTransakcja, (long)selectedRow.Cells[dtg_rap_poz_finrap_poz_id.Index].Value, true);
							}
							Cursor = Cursors.Default;
							finTransakcja.Commit();
						}
						catch (Exception err)
						{
							if (finTransakcja != null)
							{
								try
								{
									finTransakcja.Rollback();
								}
								catch
								{
								}
							}
							Cursor = Cursors.Default;
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd przesuwania dokumentów!\n[" + err.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						// Reloading with no line id keeps the old row position, not the moved
						// line.
						dtg_rap_poz_load((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, 0L, 0L);
					}
				}).Enabled = (dtg_rap_poz.SelectedRows.Count == 1 && dtg_rap_poz.SelectedRows[0].Index > 0 && !dtg_rap_poz.SelectedRows[0].IsNewRow);
				// The item is kept in a variable because its Enabled state is set after the
				// selection checks below.
				ToolStripItem toolStripItem = contextMenuStrip.Items.Add("Przesuń w dół", Resources.down03, delegate
				{
					if (MessageBox.Show("Czy na pewno przesunąć wybrane pozycje w dół ?", "Dowody księgowe", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					{
						Cursor = Cursors.WaitCursor;
						SqlTransaction finTransakcja = null;
						try
						{
							finTransakcja = App.SQLConnection.BeginTransaction();
							foreach (DataGridViewRow selectedRow in dtg_rap_poz.SelectedRows)
							{
								SQL.Finanse.FinRapPoz.pFinRapPozSort(App.SQLConnection, finTransakcja, (long)selectedRow.Cells[dtg_rap_poz_finrap_poz_id.Index].Value, false);
							}
							Cursor = Cursors.Default;
							finTransakcja.Commit();
						}
						catch (Exception e)
						{
							if (finTransakcja != null)
							{
								try
								{
									finTransakcja.Rollback();
								}
								catch
								{
								}
							}
							Cursor = Cursors.Default;
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd przesuwania pozycji!\n[" + e.Message + "]", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						dtg_rap_poz_load((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, 0L, 0L);
					}
				});
				if (dtg_rap_poz.SelectedRows.Count == 1)
				{
					DataGridViewRow dataGridViewRow = dtg_rap_poz.SelectedRows[0];
					int index = dataGridViewRow.Index;
					// AllowUserToAddRows is false for this grid in InitializeComponent, so the
					// Rows.Count - 2 bound applies; e.g. with 10 rows, move down is enabled for
					// indices 0 to 7.
					bool section = dtg_rap_poz.AllowUserToAddRows;
					// Moving down is blocked on the last row; the bound differs by one depending
					// on whether the grid has a new-row placeholder.
					if (index < (section ? (dtg_rap_poz.NewRowIndex - 1) : (dtg_rap_poz.Rows.Count - 2)))
					{
						dataGridViewRow = dtg_rap_poz.SelectedRows[0];
						toolStripItem.Enabled = !dataGridViewRow.IsNewRow;
					}
					else
					{
						toolStripItem.Enabled = false;
					}
				}
				else
				{
					toolStripItem.Enabled = false;
				}
				// The menu opens at the click point relative to the tree.
				contextMenuStrip.Show(dtg_rap_poz, e.Location);
			}
		}

		/// <summary>
		/// Handles key presses from both the grid and its editing TextBox; only the TextBox path
		/// checks numeric input, while on the grid itself digits fall to the last branch and are
		/// blocked.
		/// </summary>
		private void dtg_rap_poz_KeyPress(object sender, KeyPressEventArgs e)
		{
			var textBox = sender as TextBox;
			if (textBox != null && (char.IsDigit(e.KeyChar) || e.KeyChar.ToString() == "," || e.KeyChar.ToString() == "-"))
			{
                // Builds the text as it would read after the key replaces the current selection,
                // so a key is judged in context; e.g. "12|" plus "," gives "12,".
                string text = textBox.Text.Substring(0, textBox.SelectionStart) + e.KeyChar.ToString() + textBox.Text.Substring(textBox.SelectionStart + textBox.SelectionLength, textBox.Text.Length - textBox.SelectionStart - textBox.SelectionLength);
                // Example: "-" alone fails to parse but is accepted so a minus can start a number;
                // "-5" then parses and is accepted.
                decimal result;
                // A lone "-" is allowed so a negative number can be typed; anything else must
                // already parse as decimal under the current culture.
                e.Handled = !decimal.TryParse(text, out result) && !(text == "-");
            }
            else if (e.KeyChar == '\r')
			{
				// EndEdit commits the cell, which raises dtg_rap_poz_CellEndEdit where the value
				// is saved.
				dtg_rap_poz.EndEdit();
				e.Handled = true;
            }
            else
            {
                // Blocks other printable characters and lets control keys such as backspace
                // through.
                e.Handled = !char.IsControl(e.KeyChar);
            }
        }

        /// <summary>
        /// Editing controls are TextBoxes for the text columns, so the KeyPress handler can read
        /// their text and selection.
        /// </summary>
        private void dtg_rap_poz_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
		{
			// Unsubscribing first keeps one handler even when the grid reuses the editing control
			// for later cells.
			e.Control.KeyPress -= dtg_rap_poz_KeyPress;
			e.Control.KeyPress += dtg_rap_poz_KeyPress;
		}

		/// <summary>
		/// Saves an edited opening value through pFinRapPozBO in its own transaction and then
		/// reloads the tree on the edited line.
		/// </summary>
		private void dtg_rap_poz_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			decimal wartosc_bo;
			// Saves only when the row was edited and the opening-balance cell parses as a decimal;
			// anything else is dropped with no message.
			if (!dtg_rap_poz.IsCurrentRowDirty || !decimal.TryParse(dtg_rap_poz[dtg_rap_poz_wartosc_bo.Index, e.RowIndex].Value.ToString(), out wartosc_bo))
			{
				return;
			}
			SqlTransaction finTransakcja = null;
			try
			{
				short error = 0;
				string text = "";
				finTransakcja = App.SQLConnection.BeginTransaction();
				// The line id is read now and captured by the posted reload, which runs after the
				// edit has finished.
				long finrap_poz_id = (long)dtg_rap_poz[dtg_rap_poz_finrap_poz_id.Index, e.RowIndex].Value;
				// The parsed decimal is sent as the new value; error and text come back by ref.
				SQL.Finanse.FinRapPoz.pFinRapPozBO(App.SQLConnection, finTransakcja, finrap_poz_id, wartosc_bo, ref error, ref text);
				if (!string.IsNullOrEmpty(text))
				{
					MessageBox.Show(this, text, Text, MessageBoxButtons.OK, (error < -100) ? MessageBoxIcon.Hand : MessageBoxIcon.Exclamation);
				}
				else if (error < -100)
				{
					MessageBox.Show(this, "Wystąpił nieznany bład podczas zapisu !", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				if (error < -100)
				{
					finTransakcja.Rollback();
					return;
				}
				finTransakcja.Commit();
				// Clears the row's edit flag after the commit.
				dtg_rap_poz[dtg_rap_poz_czy_edit.Index, e.RowIndex].Value = false;
				// The reload is posted with BeginInvoke because rebinding the grid inside
				// CellEndEdit would disturb the edit still ending.
				BeginInvoke((MethodInvoker)delegate
				{
					// Reloading with finrap_poz_id selects the edited line again, so the view
					// stays on it.
					dtg_rap_poz_load((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, finrap_poz_id, 0L);
				});
			}
			catch (Exception err)
			{
				if (finTransakcja != null)
				{
					try
					{
						finTransakcja.Rollback();
					}
					catch
					{
					}
				}
				App.OnError(this, "zapisu wartości BO", err);
			}
		}

		/// <summary>
		/// Fills the unbound image column from the hidden czy_blad column for each row as it is
		/// painted.
		/// </summary>
		private void dtg_rap_poz_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == dtg_rap_poz_czy_blad_.Index)
			{
				// The hidden czy_blad column must hold a bool for every row; the image column
				// shows the error icon from it.
				if ((bool)dtg_rap_poz[dtg_rap_poz_czy_blad.Index, e.RowIndex].Value)
				{
					e.Value = Resources.blad;
				}
				else
				{
					e.Value = Resources.Empty;
				}
				// Marks the value as final, so the grid does not try to format the image further.
				e.FormattingApplied = true;
			}
		}

		/// <summary>
		/// Binds the definitions of one line, sets each row's error icon and tooltip, then
		/// recomputes the sum label.
		/// </summary>
		private void dtg_def_load(long finrap_poz_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				// Id zero as the second argument; the returned table is bound directly, without a
				// BindingSource.
				dtg_def.DataSource = SQL.Finanse.FinRapPozDef.pFinRapPozDef_lst(App.SQLConnection, finrap_poz_id, 0L);
				foreach (DataGridViewRow row in dtg_def.Rows)
				{
					// Every row is expected to have a bool in blad and a non-null blad_info,
					// otherwise the cast or ToString throws and is reported as a loading error.
					if ((bool)row.Cells[dtg_def_blad.Index].Value)
					{
						row.Cells[dtg_def_blad_.Index].Value = Resources.blad;
					}
					else
					{
						row.Cells[dtg_def_blad_.Index].Value = Resources.Empty;
					}
					// The tooltip shows blad_info on the icon cell, whether the icon marks an
					// error or not.
					row.Cells[dtg_def_blad_.Index].ToolTipText = row.Cells[dtg_def_blad_info.Index].Value.ToString();
				}
				Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania definicji raportu", e);
			}
			// The sum is recomputed even when loading failed, from whatever rows the grid still
			// holds.
			dtg_def_calculate_podsumowanie();
		}

		/// <summary>
		/// The menu is refreshed so edit, delete and the line actions follow the selected
		/// definition.
		/// </summary>
		private void dtg_def_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}

		/// <summary>
		/// A right click selects the clicked definition and adds a recalculate item for it to the
		/// base menu items.
		/// </summary>
		private void dtg_def_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_def.Select();
			if (e.Button == MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hitTestInfo = dtg_def.HitTest(e.X, e.Y);
				if (hitTestInfo.RowIndex >= 0)
				{
					if (!dtg_def.Rows[hitTestInfo.RowIndex].Selected)
					{
						dtg_def.ClearSelection();
					}
					dtg_def.Rows[hitTestInfo.RowIndex].Selected = true;
				}
				ContextMenuStrip contextMenuStrip = PrepareContextMenu();
				if (contextMenuStrip.Items.Count > 0)
				{
					contextMenuStrip.Items.Add(new ToolStripSeparator());
				}
				contextMenuStrip.Items.Add("Przelicz", Resources.Sync, delegate
				{
					// All three ids are passed, so only this definition is recalculated, followed
					// by the tree reload for its line.
					przelicz((long)dtg_rap.SelectedRows[0].Cells[dtg_rap_finrap_id.Index].Value, dtg_rap_poz.SelectedRows[0], (long)dtg_def.SelectedRows[0].Cells[dtg_def_finrap_def_id.Index].Value);
				}).Enabled = (dtg_def.SelectedRows.Count == 1);
				contextMenuStrip.Show(dtg_def, e.Location);
			}
		}

		/// <summary>
		/// Sums the definition values shown, using czy_minus to pick the sign; both cells must hold
		/// a bool and a decimal.
		/// </summary>
		private void dtg_def_calculate_podsumowanie()
		{
			decimal d = 0m;
			foreach (DataGridViewRow row in dtg_def.Rows)
			{
				// The label sum adds each definition's value, subtracting those marked czy_minus;
				// e.g. 100 and 30 with minus give 70.00. A zero sum shows an empty label.
				if ((bool)row.Cells[dtg_def_czy_minus.Index].Value)
				{
					d -= (decimal)row.Cells[dtg_def_wartosc.Index].Value;
				}
				else
				{
					d += (decimal)row.Cells[dtg_def_wartosc.Index].Value;
				}
			}
			if (d != default(decimal))
			{
				// N2 uses the current culture, giving two decimals with group separators.
				lbl_def_suma.Text = d.ToString("N2");
			}
			else
			{
				lbl_def_suma.Text = "";
			}
		}

		/// <summary>
		/// finrap_poz selects a line, finrap_def_id a single definition; both empty recalculate the
		/// whole report.
		/// </summary>
		private void przelicz(long finrap_id, DataGridViewRow finrap_poz,long finrap_def_id)
		{
			SqlTransaction finTransakcja = null;
			// Zero means the whole report; it becomes a line id only when a tree row is passed.
			long finrap_poz_id = 0L;

			try
			{
				Cursor = Cursors.WaitCursor;
				finTransakcja = App.SQLConnection.BeginTransaction();
				string text = "";
				// Starts below -100, so if the procedure never sets error the call counts as
				// failed and is rolled back.
				short error = -255;
				if (finrap_poz != null)
				{
					finrap_poz_id = (long)finrap_poz.Cells[dtg_rap_poz_finrap_poz_id.Index].Value;
				}
				// The end-of-month date is capped at today, so recalculating the current month
				// runs to today and not to a date still ahead.
				SQL.Finanse.FinRap.pFinRap_przelicz(App.SQLConnection, finTransakcja, finrap_id, finrap_poz_id, finrap_def_id, (dtp_rap_data_getDate() > DateTime.Today) ? DateTime.Today : dtp_rap_data_getDate(), PS_Usr.Nazwa, ref error, ref text);
				if (error <= -100)
				{
					finTransakcja.Rollback();
					Cursor = Cursors.Default;
					if (string.IsNullOrEmpty(text))
					{
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas przeliczania !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					else
					{
						MessageBox.Show(this, text, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
				}
				else
				{
					finTransakcja.Commit();
					Cursor = Cursors.Default;
					if (!string.IsNullOrEmpty(text))
					{
						MessageBox.Show(this, text, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					}
				}
			}
			catch (Exception e)
			{
				try
				{
					finTransakcja.Rollback();
				}
				catch
				{
				}
				Cursor = Cursors.Default;
				App.OnError(this, "przeliczania", e);
			}
			// A line-level recalculation refreshes the tree only; a whole-report one (finrap_poz
			// null) reloads just that report's row when finrap_id is positive.
			if (finrap_poz != null)
			{
				// The row is cast to TreeGridNode; as gives null for a row of another type, which
				// skips the reload loop.
				TreeGridNode node = finrap_poz as TreeGridNode;
				// Reloads once per ancestor, from the changed line up to the root, so the parent
				// totals that depend on this line are re-fetched and each level ends expanded and
				// selected.
				while (node != null && node.Id != null)
				{
					// Example: for line C under B under A the tree is reloaded three times,
					// selecting C, then B, then A, so A is the line selected at the end.
					dtg_rap_poz_load(finrap_id, (long)node.Cells[dtg_rap_poz_finrap_poz_id.Index].Value, 0L);
					node = node.Parent;
				}
			}
			else if (finrap_id > 0)
			{
				dtg_rap_load(finrap_id);
			}
		}

		/// <summary>
		/// Shows or hides the definitions panel by resizing the form.
		/// </summary>
		private void btn_def_Click(object sender, EventArgs e)
		{
			// The form's width shows whether the definitions panel is visible; each click adds or
			// removes its width plus margin. The order of the Min/Max changes keeps the new Width
			// within the bounds at each step.
			if (Width > dtg_def.Right)
			{
				MinimumSize = new Size(Width - (dtg_def.Width + dtg_def.Margin.Horizontal), 500);
				// Example: dtg_def is 422 wide with margins 6 and 3, so each click changes the
				// width by 431 pixels.
				Width -= dtg_def.Width + dtg_def.Margin.Horizontal;
				MaximumSize = new Size(Width, 3000);
			}
			else
			{
				MaximumSize = new Size(Width + dtg_def.Width + dtg_def.Margin.Horizontal, 3000);
				Width += dtg_def.Width + dtg_def.Margin.Horizontal;
				MinimumSize = new Size(Width, 500);
			}
		}

		/// <summary>
		/// Runs on every value change, including those set in code by dtg_rap_SelectionChanged and
		/// the constructor.
		/// </summary>
		private void dtp_rap_data_ValueChanged(object sender, EventArgs e)
		{
			// Pins the picker to the first day of the month, since it shows only month and year;
			// setting Value here raises ValueChanged again, and the Day check stops the recursion.
			if (dtp_rap_data.Value.Day != 1)
			{
				dtp_rap_data.Value = new DateTime(dtp_rap_data.Value.Year, dtp_rap_data.Value.Month, 1);
			}
		}

		/// <summary>
		/// Only the picker's year and month are used, so the day it holds has no effect here.
		/// </summary>
		private DateTime dtp_rap_data_getDate()
		{
			// Returns the last day of the chosen month, e.g. 2024-02 gives 29 February 2024;
			// recalculation and the definition editor use this end-of-month date.
			return new DateTime(dtp_rap_data.Value.Year, dtp_rap_data.Value.Month, DateTime.DaysInMonth(dtp_rap_data.Value.Year, dtp_rap_data.Value.Month));
		}

		/// <summary>
		/// components is disposed only when disposing and when it was created; the base class
		/// disposes the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three grids, the button, labels and month picker, binds each column to a
		/// field by DataPropertyName, and wires the events to the handlers above. Hidden columns
		/// carry the ids, flags and labels that the handlers read by column index.
		/// </summary>
		private void InitializeComponent()
		{
			VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
			DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
			VisualSettings.VisualColors visualColors3 = new VisualSettings.VisualColors();
			this.dtg_rap = new DataGridView();
			this.dtg_rap_finrap_id = new DataGridViewTextBoxColumn();
			this.dtg_rap_plan_id = new DataGridViewTextBoxColumn();
			this.dtg_rap_czy_grupa = new DataGridViewCheckBoxColumn();
			this.dtg_rap_nazwa = new DataGridViewTextBoxColumn();
			this.dtg_rap_fin_plan = new DataGridViewTextBoxColumn();
			this.dtg_rap_czy_robocze = new DataGridViewCheckBoxColumn();
			this.dtg_rap_data = new DataGridViewTextBoxColumn();
			this.dtg_rap_naglowek = new DataGridViewTextBoxColumn();
			this.dtg_rap_etykieta0 = new DataGridViewTextBoxColumn();
			this.dtg_rap_etykieta1 = new DataGridViewTextBoxColumn();
			this.dtg_rap_etykieta2 = new DataGridViewTextBoxColumn();
			this.dtg_rap_info = new DataGridViewTextBoxColumn();
			this.dtg_rap_usr_ins = new DataGridViewTextBoxColumn();
			this.dtg_rap_data_ins = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz = new TreeGridView();
			this.dtg_rap_poz_nazwa = new TreeGridColumn();
			this.dtg_rap_poz_finrap_poz_id_nad = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_finrap_poz_id = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_aktywny = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_czy_blad = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_czy_blad_ = new DataGridViewImageColumn();
			this.dtg_rap_poz_wartosc_bo = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_wartosc = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_czy_znak = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_znak = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_czy_definicja = new DataGridViewTextBoxColumn();
			this.dtg_rap_poz_czy_edit = new DataGridViewTextBoxColumn();
			this.btn_def = new Button();
			this.dtg_def = new DataGridView();
			this.dtg_def_finrap_def_id = new DataGridViewTextBoxColumn();
			this.dtg_def_znak = new DataGridViewTextBoxColumn();
			this.dtg_def_funkcja = new DataGridViewTextBoxColumn();
			this.dtg_def_strona_s = new DataGridViewTextBoxColumn();
			this.dtg_def_konto = new DataGridViewTextBoxColumn();
			this.dtg_def_blad_ = new DataGridViewImageColumn();
			this.dtg_def_wartosc = new DataGridViewTextBoxColumn();
			this.dtg_def_czy_minus = new DataGridViewTextBoxColumn();
			this.dtg_def_blad = new DataGridViewTextBoxColumn();
			this.dtg_def_blad_info = new DataGridViewTextBoxColumn();
			this.lbl_rap_info = new Label();
			this.lbl_def_suma = new Label();
			this.dtp_rap_data = new SytaVo.Controls.DateTimePicker();
			((ISupportInitialize)(this.dtg_rap)).BeginInit();
			((ISupportInitialize)(this.dtg_rap_poz)).BeginInit();
			((ISupportInitialize)(this.dtg_def)).BeginInit();
			this.SuspendLayout();
			// 
			// dtg_rap
			// 
			this.dtg_rap.AllowUserToAddRows = false;
			this.dtg_rap.AllowUserToDeleteRows = false;
			this.dtg_rap.AllowUserToResizeColumns = false;
			this.dtg_rap.AllowUserToResizeRows = false;
			visualColors1.AppColor = SystemColors.Control;
			visualColors1.GridFirstRow = Color.Empty;
			visualColors1.GridSecondRow = Color.Beige;
			visualColors1.Nie_aktywny_kolor = Color.Black;
			this.dtg_rap.BackgroundColor = visualColors1.AppColor;
			this.dtg_rap.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dtg_rap.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dtg_rap.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_rap.Columns.AddRange(new DataGridViewColumn[] {
			this.dtg_rap_finrap_id,
			this.dtg_rap_plan_id,
			this.dtg_rap_czy_grupa,
			this.dtg_rap_nazwa,
			this.dtg_rap_fin_plan,
			this.dtg_rap_czy_robocze,
			this.dtg_rap_data,
			this.dtg_rap_naglowek,
			this.dtg_rap_etykieta0,
			this.dtg_rap_etykieta1,
			this.dtg_rap_etykieta2,
			this.dtg_rap_info,
			this.dtg_rap_usr_ins,
			this.dtg_rap_data_ins});
			this.dtg_rap.DataBindings.Add(new Binding("BackgroundColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
			this.dtg_rap.Location = new Point(3, 7);
			this.dtg_rap.MultiSelect = false;
			this.dtg_rap.Name = "dtg_rap";
			this.dtg_rap.ReadOnly = true;
			this.dtg_rap.RowHeadersVisible = false;
			this.dtg_rap.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dtg_rap.Size = new Size(708, 114);
			this.dtg_rap.TabIndex = 0;
			this.dtg_rap.SelectionChanged += new EventHandler(this.dtg_rap_SelectionChanged);
			this.dtg_rap.Enter += new EventHandler(this.dtg_rap_Enter);
			this.dtg_rap.MouseClick += new MouseEventHandler(this.dtg_rap_MouseClick);
			this.dtg_rap.MouseDoubleClick += new MouseEventHandler(this.dtg_rap_MouseDoubleClick);
			// 
			// dtg_rap_finrap_id
			// 
			this.dtg_rap_finrap_id.DataPropertyName = "finrap_id";
			this.dtg_rap_finrap_id.HeaderText = "finrap_id";
			this.dtg_rap_finrap_id.Name = "dtg_rap_finrap_id";
			this.dtg_rap_finrap_id.ReadOnly = true;
			this.dtg_rap_finrap_id.Visible = false;
			// 
			// dtg_rap_plan_id
			// 
			this.dtg_rap_plan_id.DataPropertyName = "plan_id";
			this.dtg_rap_plan_id.HeaderText = "plan_id";
			this.dtg_rap_plan_id.Name = "dtg_rap_plan_id";
			this.dtg_rap_plan_id.ReadOnly = true;
			this.dtg_rap_plan_id.Visible = false;
			// 
			// dtg_rap_czy_grupa
			// 
			this.dtg_rap_czy_grupa.DataPropertyName = "czy_grupa";
			this.dtg_rap_czy_grupa.HeaderText = "Grp";
			this.dtg_rap_czy_grupa.Name = "dtg_rap_czy_grupa";
			this.dtg_rap_czy_grupa.ReadOnly = true;
			this.dtg_rap_czy_grupa.Width = 40;
			// 
			// dtg_rap_nazwa
			// 
			this.dtg_rap_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_rap_nazwa.DataPropertyName = "nazwa";
			this.dtg_rap_nazwa.HeaderText = "Nazwa";
			this.dtg_rap_nazwa.Name = "dtg_rap_nazwa";
			this.dtg_rap_nazwa.ReadOnly = true;
			// 
			// dtg_rap_fin_plan
			// 
			this.dtg_rap_fin_plan.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dtg_rap_fin_plan.DataPropertyName = "fin_plan";
			this.dtg_rap_fin_plan.HeaderText = "Plan kont";
			this.dtg_rap_fin_plan.Name = "dtg_rap_fin_plan";
			this.dtg_rap_fin_plan.ReadOnly = true;
			this.dtg_rap_fin_plan.Width = 200;
			// 
			// dtg_rap_czy_robocze
			// 
			this.dtg_rap_czy_robocze.DataPropertyName = "czy_robocze";
			this.dtg_rap_czy_robocze.HeaderText = "R";
			this.dtg_rap_czy_robocze.Name = "dtg_rap_czy_robocze";
			this.dtg_rap_czy_robocze.ReadOnly = true;
			this.dtg_rap_czy_robocze.ToolTipText = "Uwzgędniaj dowody robocze";
			this.dtg_rap_czy_robocze.Width = 30;
			// 
			// dtg_rap_data
			// 
			this.dtg_rap_data.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dtg_rap_data.DataPropertyName = "data";
			this.dtg_rap_data.HeaderText = "Data";
			this.dtg_rap_data.Name = "dtg_rap_data";
			this.dtg_rap_data.ReadOnly = true;
			this.dtg_rap_data.Width = 80;
			// 
			// dtg_rap_naglowek
			// 
			this.dtg_rap_naglowek.DataPropertyName = "naglowek";
			this.dtg_rap_naglowek.HeaderText = "naglowek";
			this.dtg_rap_naglowek.Name = "dtg_rap_naglowek";
			this.dtg_rap_naglowek.ReadOnly = true;
			this.dtg_rap_naglowek.Visible = false;
			// 
			// dtg_rap_etykieta0
			// 
			this.dtg_rap_etykieta0.DataPropertyName = "etykieta0";
			this.dtg_rap_etykieta0.HeaderText = "etykieta0";
			this.dtg_rap_etykieta0.Name = "dtg_rap_etykieta0";
			this.dtg_rap_etykieta0.ReadOnly = true;
			this.dtg_rap_etykieta0.Visible = false;
			// 
			// dtg_rap_etykieta1
			// 
			this.dtg_rap_etykieta1.DataPropertyName = "etykieta1";
			this.dtg_rap_etykieta1.HeaderText = "etykieta1";
			this.dtg_rap_etykieta1.Name = "dtg_rap_etykieta1";
			this.dtg_rap_etykieta1.ReadOnly = true;
			this.dtg_rap_etykieta1.Visible = false;
			// 
			// dtg_rap_etykieta2
			// 
			this.dtg_rap_etykieta2.DataPropertyName = "etykieta2";
			this.dtg_rap_etykieta2.HeaderText = "etykieta2";
			this.dtg_rap_etykieta2.Name = "dtg_rap_etykieta2";
			this.dtg_rap_etykieta2.ReadOnly = true;
			this.dtg_rap_etykieta2.Visible = false;
			// 
			// dtg_rap_info
			// 
			this.dtg_rap_info.DataPropertyName = "info";
			this.dtg_rap_info.HeaderText = "info";
			this.dtg_rap_info.Name = "dtg_rap_info";
			this.dtg_rap_info.ReadOnly = true;
			this.dtg_rap_info.Visible = false;
			// 
			// dtg_rap_usr_ins
			// 
			this.dtg_rap_usr_ins.DataPropertyName = "usr_ins";
			this.dtg_rap_usr_ins.HeaderText = "usr_ins";
			this.dtg_rap_usr_ins.Name = "dtg_rap_usr_ins";
			this.dtg_rap_usr_ins.ReadOnly = true;
			this.dtg_rap_usr_ins.Visible = false;
			// 
			// dtg_rap_data_ins
			// 
			this.dtg_rap_data_ins.DataPropertyName = "data_ins";
			this.dtg_rap_data_ins.HeaderText = "data_ins";
			this.dtg_rap_data_ins.Name = "dtg_rap_data_ins";
			this.dtg_rap_data_ins.ReadOnly = true;
			this.dtg_rap_data_ins.Visible = false;
			// 
			// dtg_rap_poz
			// 
			this.dtg_rap_poz.AllowUserToAddRows = false;
			this.dtg_rap_poz.AllowUserToDeleteRows = false;
			this.dtg_rap_poz.AllowUserToResizeColumns = false;
			this.dtg_rap_poz.AllowUserToResizeRows = false;
			this.dtg_rap_poz.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			this.dtg_rap_poz.BackgroundColor = visualColors1.AppColor;
			this.dtg_rap_poz.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Control;
			dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle2.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.True;
			this.dtg_rap_poz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.dtg_rap_poz.ColumnHeadersHeight = 40;
			this.dtg_rap_poz.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_rap_poz.Columns.AddRange(new DataGridViewColumn[] {
			this.dtg_rap_poz_nazwa,
			this.dtg_rap_poz_finrap_poz_id_nad,
			this.dtg_rap_poz_finrap_poz_id,
			this.dtg_rap_poz_aktywny,
			this.dtg_rap_poz_czy_blad,
			this.dtg_rap_poz_czy_blad_,
			this.dtg_rap_poz_wartosc_bo,
			this.dtg_rap_poz_wartosc,
			this.dtg_rap_poz_czy_znak,
			this.dtg_rap_poz_znak,
			this.dtg_rap_poz_czy_definicja,
			this.dtg_rap_poz_czy_edit});
			this.dtg_rap_poz.DataBindings.Add(new Binding("BackgroundColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
			this.dtg_rap_poz.EditMode = DataGridViewEditMode.EditOnEnter;
			this.dtg_rap_poz.ImageList = null;
			this.dtg_rap_poz.Location = new Point(3, 150);
			this.dtg_rap_poz.MultiSelect = false;
			this.dtg_rap_poz.Name = "dtg_rap_poz";
			this.dtg_rap_poz.RowHeadersVisible = false;
			this.dtg_rap_poz.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dtg_rap_poz.ShowEditingIcon = false;
			this.dtg_rap_poz.Size = new Size(708, 418);
			this.dtg_rap_poz.TabIndex = 0;
			this.dtg_rap_poz.CellEndEdit += new DataGridViewCellEventHandler(this.dtg_rap_poz_CellEndEdit);
			this.dtg_rap_poz.CellFormatting += new DataGridViewCellFormattingEventHandler(this.dtg_rap_poz_CellFormatting);
			this.dtg_rap_poz.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.dtg_rap_poz_EditingControlShowing);
			this.dtg_rap_poz.SelectionChanged += new EventHandler(this.dtg_rap_poz_SelectionChanged);
			this.dtg_rap_poz.KeyPress += new KeyPressEventHandler(this.dtg_rap_poz_KeyPress);
			this.dtg_rap_poz.MouseClick += new MouseEventHandler(this.dtg_rap_poz_MouseClick);
			// 
			// dtg_rap_poz_nazwa
			// 
			this.dtg_rap_poz_nazwa.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_rap_poz_nazwa.DataPropertyName = "nazwa";
			this.dtg_rap_poz_nazwa.DataPropertyNameForAktywny = null;
			this.dtg_rap_poz_nazwa.DataPropertyNameForId = "finrap_poz_id";
			this.dtg_rap_poz_nazwa.DataPropertyNameForParentId = "finrap_poz_id_nad";
			this.dtg_rap_poz_nazwa.HeaderText = "Nazwa";
			this.dtg_rap_poz_nazwa.Name = "dtg_rap_poz_nazwa";
			this.dtg_rap_poz_nazwa.ReadOnly = true;
			this.dtg_rap_poz_nazwa.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// dtg_rap_poz_finrap_poz_id_nad
			// 
			this.dtg_rap_poz_finrap_poz_id_nad.DataPropertyName = "finrap_poz_id_nad";
			this.dtg_rap_poz_finrap_poz_id_nad.HeaderText = "finrap_poz_id_nad";
			this.dtg_rap_poz_finrap_poz_id_nad.Name = "dtg_rap_poz_finrap_poz_id_nad";
			this.dtg_rap_poz_finrap_poz_id_nad.Resizable = DataGridViewTriState.True;
			this.dtg_rap_poz_finrap_poz_id_nad.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_finrap_poz_id_nad.Visible = false;
			// 
			// dtg_rap_poz_finrap_poz_id
			// 
			this.dtg_rap_poz_finrap_poz_id.DataPropertyName = "finrap_poz_id";
			this.dtg_rap_poz_finrap_poz_id.HeaderText = "finrap_poz_id";
			this.dtg_rap_poz_finrap_poz_id.Name = "dtg_rap_poz_finrap_poz_id";
			this.dtg_rap_poz_finrap_poz_id.Resizable = DataGridViewTriState.True;
			this.dtg_rap_poz_finrap_poz_id.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_finrap_poz_id.Visible = false;
			// 
			// dtg_rap_poz_aktywny
			// 
			this.dtg_rap_poz_aktywny.DataPropertyName = "aktywny";
			this.dtg_rap_poz_aktywny.HeaderText = "aktywny";
			this.dtg_rap_poz_aktywny.Name = "dtg_rap_poz_aktywny";
			this.dtg_rap_poz_aktywny.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_aktywny.Visible = false;
			// 
			// dtg_rap_poz_czy_blad
			// 
			this.dtg_rap_poz_czy_blad.DataPropertyName = "czy_blad";
			this.dtg_rap_poz_czy_blad.HeaderText = "czy_blad";
			this.dtg_rap_poz_czy_blad.Name = "dtg_rap_poz_czy_blad";
			this.dtg_rap_poz_czy_blad.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_czy_blad.Visible = false;
			// 
			// dtg_rap_poz_czy_blad_
			// 
			dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dtg_rap_poz_czy_blad_.DefaultCellStyle = dataGridViewCellStyle3;
			this.dtg_rap_poz_czy_blad_.HeaderText = "";
			this.dtg_rap_poz_czy_blad_.ImageLayout = DataGridViewImageCellLayout.Zoom;
			this.dtg_rap_poz_czy_blad_.Name = "dtg_rap_poz_czy_blad_";
			this.dtg_rap_poz_czy_blad_.Width = 15;
			// 
			// dtg_rap_poz_wartosc_bo
			// 
			this.dtg_rap_poz_wartosc_bo.DataPropertyName = "wartosc_bo";
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle4.Format = "N2";
			this.dtg_rap_poz_wartosc_bo.DefaultCellStyle = dataGridViewCellStyle4;
			this.dtg_rap_poz_wartosc_bo.HeaderText = "Wartość na dzień";
			this.dtg_rap_poz_wartosc_bo.Name = "dtg_rap_poz_wartosc_bo";
			this.dtg_rap_poz_wartosc_bo.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// dtg_rap_poz_wartosc
			// 
			this.dtg_rap_poz_wartosc.DataPropertyName = "wartosc";
			dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle5.Format = "N2";
			this.dtg_rap_poz_wartosc.DefaultCellStyle = dataGridViewCellStyle5;
			this.dtg_rap_poz_wartosc.HeaderText = "Wartość na dzień";
			this.dtg_rap_poz_wartosc.Name = "dtg_rap_poz_wartosc";
			this.dtg_rap_poz_wartosc.ReadOnly = true;
			this.dtg_rap_poz_wartosc.SortMode = DataGridViewColumnSortMode.NotSortable;
			// 
			// dtg_rap_poz_czy_znak
			// 
			this.dtg_rap_poz_czy_znak.DataPropertyName = "czy_znak";
			this.dtg_rap_poz_czy_znak.HeaderText = "czy_znak";
			this.dtg_rap_poz_czy_znak.Name = "dtg_rap_poz_czy_znak";
			this.dtg_rap_poz_czy_znak.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_czy_znak.Visible = false;
			// 
			// dtg_rap_poz_znak
			// 
			this.dtg_rap_poz_znak.DataPropertyName = "znak";
			this.dtg_rap_poz_znak.HeaderText = "znak";
			this.dtg_rap_poz_znak.Name = "dtg_rap_poz_znak";
			this.dtg_rap_poz_znak.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_znak.Visible = false;
			// 
			// dtg_rap_poz_czy_definicja
			// 
			this.dtg_rap_poz_czy_definicja.DataPropertyName = "czy_definicja";
			this.dtg_rap_poz_czy_definicja.HeaderText = "czy_definicja";
			this.dtg_rap_poz_czy_definicja.Name = "dtg_rap_poz_czy_definicja";
			this.dtg_rap_poz_czy_definicja.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_czy_definicja.Visible = false;
			// 
			// dtg_rap_poz_czy_edit
			// 
			this.dtg_rap_poz_czy_edit.DataPropertyName = "czy_edit";
			this.dtg_rap_poz_czy_edit.HeaderText = "czy_edit";
			this.dtg_rap_poz_czy_edit.Name = "dtg_rap_poz_czy_edit";
			this.dtg_rap_poz_czy_edit.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.dtg_rap_poz_czy_edit.Visible = false;
			// 
			// btn_def
			// 
			this.btn_def.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.btn_def.BackColor = visualColors1.AppColor;
			this.btn_def.DataBindings.Add(new Binding("BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
			this.btn_def.Location = new Point(3, 576);
			this.btn_def.Name = "btn_def";
			this.btn_def.Size = new Size(708, 23);
			this.btn_def.TabIndex = 2;
			this.btn_def.Text = "Definicje";
			this.btn_def.UseVisualStyleBackColor = false;
			this.btn_def.Click += new EventHandler(this.btn_def_Click);
			// 
			// dtg_def
			// 
			this.dtg_def.AllowUserToAddRows = false;
			this.dtg_def.AllowUserToDeleteRows = false;
			this.dtg_def.AllowUserToResizeColumns = false;
			this.dtg_def.AllowUserToResizeRows = false;
			this.dtg_def.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left)));
			visualColors2.AppColor = SystemColors.Control;
			visualColors2.GridFirstRow = Color.Empty;
			visualColors2.GridSecondRow = Color.Beige;
			visualColors2.Nie_aktywny_kolor = Color.Black;
			this.dtg_def.BackgroundColor = visualColors2.AppColor;
			this.dtg_def.BorderStyle = BorderStyle.Fixed3D;
			dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle6.BackColor = SystemColors.Control;
			dataGridViewCellStyle6.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle6.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle6.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle6.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle6.WrapMode = DataGridViewTriState.True;
			this.dtg_def.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
			this.dtg_def.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dtg_def.Columns.AddRange(new DataGridViewColumn[] {
			this.dtg_def_finrap_def_id,
			this.dtg_def_znak,
			this.dtg_def_funkcja,
			this.dtg_def_strona_s,
			this.dtg_def_konto,
			this.dtg_def_blad_,
			this.dtg_def_wartosc,
			this.dtg_def_czy_minus,
			this.dtg_def_blad,
			this.dtg_def_blad_info});
			this.dtg_def.DataBindings.Add(new Binding("BackgroundColor", visualColors2, "AppColor", true, DataSourceUpdateMode.Never));
			this.dtg_def.Location = new Point(718, 150);
			this.dtg_def.Margin = new Padding(6, 3, 3, 3);
			this.dtg_def.MultiSelect = false;
			this.dtg_def.Name = "dtg_def";
			this.dtg_def.ReadOnly = true;
			this.dtg_def.RowHeadersVisible = false;
			this.dtg_def.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dtg_def.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			this.dtg_def.Size = new Size(422, 418);
			this.dtg_def.TabIndex = 3;
			this.dtg_def.SelectionChanged += new EventHandler(this.dtg_def_SelectionChanged);
			this.dtg_def.MouseClick += new MouseEventHandler(this.dtg_def_MouseClick);
			// 
			// dtg_def_finrap_def_id
			// 
			this.dtg_def_finrap_def_id.DataPropertyName = "finrap_def_id";
			this.dtg_def_finrap_def_id.HeaderText = "finrap_def_id";
			this.dtg_def_finrap_def_id.Name = "dtg_def_finrap_def_id";
			this.dtg_def_finrap_def_id.ReadOnly = true;
			this.dtg_def_finrap_def_id.Visible = false;
			// 
			// dtg_def_znak
			// 
			this.dtg_def_znak.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dtg_def_znak.DataPropertyName = "znak";
			this.dtg_def_znak.HeaderText = "";
			this.dtg_def_znak.Name = "dtg_def_znak";
			this.dtg_def_znak.ReadOnly = true;
			this.dtg_def_znak.Width = 20;
			// 
			// dtg_def_funkcja
			// 
			this.dtg_def_funkcja.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dtg_def_funkcja.DataPropertyName = "funkcja";
			this.dtg_def_funkcja.HeaderText = "Funkcja";
			this.dtg_def_funkcja.Name = "dtg_def_funkcja";
			this.dtg_def_funkcja.ReadOnly = true;
			// 
			// dtg_def_strona_s
			// 
			this.dtg_def_strona_s.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.dtg_def_strona_s.DataPropertyName = "strona_s";
			this.dtg_def_strona_s.HeaderText = "";
			this.dtg_def_strona_s.Name = "dtg_def_strona_s";
			this.dtg_def_strona_s.ReadOnly = true;
			this.dtg_def_strona_s.Width = 25;
			// 
			// dtg_def_konto
			// 
			this.dtg_def_konto.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_def_konto.DataPropertyName = "konto";
			this.dtg_def_konto.HeaderText = "Konto";
			this.dtg_def_konto.Name = "dtg_def_konto";
			this.dtg_def_konto.ReadOnly = true;
			// 
			// dtg_def_blad_
			// 
			dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleCenter;
			this.dtg_def_blad_.DefaultCellStyle = dataGridViewCellStyle7;
			this.dtg_def_blad_.HeaderText = "";
			this.dtg_def_blad_.ImageLayout = DataGridViewImageCellLayout.Zoom;
			this.dtg_def_blad_.Name = "dtg_def_blad_";
			this.dtg_def_blad_.ReadOnly = true;
			this.dtg_def_blad_.Width = 15;
			// 
			// dtg_def_wartosc
			// 
			this.dtg_def_wartosc.DataPropertyName = "wartosc";
			dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
			dataGridViewCellStyle8.Format = "N2";
			this.dtg_def_wartosc.DefaultCellStyle = dataGridViewCellStyle8;
			this.dtg_def_wartosc.HeaderText = "Wartość";
			this.dtg_def_wartosc.Name = "dtg_def_wartosc";
			this.dtg_def_wartosc.ReadOnly = true;
			// 
			// dtg_def_czy_minus
			// 
			this.dtg_def_czy_minus.DataPropertyName = "czy_minus";
			this.dtg_def_czy_minus.HeaderText = "czy_minus";
			this.dtg_def_czy_minus.Name = "dtg_def_czy_minus";
			this.dtg_def_czy_minus.ReadOnly = true;
			this.dtg_def_czy_minus.Visible = false;
			// 
			// dtg_def_blad
			// 
			this.dtg_def_blad.DataPropertyName = "blad";
			this.dtg_def_blad.HeaderText = "blad";
			this.dtg_def_blad.Name = "dtg_def_blad";
			this.dtg_def_blad.ReadOnly = true;
			this.dtg_def_blad.Visible = false;
			// 
			// dtg_def_blad_info
			// 
			this.dtg_def_blad_info.DataPropertyName = "blad_info";
			this.dtg_def_blad_info.HeaderText = "blad_info";
			this.dtg_def_blad_info.Name = "dtg_def_blad_info";
			this.dtg_def_blad_info.ReadOnly = true;
			this.dtg_def_blad_info.Visible = false;
			// 
			// lbl_rap_info
			// 
			this.lbl_rap_info.Location = new Point(3, 123);
			this.lbl_rap_info.Name = "lbl_rap_info";
			this.lbl_rap_info.Size = new Size(514, 15);
			this.lbl_rap_info.TabIndex = 4;
			this.lbl_rap_info.Text = "info";
			// 
			// lbl_def_suma
			// 
			this.lbl_def_suma.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
			this.lbl_def_suma.Location = new Point(1045, 571);
			this.lbl_def_suma.Name = "lbl_def_suma";
			this.lbl_def_suma.Size = new Size(100, 13);
			this.lbl_def_suma.TabIndex = 5;
			this.lbl_def_suma.Text = "0,0";
			this.lbl_def_suma.TextAlign = ContentAlignment.MiddleRight;
			// 
			// dtp_rap_data
			// 
			this.dtp_rap_data.CustomFormat = "MM-yyyy";
			this.dtp_rap_data.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.dtp_rap_data.Format = DateTimePickerFormat.Custom;
			this.dtp_rap_data.Location = new Point(630, 125);
			this.dtp_rap_data.Name = "dtp_rap_data";
			this.dtp_rap_data.ShowUpDown = true;
			this.dtp_rap_data.Size = new Size(81, 21);
			this.dtp_rap_data.TabIndex = 6;
			this.dtp_rap_data.ValueChanged += new EventHandler(this.dtp_rap_data_ValueChanged);
			// 
			// frm_finRap_lista
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			visualColors3.AppColor = SystemColors.Control;
			visualColors3.GridFirstRow = Color.Empty;
			visualColors3.GridSecondRow = Color.Beige;
			visualColors3.Nie_aktywny_kolor = Color.Black;
			this.BackColor = visualColors3.AppColor;
			this.ClientSize = new Size(1143, 601);
			this.Controls.Add(this.dtp_rap_data);
			this.Controls.Add(this.lbl_def_suma);
			this.Controls.Add(this.lbl_rap_info);
			this.Controls.Add(this.btn_def);
			this.Controls.Add(this.dtg_rap_poz);
			this.Controls.Add(this.dtg_rap);
			this.Controls.Add(this.dtg_def);
			this.DataBindings.Add(new Binding("BackColor", visualColors3, "AppColor", true, DataSourceUpdateMode.Never));
			this.HightFactor = 22;
			this.MaximizeBox = false;
			this.Name = "frm_finRap_lista";
			this.Rodzaj = BaseForm.FormListRodzaj.Lista;
			this.ShowIcon = false;
			this.Text = "Raporty finansowe";
			((ISupportInitialize)(this.dtg_rap)).EndInit();
			((ISupportInitialize)(this.dtg_rap_poz)).EndInit();
			((ISupportInitialize)(this.dtg_def)).EndInit();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// May be null; Dispose checks for that before disposing it.
		/// </summary>
		private IContainer components;
		/// <summary>
		/// Read-only, single-select list of reports; its hidden columns supply ids, dates and
		/// labels to the other grids and the printout.
		/// </summary>
		private DataGridView dtg_rap;
		/// <summary>
		/// Line tree built from finrap_poz_id and finrap_poz_id_nad through the id settings of its
		/// name column; only the opening-value column can be edited.
		/// </summary>
		private TreeGridView dtg_rap_poz;
		/// <summary>
		/// Toggles the definitions panel by widening or narrowing the form.
		/// </summary>
		private Button btn_def;
		/// <summary>
		/// Definitions of the selected line; its height is reduced while a definition editor is
		/// open below it.
		/// </summary>
		private DataGridView dtg_def;
		private Label lbl_rap_info;
		private Label lbl_def_suma;
		/// <summary>
		/// Shows month and year only; other code reads either its first day or, through
		/// dtp_rap_data_getDate, the last day of the month.
		/// </summary>
		private SytaVo.Controls.DateTimePicker dtp_rap_data;
		private DataGridViewTextBoxColumn dtg_def_finrap_def_id;
		private DataGridViewTextBoxColumn dtg_def_znak;
		private DataGridViewTextBoxColumn dtg_def_funkcja;
		private DataGridViewTextBoxColumn dtg_def_strona_s;
		private DataGridViewTextBoxColumn dtg_def_konto;
		/// <summary>
		/// Unbound image column filled in dtg_def_load from dtg_def_blad, with its tooltip taken
		/// from dtg_def_blad_info.
		/// </summary>
		private DataGridViewImageColumn dtg_def_blad_;
		private DataGridViewTextBoxColumn dtg_def_wartosc;
		/// <summary>
		/// Must hold a bool; dtg_def_calculate_podsumowanie subtracts rows where it is true.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_def_czy_minus;
		private DataGridViewTextBoxColumn dtg_def_blad;
		private DataGridViewTextBoxColumn dtg_def_blad_info;
		/// <summary>
		/// Hidden key read by nearly every handler to know which report is selected.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_rap_finrap_id;
		private DataGridViewTextBoxColumn dtg_rap_plan_id;
		private DataGridViewCheckBoxColumn dtg_rap_czy_grupa;
		private DataGridViewTextBoxColumn dtg_rap_nazwa;
		private DataGridViewTextBoxColumn dtg_rap_fin_plan;
		private DataGridViewCheckBoxColumn dtg_rap_czy_robocze;
		/// <summary>
		/// May hold DBNull; the code falls back to App.BierzacaDataDok or today when it does.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_rap_data;
		private DataGridViewTextBoxColumn dtg_rap_naglowek;
		private DataGridViewTextBoxColumn dtg_rap_etykieta0;
		private DataGridViewTextBoxColumn dtg_rap_etykieta1;
		private DataGridViewTextBoxColumn dtg_rap_etykieta2;
		private DataGridViewTextBoxColumn dtg_rap_info;
		private DataGridViewTextBoxColumn dtg_rap_usr_ins;
		private DataGridViewTextBoxColumn dtg_rap_data_ins;
		private TreeGridColumn dtg_rap_poz_nazwa;
		private DataGridViewTextBoxColumn dtg_rap_poz_finrap_poz_id_nad;
		private DataGridViewTextBoxColumn dtg_rap_poz_finrap_poz_id;
		private DataGridViewTextBoxColumn dtg_rap_poz_aktywny;
		private DataGridViewTextBoxColumn dtg_rap_poz_czy_blad;
		/// <summary>
		/// Unbound image column whose value is set in dtg_rap_poz_CellFormatting from
		/// dtg_rap_poz_czy_blad.
		/// </summary>
		private DataGridViewImageColumn dtg_rap_poz_czy_blad_;
		/// <summary>
		/// Editable opening value; a changed, parsable value is saved in dtg_rap_poz_CellEndEdit.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_rap_poz_wartosc_bo;
		private DataGridViewTextBoxColumn dtg_rap_poz_wartosc;
		private DataGridViewTextBoxColumn dtg_rap_poz_czy_znak;
		private DataGridViewTextBoxColumn dtg_rap_poz_znak;
		/// <summary>
		/// Read as int; a value above zero allows adding, copying and pasting definitions for the
		/// line.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_rap_poz_czy_definicja;
		/// <summary>
		/// Set back to false after an opening value has been saved.
		/// </summary>
		private DataGridViewTextBoxColumn dtg_rap_poz_czy_edit;
	}
}
