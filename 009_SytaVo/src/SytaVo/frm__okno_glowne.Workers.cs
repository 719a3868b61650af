/*
 * Main MDI window partial: menu and toolbar handlers that open child forms, plus several polling
 * loops run as DoWork handlers that redraw shared UI state. Each menu handler either builds a form
 * and passes it to ShowMdiChildForm or calls a Show_ helper. The app-info loop reloads
 * _appInfoDataTable every 2 seconds on the UI thread, unless the shared SQL connection is inside a
 * transaction, and paints it onto the MdiClient background. The alert loop refreshes the
 * notification popup and message icons at a configurable interval. The version loop checks every
 * 10 minutes and shows a NewVersionPanel once a newer version exists. Any work that touches
 * controls goes through Invoke.
 */
using SytaVo.Classes;
using SytaVo.Ewidencja;
using SytaVo.Ewidencja.DekVAT;
using SytaVo.Ewidencja.KPiR;
using SytaVo.Ewidencja.Przychody;
using SytaVo.JPK;
using SytaVo.Ksi;
using SytaVo.Perosnel;
using SytaVo.Pojazdy;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using miroTra.Forms.DokKSeF;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;

namespace SytaVo
{
	public partial class frm__okno_glowne : SytaVo.Controls.OknoGlowneForm
	{
		/// <summary>
		/// Releases the designer's components container only on an explicit dispose, then lets the
		/// base form finish.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void mi_dokspr_lista_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<DokSpr.frm_dok_spr_lista>(new DokSpr.frm_dok_spr_lista(), null);
		}

		public void mi_dokspr_nowy_par_Click(object sender, EventArgs e)
		{
			// Opens the sales-document editor with zero ids and the third flag true. The next
			// handler passes the same arguments except that the fourth flag is true instead.
			this.Show_frm_dok_spr_edit(00L, 00L, true, false, default(bool?), false);
		}

		public void mi_dokspr_nowy_fv_Click(object sender, EventArgs e)
		{
			this.Show_frm_dok_spr_edit(00L, 00L, false, true, default(bool?), false);
		}

		public void mi_dokspr_nowy_zbiorczy_Click(object sender, EventArgs e)
		{
			// Uses the long overload of the editor. It passes the same Obiekt value in both
			// positions and leaves everything else empty or default, except the single true flag
			// near the end.
			this.Show_frm_dok_spr_edit(default(DDane), (Obiekt)2010, default(DDane), (Obiekt)2010, default(Classes.Kontrahent), default(Classes.Kontrahent), "", 0L, default(bool?), default(DateTime?), false, 0m, false, false, default(bool?), true, (List<DokumentPoz>)null);
		}

		private void mi_dokspr_fast_Click(object sender, EventArgs e)
		{
			// Delegates to the toolbar handler, so the menu item and the button open the same form
			// and attach the same close hook.
			this.btn_szybka_sprzedaz_Click(sender, e);
		}

