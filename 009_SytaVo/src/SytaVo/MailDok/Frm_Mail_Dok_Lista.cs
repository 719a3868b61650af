/*
 * Lists e-mail messages tied to documents and lets the user edit, preview, delete, send and open
 * attachments. Rows come from SQL.MailDok.pMailDok_lst, filtered by contractor and an optional
 * date range. Toolbar actions are overridden EventHandler properties that return null when the
 * current selection does not allow the action. A row whose data_wys cell holds a DateTime cannot
 * be edited, deleted or sent. After a change, dtg_lista_load is called with that message's id to
 * update one row, while id 0 rebinds the whole list.
 */
using SytaVo.Controls;
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;


namespace SytaVo.MailDok
{
	public partial class frm_mail_dok_lista : FormList
	{
		public override EventHandler RefreshItemClick
		{
			// Passing 0 makes dtg_lista_load rebind the whole grid instead of updating a single
			// row.
			get { return delegate { dtg_lista_load(0); }; }
		}

		public override EventHandler AddItemClick
		{
			get
			{
				return base.AddItemClick;
			}
		}

		public override EventHandler EditItemClick
		{
			get
			{
				// Edit is offered only for exactly one selected row whose send date is not a
				// DateTime; a null result also lets the double-click handler fall back to preview.
				if (dtg_lista.SelectedRows.Count == 1 && !(dtg_lista.SelectedRows[0].Cells[dtg_lista_data_wys.Index].Value is DateTime))
				{
					return delegate { Edytuj(dtg_lista.SelectedRows[0], false); };
				}
				else { return null; }
			}
		}

		public override EventHandler PreViewItemClick
		{
			get
			{
				// Preview is offered for any single selected row, sent or not, and passes true as
				// czy_podglad.
				if (dtg_lista.SelectedRows.Count == 1)
				{
					return delegate { Edytuj(dtg_lista.SelectedRows[0], true); };
				}
				else { return null; }
			}
		}

		public override EventHandler DellItemClick
		{
			get
			{
				// Same rule as editing: only one selected row whose send date is not a DateTime.
				if (dtg_lista.SelectedRows.Count == 1 && !(dtg_lista.SelectedRows[0].Cells[dtg_lista_data_wys.Index].Value is DateTime))
				{
					return delegate { usun(dtg_lista.SelectedRows[0]); };
				}
				else { return null; }
			}
		}

		public override Boolean CanAlokacja
		{
			get
			{
				return true;
			}
		}

