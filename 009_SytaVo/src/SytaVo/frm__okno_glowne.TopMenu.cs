/*
 * Keeps the main MDI window's shared top toolbar and attribute side form in step with whichever
 * MDI child is active. TopMenuStandardRefresh first resets every toolbar button. It then copies
 * click handlers and visibility flags from the active BaseForm, and resubscribes to that form's
 * TopMenuItemsChanged so later changes rebuild the bar. TopMenuStandardDoLayout then sizes the
 * scroll area. IObiektAtrRefresh shows, positions and loads the attribute edit form beside the
 * active child, and the _disable_obiekt_atr_load flag makes calls return early while that form is
 * being opened. Other handlers lock a terminal session and log in again, draw a message count,
 * open grid settings, and insert custom reports for the current document type into the reports
 * menu.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.Remoting;
using System.ServiceModel;

using System.Data.SqlClient;
using System.Data;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.Slowniki;
using System.Linq;

using SytaVo.Classes;
using SytaVo.Modules;


namespace SytaVo
{
	public partial class frm__okno_glowne : OknoGlowneForm
	{
		#region atrybut obiektu

		/// <summary>
		/// Decides whether the attribute edit form stays, hides or is reloaded for the active
		/// child. If the edit form is itself active, it is hidden only when no other live child
		/// remains. For a BaseForm implementing IObiektAtr whose document type has attributes, the
		/// form is loaded asynchronously and the method returns. In every other case an existing,
		/// undisposed edit form is hidden.
		/// </summary>
		private void IObiektAtrRefresh()
		{
			// The flag is set while the deferred load below runs, so activations caused by opening
			// or selecting forms there change nothing.
			if (_disable_obiekt_atr_load)
			{
				return;
			}

			// Activating the attribute form itself keeps it visible, unless it is the only
			// undisposed child left.
			if (this.ActiveMdiChild == _frm_obiekt_atr_edit && _frm_obiekt_atr_edit != null)
			{
				bool any = false;
				foreach (System.Windows.Forms.Form form in this.MdiChildren)
				{
					if (form != _frm_obiekt_atr_edit && !form.IsDisposed && !form.Disposing)
					{
						any = true;
					}
				}

				if (!any)
				{
					_frm_obiekt_atr_edit.Hide();
				}
			}
			else
			{
				var af = this.ActiveMdiChild as BaseForm;
				if (af != null)
				{
					miroTra.Classes.IObiektAtr iObiektAtr = af as miroTra.Classes.IObiektAtr;
					if (iObiektAtr != null)
					{
						// Removing before adding leaves exactly one subscription however often the
						// same child is reactivated, so each selection change triggers one
						// refresh.
						iObiektAtr.SelectedAtrObiektChanged -= new EventHandler(iObiektAtr_SelectedAtrObiektChanged);
						iObiektAtr.SelectedAtrObiektChanged += new EventHandler(iObiektAtr_SelectedAtrObiektChanged);

						if (iObiektAtr.ShowEditForm && miroTra.Controls.ObiektAtrPanel.AreAtributesSepcified(af.DokTyp, iObiektAtr.AtrCzyObiektPoz))
						{
							// Deferring with BeginInvoke runs the load after the current
							// activation finishes; the check inside covers a child disposed in the
							// meantime.
							BeginInvoke((MethodInvoker)(() =>
							{
								if (af==null||af.IsDisposed)
								{
									return;
								}

								_disable_obiekt_atr_load = true;

								// This screen point is used only when a new edit form is created;
								// afterwards Location is set directly beside the child from its
								// Left, Width and Top.
								var p = new Point(af.Width, 0);
								p = af.PointToScreen(p);

								_frm_obiekt_atr_edit = (miroTra.Slowniki.frm_obiekt_atr_edit)IsFormOpened(typeof(miroTra.Slowniki.frm_obiekt_atr_edit));
								if (_frm_obiekt_atr_edit == null)
								{
									// Showing the new MDI child activates it; DoEvents processes
									// that activation, and af.Select returns focus to the document
									// form.
									_frm_obiekt_atr_edit = this.ShowMdiChildForm<miroTra.Slowniki.frm_obiekt_atr_edit>(new miroTra.Slowniki.frm_obiekt_atr_edit(true), p);
									Application.DoEvents();
									af.Select();
								}
								_frm_obiekt_atr_edit.Location = new Point(af.Left + af.Width, af.Top);
								_frm_obiekt_atr_edit.LoadSqlData(af.DokTyp, iObiektAtr.AtrDane_id, iObiektAtr.AtrCzyObiektPoz);
								Application.DoEvents();
								// Clearing the flag through a second BeginInvoke lets messages
								// queued during the load, including activations, run while the
								// flag is still set, so they are ignored.
								BeginInvoke((MethodInvoker)(() => { _disable_obiekt_atr_load = false; }));
							}));
							return;
						}
					}
				}

				if (_frm_obiekt_atr_edit != null && !_frm_obiekt_atr_edit.IsDisposed)
				{
					_frm_obiekt_atr_edit.Hide();
				}
			}
		}

		/// <summary>
		/// The active child raises this when its selected object changes, so the attribute form
		/// reloads for the new selection.
		/// </summary>
		private void iObiektAtr_SelectedAtrObiektChanged(object sender, EventArgs e)
		{
			IObiektAtrRefresh();
		}

		#endregion
		#region METODY PUBLICZNE

		#region TOP STANDARD 

		/// <summary>
		/// Any child that is not a BaseForm, or no child at all, leaves the toolbar in its cleared
		/// state before layout.
		/// </summary>
		private void TopMenuStandardRefresh()
		{
			TopMenuStandardClear();

			System.Windows.Forms.Form childform = this.ActiveMdiChild;

			if (childform is SytaVo.Controls.BaseForm)
			{
				TopMenuStandardAdd(childform as SytaVo.Controls.BaseForm);

				((SytaVo.Controls.BaseForm)childform).TopMenuItemsChanged -= new EventHandler(itm_ITopMenuItemsChanged);
				((SytaVo.Controls.BaseForm)childform).TopMenuItemsChanged += new EventHandler(itm_ITopMenuItemsChanged);
			}

			TopMenuStandardDoLayout();
		}

		/// <summary>
		/// After layout, the largest Left and the largest Bottom among visible buttons become the
		/// minimum scroll size. For example, buttons at Left 0, 60 and 120 with Bottom 48 give
		/// 120×48; the horizontal scrollbar is then hidden.
		/// </summary>
		private void TopMenuStandardDoLayout()
		{
			topMenuStandard.PerformLayout();
			int maxRight = 0;
			int maxButton = 0;
			foreach (Control c in topMenuStandard.Controls)
			{
				if (c.Visible)
				{
					if (c.Left > maxRight)
					{
						maxRight = c.Left;
					}

					if (c.Bottom > maxButton)
					{
						maxButton = c.Bottom;
					}
				}
			}
			topMenuStandard.AutoScrollMinSize = new Size(maxRight, maxButton);
			topMenuStandard.HorizontalScroll.Visible = false;
		}

		/// <summary>
		/// Clears the bar and re-adds actions only when the sender is a BaseForm; layout is not
		/// recomputed here.
		/// </summary>
		private void itm_ITopMenuItemsChanged(object sender, EventArgs e)
		{
			TopMenuStandardClear();

			if (sender is SytaVo.Controls.BaseForm)
			{
				TopMenuStandardAdd(sender as SytaVo.Controls.BaseForm);
			}
		}

		/// <summary>
		/// Click is assigned directly on these controls, so each holds a single handler and null
		/// detaches the previous child's action.
		/// </summary>
		private void TopMenuStandardClear()
		{
			// REFRESH keeps its Enabled state here; TopMenuStandardAdd sets it.
			if (topMenuStandard_REFRESH.Click != null)
			{
				topMenuStandard_REFRESH.Click = null;
			}

			topMenuStandard_ADD.Enabled = false;
			if (topMenuStandard_ADD.Click != null)
			{
				topMenuStandard_ADD.Click = null;
			}

			topMenuStandard_EDIT.Enabled = false;
			if (topMenuStandard_EDIT.Click != null)
			{
				topMenuStandard_EDIT.Click = null;
			}

			topMenuStandard_DEL.Enabled = false;
			if (topMenuStandard_DEL.Click != null)
			{
				topMenuStandard_DEL.Click = null;
			}

			topMenuStandard_PreView.Enabled = false;
			if (topMenuStandard_PreView.Click != null)
			{
				topMenuStandard_PreView.Click = null;
			}

			topMenuStandard_SELECT.Enabled = false;
			if (topMenuStandard_SELECT.Click != null)
			{
				topMenuStandard_SELECT.Click = null;
			}

			// When a report object is stored in the Tag, PRINT stays enabled and prints it through
			// topMenuStandard_PRINT_Click; otherwise it is disabled.
			if (topMenuStandard_PRINT.Tag != null)
			{
				topMenuStandard_PRINT.Click = topMenuStandard_PRINT_Click;
				topMenuStandard_PRINT.Enabled = true;
			}
			else
			{
				topMenuStandard_PRINT.Click = null;
				topMenuStandard_PRINT.Enabled = false;
			}

			topMenuStandard_CLOSE.Enabled = false;
			if (topMenuStandard_CLOSE.Click != null)
			{
				topMenuStandard_CLOSE.Click = null;
			}
			topMenuStandard_CLOSE.Visible = false;

			topMenuStandard_OPEN.Enabled = false;
			if (topMenuStandard_OPEN.Click != null)
			{
				topMenuStandard_OPEN.Click = null;
			}
			topMenuStandard_OPEN.Visible = false;

			topMenuStandard_KPiR.Enabled = false;
			if (topMenuStandard_KPiR.Click != null)
			{
				topMenuStandard_KPiR.Click = null;
			}
			topMenuStandard_KPiR.Visible = false;

			topMenuStandard_KPiR_DEL.Enabled = false;
			if (topMenuStandard_KPiR_DEL.Click != null)
			{
				topMenuStandard_KPiR_DEL.Click = null;
			}
			topMenuStandard_KPiR_DEL.Visible = false;

			topMenuStandard_DEKRET.Visible = false;
			if (topMenuStandard_DEKRET.Click != null)
			{
				topMenuStandard_DEKRET.Click = null;
			}

			topMenuStandard_SKOROWIDZ.Visible = false;

			if (topMenuStandard_SKOROWIDZ.Click != null)
			{
				topMenuStandard_SKOROWIDZ.Click = null;
			}

			topMenuStandard_METRYKA.Visible = false;

			if (topMenuStandard_METRYKA.Click != null)
			{
				topMenuStandard_METRYKA.Click = null;
			}

			topMenuStandard_ALOKACJA.Enabled = false;
			if (topMenuStandard_ALOKACJA.Click != null)
			{
				topMenuStandard_ALOKACJA.Click = null;
			}
			topMenuStandard_ALOKACJA.Visible = false;

			topMenuStandard_EXPORT.Visible = false;
			if (topMenuStandard_EXPORT.Click != null)
			{
				topMenuStandard_EXPORT.Click = null;
			}

			topMenuStandard_FILES.Visible = false;
			if (topMenuStandard_FILES.Click != null)
			{
				topMenuStandard_FILES.Click = null;
			}

			topMenuStandard_NOTES.Visible = false;
			if (topMenuStandard_NOTES.Click != null)
			{
				topMenuStandard_NOTES.Click = null;
			}

			topMenuStandard_APPGRID.Visible = false;
			if (topMenuStandard_APPGRID.Click != null)
			{
				topMenuStandard_APPGRID.Click = null;
			}

			topMenuStandard_SYSRUN.Visible = false;
			if (topMenuStandard_SYSRUN.Click != null)
			{
				topMenuStandard_SYSRUN.Click = null;
			}

			// These buttons depend on display mode and workstation state, not on the child. Buffer
			// appears only in Default mode. The left-menu toggle appears outside Terminal mode, or
			// for a ready user with the terminal main-menu right. Drawer needs a connected fiscal
			// printer, and lock needs the timer.
			topMenuStandard_BUFOR.Visible = App.CurrentDisplayMode == FormDisplayMode.Default;

			topMenuStandard_SHOWLEFTMENU.Visible = App.CurrentDisplayMode!=FormDisplayMode.Terminal || (PS_Usr.IsReady&&PS_Usr.Prawo(SytaVo.SQL.User.UsrPrawa.Uprawnienie.TerminalMenuGlowne));
			topMenuStandard_SZUFLADA.Visible = App.CurrentDisplayMode==FormDisplayMode.Terminal && Items.Stanowisko.DrukarkaFiskalna!=null && Items.Stanowisko.DrukarkaFiskalna.Connected;
			topMenuStandard_BLOKADA.Visible = App.CurrentDisplayMode == FormDisplayMode.Terminal && _timerek!=null;
			topMenuStandard_WIADOMOSCI.Visible = App.CurrentDisplayMode==FormDisplayMode.Terminal;

			// setMenuSzybkaSprzedazVisible is skipped until the window handle exists.
			if (IsHandleCreated)
			{
				setMenuSzybkaSprzedazVisible();
			}
		}

		/// <summary>
		/// For each action, a non-null handler is attached and enables its button, and a null one
		/// disables it. Visibility is separate: CLOSE/OPEN, both KPiR buttons and ALOKACJA appear
		/// only when CanClose, CanKsi or CanAlokacja is set. The optional buttons further down
		/// appear only when their handler or flag exists.
		/// </summary>
		private void TopMenuStandardAdd(SytaVo.Controls.BaseForm menuItems)
		{
			if (menuItems.RefreshItemClick != null) 
			{ 
				topMenuStandard_REFRESH.Click = menuItems.RefreshItemClick;
				topMenuStandard_REFRESH.Enabled = true;
			}
			else
			{
				topMenuStandard_REFRESH.Enabled = false;
			}

			if (menuItems.AddItemClick != null)
			{
				topMenuStandard_ADD.Click = menuItems.AddItemClick;
				topMenuStandard_ADD.Enabled = true;
			}
			else
			{
				topMenuStandard_ADD.Enabled = false;
			}

			if (menuItems.EditItemClick != null)
			{
				topMenuStandard_EDIT.Click = menuItems.EditItemClick;
				topMenuStandard_EDIT.Enabled = true;
			}
			else
			{
				topMenuStandard_EDIT.Enabled = false;
			}

			if (menuItems.DellItemClick != null)
			{
				topMenuStandard_DEL.Click = menuItems.DellItemClick;
				topMenuStandard_DEL.Enabled = true;
			}
			else
			{
				topMenuStandard_DEL.Enabled = false;
			}

			if (menuItems.PreViewItemClick != null)
			{
				topMenuStandard_PreView.Click = menuItems.PreViewItemClick;
				topMenuStandard_PreView.Enabled = true;
			}
			else
			{
				topMenuStandard_PreView.Enabled = false;
			}

			if (menuItems.SelectItemClick != null)
			{
				topMenuStandard_SELECT.Click = menuItems.SelectItemClick;
				topMenuStandard_SELECT.Enabled = true;
			}
			else
			{
				topMenuStandard_SELECT.Enabled = false;
			}

			// The child's print handler replaces any stored report; clearing the Tag means a later
			// TopMenuStandardClear disables PRINT instead of restoring report printing.
			if (topMenuStandard_PRINT.Click != null)
			{
				topMenuStandard_PRINT.Click = null;
			}
			topMenuStandard_PRINT.Tag = null;

			if (menuItems.PrintItemClick != null)
			{
				topMenuStandard_PRINT.Click = menuItems.PrintItemClick;
				topMenuStandard_PRINT.Enabled = true;
			}
			else
			{
				topMenuStandard_PRINT.Enabled = false;
			}

			if (menuItems.CloseItemClick != null)
			{
				topMenuStandard_CLOSE.Click = menuItems.CloseItemClick;
				topMenuStandard_CLOSE.Enabled = true;
			}
			else
			{
				topMenuStandard_CLOSE.Enabled = false;
			}

			if (menuItems.CloseUndoItemClick != null)
			{
				topMenuStandard_OPEN.Click = menuItems.CloseUndoItemClick;
				topMenuStandard_OPEN.Enabled = true;
			}
			else
			{
				topMenuStandard_OPEN.Enabled = false;
			}

			if (menuItems.KsiItemClick != null)
			{
				topMenuStandard_KPiR.Click = menuItems.KsiItemClick;
				topMenuStandard_KPiR.Enabled = true;
			}
			else
			{
				topMenuStandard_KPiR.Enabled = false;
			}

			if (menuItems.KsiUndoItemClick != null)
			{
				topMenuStandard_KPiR_DEL.Click = menuItems.KsiUndoItemClick;
				topMenuStandard_KPiR_DEL.Enabled = true;
			}
			else
			{
				topMenuStandard_KPiR_DEL.Enabled = false;
			}

			if (menuItems.TopMenuAllokacjaItemClick != null)
			{
				topMenuStandard_ALOKACJA.Click = menuItems.TopMenuAllokacjaItemClick;
				topMenuStandard_ALOKACJA.Enabled = true;
			}
			else
			{
				topMenuStandard_ALOKACJA.Enabled = false;
			}

			if (menuItems.CanClose)
			{
				topMenuStandard_CLOSE.Visible = true;
				topMenuStandard_OPEN.Visible = true;
			}

			if (menuItems.CanKsi)
			{
				topMenuStandard_KPiR.Visible = true;
				topMenuStandard_KPiR_DEL.Visible = true;
			}

			// Posting also requires both the Czy_kpir and Czy_ewdprz parameters to be off and the
			// app to be in Default mode.
			if (menuItems.TopMenuCanDekret && !App.Parametry.Ksi.Czy_kpir && !App.Parametry.Ksi.Czy_ewdprz && App.CurrentDisplayMode==FormDisplayMode.Default)
			{
				topMenuStandard_DEKRET.Visible = true;
				topMenuStandard_DEKRET.Click = menuItems.TopMenuDekretItemClick;
			}

			if (menuItems.TopMenuCanSkorowidz)
			{
				topMenuStandard_SKOROWIDZ.Visible = true;
				topMenuStandard_SKOROWIDZ.Click = menuItems.TopMenuSkorowidzItemClick;
			}

			if (menuItems.TopMenuCanMetryka)
			{
				topMenuStandard_METRYKA.Visible = true;
				topMenuStandard_METRYKA.Click = menuItems.TopMenuMetrykaItemClick;
			}

			if (menuItems.CanAlokacja)
			{
				topMenuStandard_ALOKACJA.Visible = true;
			}

			if (menuItems.TopMenuExportItemClick != null)
			{
				topMenuStandard_EXPORT.Click = menuItems.TopMenuExportItemClick;
				topMenuStandard_EXPORT.Visible = true;
			}

			if (menuItems.TopMenuFilesItemClik != null)
			{
				topMenuStandard_FILES.Visible = true;
				topMenuStandard_FILES.Click = menuItems.TopMenuFilesItemClik;
			}

			if (menuItems.TopMenuNotesItemClik != null)
			{
				topMenuStandard_NOTES.Visible = true;
				topMenuStandard_NOTES.Click = menuItems.TopMenuNotesItemClik;
			}

			// Shown when the child has a grid or at least one form filter; the handler is the main
			// window's own and opens frm_appgrid for the active child.
			if (menuItems.AppGrid != null || (menuItems.AppFormsFilters != null && menuItems.AppFormsFilters.Count>0))
			{
				topMenuStandard_APPGRID.Visible = true;
				topMenuStandard_APPGRID.Click = topMenuStandard_APPGRID_Click;
			}

			// Needs both the SysRunInterface on the child and the SYSRUN control reporting the
			// child's Name as implemented.
			if (menuItems is SysRunInterface && topMenuStandard_SYSRUN.IsFormImplemented(menuItems.Name))
			{
				topMenuStandard_SYSRUN.Visible = true;
				topMenuStandard_SYSRUN.Click = new EventHandler(topMenuStandard_SYSRUN_Click);
			}
		}

		private void topMenuStandard_PRINT_Click(object sender, EventArgs e)
		{
			// Prints only when the Tag holds an eBiznesRaport; otherwise the click does nothing.
			var ao = this.topMenuStandard_PRINT.Tag as eBiznesRaport;
			if (ao != null)
			{
				SytaVo.Controls.RaportBase.Drukuj(this, sender, e, ao, false);
			}
		}

		private void topMenuStandard_SHOWLEFTMENU_Click(object sender, EventArgs e)
		{
			this.panel2.Visible = !this.panel2.Visible;

			// In Terminal mode, opening the left menu hooks every second-level item so that
			// choosing one hides the panel again. Unsubscribing first avoids duplicate handlers on
			// repeated opens.
			if (panel2.Visible && App.CurrentDisplayMode==FormDisplayMode.Terminal)
			{
				foreach (ZenriBex.RalberiaMenuItem m in menu.MenuItems)
				{
					foreach (ZenriBex.RalberiaMenuItemI m2 in m.MenuItems)
					{
						m2.Click -= Mm_Click;
						m2.Click += Mm_Click;
					}
				}
			}
		}

		private void Mm_Click(object sender, EventArgs e)
		{
			panel2.Visible = false;
		}

		private void topMenuStandard_BUFOR_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<miroTra.Bufor.frm_bufor>(new miroTra.Bufor.frm_bufor());
		}

		/// <summary>
		/// Opens the fiscal printer's cash drawer; any exception, including from a missing printer,
		/// is swallowed.
		/// </summary>
		private void topMenuStandard_SZUFLADA_Click(object sender, EventArgs e)
		{
			try
			{
				if (Items.Stanowisko.DrukarkaFiskalna.Connected)
				{
					Items.Stanowisko.DrukarkaFiskalna.WykonajOperacje(new SytaVo.Peryferia.DrukarkaFiskalnaOperacja(SytaVo.Peryferia.DrukarkaFiskalnaOperacjaTyp.OtworzSzuflade));
				}
			}
			catch
			{
				// Nic
			}
		}

		/// <summary>
		/// Locks a terminal session: the timer stops and all MDI children are closed, and the lock
		/// stops if any of them stays open, leaving the timer stopped. User and module logins are
		/// then reset, and a login is obtained as below. LogedIn reloads the app and restarts the
		/// timer, Cancel calls CloseImediality, and every module's AfterLogin runs afterwards in
		/// all cases.
		/// </summary>
		private void topMenuStandard_BLOKADA_Click(object sender, EventArgs e)
		{
			if (_timerek == null)
			{
				return;
			}

			_timerek.Stop();

			foreach (System.Windows.Forms.Form frm in App.OknoGlowne.MdiChildren)
			{
				if (!frm.IsDisposed)
				{
					frm.Close();
				}
			}

			// A second pass is needed because a form can cancel Close; any child still undisposed
			// ends the lock here.
			foreach (System.Windows.Forms.Form frm in App.OknoGlowne.MdiChildren)
			{
				if (!frm.IsDisposed)
				{
					return;
				}
			}

			PS_Usr.Reset();

			foreach (var m in App.Moduls.Values)
			{
				m.ResetLogin();
			}

			// Szukanie modułu obsługującego własne logowanie
			LoginResult ret = LoginResult.Reset;

			// Only the first module supporting its own logon for the current mode is asked. If
			// none does, ret stays Reset and the login dialog below decides, counting a positive
			// UsrId as logged in.
			foreach (var m in App.Moduls.Values)
			{
				if (m.SupportOwnLogon(App.CurrentDisplayMode))
				{
					ret = m.Login();
					break;
				}
			}

			if (ret == LoginResult.Reset)
			{
				using (frm_logowanie frm = new frm_logowanie(null))
				{
					frm.ShowDialog();

					if (PS_Usr.UsrId > 0)
					{
						ret = LoginResult.LogedIn;
					}
					else
					{
						ret = LoginResult.Cancel;
					}
				}
			}

			if (ret == LoginResult.LogedIn)
			{
				App.OknoGlowne.ReloadApp();
				_timerek.Start();
			}
			else if (ret == LoginResult.Cancel)
			{
				App.OknoGlowne.CloseImediality();
			}

			foreach (var item in App.Moduls.Values)
			{
				if (item.AfterLogin!=null)
				{
					item.AfterLogin();
				}
			}
		}

		private void topMenuStandard_WIADOMOSCI_Click(object sender, EventArgs e)
		{
			App.OknoGlowne.ShowMdiChildForm<Usr.frm_usr_info_lista>(new Usr.frm_usr_info_lista());
		}

		private void topMenuStandard_WIADOMOSCI_Paint(object sender, PaintEventArgs e)
		{
			// The Tag holds a message count as an int. When it is above zero, the count is drawn
			// in bold Tahoma 10, offset 16 px right and 6 px down from the clip rectangle.
			if (topMenuStandard_WIADOMOSCI.Tag is int && (int)topMenuStandard_WIADOMOSCI.Tag>0)
			{
				// The font is created on first need and reused for later paints.
				if (pcb_message_font == null)
				{
					pcb_message_font = new Font("Tahoma", 10, FontStyle.Bold);
				}

				Rectangle r = e.ClipRectangle;
				r.Offset(16,6);

				e.Graphics.DrawString(topMenuStandard_WIADOMOSCI.Tag.ToString(), pcb_message_font, System.Drawing.SystemBrushes.ControlText, r);
			}
		}

		/// <summary>
		/// Opens grid settings for the active child and disables that child until the settings form
		/// closes. On OK the child reapplies its columns, unless either window was disposed in the
		/// meantime.
		/// </summary>
		private void topMenuStandard_APPGRID_Click(object sender, EventArgs e)
		{
			var p = this.ActiveMdiChild as BaseForm;

			if (p is BaseForm)
			{
				BaseForm f = p as BaseForm;
				frm_appgrid newform = this.ShowMdiChildForm<frm_appgrid>(new frm_appgrid(f), this);

				newform.FormClosed += (ss, ee) =>
				{
					f.Enabled = true;

					if (!this.IsDisposed && !f.IsDisposed && newform.DialogResult == DialogResult.OK)
					{
						f.AppGridSetColumns();
					}
				};

				f.Enabled = false;
			}
		}

		#endregion

		#region DODAJ CUSTOM REPORTS

		/// <summary>
		/// Inserts the current user's custom report definitions whose Obiekt_id matches the active
		/// child's DokTyp into the reports menu, just before mi_raporty_lista. If the query throws,
		/// nothing is added. For example, with the list item at index 3 and two matching reports,
		/// they take indexes 3 and 4 and the list item moves to 5.
		/// </summary>
		private void DodajCustomReports()
		{
			var p = this.ActiveMdiChild as BaseForm;
			if (p != null)
			{
				DataTable dt = null;

				try
				{
					dt = SQL.WdrRap.WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, 0, -1, PS_Usr.UsrId);
				}
				catch
				{
					// Nic
					return;
				}

				int i;

				// ustalenie pozycji w menu
				for (i = 0; i < mi_raporty.MenuItems.Count; i++)
				{
					if (mi_raporty.MenuItems[i] == mi_raporty_lista)
					{
						break;
					}
				}

				foreach (SQL.WdrRap.WdrRapDef wrd in SQL.WdrRap.WdrRapDef.Parse(dt.CreateDataReader()))
				{
					if (wrd.Obiekt_id == (short)p.DokTyp)
					{
						ZenriBex.RalberiaMenuItemI itm = new ZenriBex.RalberiaMenuItemI();

						itm.Text = wrd.Opis.ToString();
						itm.Font = new Font(itm.Font, FontStyle.Italic);
						itm.Tag = wrd;
						itm.Click += mi_Click;

						// Width is reduced by the menu height, and the same height is used as the
						// left margin, indenting each report item.
						itm.Width = mi_raporty.Width - mi_raporty.Height;
						itm.Height = mi_raporty.ChildHeight;
						itm.InnerBorderColor = mi_raporty_lista.InnerBorderColor;
						itm.BackImageColor = Color.Pink;
						itm.BackColor = Color.White;
						itm.Margin = new Padding(mi_raporty.Height, 1, 0, 0);

						mi_raporty.MenuItems.Insert(i, itm);
						// Advancing i keeps later reports after earlier ones while all of them
						// stay ahead of the list item.
						i++;
					}
				}
			}
		}

		private void mi_Click(object sender, EventArgs e)
		{
			// Runs the report definition stored in the clicked item's Tag, passing its parent
			// definition id, filter flag, SQL, XML and name.
			var o = (sender as Control).Tag as SQL.WdrRap.WdrRapDef;
			if (o != null)
			{
				RaportDesign.frm_wdrrap_lista.WykonajRaport(this, o.RapDef_id_nad, o.Czy_filtr, o.Exe_sql, o.Xml, o.Nazwa);
			}
		}

		#endregion

		#endregion
	}
}