		public void mi_dokspr_definicje_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<DokSpr.frm_dok_spr_definicje>(new DokSpr.frm_dok_spr_definicje());
		}

		private void mi_dokspr_rozl_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<DokSpr.frm_dok_spr_rozl>(new DokSpr.frm_dok_spr_rozl());
		}

		private void mi_dokksef_spr_Click(object sender, EventArgs e)
		{
			// The sales and purchase KSeF lists are one form type, told apart only by the
			// constructor argument. Both handlers therefore pass the CloseOld mode instead of the
			// default used by the other handlers.
			this.ShowMdiChildForm<frm_dok_ksef_lista>(new frm_dok_ksef_lista(frm_dok_ksef_lista.ZakupSprzedaz.Sprzedaz), null, SytaVo.Controls.OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
		}

		private void mi_dokksef_zak_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_dok_ksef_lista>(new frm_dok_ksef_lista(frm_dok_ksef_lista.ZakupSprzedaz.Zakup), null, SytaVo.Controls.OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
		}

		private void mi_dokksef_def_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_dok_ksef_definicje>(new frm_dok_ksef_definicje());
		}

		private void mi_ewidencja_dokzak_Click(object sender, EventArgs e)
		{
			this.Show_frm_ewd_zak_lista(false);
		}

		private void mi_ewidencja_dokspr_Click(object sender, EventArgs e)
		{
			this.Show_frm_ewd_spr_lista();
		}

		private void mi_ewidencja_przychodow_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_ewd_prz_lista>(new frm_ewd_prz_lista());
		}

		private void mi_ewidencja_przych_podatek_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_ewd_prz_pod_lista>(new frm_ewd_prz_pod_lista());
		}

		private void mi_ewidencja_kpir_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_kpir_lista>(new frm_kpir_lista());
		}

		private void mi_ewidencja_dekvat_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_dekvat_lista>(new frm_dekvat_lista());
		}

		private void mi_ewidencja_dekint_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.Intrastat.frm_dekint_lista>(new SytaVo.Intrastat.frm_dekint_lista());
		}

		private void mi_ewidencja_notks_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_dok_notKs_lista>(new frm_dok_notKs_lista());
		}

		private void mi_ewidencja_jpk_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_jpk_lista>(new frm_jpk_lista());
		}

		public void mi_ewidencja_podatek_Click(object sender, EventArgs e)
		{
			this.Show_frm_KsiPod_lst();
		}

		public void mi_ewidencja_kpir_cykl_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.Ewidencja.KPiR.frm_kpir_cykl_lista>(new SytaVo.Ewidencja.KPiR.frm_kpir_cykl_lista());
		}

		public void mi_ewidencja_zus_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_KsiZus_lst>(new frm_KsiZus_lst());
		}

		private void mi_ewidencja_sam_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<frm_sam_lista>(new frm_sam_lista());
		}

		public void mi_dokzao_lista_Click(object sender, EventArgs e)
		{
			this.Show_frm_dok_zao_lista();
		}

		private void mi_dokzad_lista_Click(object sender, EventArgs e)
		{
			this.Show_frm_dok_zad_lista();
		}

		private void mi_dokzao_wyczao_lista_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.DokZao.frm_wyc_dok_zao_lista>(new SytaVo.DokZao.frm_wyc_dok_zao_lista());
		}

		public void mi_dokzao_rodzaj_Click(object sender, EventArgs e)
		{
			this.Show_frm_dok_zao_rodz_lista();
		}

		public void btn_szybka_sprzedaz_Click(object sender, EventArgs e)
		{
			// Hooks FormClosed on the form that ShowMdiChildForm returns. When the quick-sale form
			// closes, pending messages are pumped first and then OnMdiChildActivate is raised, so
			// child-activation handling runs after that form is gone.
			this.ShowMdiChildForm<SytaVo.DokSprFast.frm_dok_spr_edit_fast_v2>(new SytaVo.DokSprFast.frm_dok_spr_edit_fast_v2()).FormClosed += new FormClosedEventHandler(delegate (object ss, FormClosedEventArgs ee)
			{
				Application.DoEvents();
				this.OnMdiChildActivate(ee);
			});
		}

		private void btn_szybki_raport_dobowy_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.DokSprFast.frm_raport_dobowy_fast>(new SytaVo.DokSprFast.frm_raport_dobowy_fast());
		}

		public void mi_raporty_lista_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.RaportDesign.frm_wdrrap_lista>(new SytaVo.RaportDesign.frm_wdrrap_lista());
		}

		private void mi_fin_lista_Click(object sender, EventArgs e)
		{
			this.Show_frm_fin_dok_lista();
		}

		private void mi_fin_zapisy_Click(object sender, EventArgs e)
		{
			this.Show_frm_fin_zapisy();
		}

		private void mi_fin_obroty_Click(object sender, EventArgs e)
		{
			this.Show_frm_fin_obroty();
		}

		private void mi_fin_rmk_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<miroTra.Finanse.frm_fin_rmk_lista>(new miroTra.Finanse.frm_fin_rmk_lista());
		}

		private void mi_fin_roz_Click(object sender, EventArgs e)
		{
			this.Show_frm_finRoz_lista();
		}

		private void mi_fin_imp_dow_Click(object sender, EventArgs e)
		{
			this.ShowMdiChildForm<SytaVo.Finanse.frm_fin_dok_imp>(new SytaVo.Finanse.frm_fin_dok_imp());
		}

		private void mi_fin_plan_Click(object sender, EventArgs e)
		{
			this.Show_frm_finplan();
		}

		private void mi_fin_definicje_Click(object sender, EventArgs e)
		{
			this.Show_frm_fin_definicje();
		}

		private void mi_fin_rapbil_Click(object sender, EventArgs e)
		{
			this.Show_frm_finRap_lista();
		}

		private void mi_fin_dekret_def_Click(object sender, EventArgs e)
		{
			this.Show_frm_fin_dekret_def_lista();
		}

		private void mi_personel_Click(object sender, EventArgs e)
		{
			// Opens the employee list only when the menu item has no sub-items. If it has
			// sub-items, a click just opens its submenu.
			if (this.mi_personel.MenuItems.Count < 1)
			{
				this.ShowMdiChildForm<frm_pracownik_lista_base>(new frm_pracownik_lista_base());
			}
		}

		/// <summary>
		/// Draws the rows of _appInfoDataTable in the top-right corner of the MDI client. Column 0
		/// is the label, column 1 the value, and an optional column 2 holds an HTML colour for the
		/// value. It is called with a Graphics the worker creates itself, and does nothing if there
		/// is no data or the sender is not an MdiClient.
		/// </summary>
		private void AppInfoPaintOnBackgroud(object sender, PaintEventArgs e)
		{
			if (this._appInfoDataTable != null && this._appInfoDataTable.Rows.Count > 0 && sender is MdiClient)
			{
				MdiClient mdiClient = sender as MdiClient;
				int num = 0;
				foreach (DataRow dataRow in this._appInfoDataTable.Rows)
				{
					// Both fonts are created on first use and reused by every later paint.
					if (this._appInfoNameFont == null)
					{
						this._appInfoNameFont = new System.Drawing.Font("Tahoma", 13f);
					}
					if (this._appInfoValueFont == null)
					{
						this._appInfoValueFont = new System.Drawing.Font("Tahoma", 13f, FontStyle.Bold);
					}
					// Row n's label box starts at x = client width − label width − value width and
					// y = top + 10 + n × label height. Example: width 1000, label 200×25, value
					// 150 gives row 2 at (650, top+60), and its value box at x=850.
					Rectangle bounds = new Rectangle(new Point(mdiClient.ClientRectangle.Width - this._appInfoNameSize.Width - this._appInfoValueSize.Width, mdiClient.ClientRectangle.Top + 10 + num * this._appInfoNameSize.Height), this._appInfoNameSize);
					TextRenderer.DrawText(e.Graphics, dataRow[0].ToString(), this._appInfoNameFont, bounds, Color.White, mdiClient.BackColor, TextFormatFlags.Right | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
					bounds.Offset(this._appInfoNameSize.Width, 0);
					bounds.Size = this._appInfoValueSize;
					// The value is white unless a third column exists and holds non-empty text,
					// which is then parsed with ColorTranslator.FromHtml.
					TextRenderer.DrawText(e.Graphics, dataRow[1].ToString(), this._appInfoValueFont, bounds, (this._appInfoDataTable.Columns.Count <= 2 || string.IsNullOrEmpty(dataRow[2].ToString())) ? Color.White : ColorTranslator.FromHtml(dataRow[2].ToString()), mdiClient.BackColor, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
					num++;
				}
				// Erases rows that the previous paint drew but the current table no longer has, by
				// filling them with the background colour. Inflate widens each box by the value
				// width on both sides, so label and value are covered. Example: last count 5, now
				// 3, so rows 3 and 4 are filled.
				if (num < this._appInfoLastItemsCount)
				{
					using (SolidBrush solidBrush = new SolidBrush(mdiClient.BackColor))
					{
						while (num < this._appInfoLastItemsCount)
						{
							Rectangle rect = new Rectangle(new Point(mdiClient.ClientRectangle.Width - this._appInfoNameSize.Width - this._appInfoValueSize.Width, mdiClient.ClientRectangle.Top + 10 + num * this._appInfoNameSize.Height), this._appInfoNameSize);
							rect.Inflate(this._appInfoValueSize.Width, 0);
							e.Graphics.FillRectangle(solidBrush, rect);
							num++;
						}
					}
				}
				// Stores the row count so the next call knows how many stale rows to erase.
				this._appInfoLastItemsCount = this._appInfoDataTable.Rows.Count;
			}
		}

		/// <summary>
		/// Loops while e.Cancel is false. It does nothing while the form is disabled or being
		/// disposed, and sleeps 2 seconds between passes except after a reconnect.
		/// </summary>
		private void AppInfoWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while (!e.Cancel)
			{
				if (base.Enabled && !base.Disposing && !base.IsDisposed)
				{
					try
					{
						// The query and the drawing both run on the UI thread through Invoke, so
						// the shared App.SQLConnection is used from the same thread as the rest of
						// the UI.
						base.Invoke(new MethodInvoker(delegate ()
						{
							// Skips the refresh while the shared connection has a current
							// transaction, so the info query does not run inside another
							// operation's transaction.
							if (!frm__okno_glowne.IsEnlisted(App.SQLConnection.SQLConnection))
							{
								this._appInfoDataTable = SytaVo.SQL.App.pAppInfo(App.SQLConnection, null);
								foreach (object obj in this.Controls)
								{
									Control control = (Control)obj;
									if (control is MdiClient)
									{
										// Paints directly with a Graphics from CreateGraphics
										// instead of invalidating, clipped to the client
										// rectangle. The Graphics is disposed straight after.
										Graphics g = control.CreateGraphics();
										this.AppInfoPaintOnBackgroud(control, new PaintEventArgs(g, control.ClientRectangle));
										g.Dispose();
										g = null;
									}
								}
							}
						}));
					}
					catch (Exception ex)
					{
						App.Debug("AppInfoWorker_DoWork", ex, DebugLevel.Debug);
						// After a failure, if the connection is not Open, it reconnects on the UI
						// thread and restarts the loop at once without the 2-second sleep.
						if (App.SQLConnection.State != ConnectionState.Open)
						{
							base.Invoke(new MethodInvoker(delegate ()
							{
								App.SQLReconect();
							}));
							continue;
						}
						// When a cloud connector is set, a probe query tests a connection that
						// still reports Open. If the probe throws, the connection is closed and
						// reopened, and the sleep is skipped again.
						if (App.CloudConnector != null)
						{
							try
							{
								Funkcje.tryGetDate(App.SQLConnection, null);
							}
							catch
							{
								base.Invoke(new MethodInvoker(delegate ()
								{
									App.SQLConnectionClose();
									App.SQLReconect();
								}));
								continue;
							}
						}
					}
				}
				Thread.Sleep(2000);
			}
		}

		/// <summary>
		/// Uses reflection on SqlClient internals. It reads the non-public _innerConnection field,
		/// walks that object's type and its base types, takes the first non-public
		/// CurrentTransaction property found, and returns true if its value is non-null. If the
		/// field or property is absent this throws, and the caller's catch absorbs it.
		/// </summary>
		private static bool IsEnlisted(System.Data.SqlClient.SqlConnection sqlConnection)
		{
			object value = typeof(System.Data.SqlClient.SqlConnection).GetField("_innerConnection", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy).GetValue(sqlConnection);
			return (from t in frm__okno_glowne.EnumerateInheritanceChain(value.GetType())
			select t.GetProperty("CurrentTransaction", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy) into fi
			where fi != null
			select fi).First<PropertyInfo>().GetValue(value) != null;
		}

		/// <summary>
		/// Lazily yields the given type and then each BaseType in turn, ending after System.Object,
		/// whose BaseType is null.
		/// </summary>
		private static IEnumerable<Type> EnumerateInheritanceChain(Type root)
		{
			while (root != null)
			{
				yield return root;
				root = root.BaseType;
			}
		}

		/// <summary>
		/// Waits 5 seconds after starting and then checks every 600000 ms (10 minutes). It does
		/// nothing while a NewVersionPanel is already one of the form's controls.
		/// </summary>
		public void CheckVersionThead(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			Thread.Sleep(5000);
			while (!e.Cancel)
			{
				try
				{
					SytaVo.Controls.NewVersionPanel pnl = null;
					foreach (object obj in this.Controls)
					{
						if (obj is SytaVo.Controls.NewVersionPanel)
						{
							pnl = (obj as SytaVo.Controls.NewVersionPanel);
						}
					}
					if (pnl == null)
					{
						eu.miroTra.DownloaderBiznes connector = new eu.miroTra.DownloaderBiznes(Program.CMD_wew);
						base.Invoke(new MethodInvoker(delegate ()
						{
							// Resets the cursor on the UI thread before the connector's Init runs.
							this.Cursor = Cursors.Default;
						}));
						connector.Init();
						// Both breaks end the loop for good: a system-user modification flag, or
						// no version newer than App.Wersja. Only when a newer version exists does
						// the loop go on, and later passes then find the panel and just sleep.
						if (connector.IsSysUsrModyfication)
						{
							break;
						}
						var maxAbnVersion = connector.GetMaxAbnVersion(true);
						if (maxAbnVersion == null || maxAbnVersion.Full <= App.Wersja)
						{
							break;
						}
						base.Invoke(new MethodInvoker(delegate ()
						{
							// Docks the panel to the top, places it below the top menu, and brings
							// it in front of the other controls.
							SytaVo.Controls.NewVersionPanel newVersionPanel = new SytaVo.Controls.NewVersionPanel();
							newVersionPanel.Parent = this;
							newVersionPanel.BringToFront();
							newVersionPanel.Width = this.ClientSize.Width;
							newVersionPanel.Dock = DockStyle.Top;
							newVersionPanel.Location = new Point(0, this.topManu.Height + 5);
						}));
					}
				}
				catch (Exception ex)
				{
					// Failures are logged at debug level and the loop retries after the usual
					// 10-minute sleep.
					App.Debug("Błąd sprawdzania wersji aplikacji", ex, DebugLevel.Debug);
				}
				Thread.Sleep(600000);
			}
		}

		/// <summary>
		/// Checks every access rule on the directory, inherited ones included, that applies to the
		/// current user through an identity or group and contains FileSystemRights bit 2
		/// (WriteData). Any matching Deny returns false at once; otherwise the result is true only
		/// if a matching Allow was seen.
		/// </summary>
		private static bool checkDirectoryPermision(string pstrPath)
		{
			bool result;
			try
			{
				bool flag = false;
				WindowsPrincipal windowsPrincipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
				foreach (FileSystemAccessRule fileSystemAccessRule in Directory.GetAccessControl(pstrPath).GetAccessRules(true, true, typeof(SecurityIdentifier)))
				{
					if (windowsPrincipal.IsInRole(fileSystemAccessRule.IdentityReference as SecurityIdentifier) && 2 == (2 & (int)fileSystemAccessRule.FileSystemRights))
					{
						if (fileSystemAccessRule.AccessControlType == AccessControlType.Allow)
						{
							flag = true;
						}
						else if (fileSystemAccessRule.AccessControlType == AccessControlType.Deny)
						{
							return false;
						}
					}
				}
				result = flag;
			}
			catch (UnauthorizedAccessException)
			{
				// Lack of access to read the ACL itself counts as no permission. Any other error
				// is shown in a message box and treated as permitted.
				result = false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				result = true;
			}
			return result;
		}

		private void AlertWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// The interval in seconds comes from e.Argument and defaults to 10. For example, an
			// argument of 30 means a refresh every 30000 ms.
			int num = 10;
			if (e.Argument != null)
			{
				num = Convert.ToInt32(e.Argument);
			}
			while (!e.Cancel)
			{
				try
				{
					// Marshals to the UI thread only when called from another thread, because
					// OdswierzAlertIcon touches forms and controls.
					if (base.InvokeRequired)
					{
						base.Invoke(new MethodInvoker(delegate ()
						{
							this.OdswierzAlertIcon(true);
						}));
					}
					else
					{
						this.OdswierzAlertIcon(true);
					}
				}
				catch (Exception ex)
				{
					App.Debug("AlertWorker_DoWork", ex, DebugLevel.Debug);
				}
				Thread.Sleep(num * 1000);
			}
		}

		/// <summary>
		/// Loads the current user's notifications, together with a count returned through the ref
		/// argument. The row count drives the small popup list: it is closed when empty, updated
		/// when already open, and created when it has rows but is not open. The count drives the
		/// message icons, and all exceptions are swallowed, leaving the icons as they were.
		/// </summary>
		public void OdswierzAlertIcon(bool czy_czas)
		{
			try
			{
				int value = 0;
				using (DataTable dataTable = SytaVo.SQL.User.UsrInfo.pUsrInfoLista(App.SQLConnection, null, 0L, PS_Usr.UsrId, new bool?(false), czy_czas, ref value))
				{
					Usr.frm_usr_info_lista_small frm_usr_info_lista_small = (Usr.frm_usr_info_lista_small)base.GetMdiChild(typeof(Usr.frm_usr_info_lista_small));
					if (frm_usr_info_lista_small != null && !frm_usr_info_lista_small.IsDisposed)
					{
						if (dataTable.Rows.Count == 0)
						{
							frm_usr_info_lista_small.Close();
						}
						else
						{
							frm_usr_info_lista_small.Datasource = dataTable;
						}
					}
					else if (dataTable.Rows.Count > 0)
					{
						frm_usr_info_lista_small = new Usr.frm_usr_info_lista_small(dataTable);
						frm_usr_info_lista_small.StartPosition = FormStartPosition.Manual;
						frm_usr_info_lista_small.MdiParent = this;
						// Remembers the active child before Show and reactivates it afterwards, so
						// the new popup does not take focus from the user's current form.
						Form mdiForm = base.ActiveMdiChild;
						frm_usr_info_lista_small.Show();
						if (mdiForm != null)
						{
							base.ActivateMdiChild(mdiForm);
						}
						// Places the popup at the bottom right, left of panel2 and above the
						// window's bottom edge by the top menu height plus 43. Its height is
						// captured after Show and reapplied after the move.
						int height = frm_usr_info_lista_small.Height;
						frm_usr_info_lista_small.Location = new Point(base.Width - this.panel2.Width - frm_usr_info_lista_small.Width - 22, base.Height - this.topManu.Height - 43 - height);
						frm_usr_info_lista_small.Height = height;
						this.Refresh();
					}
					// Both Tags hold the count so that pcb_message_Paint can draw it over the
					// icon.
					this.pcb_message.Tag = value;
					this.topMenuStandard_WIADOMOSCI.Tag = value;
					if (value > 0)
					{
						this.topMenuStandard_WIADOMOSCI.Image = SytaVo.Properties.Resources.message_new;
						this.pcb_message.BackgroundImage = SytaVo.Properties.Resources.message_new;
					}
					else
					{
						this.topMenuStandard_WIADOMOSCI.Image = SytaVo.Properties.Resources.message;
						this.pcb_message.BackgroundImage = SytaVo.Properties.Resources.message;
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void pcb_message_Click(object sender, EventArgs e)
		{
			App.OknoGlowne.ShowMdiChildForm<Usr.frm_usr_info_lista>(new Usr.frm_usr_info_lista());
		}

		private void pcb_message_Paint(object sender, PaintEventArgs e)
		{
			// Draws the count only when Tag is an int greater than zero. The font is created on
			// the first such paint and reused afterwards.
			if (this.pcb_message.Tag is int && (int)this.pcb_message.Tag > 0)
			{
				if (this.pcb_message_font == null)
				{
					this.pcb_message_font = new System.Drawing.Font("Tahoma", 10f, FontStyle.Bold);
				}
				e.Graphics.DrawString(this.pcb_message.Tag.ToString(), this.pcb_message_font, SystemBrushes.ControlText, e.ClipRectangle);
			}
		}

		private void lbl_firma_DoubleClick(object sender, EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;
				// The cursor is reset both after the query and in the catch, so it never stays as
				// a wait cursor.
				string[] source = SytaVo.SQL.App.AppGetClientsCount(App.SQLConnection, null);
				this.Cursor = Cursors.Default;
				// Shows nothing when no stations are returned. Otherwise the stations are listed
				// one per line, numbered from 1.
				if (source.Length != 0)
				{
					string text = "";
					for (int i = 0; i < source.Length; i++)
					{
						text = text + (i + 1).ToString() + ".  " + source[i] + Environment.NewLine;
					}
					MessageBox.Show(this, "Aktualnie zalogowane stanowiska: " + Environment.NewLine + text, "Stanowiska", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania liczby zalogowanych stanowisk", ex);
			}
		}
	}
}
