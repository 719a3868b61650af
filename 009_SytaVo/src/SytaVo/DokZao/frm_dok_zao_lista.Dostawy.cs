/*
 * Drives two toggled side grids for the selected document position (dtg_dostawa and dtg_zwrot) and
 * a second pair of grids (dtg_skl_rezerwacje and dtg_skl_dokmag), each switched by an owner-drawn
 * button with vertical text. Each grid loads from a stored procedure keyed by document id and
 * position id. Edits open an MDI child form that keeps this form disabled until it closes, then
 * reload the affected grids. A zwrot row is deleted inside a SQL transaction. The mouseOver flags
 * are set by the enter and leave handlers and read by the paint handlers, and
 * _suspendDatagridSelectionChanges is held true while several grids rebind.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using IReports;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;
using ZenriBex;
using miroTra.Classes;

namespace SytaVo.DokZao {
	public partial class frm_dok_zao_lista : SytaVo.Controls.FormList, IRaportForm, SytaVo.Controls.SysRunInterface, IObiektAtr
	{
		/// <summary>
		/// Toggles the dostawa grid; showing it hides the zwrot grid, so after a click on either
		/// button at most one of the two is visible. The other button is invalidated so its paint
		/// handler redraws it without the selection frame.
		/// </summary>
		private void btn_poz_dostawa_Click(object sender, EventArgs e)
		{
			dtg_dostawa.Visible = !dtg_dostawa.Visible;
			if(dtg_dostawa.Visible){
				dtg_zwrot.Visible = false;
				btn_poz_zwrot.Invalidate();
			}
		}
		/// <summary>
		/// Picks the visual-style state: Pressed while the button has mouse capture, Hot while the
		/// mouseOver flag is set, else Normal. Then it draws the background, a frame if the grid is
		/// shown, and centred vertical text.
		/// </summary>
		void btn_poz_dostawa_Paint(object sender, PaintEventArgs e)
		{
			Button btn = sender as Button;
			if(btn != null){
				var state = VisualStyleElement.Button.PushButton.Normal;
				if(btn.Capture){
					state = VisualStyleElement.Button.PushButton.Pressed;
				}else if(btn_poz_dostawa_mouseOver){
					state = VisualStyleElement.Button.PushButton.Hot;
				}
				var currentRenderer = new VisualStyleRenderer(state);
				currentRenderer.DrawBackground(e.Graphics, e.ClipRectangle);
				if(dtg_dostawa.Visible){
                    using (var pen = new Pen(Color.Black)) {
                        var rect = e.ClipRectangle;
                        // The frame is inset by the pen width; for example, a 30x120 clip at (0,0)
                        // becomes a 26x116 rectangle at (2,2), drawn with a 2-pixel pen.
                        int offset = 2;
                        pen.Width = offset;
                        rect.Offset(offset, offset);
                        rect.Width-= 2 * offset;
                        rect.Height-= 2 * offset;
                        e.Graphics.DrawRectangle(pen, rect);
                    }
                }
                var solidBrush = new SolidBrush(btn.ForeColor);
				var format = new StringFormat();
				// DirectionVertical lays the caption out top to bottom, so it fits a narrow, tall
				// button.
				format.FormatFlags = StringFormatFlags.DirectionVertical;
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(btn.Text, btn.Font, solidBrush, e.ClipRectangle, format);
				solidBrush.Dispose();
				
			}
		}
		/// <summary>
		/// Only sets the flag that the paint handler reads to choose the Hot state.
		/// </summary>
		void btn_poz_dostawa_MouseEnter(object sender, EventArgs e)
		{
		btn_poz_dostawa_mouseOver = true;
		}
		void btn_poz_dostawa_MouseLeave(object sender, EventArgs e)
		{
		btn_poz_dostawa_mouseOver = false;
		}
		/// <summary>
		/// Opens the edit form as an MDI child and disables this form. The FormClosed handler is
		/// the only place that re-enables it, and on OK it reloads just the dostawa grid for the
		/// same document and position.
		/// </summary>
		void dtg_dostawa_edit(long dokzao_id, long dokzao_poz_id, long dokzao_pozt_id, decimal ilosc){
			var okno = App.OknoGlowne.ShowMdiChildForm<frm_dok_zao_pozt_edit>(new frm_dok_zao_pozt_edit(dokzao_id, dokzao_poz_id, dokzao_pozt_id, ilosc), this);
			okno.FormClosed += (sender, e) => {
				Enabled = true;
				if(okno.DialogResult == DialogResult.OK){
					dtg_dostawa_load(dokzao_id, dokzao_poz_id);
				}
			};
			Enabled = false;
		}
		void dtg_dostawa_del(DataGridViewRow row, long dokspr_id, long dokspr_poz_id){
		}
		/// <summary>
		/// A position id of 0 clears the grid without a query. Otherwise the stored procedure runs
		/// with no transaction and a final argument of 0. The cursor is reset on both paths, and
		/// errors are reported through App.OnError rather than rethrown.
		/// </summary>
		void dtg_dostawa_load(long dokzao_id, long dokzao_poz_id)
		{
			Cursor = Cursors.WaitCursor;
			try {
				if(dokzao_poz_id == 0){
					dtg_dostawa.DataSource = null;
				}else{
					dtg_dostawa.DataSource = SytaVo.SQL.DokZao.pDokZao_lst_poz_tdost(App.SQLConnection, null, dokzao_id, dokzao_poz_id, 0);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception error) {
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania dostaw dokumentu", error);
			}
		}
		/// <summary>
		/// Rebuilds the top menu items and the report list, so both reflect the new selection.
		/// </summary>
		void dtg_dostawa_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			OnReportsChanged();
		}
		/// <summary>
		/// Any click focuses the grid. On a single right click, a row that is not yet selected
		/// replaces the current selection, while an already selected row keeps a multi-row
		/// selection. The menu is also shown when the click misses every row (RowIndex -1).
		/// </summary>
		void dtg_dostawa_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_dostawa.Select();
			if(e.Button == MouseButtons.Right && e.Clicks == 1){
				var dgt_hti = dtg_dostawa.HitTest(e.X, e.Y);
				if(dgt_hti.RowIndex >= 0){
					if(!dtg_dostawa.Rows[dgt_hti.RowIndex].Selected){
						dtg_dostawa.ClearSelection();
					}
					dtg_dostawa.Rows[dgt_hti.RowIndex].Selected = true;
				}
				var cm = PrepareContextMenu();
				cm.Show(dtg_dostawa, e.Location);
			}
		}
		void dtg_dostawa_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			// Row index -1 (the header) is excluded. EditItemClick wins over PreViewItemClick, and
			// nothing happens if neither has subscribers.
			if(e.Button == MouseButtons.Left && e.Clicks == 2 && e.RowIndex >= 0){
				if(EditItemClick != null){
					EditItemClick(this, e);
				}else if(PreViewItemClick != null){
					PreViewItemClick(this, e);
				}
			}
		}
		void dtg_dostawa_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		void dtg_dostawa_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			global::VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
		/// <summary>
		/// Works like the dostawa edit, but on OK it reloads the document list, its positions and
		/// the zwrot grid. _suspendDatagridSelectionChanges stays true while all three grids
		/// rebind.
		/// </summary>
		void dtg_zwrot_edit(long dokzao_id, long dokzao_poz_id, long dokzao_pozz_id, decimal ilosc){
			var okno = App.OknoGlowne.ShowMdiChildForm<frm_dok_zao_pozz_edit>(new frm_dok_zao_pozz_edit(dokzao_id, dokzao_poz_id, dokzao_pozz_id, ilosc), this);
			okno.FormClosed += (sender, e) => {
				Enabled = true;
				if(okno.DialogResult == DialogResult.OK){
					_suspendDatagridSelectionChanges = true;
					dtg_lista_load(dokzao_id);
					dtg_poz_load(new DDane(dokzao_id, ""));
					dtg_zwrot_load(dokzao_id, dokzao_poz_id);
					_suspendDatagridSelectionChanges = false;
				}
			};
			Enabled = false;
		}
		/// <summary>
		/// After confirmation, the ids are read from the first selected row of dtg_zwrot, not from
		/// the row argument.
		/// </summary>
		void dtg_zwrot_del(DataGridViewRow row){
			if (MessageBox.Show("Czy usunąć wybrany zwrot ?", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) {
				return;
			}
			SqlTransaction tran = null;
			try {
				var dokzao_id = (long) dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_id.Index].Value;
				var dokzao_poz_id = (long) dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_poz_id.Index].Value;
				var dokspo_id = (long) dtg_zwrot.SelectedRows[0].Cells[dtg_zwrot_dokzao_pozz_id.Index].Value;

				Cursor = Cursors.WaitCursor;
				// The deletion call passes the zwrot id negated (for example, 57 is sent as -57),
				// together with zero quantity, today's date, empty text and the user name. The id
				// and the result code come back through ref parameters.
				long dokzaoz_id = -dokspo_id;
				short ret = 0;
				string retS = "";
				tran = App.SQLConnection.BeginTransaction();
				DokZaoPozZ.pDokZaoPozZ(App.SQLConnection, tran, ref dokzaoz_id, dokzao_poz_id, 0, DateTime.Today, "", PS_Usr.Nazwa, ref ret, ref retS);
				Cursor = Cursors.Default;
				// A result of -100 or lower is a failure: it rolls back, shows retS (or a default
				// message if retS is empty), and returns without reloading. Higher results commit.
				// For example, ret -5 with a message first shows that message as information and
				// then commits.
				if (ret <= -100) {
					tran.Rollback();
					if (String.IsNullOrEmpty(retS)) {
						retS = "Wystąpił nieznany bład podczas usuwania zwrotu !";
					}
					MessageBox.Show(this, retS, "Usunięcie zwrotu", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				if (!String.IsNullOrEmpty(retS)) {
					MessageBox.Show(this, retS, "Usunięcie zwrotu", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				tran.Commit();
				// Reloads the list, the positions and the zwrot grid under the suspend flag, as
				// after an edit.
				_suspendDatagridSelectionChanges = true;
				dtg_lista_load(dokzao_id);
				dtg_poz_load(new DDane(dokzao_id, ""));
				dtg_zwrot_load(dokzao_id, dokzao_poz_id);
				_suspendDatagridSelectionChanges = false;
			}
			catch (Exception error) {
				// The rollback has its own try, so a failure there does not replace the original
				// error that is reported below.
				try {
					tran.Rollback();
				}
				catch {
				}
				Cursor = Cursors.Default;
				App.OnError(this, "usuwania zwrotu", error);
			}
		}
		/// <summary>
		/// Follows the same rules as dtg_dostawa_load: a position id of 0 clears the grid, and
		/// errors are reported rather than thrown.
		/// </summary>
		void dtg_zwrot_load(long dokzao_id, long dokzao_poz_id){
			Cursor = Cursors.WaitCursor;
			try {
				if(dokzao_poz_id == 0){
					dtg_zwrot.DataSource = null;
				}else{
					dtg_zwrot.DataSource = SytaVo.SQL.DokZao.pDokZao_lst_poz_zwot(App.SQLConnection, null, dokzao_id, dokzao_poz_id, 0);
				}
				Cursor = Cursors.Default;
			}
			catch (Exception error) {
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania zwrotów dokumentu", error);
			}
		}
		private void dtg_zwrot_SelectionChanged(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
			OnReportsChanged();
		}
		private void dtg_zwrot_MouseClick(object sender, MouseEventArgs e)
		{
			dtg_zwrot.Select();
			if(e.Button == MouseButtons.Right && e.Clicks == 1){
				var dgt_hti = dtg_zwrot.HitTest(e.X, e.Y);
				if(dgt_hti.RowIndex >= 0){
					if(!dtg_zwrot.Rows[dgt_hti.RowIndex].Selected){
						dtg_zwrot.ClearSelection();
					}
					dtg_zwrot.Rows[dgt_hti.RowIndex].Selected = true;
				}
				var cm = PrepareContextMenu();
				cm.Show(dtg_zwrot, e.Location);
			}
		}
		private void dtg_zwrot_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left && e.Clicks == 2 && e.RowIndex >= 0){
				if(EditItemClick != null){
					EditItemClick(this, e);
				}else if(PreViewItemClick != null){
					PreViewItemClick(this, e);
				}
			}
		}
		void dtg_zwrot_Enter(object sender, EventArgs e)
		{
			OnTopMenuItemsChanged();
		}
		void dtg_zwrot_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
		{
			global::VisualSettings.ExtendedGridRowPrePaint(sender, e);
		}
		/// <summary>
		/// Uses a border size of 2 while the zwrot grid is visible and 1 otherwise.
		/// </summary>
		void dtg_zwrot_VisibleChanged(object sender, EventArgs e)
		{
			btn_poz_zwrot.FlatAppearance.BorderSize = dtg_zwrot.Visible ? 2 : 1;
		}
		/// <summary>
		/// Mirrors the dostawa button: showing the zwrot grid hides the dostawa grid and repaints
		/// its button.
		/// </summary>
		void btn_poz_zwrot_Click(object sender, EventArgs e)
		{
			dtg_zwrot.Visible = !dtg_zwrot.Visible;
			if(dtg_zwrot.Visible){
				dtg_dostawa.Visible = false;
				btn_poz_dostawa.Invalidate();
			}
		}
		/// <summary>
		/// Uses the same state selection, frame inset and vertical text as btn_poz_dostawa_Paint,
		/// with the frame tied to dtg_zwrot.
		/// </summary>
		void btn_poz_zwrot_Paint(object sender, PaintEventArgs e)
		{
			Button btn = sender as Button;
			if(btn != null){
				var state = VisualStyleElement.Button.PushButton.Normal;
				if(btn.Capture){
					state = VisualStyleElement.Button.PushButton.Pressed;
				}else if(btn_poz_zwrot_mouseOver){
					state = VisualStyleElement.Button.PushButton.Hot;
				}
				var currentRenderer = new VisualStyleRenderer(state);
				currentRenderer.DrawBackground(e.Graphics, e.ClipRectangle);
				if(dtg_zwrot.Visible){
                    using (Pen pen = new Pen(Color.Black)) {
                        Rectangle rect = e.ClipRectangle;
                        var offset = 2;
                        pen.Width = offset;
                        rect.Offset(offset, offset);
                        rect.Width-= 2 * offset;
                        rect.Height-= 2 * offset;
                        e.Graphics.DrawRectangle(pen, rect);
                    }
                }
                var solidBrush = new SolidBrush(btn.ForeColor);
				var format = new StringFormat();
				format.FormatFlags = StringFormatFlags.DirectionVertical;
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(btn.Text, btn.Font, solidBrush, e.ClipRectangle, format);
				solidBrush.Dispose();
			}
		}
		private void btn_poz_zwrot_MouseEnter(object sender, EventArgs e)
		{
		btn_poz_zwrot_mouseOver = true;
		}
		private void btn_poz_zwrot_MouseLeave(object sender, EventArgs e)
		{
		btn_poz_zwrot_mouseOver = false;
		}

		/// <summary>
		/// This is not a toggle: it always shows the rezerwacje grid and hides dokmag, so repeated
		/// clicks leave the state unchanged.
		/// </summary>
		void btn_skl_partie_Click(object sender, EventArgs e)
		{
			dtg_skl_rezerwacje.Visible = true;
			dtg_skl_dokmag.Visible = !dtg_skl_rezerwacje.Visible;
		}
		/// <summary>
		/// Uses the same state selection and vertical text as the other paint handlers, but draws
		/// no frame.
		/// </summary>
		private void btn_skl_partie_Paint(object sender, PaintEventArgs e)
		{
			Button btn = sender as Button;
			if(btn != null){
				var state = VisualStyleElement.Button.PushButton.Normal;
				if(btn.Capture){
					state = VisualStyleElement.Button.PushButton.Pressed;
				}else if(btn_skl_partie_mouseOver){
					state = VisualStyleElement.Button.PushButton.Hot;
				}
				var currentRenderer = new VisualStyleRenderer(state);
				currentRenderer.DrawBackground(e.Graphics, e.ClipRectangle);
				var solidBrush = new SolidBrush(btn.ForeColor);
				StringFormat format = new StringFormat();
				format.FormatFlags = StringFormatFlags.DirectionVertical;
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(btn.Text, btn.Font, solidBrush, e.ClipRectangle, format);
				solidBrush.Dispose();
			}
		}
		private void btn_skl_partie_MouseEnter(object sender, EventArgs e)
		{
		btn_skl_partie_mouseOver = true;
		}
		private void btn_skl_partie_MouseLeave(object sender, EventArgs e)
		{
		btn_skl_partie_mouseOver = false;
		}
		/// <summary>
		/// This is also not a toggle: it always shows the dokmag grid and hides rezerwacje.
		/// </summary>
		void btn_skl_dokumenty_Click(object sender, EventArgs e)
		{
			dtg_skl_dokmag.Visible = true;
			dtg_skl_rezerwacje.Visible = !dtg_skl_dokmag.Visible;
		}
		private void btn_skl_dokumenty_Paint(object sender, PaintEventArgs e)
		{
			Button btn = sender as Button;
			if(btn != null){
				var state = VisualStyleElement.Button.PushButton.Normal;
				if(btn.Capture){
					state = VisualStyleElement.Button.PushButton.Pressed;
				}else if(btn_skl_dokumenty_mouseOver){
					state = VisualStyleElement.Button.PushButton.Hot;
				}
				var currentRenderer = new VisualStyleRenderer(state);
				currentRenderer.DrawBackground(e.Graphics, e.ClipRectangle);
				var solidBrush = new SolidBrush(btn.ForeColor);
				StringFormat format = new StringFormat();
				format.FormatFlags = StringFormatFlags.DirectionVertical;
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				e.Graphics.DrawString(btn.Text, btn.Font, solidBrush, e.ClipRectangle, format);
				solidBrush.Dispose();
			}
		}
		private void btn_skl_dokumenty_MouseEnter(object sender, EventArgs e)
		{
		btn_skl_dokumenty_mouseOver = true;
		}
		private void btn_skl_dokumenty_MouseLeave(object sender, EventArgs e)
		{
		btn_skl_dokumenty_mouseOver = false;
		}
		/// <summary>
		/// Disposes the components container only on an explicit Dispose (disposing true), then
		/// lets the base form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
