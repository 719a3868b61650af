/*
 * Holds the application's shared state as static members: one SQL connection and its reconnect
 * path, the main window, the current period, company, fiscal and general parameters, the license,
 * loaded plug-in modules and a file log. Init runs first. It replaces and opens the connection and
 * reads the current period. FirmaInit, LicenseInit, WersjaCheck and LoadModules then read through
 * that connection, and LoadModules reads the license, so LicenseInit must come before it. Most
 * failures go through Debug and OnError, which append to log.txt and show message boxes on the
 * main window. Version checks may start an external updater and close the window.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using System.IO;
using System.Collections.Generic;
using ZenriBex;
using System.ComponentModel;
using System.Resources;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using SytaVo.SQL;
using SytaVo.SQL.NFirma;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Controls.TouchedControls;
using SytaVo.Modules;
using miroTra.Classes;
using miroTra.Forms;
using miroTra.Cloud;
using Konfigurator;
using Konfigurator.Objects;

namespace SytaVo
{
	public static class App
	{
		/// <summary>
		/// Also used by WersjaUpdateWeb: the batch it writes waits while a process whose image name
		/// is this value plus ".exe" is still running.
		/// </summary>
		public const string Nazwa = "sBiznes";

		public static readonly decimal MAXDECIMAL = new decimal(1410065407, 2, 0, false, 2);
		/// <summary>
		/// WersjaUpdateWeb looks for this file beside the entry assembly, downloads it when it is
		/// absent, and has the generated tools.bat start it.
		/// </summary>
		public const string ToolsFileName = "sBiznesTools.exe";

		/// <summary>
		/// Relative path, so each write lands in the current working directory at the time of the
		/// call.
		/// </summary>
		private const string LOG_FILE = "log.txt";

		#region Stan Aplikacji
		/// <summary>
		/// Either condition alone is enough: the component license manager reports design time, or
		/// the process name equals "devenv" compared case-insensitively.
		/// </summary>
		public static bool IsInDesignMode
		{
			get
			{
				if (LicenseManager.UsageMode == LicenseUsageMode.Designtime) return true;
				if (StringComparer.OrdinalIgnoreCase.Equals("devenv", Process.GetCurrentProcess().ProcessName)) return true;
				return false;
			}
		}
		#endregion

		#region Połączenie SQL
		/// <summary>
		/// Replaced by Init or by the SQLConnection setter, and read by nearly every member below
		/// without a null check.
		/// </summary>
		private static ZenriBex.RalberiaSQLConnection _sqlConnection = null;
		private static string _sqlConnectionString = null;

		/// <summary>
		/// Captured in Init only, so it does not follow a connection assigned later through the
		/// SQLConnection setter.
		/// </summary>
		public static string SQLConnectionString
		{
			get { return _sqlConnectionString; }
		}

		/// <summary>
		/// The setter swaps the reference only. Handlers added by SQLConnectionOpen stay on the
		/// previous object until SQLConnectionClose runs against whichever connection is current.
		/// </summary>
		public static ZenriBex.RalberiaSQLConnection SQLConnection
		{
			get
			{
				return _sqlConnection;
			}
			set
			{
				_sqlConnection = value;
			}
		}

		/// <summary>
		/// Connect runs before the handlers are attached, so a failed Connect leaves no handlers
		/// behind. Each call adds them again, so calls must alternate with SQLConnectionClose or
		/// each handler would run twice per event.
		/// </summary>
		public static void SQLConnectionOpen()
		{
			_sqlConnection.Connect();
			_sqlConnection.StateChange += SQLConnection_StateChange;
			_sqlConnection.SQLCommandCreated += new SQLCommandEventHandler(SQLConnection_SQLCommandCreated);
		}

		/// <summary>
		/// Handlers are removed before Close so that the state change caused by closing does not
		/// start SQLReconect. ClearPool then drops pooled physical connections, so the next open
		/// builds a new one.
		/// </summary>
		public static void SQLConnectionClose()
		{
			_sqlConnection.SQLCommandCreated -= SQLConnection_SQLCommandCreated;
			_sqlConnection.StateChange -= SQLConnection_StateChange;
			_sqlConnection.Close();
			SqlConnection.ClearPool(_sqlConnection.SQLConnection);
		}

		private static void SQLConnection_StateChange(object sender, StateChangeEventArgs e)
		{
			// Any state other than Open, including Closed and Broken, starts a reconnect.
			if (SQLConnection.State != ConnectionState.Open)
			{
				SQLReconect();
			}
		}

		public static void SQLReconect()
		{
			// Reconnecting shows forms and message boxes, so the call is moved to the UI thread.
			// Invoke blocks the calling thread until the whole reconnect finishes.
			if (OknoGlowne.InvokeRequired)
			{
				OknoGlowne.Invoke(new MethodInvoker(SQLReconect));
				return;
			}
			Debug("Utracono połączenie z bazą danych ... próba połączenie", null, DebugLevel.Error);
			try
			{
				// The close and reopen run on a worker task. The task yields true only when the
				// state is Open after reopening, and false when opening throws.
				System.Threading.Tasks.Task<bool> tsk = new System.Threading.Tasks.Task<bool>(() =>
				{
					try { SQLConnectionClose(); } catch { }
					// ponowne nawiązanie połączenia
					try { SQLConnectionOpen(); } catch { return false; }
					return SQLConnection.State == System.Data.ConnectionState.Open;
				});
				using (OknoGlowne.Show_frm_wait("Odnawianie połączenia z bazą danych    ", false))
				{
					tsk.Start();
					// Wait(100) returns false while the task is still running. DoEvents pumps
					// pending messages between polls so the wait form keeps painting.
					while (!tsk.Wait(100))
						System.Windows.Forms.Application.DoEvents();
				}
				// An exception inside the task would surface here through Result and be logged
				// below; either way a false result falls through to the cloud attempt.
				if (tsk.Result)
					return;
			}
			catch (Exception ex)
			{
				Debug("Błąd ponownego połączenia SQL", ex, DebugLevel.Debug);
			}

			// cloud reconect
			if (CloudConnector != null)
			{
				// Only reached when the direct reconnect failed. The current tunnel is closed and
				// the user is asked to connect again through the dialog.
				try
				{
					// rozłączanie aktualnego połączenia
					CloudConnector.Close();
				}
				catch (Exception ex2)
				{
					Debug("Błąd rozłączania połączenia VPN", ex2, DebugLevel.Debug);
				}

				using (var frm = new frm_vpn_connect())
				{
					frm.LogMessage += CloudConnector_LogMessage;
					frm.ExceptionOcurs += CloudConnector_ExceptionOcurs;
					// On OK the dialog's connector replaces the shared one and one more close and
					// open is tried. A still-closed connection, or a cancelled dialog, falls
					// through to the final failure message.
					if (frm.ShowDialog(OknoGlowne) == DialogResult.OK)
					{
						CloudConnector = frm.Connector;
						// ponowne nawiązanie połączenia
						try { SQLConnectionClose(); } catch { }
						try { SQLConnectionOpen(); } catch (Exception ex3) { Debug("Błąd ponownego połączenia SQL", ex3, DebugLevel.Debug); }

						if (SQLConnection.State == System.Data.ConnectionState.Open)
							return;
					}
				}
			}

			// niestety po próbie nie udało się nawiązać połączenia
			Debug("Definitywnie utracono połączenie z bazą danych", null, DebugLevel.Error);
			// Reached when no cloud connector exists or both attempts failed. The user is told to
			// restart, and the main window closes without the normal closing path.
			MessageBox.Show(OknoGlowne, "Utracono połączenie z bazą danych !\nProszę zamknąć okno główne i uruchomić aplikację jeszcze raz !", "Baza danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			OknoGlowne.CloseImediality();
		}

		private static void SQLConnection_SQLCommandCreated(object sender, ZenriBex.RalberiaSQLConnectionCommandEventArgs e)
		{
			// Every command created through the shared connection gets a timeout of 300 seconds,
			// because CommandTimeout is measured in seconds.
			e.Command.CommandTimeout = 300;
		}
		#endregion

		#region Blokada globalna
		/// <summary>
		/// Any exception is logged and turned into false, so a caller cannot tell a failed call
		/// apart from a lock that was not granted.
		/// </summary>
		public static bool GetAppLock(SqlTransaction transaction, string resource, ServerBlokada.LockMode lockMode, ServerBlokada.LockOwner lockOwner, int timeout)
		{
			try
			{
				return ServerBlokada.GetAppLock(_sqlConnection, transaction, resource, lockMode, lockOwner, timeout);
			}
			catch (Exception ex)
			{
				Debug("GetAppLock", ex, DebugLevel.Error);
				return false;
			}

		}

		/// <summary>
		/// Same contract as GetAppLock: exceptions are logged and reported as false.
		/// </summary>
		public static bool ReleaseAppLock(SqlTransaction transaction, string resource, ServerBlokada.LockOwner lockOwner)
		{
			try
			{
				return ServerBlokada.RelaseAppLock(_sqlConnection, transaction, resource, lockOwner);
			}
			catch (Exception ex)
			{
				Debug("ReleaseAppLock", ex, DebugLevel.Error);
				return false;
			}
		}

		/// <summary>
		/// Runs pAppBlock with the lock flag set, inside its own transaction. returnValue starts at
		/// -255, so a procedure that never sets it counts as failure. Results: -255 or lower rolls
		/// back silently; -254 to -100 rolls back and shows the message as an error; above -100
		/// commits. Example: -150 gives an error box and false. After a commit, a non-empty message
		/// is shown as information and false is returned, even though the change stays committed.
		/// </summary>
		public static bool AppBlock(Int64 obiekt_id, Int64 dane_id)
		{
			SqlTransaction transaction = null;
			try
			{
				// proceed with update only if row is not locked by other user
				string message = "";
				short returnValue = -255;
				transaction = SQLConnection.BeginTransaction();
				SytaVo.SQL.App.pAppBlock(SQLConnection, transaction, PS_Usr.UsrId, PS_Usr.Nazwa, true, obiekt_id, dane_id, ref returnValue, ref message);
				if (returnValue <= -255)
				{
					transaction.Rollback();
					return false;
				}
				if (returnValue <= -100)
				{
					transaction.Rollback();
					if (!string.IsNullOrEmpty(message)) MessageBox.Show(message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				transaction.Commit();
				if (!string.IsNullOrEmpty(message))
				{
					MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					return false;
				}

				return true;
			}
			catch (Exception ex)
			{
				// transaction is still null when BeginTransaction itself threw. The failing
				// Rollback is swallowed so that the original error still gets logged.
				try { transaction.Rollback(); }
				catch { }
				Debug("AppBlock", ex, DebugLevel.Error);
				return false;
			}
		}

		/// <summary>
		/// Uses the same return-code ranges as AppBlock with the lock flag cleared. Nothing is
		/// returned, so the outcome only reaches the user through message boxes and the log.
		/// </summary>
		public static void AppUnblock(Int64 obiekt_id, Int64 dane_id)
		{
			SqlTransaction transaction = null;
			try
			{
				// proceed with update only if row is not locked by other user
				string message = "";
				short returnValue = -255;
				transaction = SQLConnection.BeginTransaction();
				SytaVo.SQL.App.pAppBlock(SQLConnection, transaction, PS_Usr.UsrId, PS_Usr.Nazwa, false, obiekt_id, dane_id, ref returnValue, ref message);
				if (returnValue <= -255)
				{
					transaction.Rollback();
				}
				else if (returnValue <= -100)
				{
					transaction.Rollback();
					if (!string.IsNullOrEmpty(message)) MessageBox.Show(message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					transaction.Commit();
					if (!string.IsNullOrEmpty(message))
					{
						MessageBox.Show(message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
				}
			}
			catch (Exception ex)
			{
				try { transaction.Rollback(); }
				catch { }
				Debug("AppUnblock", ex, DebugLevel.Error);
			}
		}

		/// <summary>
		/// Returns an empty string, not null, when the lookup throws.
		/// </summary>
		public static string GetLockerHost(SqlTransaction transaction, string resource, SytaVo.SQL.ServerBlokada.LockOwner lockOwner)
		{
			try
			{
				return ServerBlokada.GetLockerHost(_sqlConnection, transaction, resource, lockOwner);
			}
			catch (Exception ex)
			{
				Debug("GetLockerHost", ex, DebugLevel.Error);
				return "";
			}
		}

		#endregion

		#region Okno Główne
		/// <summary>
		/// Dereferenced without null checks by reconnect, version checks, ParametryFis, OnError and
		/// shutdown, so it must be assigned before any of them run.
		/// </summary>
		public static SytaVo.Controls.OknoGlowneForm OknoGlowne { get; set; }

		public static event EventHandler OknoGlowneClosing;

		/// <summary>
		/// Order matters. Each module's AppClosing runs in its own try, so one failure does not
		/// stop the others. Then subscribers of OknoGlowneClosing run, with the main window as
		/// sender. DoEvents follows, then the SQL connection closes. SQLConnectionClose is not
		/// wrapped in a try, so if it throws, the cloud connector is left open.
		/// </summary>
		public static void OknoGlowneClose(EventArgs e)
		{
			if (Moduls.Count > 0)
			{
				foreach (ISytaVoModule modul in Moduls.Values)
				{
					try { modul.AppClosing(); }
					catch (Exception ex) { Debug(modul.Name + ".AppClosing()", ex, DebugLevel.Error); }
				}
			}
			if (OknoGlowneClosing != null) OknoGlowneClosing(OknoGlowne, e);
			Application.DoEvents(); // czekamy na zamknięcie wszystkich okien potomnych
			SQLConnectionClose();
			if (CloudConnector != null)
			{
				try
				{
					// rozłączanie aktualnego połączenia
					CloudConnector.Close();
				}
				catch (Exception ex2)
				{
					Debug("Błąd rozłączania połączenia VPN", ex2, DebugLevel.Debug);
				}
			}
		}
		#endregion

		#region Wartości programu
		/// <summary>
		/// Reset to 0 at the start of Init, then set to the number of rows returned by
		/// pSysBaza_lst.
		/// </summary>
		public static int Zaklady { get; private set; }
		/// <summary>
		/// Forwarded to DownloaderTools, and added as "-wew" to the tools command line in
		/// WersjaUpdateWeb.
		/// </summary>
		public static bool CMD_wew { get; set; }

		/// <summary>
		/// Read only for reconnecting and shutdown. SQLReconect replaces it with the connector from
		/// the VPN dialog.
		/// </summary>
		public static CloudConnector CloudConnector { get; set; }
		#region Cloude Events
		public static void CloudConnector_LogMessage(object sender, StringEventArgs e)
		{
			Debug("OPENVPN#Connect " + e.Text, null, DebugLevel.Info);
		}
		public static void CloudConnector_ExceptionOcurs(object sender, UnhandledExceptionEventArgs e)
		{
			Debug("OPENVPN#Connect ERROR=>", e.ExceptionObject as Exception, DebugLevel.Error);
		}
		#endregion

		#region FormDisplayMode
		public static FormDisplayMode DefaultDisplayMode { get; set; }
		private static FormDisplayMode _mode = FormDisplayMode.Default;
		public static event EventHandler CurrentDisplayModeChanged;

		/// <summary>
		/// The event fires only on an actual change, and always with a null sender.
		/// </summary>
		public static FormDisplayMode CurrentDisplayMode
		{
			get
			{
				return _mode;
			}
			set
			{
				if (_mode != value)
				{
					_mode = value;
					OnCurrentDisplayModeChanged(EventArgs.Empty);
				}
			}
		}

		private static void OnCurrentDisplayModeChanged(System.EventArgs e)
		{
			if (CurrentDisplayModeChanged != null)
			{
				CurrentDisplayModeChanged(null, e);
			}
		}

		#endregion

		#region Bierzący Okres
		/// <summary>
		/// Jest zainicjalizowany w Init
		/// </summary>
		private static SytaVo.SQL.Okres _okresBierzacy = null;
		/// <summary>
		/// A value that is reference-equal to the current one is ignored, so null is rejected only
		/// when it would replace a period. The event sender is the new period. Init writes the
		/// field directly, so the initial load raises no event.
		/// </summary>
		public static SytaVo.SQL.Okres OkresBierzacy
		{
			get
			{
				return _okresBierzacy;
			}
			set
			{
				if (!object.ReferenceEquals(_okresBierzacy, value))
				{
					if (value == null)
						throw new System.ArgumentNullException("Bierzacy", "Bierzacy okres nie może być NULL");
					_okresBierzacy = value;
					if (OkresBierzacyChenged != null)
					{
						OkresBierzacyChenged(_okresBierzacy, EventArgs.Empty);
					}
				}
			}
		}
		public static event EventHandler OkresBierzacyChenged;

		/// <summary>
		/// Takes today's day number, clamped to the length of the period's starting month. Example:
		/// on the 31st, with a period starting in a 30-day month, the day is 30. Throws when no
		/// current period is loaded.
		/// </summary>
		public static DateTime BierzacaDataDok
		{
			get
			{
				return new DateTime(_okresBierzacy.Okres_od.Year, _okresBierzacy.Okres_od.Month, Math.Min(DateTime.Today.Day, DateTime.DaysInMonth(_okresBierzacy.Okres_od.Year, _okresBierzacy.Okres_od.Month)));
			}
		}
		#endregion

		#region Parametry firmy
		private static Firma _firma = null;
		public static Firma Firma
		{
			get { return _firma; }
		}

		/// <summary>
		/// Until this runs, Firma returns null. Calling it again re-reads the company from the
		/// database.
		/// </summary>
		public static void FirmaInit()
		{
			_firma = Firma.Get(_sqlConnection);
		}
		#endregion

		#region wersja programu
		/// <summary>
		/// Wersja aplikacji dodana do bazy opdprzwiednie to pola wer
		/// </summary>
		private static Version _wersjaSQL = null;
		/// <summary>
		/// Filled by wersjaInit from SysVer.GetMax. WersjaCheck compares it with the running
		/// assembly to offer a web update.
		/// </summary>
		private static Version _wersjaSQLMax = null;

		public static Version WersjaSQL
		{
			get { return App._wersjaSQL; }
		}
		public static Version WersjaSQLMax
		{
			get { return App._wersjaSQLMax; }
		}

		public static Version Wersja
		{
			get { return Assembly.GetEntryAssembly().GetName().Version; }
		}

		static void wersjaInit(RalberiaSQLConnection connection)
		{
			_wersjaSQL = SysVer.Get(connection, null).Wersja;
			_wersjaSQLMax = SysVer.GetMax(connection, null);
		}

		public static bool WersjaCheck(RalberiaSQLConnection connection, bool force_check)
		{
			if (!force_check && WersjaSQL != null)
				return true;
			wersjaInit(connection);
			if (WersjaSQL == null)
				return true;
			// sprawdź serwer jest plik z nową wersja ?
			string katalog_plikow = App.Parametry.Sys.Folder_update;
			string update_exe = "";
			// An updater program in the working directory is needed for server updates;
			// RalberiaUpdate.exe wins when both files exist.
			if(File.Exists("RalberiaUpdate.exe"))
			{
				update_exe = "RalberiaUpdate.exe";
			}
			else if(File.Exists("sUpdate.exe"))
			{
				update_exe = "sUpdate.exe";
			}
			if (!string.IsNullOrEmpty(katalog_plikow))
				if(!katalog_plikow.EndsWith(Path.DirectorySeparatorChar.ToString()))
					katalog_plikow += Path.DirectorySeparatorChar;
			//
			FileVer wersjaSerwer = null;
			// Server version info is read only when an update folder is configured. It stays null
			// if neither the .ver file nor the executable can be read.
			if(!string.IsNullOrEmpty(katalog_plikow)) 
				wersjaSerwer = WersjaGetVFromSerwer(katalog_plikow);
			
			if (WersjaSQL.Major == Wersja.Major && WersjaSQL.Minor == Wersja.Minor && WersjaSQL.Build == Wersja.Build)
			{
				// The embedded database update script runs before any update offer is made.
				CheckSubVersion();
				if (!string.IsNullOrEmpty(katalog_plikow) && !string.IsNullOrEmpty(update_exe) && wersjaSerwer != null)
					try
					{
						bool updateRequired = false;
						// A newer main version on the server is enough. Otherwise each listed
						// module is compared with the file version of the same-named file beside
						// the running executable. Missing local files are skipped, and unreadable
						// ones are ignored by the empty catch. The first newer module stops the
						// loop.
						if (wersjaSerwer.MainVersion > Wersja)
							updateRequired = true;
						else // sprawdzamy moudły
							if (wersjaSerwer.ModulesVeriosns != null && wersjaSerwer.ModulesVeriosns.Length > 0)
							{
								string path = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
								foreach (FileVer.FileVersionModule module in wersjaSerwer.ModulesVeriosns)
									try
									{
										string plik = Path.Combine(path, module.ModuleName);
										if (File.Exists(plik))
										{
											FileVersionInfo info = FileVersionInfo.GetVersionInfo(plik);
											if (module.Version > new Version(info.FileVersion))
											{
												updateRequired = true;
												break;
											}
										}
									}
									catch
									{ }
							}
						if (updateRequired)
						{
							// Yes starts the server updater and returns false. No returns true at
							// once, which also skips the WersjaSQLMax check below.
							if (MessageBox.Show(OknoGlowne, "Istnieje nowsza wersja aplikacji !" + System.Environment.NewLine + System.Environment.NewLine + "Czy pobrać nową wersję ?", "Aktualizacja wersji aplikacji", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
							{
								WersjaUpdateSerwer(katalog_plikow, update_exe);
								return false;
							}
							else
								return true;
						}
					}
					catch (Exception ex)
					{
						Debug("WersjaCheck build OK",ex,DebugLevel.Error);
					}
				// For the database recognised by isRalberiaTestsDatabase, the maximum-version
				// check is skipped.
				if (isRalberiaTestsDatabase()) // można się bez updatu
					return true;
				// The database reports a newer allowed version than the running build, so a web
				// update is offered. Declining still lets work continue.
				if(WersjaSQLMax > Wersja)
				{
					if (MessageBox.Show(OknoGlowne, "Wersja aplikacji wymaga aktualizacji !" + System.Environment.NewLine + System.Environment.NewLine + "Czy pobrać odpowiednią wersję online ?", "Aktualizacja wersji aplikacji", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
					{
						WersjaUpdateWeb(true);
						return false;
					}
					else return true;
				}
				return true;
			}
			else
			{
				// A forced check reports the mismatch without any UI and leaves the decision to
				// the caller.
				if (force_check)
					return false;
				try
				{
					if (MessageBox.Show(OknoGlowne, "Wersja aplikacji jest niezgodna z wymaganą !" + System.Environment.NewLine + "Praca nie będzie możliwa !" + System.Environment.NewLine + "Czy pobrać nową wersję ?", "Aktualizacja wersji aplikacji", MessageBoxButtons.YesNo, MessageBoxIcon.Hand) == DialogResult.Yes)
					{
						// The web update is the fallback when the folder, the updater program or
						// the server version info is missing.
						if(string.IsNullOrEmpty(katalog_plikow) || string.IsNullOrEmpty(update_exe) || wersjaSerwer==null)
							WersjaUpdateWeb(true);
						else
							WersjaUpdateSerwer(katalog_plikow, update_exe);
						return false;
					}
					else
					{
						// Declining a mismatched build closes the window and exits, because work
						// cannot continue.
						OknoGlowne.Close();
						Application.Exit();
						return false;
					}
				}
				catch (Exception ex)
					{
						// Any failure in this branch also ends the program. The message box is
						// skipped if the window is already disposed.
						if (!OknoGlowne.IsDisposed)
							MessageBox.Show(OknoGlowne, "Wersja aplikacji jest niezgodna z wymaganą !" + System.Environment.NewLine + "Praca nie będzie możliwa !" + System.Environment.NewLine + "Jeśli problem będzie się powtarzał proszę o kontakt z administratorem.", "Aktualizacja wersji aplikacji", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						Debug("WersjaCheck build mismatch", ex, DebugLevel.Error);
						OknoGlowne.Close();
						Application.Exit();
						return false;
					}
			}
		}

		#region aktualizacje wersji w skrypatch _update
		/// <summary>
		/// Reads an embedded resource script and splits it into batches. Batch 0 is a query that
		/// must return exactly one row with wersja, info and czy_update. The remaining batches run
		/// in one transaction when the database version is below wersja. When the database is
		/// already at or above wersja, they run only if info is non-empty, czy_update is true, and
		/// Shift+Ctrl are held as the info box is dismissed.
		/// </summary>
		private static void CheckSubVersion()
		{
			if (isRalberiaTestsDatabase()) // skrypty wykonujemy lokają konfiguracja
				return;
			try
			{
				ResourceManager resmgr = new ResourceManager("SytaVo.Properties.Resources", Assembly.GetEntryAssembly());
				string skrypt = resmgr.GetString("Rapid_sBiznes_Update");
				if (string.IsNullOrEmpty(skrypt)==true)
					return;
				// A separator is a newline immediately followed by GO, so a GO at the very start
				// of the script does not split it.
				string[] poleceniaSQL = skrypt.Split(new string[] { System.Environment.NewLine + "GO" }, System.StringSplitOptions.RemoveEmptyEntries);
				string wersja=String.Empty;
				string info = String.Empty;
				bool czy_update = false;
				if (poleceniaSQL.Length < 1)
					return;
				using (SqlCommand command = SQLConnection.CreateCommand())
				{
					command.CommandText = poleceniaSQL[0];
					DataTable table = new DataTable();
					SQLConnection.Fill(command, table);
					if (table.Rows.Count != 1)
						return;
					wersja = table.Rows[0]["wersja"].ToString();
					info = table.Rows[0]["info"].ToString();
					czy_update = Convert.ToBoolean(table.Rows[0]["czy_update"]);
					if (wersja==null)
						return;
					// A malformed wersja makes the Version constructor throw, and the outer catch
					// logs it without running anything.
					if (WersjaSQL >= new Version(wersja))
					{
						if (string.IsNullOrEmpty(info))
							return;
						MessageBox.Show(OknoGlowne, info, "Aktualizacja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
						if (Control.ModifierKeys != (Keys.Shift | Keys.Control))
							czy_update = false;
						if (czy_update == false)
							return;
					}
				}
				SqlTransaction transaction = null;
				string polecenie = "";
				try
				{
					transaction = SQLConnection.BeginTransaction();
					using (SqlCommand command = SQLConnection.CreateCommand())
					{
						command.Transaction = transaction;
						// Starts at 1 because batch 0 was the check query, not part of the update.
						for (int i = 1; i < poleceniaSQL.Length; i++)
						{
							polecenie = poleceniaSQL[i];
							command.CommandText = polecenie;
							SQLConnection.ExecuteScalar(command);
						}
					}
					// polecenie is reassigned so that the log names the commit as the failing step
					// if Commit throws.
					polecenie = "TRANSACTION COMMIT";
					transaction.Commit();
				}
				catch(Exception ex)
				{
					try { transaction.Rollback(); }
					catch { }
					MessageBox.Show(OknoGlowne, "Wystąpił błąd podczas aktualizacji bazy danych !", "Aktualizacja bazy danych", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					Debug("Błąd skryptu podniesienia wersji " + polecenie + Environment.NewLine, ex, DebugLevel.Error);
				}
			}
			catch (Exception ex)
			{
				Debug("Błąd podniesienia wersji ", ex, DebugLevel.Error);
			}
		}
		/// <summary>
		/// True only for one fixed database name on one of two fixed server names. For that
		/// database, both the script update and the maximum-version check are bypassed.
		/// </summary>
		private static bool isRalberiaTestsDatabase()
		{
			if (SQLConnection.Baza == "eBiznes" && (SQLConnection.Serwer == "SSQL" || SQLConnection.Serwer == "172.31.31.16"))
				return true;
			return false;
		}
		#endregion

		/// <summary>
		/// Prefers a "&lt;entry assembly name&gt;.ver" file in the folder. Falls back to the file
		/// version of "&lt;entry assembly name&gt;.exe" there. Returns null when both fail, after
		/// logging each failure.
		/// </summary>
		private static FileVer WersjaGetVFromSerwer(string katalog_plikow)
		{
			AssemblyName name = Assembly.GetEntryAssembly().GetName();
			// spóbuj odczytać info o wersji
			try
			{
				string fn = Path.Combine(katalog_plikow, name.Name + ".ver");
				if (File.Exists(fn))
					return FileVer.Read(fn);
			}
			catch(Exception ex)
			{
				Debug("WersjaCheck build OK",ex,DebugLevel.Error);
			}
			// odczytaj wersję pliku
			try
			{
				FileVersionInfo info = FileVersionInfo.GetVersionInfo(Path.Combine(katalog_plikow, name.Name + ".exe"));
				Version wer = new Version(info.FileMajorPart,info.FileMinorPart, info.FileBuildPart, info.FilePrivatePart);
				return new FileVer(wer);
			}
			catch (Exception ex)
			{
				Debug("WersjaCheck build OK",ex,DebugLevel.Error);
			}
			return null;
		}

		/// <summary>
		/// Starts the updater with "-a" and the entry assembly name. If update.bat exists in the
		/// folder, "-f" and the folder are passed. Otherwise "-s" is followed by an inline batch
		/// script. The script waits in two-second steps while this process's PID still shows this
		/// executable, deletes listed files, replaces the main executable through a temporary copy
		/// and copies every known module. Quotes are escaped as \" so they survive command-line
		/// parsing.
		/// </summary>
		public static void WersjaUpdateSerwer(string katalog, string update_exe)
		{
			if (string.IsNullOrEmpty(katalog) || katalog.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
				throw new ArgumentException("Niepoprawna ścieżka katalogu aktualizacji", "katalog");
			Assembly assembly = Assembly.GetEntryAssembly();
			string name = assembly.GetName().Name;
			Process proces = new Process();
			proces.StartInfo.FileName = update_exe;
			proces.StartInfo.Arguments = "-a \"" + name + "\"";
			if (File.Exists(Path.Combine(katalog, "update.bat")))
				proces.StartInfo.Arguments += " -f \"" + katalog + "\\\"";
			else
			{
				proces.StartInfo.Arguments += " -s ";
				// Percent signs are doubled so that batch variable expansion leaves a literal % in
				// the folder path.
				string katalogSkrypt = katalog.Replace("%", "%%");
				// tworzymy tymczasowyplik cmd
				proces.StartInfo.Arguments += "SETLOCAL EnableExtensions" + Environment.NewLine +
					"set PID=" + Process.GetCurrentProcess().Id + Environment.NewLine +
					":FOUND" + Environment.NewLine +
					"timeout /t 2 " + Environment.NewLine +
					"FOR /F \\\"tokens=1 delims=,\\\" %%x IN ('tasklist /NH /FI \\\"PID eq %PID%\\\" /FO CSV') DO (" + Environment.NewLine +
					"   IF \\\"%%x\\\" == \\\"\\\"" + name + ".exe\\\"\\\" goto FOUND" + Environment.NewLine +
					")" + Environment.NewLine +
					"del \\\"Rapid sBiznes.exe\\\"" + Environment.NewLine +
					"del \\\"SytaVoPersonelModule.dll\\\"" + Environment.NewLine +
					"del \\\"SytaVoMajatekModule.dll\\\"" + Environment.NewLine +
					"del \\\"SytaVoTrans.dll\\\"" + Environment.NewLine;
				// dodajemy pliki znanych modułów
				proces.StartInfo.Arguments += "copy \\\"" + katalogSkrypt + "\\sBiznes.exe\\\" \\\"sBiznes_tmp.exe\\\" /Y" + Environment.NewLine +
								"IF %ERRORLEVEL% NEQ 0 GOTO ERR" + Environment.NewLine +
								"del \\\"sBiznes.exe\\\"" + Environment.NewLine +
								"ren \\\"sBiznes_tmp.exe\\\" \\\"sBiznes.exe\\\"" + Environment.NewLine;
				foreach (ModuleID module in ModuleID.KnownModules)
				{
					// One copy line is added per entry in ModuleID.KnownModules. A failed
					// main-executable copy jumps past these lines to :ERR.
					proces.StartInfo.Arguments += "copy \\\"" + katalogSkrypt + @"\" + module.AssemblyName + "\\\" \\\"" + module.AssemblyName + "\\\" /Y" + Environment.NewLine;
				}
				proces.StartInfo.Arguments += ":ERR" + Environment.NewLine;
			}
			// Shell execution is required for the runas verb below to request elevation.
			proces.StartInfo.UseShellExecute = true;
			proces.StartInfo.CreateNoWindow = true;
			// Elevation is requested only when the current user lacks write rights on the
			// executable's folder.
			if (!checkDirectoryPermision(Path.GetDirectoryName(assembly.Location)))
				proces.StartInfo.Verb = "runas";
			//
			OknoGlowne.Close();
			// Application.Exit only asks the message loops to end and returns, so Start still
			// runs. The batch's PID wait then lets this process finish before files are replaced.
			Application.Exit();
			proces.Start();
		}

		/// <summary>
		/// First ensures the tools program exists beside the entry assembly, downloading the
		/// highest supported version if it is missing. Then writes tools.bat, which waits for this
		/// process to end and starts the tools with "-filesOnly" when execlyVersion is true and
		/// "-wew" when CMD_wew is set. Finally starts the batch and closes the window. Any failure
		/// resets the cursor, reports the error and returns without closing.
		/// </summary>
		public static void WersjaUpdateWeb(bool execlyVersion)
		{
			OknoGlowne.Cursor = Cursors.WaitCursor;
			string currentPath = "";

			//Jeżeli ściąganie potrzebnych plików dla pełnej nowej wersji update
			try
			{
				currentPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
				// WYMAGANA OBECNOŚĆ programu update
				if (!File.Exists(Path.Combine(currentPath, App.ToolsFileName)))
				{
					eu.miroTra.DownloaderTools downloader = new eu.miroTra.DownloaderTools(App.CMD_wew);
					downloader.Init();
					// Without a supported version there is nothing to download, so the update
					// stops with an error.
					if(downloader.MaxSupportedVersion == null)
					{
						App.OknoGlowne.Cursor = System.Windows.Forms.Cursors.Default;
						App.OnError(App.OknoGlowne, "pobierania aktualizatora [ Brak spójności wersji ]", null);
						return;
					}
					eu.miroTra.Download_file downloadFile = downloader.GetFileUrl(downloader.MaxSupportedVersion.Full);
					downloadFile.path = currentPath;
					downloader.DownloadFile(downloadFile);
				}
			}
			catch (Exception ex)
			{
				OknoGlowne.Cursor = Cursors.Default;
				OnError(OknoGlowne, "pobierania aktualizatora", ex);
				return;
			}

			// tworzymy tymczasowym plikom cmd
			try
			{
				// The batch file is overwritten on each run. The tools path inside it comes from
				// the current working directory, not from currentPath.
				string file = Path.Combine(currentPath, "tools.bat");
				// tworzymy plik cmd 
				string fileContent = "SETLOCAL EnableExtensions" + Environment.NewLine +
					"set PID=" + Process.GetCurrentProcess().Id + Environment.NewLine +
					":FOUND" + Environment.NewLine +
					"timeout /t 2 " + Environment.NewLine +
					@"FOR /F ""tokens=1 delims=,"" %%x IN ('tasklist /NH /FI ""PID eq %PID%"" /FO CSV') DO (" + Environment.NewLine +
					@"   IF ""%%x"" == """"" + App.Nazwa + @".exe"""" goto FOUND" + Environment.NewLine +
					")" + Environment.NewLine +
					Environment.NewLine + '"' + Path.Combine(Path.GetFullPath("."), App.ToolsFileName) + "\" " + (execlyVersion?"-filesOnly":"") + (App.CMD_wew ? " -wew" : "") + Environment.NewLine; //START
				File.WriteAllText(file, fileContent);
				Process proces = new Process();
				proces.StartInfo.FileName = file;
				proces.StartInfo.UseShellExecute = true;
				proces.StartInfo.CreateNoWindow = true;
				if (!checkDirectoryPermision(currentPath))
					proces.StartInfo.Verb = "runas";
				// uruchamiamy związane z update plik 
				OknoGlowne.Cursor = Cursors.Default;
				MessageBox.Show(OknoGlowne, "Proces aktualizacji sBiznes rozpocznie się automatycznie po zamknięciu programu!", "Aktualizacja sBiznes", MessageBoxButtons.OK, MessageBoxIcon.Information);
				proces.Start();
			}
			catch (Exception ex)
			{
				OknoGlowne.Cursor = Cursors.Default;
				OnError(OknoGlowne, "uruchamiania aktualizatora", ex);
				return;
			}
			// BeginInvoke defers the close until the current UI handler has returned.
			OknoGlowne.BeginInvoke(new MethodInvoker(() =>
			{
				Application.DoEvents();
				OknoGlowne.CloseImediality();
			}));
		}

		/// <summary>
		/// Returns true when some access rule for a SID the current user belongs to allows
		/// WriteData, and no such rule denies it. A matching deny returns false at once. Rules
		/// without WriteData are ignored, and no allowing rule means false.
		/// UnauthorizedAccessException gives false, which leads callers to request elevation. Any
		/// other exception shows its message and gives true.
		/// </summary>
		private static bool checkDirectoryPermision(string pstrPath)
		{
			try
			{
				bool writeAllowed = false;
				var fileSecurity = Directory.GetAccessControl(pstrPath);
				var securityIdentifier = System.Security.Principal.WindowsIdentity.GetCurrent();
				var securityPrincipal = new System.Security.Principal.WindowsPrincipal(securityIdentifier);
				AuthorizationRuleCollection acl = fileSecurity.GetAccessRules(true, true, typeof(System.Security.Principal.SecurityIdentifier));
				foreach (System.Security.AccessControl.FileSystemAccessRule ace in acl)
				{
					if (securityPrincipal.IsInRole(ace.IdentityReference as System.Security.Principal.SecurityIdentifier))
					{
						if ((FileSystemRights.WriteData & ace.FileSystemRights) == FileSystemRights.WriteData)
						{
							if (ace.AccessControlType == System.Security.AccessControl.AccessControlType.Allow)
								writeAllowed = true;
							else if (ace.AccessControlType == System.Security.AccessControl.AccessControlType.Deny)
								return false;
						}
					}
				}
				return writeAllowed;
			}
			catch (UnauthorizedAccessException)
			{
				return false;
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			return true;
		}
		#region internet
		/// <summary>
		/// Reports only whether some network interface is up. It does not test that any remote host
		/// is reachable.
		/// </summary>
		public static bool IsInternetConnected
		{
			get
			{
				return NetworkInterface.GetIsNetworkAvailable();
			}
		}
		#endregion

		#endregion

		#endregion

		#region COMBO
		/// <summary>
		/// pAppCombo is keyed by the form name (or the top-level control's name when the control is
		/// not on a form), the control name and the user ID. First-column values are appended to
		/// the autocomplete source, and existing entries are kept.
		/// </summary>
		public static void ComboLoadTxt(RalberiaSQLConnection connection, SqlTransaction transakcja, GlassTextBox combo)
		{
			Form frm = combo.FindForm();
			DataTable tabela = SytaVo.SQL.App.pAppCombo(connection, transakcja,frm!=null?frm.Name:combo.TopLevelControl.Name, combo.Name, PS_Usr.UsrId);
			string[] items = new string[tabela.Rows.Count];
			for (int i = 0; i < tabela.Rows.Count; i++) 
				items[i] = tabela.Rows[i][0].ToString();
			combo.AutoCompleteCustomSource.AddRange(items);
		}
		public static void ComboLoad(RalberiaSQLConnection connection, SqlTransaction transakcja, Control combo)
		{
			Form frm = combo.FindForm();
			DataTable tabela = SytaVo.SQL.App.pAppCombo(connection, transakcja,frm!=null?frm.Name:combo.TopLevelControl.Name, combo.Name, PS_Usr.UsrId);
			ComboLoad(combo, tabela);
		}

		/// <summary>
		/// Needs at least five columns, mapped by position to parent, value, display, start date
		/// and end date. A sixth column, if present, becomes the active-flag member.
		/// </summary>
		public static void ComboLoad(RalberiaSQLConnection connection, SqlTransaction transakcja, OkresSelector combo)
		{
			Form frm = combo.FindForm();
			DataTable tabela = SytaVo.SQL.App.pAppCombo(connection, transakcja,frm!=null?frm.Name:combo.TopLevelControl.Name, combo.Name, PS_Usr.UsrId);
			checkColumnCount(tabela, 5);
			combo.OkresValueParentMember = tabela.Columns[0].ColumnName;
			combo.OkresValueMember = tabela.Columns[1].ColumnName;
			combo.OkresDisplayMember = tabela.Columns[2].ColumnName;
			combo.OkresDataOdMember = tabela.Columns[3].ColumnName;
			combo.OkresDataDoMember = tabela.Columns[4].ColumnName;
			if (tabela.Columns.Count > 5)
				combo.OkresAktywnyMember = tabela.Columns[5].ColumnName;
			combo.OkresDataSource = tabela;
		}
		/// <summary>
		/// Needs at least two columns: column 0 is the value and column 1 is the display text. The
		/// name lookup assumes the column is already attached to a grid on a form.
		/// </summary>
		public static void ComboLoad(RalberiaSQLConnection connection, SqlTransaction transakcja, DataGridViewComboBoxColumn combo)
		{
			DataTable tabela = SytaVo.SQL.App.pAppCombo(connection, transakcja, combo.DataGridView.FindForm().Name, combo.Name, PS_Usr.UsrId);
			checkColumnCount(tabela, 2);
			combo.DataSource = tabela;
			combo.ValueMember = tabela.Columns[0].ColumnName;
			combo.DisplayMember = tabela.Columns[1].ColumnName;
		}
		/// <summary>
		/// setMembers runs first. It validates the column count and throws NotSupportedException
		/// for unsupported control types before any data source is assigned. Members are therefore
		/// in place before binding.
		/// </summary>
		public static void ComboLoad(Control combo, DataTable dt)
		{
			setMembers(combo, dt);
			if (combo is TreeGridViewCombo)
				(combo as TreeGridViewCombo).DataSource = dt;
			else if (combo is MaskaTextBox)
				(combo as MaskaTextBox).DataSource = dt;
			else if (combo is CheckedComboBox)
				(combo as CheckedComboBox).DataSource = dt;
			else if (combo is RalberiaCombo)
				(combo as RalberiaCombo).DataSource = dt;
			else if (combo is RalberiaTreeView)
				(combo as RalberiaTreeView).DataSource = dt;
			else if (combo is RalberiaTreeViewCombo)
				(combo as RalberiaTreeViewCombo).DataSource = dt;
			else if (combo is TouchedListButton)
				(combo as TouchedListButton).DataSource = dt;
		}
		/// <summary>
		/// The BindingSource must wrap a DataTable. TreeGridViewCombo is rejected here, but only
		/// after setMembers has already set its members.
		/// </summary>
		public static void ComboLoad(Control combo, BindingSource dt)
		{
			if (dt.DataSource is DataTable)
				setMembers(combo, dt.DataSource as DataTable);
			else
				throw new System.Exception("Źródło danych elementu 'BindingSource' mus być typu 'DataTable'");
			if (combo is TreeGridViewCombo)
				throw new NotSupportedException("Metoda ComboLoad nie obsługuje typu " + combo.GetType().Name);
			else if (combo is MaskaTextBox)
				(combo as MaskaTextBox).DataSource = dt;
			else if (combo is CheckedComboBox)
				(combo as CheckedComboBox).DataSource = dt;
			else if (combo is RalberiaCombo)
				(combo as RalberiaCombo).DataSource = dt;
			else if (combo is RalberiaTreeView)
				(combo as RalberiaTreeView).DataSource = dt;
			else if (combo is RalberiaTreeViewCombo)
				(combo as RalberiaTreeViewCombo).DataSource = dt;
			else if (combo is TouchedListButton)
				(combo as TouchedListButton).DataSource = dt;
		}
		/// <summary>
		/// Columns are mapped by position. TreeGridViewCombo uses display, parent, value. The two
		/// tree views use parent, value, display. The other types use value, display. An optional
		/// extra column becomes the active-flag member.
		/// </summary>
		private static void setMembers(Control combo, DataTable dt)
		{
			if (combo is TreeGridViewCombo)
			{
				checkColumnCount(dt, 3);
				(combo as TreeGridViewCombo).DisplayMember = dt.Columns[0].ColumnName;
				(combo as TreeGridViewCombo).ValueParentMember = dt.Columns[1].ColumnName;
				(combo as TreeGridViewCombo).ValueMember = dt.Columns[2].ColumnName;
				if (dt.Columns.Count > 3)
					(combo as TreeGridViewCombo).AktywnyMember = dt.Columns[3].ColumnName;
			}
			else if (combo is MaskaTextBox)
			{
				checkColumnCount(dt, 2);
				(combo as MaskaTextBox).ValueMember = dt.Columns[0].ColumnName;
				(combo as MaskaTextBox).DisplayMember = dt.Columns[1].ColumnName;
			}
			else if (combo is CheckedComboBox)
			{
				checkColumnCount(dt, 2);
				(combo as CheckedComboBox).ValueMember = dt.Columns[0].ColumnName;
				(combo as CheckedComboBox).DisplayMember = dt.Columns[1].ColumnName;
			}
			else if (combo is RalberiaCombo)
			{
				checkColumnCount(dt, 2);
				(combo as RalberiaCombo).ValueMember = dt.Columns[0].ColumnName;
				(combo as RalberiaCombo).DisplayMember = dt.Columns[1].ColumnName;
				if (dt.Columns.Count > 2)
					(combo as RalberiaCombo).AktywnyMember = dt.Columns[2].ColumnName;
			}
			else if (combo is RalberiaTreeView)
			{
				checkColumnCount(dt, 3);
				(combo as RalberiaTreeView).ParentMember = dt.Columns[0].ColumnName;
				(combo as RalberiaTreeView).ValueMember = dt.Columns[1].ColumnName;
				(combo as RalberiaTreeView).DisplayMember = dt.Columns[2].ColumnName;
				if (dt.Columns.Count > 3)
					(combo as RalberiaTreeView).ActivMember = dt.Columns[3].ColumnName;
			}
			else if (combo is RalberiaTreeViewCombo)
			{
				checkColumnCount(dt, 3);
				(combo as RalberiaTreeViewCombo).ParentMember = dt.Columns[0].ColumnName;
				(combo as RalberiaTreeViewCombo).ValueMember = dt.Columns[1].ColumnName;
				(combo as RalberiaTreeViewCombo).DisplayMember = dt.Columns[2].ColumnName;
				if (dt.Columns.Count > 3)
					(combo as RalberiaTreeViewCombo).ActivMember = dt.Columns[3].ColumnName;
			}
			else if (combo is TouchedListButton)
			{
				checkColumnCount(dt, 2);
				(combo as TouchedListButton).ValueMember = dt.Columns[0].ColumnName;
				(combo as TouchedListButton).DisplayMember = dt.Columns[1].ColumnName;
				if (dt.Columns.Count > 2)
					(combo as TouchedListButton).ActivMember = dt.Columns[2].ColumnName;
			}
			else
				throw new NotSupportedException("Metoda ComboLoad nie obsługuje typu " + combo.GetType().Name);
		}

		/// <summary>
		/// Sets a minimum only; extra columns are allowed and are read as optional members.
		/// </summary>
		private static void checkColumnCount(DataTable table, int count)
		{
			if (table.Columns.Count < count)
				throw new System.Exception("Procedura pAppCombo zwróciła niepoprawne dane !\nLiczba kolumn = " + table.Columns.Count);
		}
		#endregion

		#region Parametry fiskalne
		private static ParametryFis _parametryFis;
		/// <summary>
		/// Loaded on first access. On failure the error is shown and null is returned; the field
		/// stays null, so the next access tries again. ParametryReload clears it.
		/// </summary>
		public static ParametryFis ParametryFis
		{
			get
			{
				if (_parametryFis == null)
				{
					OknoGlowne.Cursor = System.Windows.Forms.Cursors.WaitCursor;
					try
					{
						OknoGlowne.Cursor = System.Windows.Forms.Cursors.WaitCursor;
						_parametryFis = ParametryFis.Get(_sqlConnection);
						OknoGlowne.Cursor = System.Windows.Forms.Cursors.Default;
					}
					catch (Exception ex)
					{
						OknoGlowne.Cursor = System.Windows.Forms.Cursors.Default;
						OnError(OknoGlowne, "pobierania parematrów fiskalnych", ex);
					}
				}
				return _parametryFis;
			}
		}
		#endregion

		#region Moduły programu
		/// <summary>
		/// Keyed by IDN.ID. A second module with the same ID makes Add throw, which LoadModules
		/// reports for that module only.
		/// </summary>
		private static Dictionary<string, ISytaVoModule> _moduls = new Dictionary<string, ISytaVoModule>();
		public static Dictionary<string, ISytaVoModule> Moduls
		{
			get { return App._moduls; }
			set { App._moduls = value; }
		}

		/// <summary>
		/// Loads every DLL in the working directory by assembly name. Collects concrete types
		/// implementing ISytaVoModule, creates one instance of each, filters them by license, and
		/// registers those whose Load returns true. Errors in one assembly, type or module are
		/// reported and the rest continue.
		/// </summary>
		public static void LoadModules()
		{
			string installPath = @".";
			ICollection<ISytaVoModule> moduly = null;
			if (Directory.Exists(installPath))
			{
				string[] files = Directory.GetFiles(installPath, "*.dll");

				ICollection<Assembly> assemblies = new List<Assembly>(files.Length);
				foreach (string filePath in files)
				{
					// Every DLL in the working folder is loaded; a file that is not a .NET
					// assembly is skipped.
					try
					{
						// Non-.NET files make GetAssemblyName throw BadImageFormatException, which
						// is skipped. Other load exceptions are not caught here and end
						// LoadModules.
						Assembly assembly = Assembly.Load(AssemblyName.GetAssemblyName(filePath));
						assemblies.Add(assembly);
					}
					catch (BadImageFormatException)
					{ }
				}

				Type interfaceTyp = typeof(ISytaVoModule);

				// load types

				ICollection<Type> subTypes = new List<Type>();
				foreach (Assembly assembly in assemblies)
				{
					try
					{
						if (assembly != null)
						{
							Type[] typy = null;
							try
							{
								// When some types fail to load, the types that did load are still
								// used; their null entries are filtered out below.
								typy = assembly.GetTypes();
							}
							catch (ReflectionTypeLoadException ex_typeReflection)
							{
								if (ex_typeReflection.Types == null)
									continue;
								typy = ex_typeReflection.Types;
							}
							foreach (Type typ in typy)
							{
								if (typ != null && !typ.IsInterface && !typ.IsAbstract)
								{
									if (typ.GetInterface(interfaceTyp.FullName) != null)
										subTypes.Add(typ);
								}
							}
						}
					}
					catch (Exception ex)
					{
						App.OnError(OknoGlowne, "ładowania modułu '" + assembly.GetName().Name + "'", ex);
					}
				}

				// create modules

				moduly = new List<ISytaVoModule>(subTypes.Count);
				foreach (Type typ in subTypes)
				{
					try
					{
						// Needs a public parameterless constructor. A failure is reported and the
						// remaining types are still created.
						ISytaVoModule modul = (ISytaVoModule)Activator.CreateInstance(typ);
						moduly.Add(modul);
					}
					catch (Exception ex)
					{
						App.OnError(OknoGlowne, "ładowania modułu '" + typ + "'", ex);
					}
				}
			}
			if (moduly != null)
				foreach (ISytaVoModule modul in moduly)
					try
					{
						// In this switch, continue skips to the next module without calling Load,
						// while break goes on to Load. Module IDs not listed always load. _license
						// is read directly, so LicenseInit must have run; otherwise each listed
						// module fails and is reported.
						switch (modul.IDN.ID)
						{
							case "{3776F9B6-A71A-44CD-819B-B457F6D56A95}": if (_license.FunkcGastronomia) break; else continue;
							case "{CE15FDFE-AD34-46AB-B709-3B4C74137C97}": if (_license.FunkcTasks) break; else continue;
							case "{5D48B771-8AF6-49F8-89B3-59FB64472940}": if (_license.FunkcTasks) break; else continue;
							case "{5F96E8E4-B597-457F-AF67-0B2D2995C60B}": if (_license.FunkcArena) break; else continue;
							case "{05A32733-9958-423D-832B-80088E0651FB}": if (_license.FunkcSklep) break; else continue;
							default: break;
						}
						// Load receives every created instance, including modules skipped by the
						// license. Only modules returning true are registered.
						if (modul.Load(moduly))
							_moduls.Add(modul.IDN.ID, modul);
					}
					catch (Exception ex)
					{
						App.OnError(OknoGlowne, "ładowania modułu '" + modul.Name + "'", ex);
					}
		}

		/// <summary>
		/// Created on first use by either member. Handlers are kept in the order they were
		/// registered.
		/// </summary>
		private static List<ResolveEventHandler> _modulesResolveDll;
		public static IEnumerable<ResolveEventHandler> GetModulesResolveMethods
		{
			get
			{
				if (_modulesResolveDll == null)
					_modulesResolveDll = new List<ResolveEventHandler>();
				return _modulesResolveDll;
			}
		}
		public static void RegisterModulesResolveMethod(ResolveEventHandler handler)
		{
			if (_modulesResolveDll == null)
				_modulesResolveDll = new List<ResolveEventHandler>();
			_modulesResolveDll.Add(handler);
		}
		#endregion

		#region Licencja
		private static PS_Licencja _license = null;
		/// <summary>
		/// When no license has been initialised, a new default object is returned on each access
		/// and is not stored.
		/// </summary>
		public static PS_Licencja License
		{
			get
			{
				if (_license != null)
					return _license;
				else
					return new PS_Licencja();
			}
		}

		/// <summary>
		/// A null result is replaced by a default license. On an exception the default is set first
		/// and the exception is rethrown, so _license is never left null after this call.
		/// </summary>
		public static void LicenseInit()
		{
			try
			{
				_license = PS_Licencja.Init(_sqlConnection);
				if (_license == null)
					_license = new PS_Licencja();
			}
			catch (Exception ex)
			{
				_license = new PS_Licencja();
				throw ex;
			}
		}

		/// <summary>
		/// A null connection denies everything; NULL and Kontrahent are always allowed. In DEMO
		/// mode a document type is allowed while its table has fewer rows than MaxLiczbaDok: with a
		/// maximum of 20 and 20 rows, the result is false. Otherwise the matching license function
		/// flag decides. Unlisted object types are allowed. Reads _license directly, so LicenseInit
		/// must have run.
		/// </summary>
		public static bool AllowAddNew(RalberiaSQLConnection connection, Obiekt obiekt)
		{
			if (connection == null)
				return false;
			using (SqlCommand command = connection.CreateCommand())
			{
				switch (obiekt)
				{
					// zawsze dopuszczalne
					case Obiekt.NULL:
					case Obiekt.Kontrahent:
						return true;
					case Obiekt.DokSpr:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM DokSpr";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcSprzedaz;
					case Obiekt.DokZak:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM DokZak";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcZakupy;
					case Obiekt.DokZak2:
						if (_license.DEMO)
						{
							// DokZak2 is counted from the DokZao table.
							command.CommandText = "SELECT COUNT(*) FROM DokZao";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcZamowienia;
					case Obiekt.DokZad:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM DokZad";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcZamowienia;
					case Obiekt.DokMag:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM DokMag";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcMagazyn;
					case Obiekt.EwdSpr:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM EwdSpr";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcKsiegowosc;
					case Obiekt.EwdZak:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM EwdZak";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcKsiegowosc;
					case Obiekt.MtwKarta:
						if(_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM MtwKarta";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcMajatek;
					case Obiekt.FinDok:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM FinDok";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcFinanse;
					case Obiekt.KsiKPiR:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM KsiKPiR";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcKsiegowosc;
					case Obiekt.PlcLista:
						if (_license.DEMO)
						{
							command.CommandText = "SELECT COUNT(*) FROM PlcLista";
							return (int)command.ExecuteScalar() < _license.MaxLiczbaDok;
						}
						return _license.FunkcPersonel;
				}
				return true;
			}
		}
		#endregion

		#region logowanie kryptografia
		private static Encryptor _hash = null;

		/// <summary>
		/// A single instance is created on first access and reused afterwards.
		/// </summary>
		public static Encryptor HashAlgoritm
		{
			get
			{
				if (_hash == null)
					_hash = new Encryptor();
				return _hash;
			}
		}

		[DefaultValueAttribute(DebugLevel.Info)]
		public static DebugLevel DebugMode { get; set; }

		/// <summary>
		/// Writes unconditionally, whatever DebugMode is. Write failures are swallowed so that
		/// logging never throws.
		/// </summary>
		public static void Debug(string message)
		{
			try { File.AppendAllText(LOG_FILE, DateTime.Now.ToString("") + "  " + message + Environment.NewLine); }
			catch { }
		}
		/// <summary>
		/// Writes only when DebugMode is at least the given level. Each exception in the
		/// InnerException chain is appended, with procedure and line for SQL errors, but only the
		/// outermost stack trace is added. The level name is padded to 10 characters to keep the
		/// log columns aligned.
		/// </summary>
		public static void Debug(string message, Exception exc, DebugLevel level)
		{
			if (DebugMode >= level)
			{
				Exception topEx = exc;
				while (exc != null)
				{
					if (exc is SqlException)
					{
						SqlException sqlEx = exc as SqlException;
						message += " EXCEPTION =>" + sqlEx.Message +
							(string.IsNullOrEmpty(sqlEx.Procedure) ? "" : " Procedura : " + sqlEx.Procedure) +
							(sqlEx.LineNumber > 0 ? " Linia : " + sqlEx.LineNumber : "");
					}
					else
						message += " EXCEPTION =>" + exc.Message;
					exc = exc.InnerException;
				}
				if (topEx != null)
					message += Environment.NewLine + topEx.StackTrace;
				try { File.AppendAllText(LOG_FILE, DateTime.Now.ToString("") + "  " + level.ToString().PadRight(10) + message + Environment.NewLine); }
				catch { }
			}
		}
		#endregion

		#region Moduł - Ustawienia
		private static Items.Parametry _parametry = null;

		/// <summary>
		/// Created on first access and reused; ParametryReload refreshes the same instance.
		/// </summary>
		public static Items.Parametry Parametry
		{
			get
			{
				if (_parametry == null)
					_parametry = new Items.Parametry();
				return _parametry;
			}
		}

		/// <summary>
		/// Clearing the fiscal cache makes the next ParametryFis access re-read it from the
		/// database.
		/// </summary>
		public static void ParametryReload()
		{
			_parametryFis = null;
			Parametry.Reload();
		}

		#endregion

		#region Konfigurator
		/// <summary>
		/// The message is prefixed with "Wystąpił błąd podczas ", so callers pass a phrase that
		/// completes that sentence. Off the UI thread the box is posted with BeginInvoke and the
		/// log is written without waiting for it.
		/// </summary>
		public static void OnError(Form okno, string message, Exception exc)
		{
			string info = "Wystąpił błąd podczas " + message;
			if (okno.InvokeRequired)
			{
				okno.BeginInvoke(new MethodInvoker(() =>
				{
					MessageBox.Show(okno, info + " !" + (exc != null ? Environment.NewLine + "[" + exc.Message + "]" : ""), okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}));
			}
			else
			{
				MessageBox.Show(okno, info + " !" + (exc != null ? Environment.NewLine + "[" + exc.Message + "]" : ""), okno.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			Debug(info, exc, DebugLevel.Error);
		}
		#endregion

		#region INIT PROGRAMU
		/// <summary>
		/// Closes any previous connection that is not Closed, ignoring errors. Uses the given
		/// connection, or builds one from the default or named configuration file. Stores the
		/// connection string before opening, and lets open failures propagate. Clears the cached
		/// database version so WersjaCheck reads it again. Loads the current period straight into
		/// the field, so no change event fires, and counts the rows of pSysBaza_lst.
		/// </summary>
		public static void Init(RalberiaSQLConnection connection, string configFile = null)
		{
			Zaklady = 0;
			if (_sqlConnection != null && _sqlConnection.State != System.Data.ConnectionState.Closed)
				try { SQLConnectionClose(); }
				catch { }
			if (connection != null)
				_sqlConnection = connection;
			else
			{
				oStandard config = null;
				if (string.IsNullOrEmpty(configFile))
					config = oStandard.Load();
				else
					config = oStandard.Load(configFile);
				_sqlConnection = new RalberiaSQLConnection();
				_sqlConnection.Aplikacja = "_sBiznes_";
				_sqlConnection.Serwer = config.Serwer;
				_sqlConnection.Baza = config.Baza;
				_sqlConnection.Uzytkownik = config.Uzytkownik;
				_sqlConnection.Haslo = config.Haslo;
			}
			_sqlConnectionString = _sqlConnection.ConnectionString;
			SQLConnectionOpen();
			// wersja zostanie odczytana ponownie przy pierwszym sprawdzeniu
			_wersjaSQL = null;
			// środowisko bierzące
			_okresBierzacy = Okres.GetOkres(_sqlConnection, null);
			Zaklady = SysBaza.pSysBaza_lst(_sqlConnection, null, 0).Rows.Count;
		}
		#endregion

	}
}