		public override EventHandler TopMenuAllokacjaItemClick
		{
			get
			{
				// The maildok_id cell is unboxed to long, so it must hold an Int64; with no single
				// selection the base handler is used.
				if (dtg_lista.SelectedRows.Count == 1)
				{
					return delegate { ShowAlokacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_maildok_id.Index].Value); };
				}
				else { return base.TopMenuAllokacjaItemClick; }
			}
		}

		/// <summary>
		/// A null row gives id 0 to the edit form.
		/// </summary>
		private void Edytuj(DataGridViewRow row, Boolean czy_podglad)
		{
			Int64 maildok_id = 0;

			if (row != null)
			{
				maildok_id = (long)row.Cells[dtg_lista_maildok_id.Index].Value;
			}

			frm_mail_dok_edit oknoEdit = App.OknoGlowne.ShowMdiChildForm(new frm_mail_dok_edit(maildok_id, czy_podglad), this);
			// Removing the handler before adding it keeps it attached at most once, even if the
			// same form instance comes back again.
			oknoEdit.FormClosed -= oknoEdit_FormClosed;
			oknoEdit.FormClosed += new FormClosedEventHandler(oknoEdit_FormClosed);
		}

		void oknoEdit_FormClosed(object sender, FormClosedEventArgs e)
		{
			frm_mail_dok_edit oknoEdit = sender as frm_mail_dok_edit;

			// The list is reloaded only on an OK close, and only if it is still open; the edited
			// id takes the single-row path of dtg_lista_load.
			if (!IsDisposed && oknoEdit != null && oknoEdit.DialogResult == DialogResult.OK)
			{
				dtg_lista_load(oknoEdit.MailDok_id);
			}
		}

		private void usun(DataGridViewRow row)
		{
			if (MessageBox.Show("Czy usunąć wiadomość dla kontrahenta " + row.Cells[dtg_lista_kontrahent.Index].Value + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				System.Data.SqlClient.SqlTransaction tran = null;
				try
				{
					String komunikat = "";
					// The result starts at -255 so that a procedure that never sets it counts as
					// an unexpected error. Codes at or below -255 give a generic error, codes from
					// -254 to -100 roll back and show komunikat if one was given, and anything
					// above commits. For example, -150 with an empty komunikat rolls back and
					// shows the generic message.
					Int16 result = -255;

					this.Cursor = Cursors.WaitCursor;
					tran = App.SQLConnection.BeginTransaction();

					SQL.MailDok.pMailDok_del(App.SQLConnection, tran, (long)row.Cells[dtg_lista_maildok_id.Index].Value,
						PS_Usr.UsrId, PS_Usr.Nazwa,
						ref result, ref komunikat);

					this.Cursor = Cursors.Default;
					if (result <= -255)
					{
						tran.Rollback();
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else if (result <= -100)
					{
						tran.Rollback();
						if (String.IsNullOrEmpty(komunikat))
						{
							MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania dokumentu !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						else
						{
							MessageBox.Show(this, komunikat, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
					}
					else
					{
						tran.Commit();
						if (!String.IsNullOrEmpty(komunikat))
						{
							MessageBox.Show(this, komunikat, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
						}

						// Passing the deleted id makes dtg_lista_load take its single-row path
						// instead of rebinding the whole list.
						dtg_lista_load((long)row.Cells[dtg_lista_maildok_id.Index].Value);
					}
				}
				catch (Exception ex)
				{
					this.Cursor = Cursors.Default;
					// If BeginTransaction itself failed, tran is still null; the inner catch
					// swallows that so the error is still reported.
					try { tran.Rollback(); }
					catch { }
					App.OnError(this, "usuwania dokumentu", ex);
				}
			}
		}

		public void LoadData(long dokprz_id)
		{
			dtg_lista_load(dokprz_id);
		}

		public frm_mail_dok_lista()
		{
			InitializeComponent();
			// Only the designer columns appear; other columns of the bound DataTable are not added
			// to the grid.
			dtg_lista.AutoGenerateColumns = false;

			LinkLabelToDatagridview(dtg_lista, lbl_liczba, "wiadomości");
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// Set dates
			dtp_filtr_data_do.Value = App.BierzacaDataDok;
			// The range runs from the first day of the current document month to the current
			// document date; day 17 gives days 1 to 17.
			dtp_filtr_data_od.Value = new DateTime(App.BierzacaDataDok.Year, App.BierzacaDataDok.Month, 1);

			// update filters
			chb_filtr_data_dok_CheckedChanged(this, EventArgs.Empty);
			Application.DoEvents();
			dtg_lista_load(0);

			// Top Items
			OnTopMenuItemsChanged();
		}

		private void chb_filtr_data_dok_CheckedChanged(object sender, EventArgs e)
		{
			dtp_filtr_data_od.Enabled = chb_filtr_data_dok.Checked;
			dtp_filtr_data_do.Enabled = chb_filtr_data_dok.Checked;
		}

		private void dtg_lista_filtr_FiltrChange(object sender, GridFiltrChangedEventArgs e)
		{
		}

		private void dtg_lista_load(long maildok_id)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				// Both dates are used only while the checkbox is checked, and their time parts are
				// dropped. The true flag used in btn_zalacznik_Click returns the zalacznik bytes,
				// and this call passes false instead.
				DataTable dt = SQL.MailDok.pMailDok_lst(App.SQLConnection, null,
					maildok_id,
					false,
					cmb_filtr_kontrahent.SelectedItemID,
					chb_filtr_data_dok.Checked ? dtp_filtr_data_od.Value.Date : (DateTime?)null,
					chb_filtr_data_dok.Checked ? dtp_filtr_data_do.Value.Date : (DateTime?)null,
					PS_Usr.UsrId);

				if (maildok_id == 0)
					dtg_lista.DataSource = new BindingSource(dt, null);
				else
				{
					AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_maildok_id, maildok_id, dt, false);
					// Changing one row may not raise SelectionChanged, so the details panel is
					// refreshed by hand.
					dtg_lista_SelectionChanged(dtg_lista, null);
				}

				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych", ex);
			}
		}

		private void dtg_lista_SelectionChanged(object sender, EventArgs e)
		{
			// Edit and delete depend on the selection, so the top menu is refreshed first.
			OnTopMenuItemsChanged();
			if (dtg_lista.SelectedRows.Count == 1)
			{
				txt_tresc.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_tresc.Index].Value.ToString();
				txt_usr_ins.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_usr_ins.Index].Value.ToString();
				txt_data_ins.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_data_ins.Index].Value.ToString();
				txt_info_wys.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_info_wys.Index].Value.ToString();
				lbl_zalacznik.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_zalacznik_nazwa.Index].Value.ToString();

				this.btn_zalacznik.Image = Pliki.PlikObraz.GetImage(24, 24, dtg_lista.SelectedRows[0].Cells[dtg_lista_zalacznik_nazwa.Index].Value.ToString());
			}
			else
			{
				txt_tresc.Text = "";
				txt_usr_ins.Text = "";
				txt_data_ins.Text = "";
				txt_info_wys.Text = "";
				lbl_zalacznik.Text = "";
				this.btn_zalacznik.Image = null;
			}
		}

		private void dtg_lista_Enter(object sender, EventArgs e)
		{
		}

		private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == System.Windows.Forms.MouseButtons.Right && e.Clicks == 1)
			{
				DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

				if (hit.RowIndex >= 0)
				{
					// A right click on an unselected row replaces the selection, while a right
					// click on a selected row keeps a multi-row selection.
					if (dtg_lista.Rows[hit.RowIndex].Selected == false)
					{
						dtg_lista.ClearSelection();
					}

					dtg_lista.Rows[hit.RowIndex].Selected = true;
				}

				ContextMenuStrip hMenu = PrepareContextMenu();

				foreach (DataGridViewRow dr in dtg_lista.SelectedRows)
				{
					if (!(dr.Cells[dtg_lista_data_wys.Index].Value is DateTime))
					{
						if (hMenu.Items.Count > 0)
							hMenu.Items.Add(new ToolStripSeparator());

						// The break adds "Wyślij" at most once. When clicked, it collects the
						// unsent ids again at that moment. PrepareToSend runs once, and if it
						// fails nothing is sent. Each row is reloaded after its send, and the
						// first failed send stops the rest.
						hMenu.Items.Add("Wyślij", null, delegate
						{
							SQL.Typy.DDane ls = new SQL.Typy.DDane();
							foreach (DataGridViewRow d in dtg_lista.SelectedRows)
							{
								if (!(d.Cells[dtg_lista_data_wys.Index].Value is DateTime))
								{
									ls.Add((long)d.Cells[dtg_lista_maildok_id.Index].Value);
								}
							}
							Items.MailDok item = new Items.MailDok();
							try
							{
								item.PrepareToSend(this);
							}
							catch (Exception ex)
							{
								App.OnError(this, "pobierania parametrów wysyłki", ex);
								return;
							}
							foreach (SQL.Typy.DDane.Poz p in ls)
							{
								if (!item.Send(this, p.Dane_id))
								{
									dtg_lista_load(p.Dane_id);
									return;
								}
								dtg_lista_load(p.Dane_id);
							}
						});
						break;
					}
				}

				hMenu.Show(dtg_lista, e.Location);
			}
		}

		private void dtg_lista_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_dokument.Index)
			{
				// The obiekt_id cell is unboxed as Int64 and narrowed to Int16 before the cast to
				// SQL.Obiekt; the preview opens only for supported types.
				if (dtg_lista[dtg_lista_dokument_id.Index, e.RowIndex].Value is Int64 && App.OknoGlowne.IsSupportedPreviewForm((SQL.Obiekt)(Int16)(Int64)dtg_lista[dtg_lista_obiekt_id.Index, e.RowIndex].Value))
				{
					App.OknoGlowne.ShowSupportedPreviewForm((SQL.Obiekt)(Int16)(Int64)dtg_lista[dtg_lista_obiekt_id.Index, e.RowIndex].Value, (Int64)dtg_lista[dtg_lista_dokument_id.Index, e.RowIndex].Value);
				}
			}
		}

		private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);

			if (hit.RowIndex >= 0)
			{
				if (dtg_lista.Rows[hit.RowIndex].Selected == false)
				{
					dtg_lista.ClearSelection();
				}
				dtg_lista.Rows[hit.RowIndex].Selected = true;

				// Unsent rows open for editing; sent rows fall back to preview.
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

		private void btn_zalacznik_Click(object sender, EventArgs e)
		{
			if (dtg_lista.SelectedRows.Count == 1 && !String.IsNullOrEmpty(dtg_lista.SelectedRows[0].Cells[dtg_lista_zalacznik_nazwa.Index].Value.ToString()))
			{
				try
				{
					char[] invalid = System.IO.Path.GetInvalidFileNameChars();
					string path = dtg_lista.SelectedRows[0].Cells[dtg_lista_zalacznik_nazwa.Index].Value.ToString();

					// Replace swaps every copy of an invalid character, so "a:b:c.pdf" becomes
					// "a_b_c.pdf".
					for (int i = 0; i < path.Length; i++)
					{
						if (invalid.Contains(path[i]))
						{
							path = path.Replace(path[i], '_');
						}
					}

					path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), path);

					// The attachment bytes are fetched with the true flag. Any count other than
					// one row throws, and that error is only written to the debug log.
					DataTable dt = SQL.MailDok.pMailDok_lst(App.SQLConnection, null, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_maildok_id.Index].Value, true, 0, null, null, PS_Usr.UsrId);
					if (dt.Rows.Count != 1)
						throw new Exception();

					System.IO.File.WriteAllBytes(path, (byte[])dt.Rows[0]["zalacznik"]);

					System.Diagnostics.Process proc = new System.Diagnostics.Process();
					proc.StartInfo.FileName = path;
					proc.Start();

					// Proces_Exited is attached to both events to delete the temporary file.
					proc.Disposed += Proces_Exited;
					proc.Exited += Proces_Exited;
				}
				catch (Exception ex)
				{
					App.Debug("", ex, DebugLevel.Debug);
				}
			}
		}

		private void Proces_Exited(object sender, EventArgs e)
		{
			try
			{
				// Errors are ignored, for example while the file is still open in another program.
				System.IO.File.Delete((sender as System.Diagnostics.Process).StartInfo.FileName);
			}
			catch { }
		}
	}
}
