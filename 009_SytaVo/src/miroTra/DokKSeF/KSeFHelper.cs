/*
 * Drives KSeF operations for one sales document by building chains of background tasks, with
 * ItemData.Run picking the operation from a numeric mode. Each chain shares one BatchSendInfo
 * object: earlier tasks fill it with the generated XML, its hash, and the session and KSeF
 * numbers, and later tasks read it. Each chain also shares one BackgroundTaskMulti, whose Cancel
 * flag tasks set when they fail. Database calls run inside the task's transaction but are
 * marshalled onto a window thread with Invoke. The send, check and UPO-fetch operations set the
 * current document through SetDokData before running and reset it to zero afterwards, then queue
 * the follow-up delegate only when the chain was not cancelled.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using miroTra.Classes;

namespace miroTra.DokKSeF
{
	public class KSeFHelper
	{
		/// <summary>
		/// Carries one document's KSeF action request: the mode code and the identifiers the chosen
		/// operation needs.
		/// </summary>
		public class ItemData
		{
			public long KSeFTryb
			{
				get;
				private set;
			}
			public long DokSpr_id
			{
				get;
				private set;
			}
			public string KsefNr
			{
				get;
				private set;
			}
			public string Sesja
			{
				get;
				private set;
			}
			public byte[] FvBytes
			{
				get;
				private set;
			}
			
			/// <summary>
			/// Dispatches on KSeFTryb. The leading zeros are plain decimal in C#, so 0011 is eleven
			/// and 1001 is one thousand one. Any unlisted code, such as 4 or 12, falls to default
			/// and does nothing.
			/// </summary>
			public void Run(BaseForm form, object sender, EventArgs e, Delegate runAfter)
			{
				switch (KSeFTryb)
				{
						case 0000: KSeFHelper.FVSend_0000(form, DokSpr_id, runAfter); break;
						
						case 0001:
						case 0002:
						// Modes 1 to 3 share one handler and are passed on as the offline sending
						// mode stored with the document.
						case 0003: KSeFHelper.FVSetOffline(form, DokSpr_id, (short)KSeFTryb, runAfter); break;

						case 0011: KSeFHelper.FVCheck_0011(form, DokSpr_id, runAfter); break;

						case 1001: KSeFHelper.UpoGet_1001(form, DokSpr_id, KsefNr, Sesja, runAfter); break;

						case 1002:KSeFHelper.UpoPrint_1002(form, sender, e, DokSpr_id); break;

						default: break;
				}
			}
			/// <summary>
			/// Fills the four request values in one step, since the property setters are private.
			/// </summary>
			public static ItemData Create(long kSeFTryb, long dokSpr_id, string ksefNr, string sesja)
			{
				return new ItemData() { KSeFTryb = kSeFTryb, DokSpr_id = dokSpr_id, KsefNr = ksefNr, Sesja = sesja };
			}
		}
		/// <summary>
		/// Builds a task that stores the UPO bytes for a document via pDokSprKSeF_upo. It reports
		/// its outcome through the shared Cancel flag.
		/// </summary>
		public static SytaVo.Classes.BackgroundSQLTask ksefCreateSaveUpoTask(SytaVo.Classes.BackgroundTaskMulti tasks, long dokspr_id, string ksefnr, byte[] upo)
		{
			SytaVo.Classes.BackgroundSQLTask t4 = new SytaVo.Classes.BackgroundSQLTask(tasks.OwnerForm);
			t4.WaitText = "Zapisu danych";
			t4.InfoText = "zapis dokumentu";
			t4.JobStart += (ts, te) =>
			{
				// A missing event-args object means there is no transaction to write into, so the
				// job exits without touching Blad or Info.
				if (te == null) return;
				string info = "";
				short blad = -255;
				// Invoke blocks until the procedure returns, so blad and info hold its output
				// before they are copied onto the event args.
				tasks.OwnerForm.Invoke((MethodInvoker)(() =>
				{
					SytaVo.SQL.DokSprKSeF.pDokSprKSeF_upo(SytaVo.App.SQLConnection, te.Transakcja, dokspr_id, ksefnr, upo, SytaVo.PS_Usr.UsrId, ref blad, ref info);
				}));
				te.Blad = blad;
				te.Info = info;
			};
			t4.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t4.InfoText, te.Exception);
				// A result that is not OK sets Cancel, and callers check Cancel before running
				// their follow-up delegate.
				tasks.Cancel = !te.SuposeOK;
			};
			return t4;
		}
		/// <summary>
		/// Produces the invoice XML for a document and fills bsi with the bytes, hash, system code,
		/// schema version and offline flag. Already generated XML is reused, and is otherwise
		/// generated anew. Passing tasks lets a failure cancel the surrounding chain.
		/// </summary>
		public static SytaVo.Classes.BackgroundSQLTask CreateGenerateXMLTask(BaseForm form, long dokspr_id, miroTra.Classes.KSeFConnector.BatchSendInfo bsi, BackgroundTaskMulti tasks = null)
		{
			SytaVo.Classes.BackgroundSQLTask t3 = new SytaVo.Classes.BackgroundSQLTask(form);
			t3.WaitText = "Przygotowanie danych";
			t3.InfoText = "generowania dokumentu";
			t3.JobStart += (ts, te) =>
			{
				string info = "";
				short blad = -255;
				App.OknoGlowne.Invoke((MethodInvoker)(() =>
				{
					DataTable dt = SytaVo.SQL.DokSprKSeF.pDokSprKSeF_get(SytaVo.App.SQLConnection, te.Transakcja, dokspr_id);
					// Stored XML is reused only when exactly one row comes back with a non-empty
					// "dane" value. In that case blad is forced to 0 so the task counts as
					// successful without calling the generator.
					if (dt.Rows.Count == 1)
					{
						var dv = dt.Rows[0]["dane"] as byte[];
						if (dv != null && dv.Length > 0)
						{
							te.Result = dt;
							blad = 0;
							info = "";
							return;
						}
					}
					// The generator's result is stored as the task result. Its XML column is
					// "dane_xml", which is why the finish handler checks for both column names.
					te.Result = SytaVo.SQL.DokSprKSeF.pDokSprKSeF_gen(SytaVo.App.SQLConnection, te.Transakcja, dokspr_id, SytaVo.PS_Usr.UsrId, KSeFConnector.DokKsefUsr.Ksef_usr_id, ref blad, ref info);
				}));
				te.Blad = blad;
				te.Info = info;
			};
			t3.JobFinished += (ts, te) =>
			{
				if (te.SuposeOK)
				{
					DataTable dt;
					if ((dt = te.Result as DataTable) != null)
					{
						DataRow dr = dt.Rows[0];
						byte[] xml = null;
						byte[] hash = null;
						if (dr.Table.Columns.Contains("dane"))
						{
							// The invoice is converted to UTF-8 before hashing, so the hash
							// describes exactly the bytes placed in bsi.FvBytes.
							xml = KSeFConnector.EnsureInvoiceInUtf8((byte[])dr["dane"]);
						}
						else
						{
							xml = KSeFConnector.EnsureInvoiceInUtf8((byte[])dr["dane_xml"]);
						}
						// At debug level 5 or higher the XML is also written to the working
						// directory. Write errors are ignored so they cannot stop the send.
						if ((int)App.DebugMode >= 5)
						{
							try
							{
								System.IO.File.WriteAllBytes("KSeF_FA.xml", xml);
							}
							catch { }
						}

						// XSD validation happens on the completion path, before any bsi field is
						// set.
						KSeFConnector.InvoiceValidateXSD(xml);
						using (var sha256 = System.Security.Cryptography.SHA256.Create())
						{
							hash = sha256.ComputeHash(xml);
						}
						bsi.FvBytes = xml;
						// The SHA-256 digest is kept as Base64. For example, a 32-byte digest
						// becomes a 44-character string.
						bsi.FvBytesHash = Convert.ToBase64String(hash);
						bsi.SystemCode = dr["kod_systemowy"].ToString();
						bsi.SchemaVersion = dr["wersja_schemy"].ToString();
						if (dr.Table.Columns.Contains("korekta_hash"))
						{
							// The hash of the corrected invoice is set only when the column exists
							// and holds a non-empty Base64 string. Otherwise it keeps its default
							// value.
							string korektaHash = dr["korekta_hash"] as string;
							if (!string.IsNullOrEmpty(korektaHash))
							{
								bsi.HashOfCorrectedFv = Convert.FromBase64String(korektaHash);
							}
						}
						// Any positive stored sending mode (1 to 3 from Run) marks the document as
						// offline.
						bsi.OfflineMode = (short)dr["tryb_wysylki"] > 0;
						return;
					}
				}
				// Control reaches here only when the task failed or returned no DataTable. Without
				// tasks, the failure is only reported.
				if (tasks != null)
					tasks.Cancel = true;
				if (te.Exception != null)
					App.OnError(App.OknoGlowne, t3.InfoText, te.Exception);
			};
			return t3;
		}
		public static void FVSend_0000(BaseForm form, long dokspr_id, Delegate runAfter)
		{
			// Stops with a service message when KSeF parameters are loaded, the work mode converts
			// to 0 and sending is disabled in the application settings.
			if (PS_Usr.ParametryKSeF != null && miroTra.Classes.KSeFConnector.ConvertTrybPracy(PS_Usr.ParametryKSeF.Tryb_pracy) == 0 && !App.Parametry.KSeF.CzyWysylka)
			{
				MessageBox.Show(form, "Proszę o kontakt z serwisem !", "KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			BackgroundTaskMulti tasks = new BackgroundTaskMulti(form);
			KSeFConnector.SetDokData(dokspr_id, 0);
			miroTra.Classes.KSeFConnector.BatchSendInfo bsi = new miroTra.Classes.KSeFConnector.BatchSendInfo();

			// Authentication is queued only when no session is open and the client is not
			// authenticated. In that same case an online session is then opened. Either task
			// cancels the chain if its check still fails afterwards.
			if (!KSeFConnector.CheckSessionOpened(PS_Usr.ParametryKSeF))
			{
				if (!KSeFConnector.CheckAutenticated(PS_Usr.ParametryKSeF))
				{
					var t1 = KSeFConnector.CreateAutenticateTask(form);
					t1.JobFinished += (ts, te) =>
					{
						if (!(KSeFConnector.IsClientConnected))
							tasks.Cancel = true;
					};
					tasks.Tasks.Add(t1);
				}
				var t2 = KSeFConnector.CreateOpenSessionOnlineTask(form);
				t2.JobFinished += (ts, te) =>
				{
					if (!KSeFConnector.CheckSessionOpened(PS_Usr.ParametryKSeF))
						tasks.Cancel = true;
				};
				tasks.Tasks.Add(t2);
			}
			
			// Shared save step that writes the current bsi state to the document. It is attached
			// three times: after generation, after sending and after the status wait. Each run
			// records whatever fields the preceding step has filled in by then.
			BackgroundSQLTaskEventHandler zapisWysylki = (ts, te) => {
					App.OknoGlowne.Invoke((MethodInvoker)(() =>
					{
			            short tryb_wysylki = KSeFConnector.ConvertTrybPracy(KSeFConnector.Tryb);
						short blad = -255;
						string info = "";
						SytaVo.SQL.DokSprKSeF.pDokSprKSef_wys(SytaVo.App.SQLConnection, te.Transakcja, dokspr_id
							, bsi.KsefNumber
							, bsi.SystemCode
							, bsi.SchemaVersion
							, (short)bsi.StatusCode
							, bsi.StatusDescription
							, bsi.FvBytes
							, bsi.FvBytesHash
							, bsi.SessionNumber
							, miroTra.Classes.KSeFConnector.AccessToken
							, bsi.SessionSendNumber
							, tryb_wysylki
							, bsi.StatusOfflineMode
						, SytaVo.PS_Usr.UsrId, SytaVo.PS_Usr.Nazwa
						, bsi.SendedDate,	ref blad, ref info);
						te.Blad = blad;
						te.Info = info;
					}));
				};

			BackgroundSQLTask t3 = CreateGenerateXMLTask(form, dokspr_id, bsi, tasks);
			tasks.Tasks.Add(t3);

			BackgroundSQLTask t3z = new BackgroundSQLTask(form);
			t3z.WaitText = "Zapis wysyłki ";
			t3z.InfoText = "zapisu numeru KSeF";
			t3z.JobStart += zapisWysylki;
			t3z.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t3z.InfoText, te.Exception);
				tasks.Cancel = !te.SuposeOK;
			};
			tasks.Tasks.Add(t3z);

			BackgroundTask t4 = KSeFConnector.CreateSendTask(form, bsi);
			t4.JobFinished = (ts, te) =>
			{
				// The send task decides Cancel from its exception alone.
				tasks.Cancel = te.Exception != null;
			};
			tasks.Tasks.Add(t4);

			// A failed save after sending is reported but does not set Cancel.
			BackgroundSQLTask t4z = new BackgroundSQLTask(form);
			t4z.WaitText = "Zapis wysyłki ";
			t4z.InfoText = "zapisu numeru KSeF";
			t4z.JobStart += zapisWysylki;
			t4z.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t4z.InfoText, te.Exception);
			};
			tasks.Tasks.Add(t4z);

			// Waits for KSeF to process the sent invoice. Its exception is wrapped by
			// EncapsuleException before being shown, and Cancel is left unchanged.
			BackgroundTask t5 = KSeFConnector.CreateWaitSendedTask(form, bsi);
			t5.JobFinished = (ts, te) =>
			{
				if (te.Exception != null)
				{
					Exception ex = KSeFConnector.EncapsuleException(te.Exception);
					App.OnError(App.OknoGlowne, t5.InfoText, ex);
				}
			};
			tasks.Tasks.Add(t5);

			BackgroundSQLTask t5z = new BackgroundSQLTask(form);
			t5z.WaitText = "Zapis wysyłki ";
			t5z.InfoText = "zapisu numeru KSeF";
			t5z.JobStart += zapisWysylki;
			t5z.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t5z.InfoText, te.Exception);
				tasks.Cancel = !te.SuposeOK;
			};
			tasks.Tasks.Add(t5z);

			tasks.Start();
			tasks.WaitToFinish();
			// The current document is reset only after WaitToFinish returns, so every task in the
			// chain sees dokspr_id.
			KSeFConnector.SetDokData(0, 0);
			if (!tasks.Cancel && runAfter != null)
			{
				form.BeginInvoke(runAfter);
			}
		}
		/// <summary>
		/// Re-checks the status of an already sent invoice. It uses the session data stored with
		/// the document, authenticates if needed, waits for processing and saves the outcome
		/// through the same procedure as sending. No session is opened and nothing is sent.
		/// </summary>
		public static void FVCheck_0011(BaseForm form, long dokspr_id, Delegate runAfter)
		{
			if (PS_Usr.ParametryKSeF != null && miroTra.Classes.KSeFConnector.ConvertTrybPracy(PS_Usr.ParametryKSeF.Tryb_pracy) == 0 && !App.Parametry.KSeF.CzyWysylka)
			{
				MessageBox.Show(form, "Proszę o kontakt z serwisem !", "KSeF", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			miroTra.Classes.KSeFConnector.BatchSendInfo bsi = new miroTra.Classes.KSeFConnector.BatchSendInfo();
			BackgroundTaskMulti tasks = new BackgroundTaskMulti(form);
			KSeFConnector.SetDokData(dokspr_id, 0);
			DataTable dt = SytaVo.SQL.DokSprKSeF.pDokSprKSeF_get(SytaVo.App.SQLConnection, null, dokspr_id);
			// When the document does not return exactly one row, bsi keeps its defaults and the
			// status wait starts without session numbers.
			if (dt.Rows.Count == 1)
			{
				DataRow dr = dt.Rows[0];
				bsi.SchemaVersion = dr["wersja_schemy"].ToString();
				bsi.SystemCode = dr["kod_systemowy"].ToString();
				bsi.SessionNumber = dr["sesja"].ToString();
				bsi.SessionSendNumber = dr["iern"].ToString();
			}
			if (!KSeFConnector.CheckAutenticated(PS_Usr.ParametryKSeF))
			{
				var t1 = KSeFConnector.CreateAutenticateTask(form);
				t1.JobFinished += (ts, te) =>
				{
					if (!(KSeFConnector.IsClientConnected))
						tasks.Cancel = true;
				};
				tasks.Tasks.Add(t1);
			}
			BackgroundSQLTaskEventHandler zapisWysylki = (ts, te) =>
			{
				App.OknoGlowne.Invoke((MethodInvoker)(() =>
				{
					short tryb_wysylki = KSeFConnector.ConvertTrybPracy(KSeFConnector.Tryb);
					short blad = -255;
					string info = "";
					SytaVo.SQL.DokSprKSeF.pDokSprKSef_wys(SytaVo.App.SQLConnection, te.Transakcja, dokspr_id
						, bsi.KsefNumber
						, bsi.SystemCode
						, bsi.SchemaVersion
						, (short)bsi.StatusCode
						, bsi.StatusDescription
						, bsi.FvBytes
						, bsi.FvBytesHash
						, bsi.SessionNumber
						, miroTra.Classes.KSeFConnector.AccessToken
						, bsi.SessionSendNumber
						, tryb_wysylki
						, bsi.StatusOfflineMode
						, SytaVo.PS_Usr.UsrId, SytaVo.PS_Usr.Nazwa
						, bsi.SendedDate, ref blad, ref info);
					te.Blad = blad;
					te.Info = info;
				}));
			};
			BackgroundTask t5 = KSeFConnector.CreateWaitSendedTask(form, bsi);
			BackgroundSQLTask t5z = new BackgroundSQLTask(form);
			t5.JobFinished = (ts, te) =>
			{
				if (te.Exception != null)
				{
					Exception ex = KSeFConnector.EncapsuleException(te.Exception);
					App.OnError(App.OknoGlowne, t5.InfoText, ex);
				}
			};
			tasks.Tasks.Add(t5);
			t5z.WaitText = "Zapis wysyłki ";
			t5z.InfoText = "zapisu numeru KSeF";
			t5z.JobStart += zapisWysylki;
			t5z.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t5z.InfoText, te.Exception);
				tasks.Cancel = !te.SuposeOK;
			};
			tasks.Tasks.Add(t5z);

			tasks.Start();
			tasks.WaitToFinish();
			KSeFConnector.SetDokData(0, 0);
			if (!tasks.Cancel && runAfter != null)
			{
				form.BeginInvoke(runAfter);
			}
		}
		/// <summary>
		/// Records a document for one of the offline sending modes. It generates the XML, builds
		/// the offline QR link signed with the user's offline certificate, and stores the mode,
		/// XML, hash and link.
		/// </summary>
		public static void FVSetOffline(BaseForm form, long dokspr_id, short tryb_wysylki, Delegate After)
		{
			if (!KSeFConnector.IsInitialized(PS_Usr.ParametryKSeF))
			{
				MessageBox.Show(form, "Proszę skonfigurować użytkownika KSeF", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// The null-conditional makes a missing KSeF user fail this check the same way as an
			// empty certificate.
			if (string.IsNullOrEmpty(KSeFConnector.DokKsefUsr?.Cert_offline))
			{
				MessageBox.Show(form, "Użytkownik KSeF nie posiada wymaganego certyfiaktu OFFLINE", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			BackgroundTaskMulti tasks = new BackgroundTaskMulti(form);

			miroTra.Classes.KSeFConnector.BatchSendInfo bsi = new miroTra.Classes.KSeFConnector.BatchSendInfo();
			BackgroundSQLTask t3 = CreateGenerateXMLTask(form, dokspr_id, bsi, tasks);
			tasks.Tasks.Add(t3);
			string cert_offline_link = "";
			BackgroundSQLTask t4 = new BackgroundSQLTask(form);
			t4.WaitText = "Zapis danych";
			t4.InfoText = "zapis dokumentu";
			t4.JobStart += (ts, te) =>
			{
				if (te == null) return;
				string info = "";
				short blad = -255;
				form.Invoke((MethodInvoker)(() =>
				{
					// Decoding failures are only logged. If fv stays null, reading SprzedawcaNIP
					// throws inside the next try, so cert_offline_link remains an empty string and
					// the save still runs.
					pl.gov.ksef.FA_VAT_Base fv = null;
					try { fv = pl.gov.ksef.FakturaFactory.Create(bsi.FvBytes); }
					catch (Exception ex) { SytaVo.App.Debug("Błąd dekodowania danych xml faktury", ex, SytaVo.DebugLevel.Error); }
					try
					{
						// The offline certificate is stored as Base64 DER bytes, and its private
						// key comes from a separate string.
						var cert = new System.Security.Cryptography.X509Certificates.X509Certificate2(Convert.FromBase64String(KSeFConnector.DokKsefUsr.Cert_offline));
						var key = pl.gov.ksef.SignatureService.GetPrivateKeyFromString(KSeFConnector.DokKsefUsr.Cert_offline_key);
						cert_offline_link = KSeFConnector.GenerateQRCodeOfflineLink(KSeFConnector.Tryb
							, cert, key
							, fv.SprzedawcaNIP
							, KSeFConnector.DokKsefUsr.Oddzial, bsi.FvBytesHash);
					}
					catch (Exception ex) { SytaVo.App.Debug("Błąd odczytu certyfikatu Offline", ex, SytaVo.DebugLevel.Error); }
					SytaVo.SQL.DokSprKSeF.pDokSprKSef_tryb_wysylki(SytaVo.App.SQLConnection, te.Transakcja
						, dokspr_id
						, tryb_wysylki
						, bsi.SystemCode
						, bsi.SchemaVersion
						, bsi.FvBytes
						, bsi.FvBytesHash
						, cert_offline_link
						, ""
						, SytaVo.PS_Usr.UsrId
						, ref blad, ref info);
				}));
				te.Blad = blad;
				te.Info = info;
			};
			// After is queued only when the save task raised no exception.
			t4.JobFinished += (ts, te) =>
			{
				if (te.Exception != null)
					SytaVo.App.OnError(SytaVo.App.OknoGlowne, t4.InfoText, te.Exception);
				else if (After != null)
					form.BeginInvoke(After);
			};
			tasks.Tasks.Add(t4);

			tasks.Start();
			tasks.WaitToFinish();
		}
		/// <summary>
		/// Fetches the UPO for a sent invoice, identified by KSeF number and session,
		/// authenticating first if needed, and then stores it.
		/// </summary>
		public static void UpoGet_1001(BaseForm form, long dokspr_id, string ksefNr, string sesja, Delegate runAfter)
		{
			miroTra.Classes.KSeFConnector.BatchSendInfo bsi = new miroTra.Classes.KSeFConnector.BatchSendInfo();
			bsi.KsefNumber = ksefNr;
			bsi.SessionNumber = sesja;
			BackgroundTaskMulti tasks = new BackgroundTaskMulti(form);

			if (!KSeFConnector.CheckAutenticated(PS_Usr.ParametryKSeF))
			{
				var t1 = KSeFConnector.CreateAutenticateTask(form);
				t1.JobFinished += (ts, te) =>
				{
					if (!(KSeFConnector.IsClientConnected))
						tasks.Cancel = true;
				};
				tasks.Tasks.Add(t1);
			}
			var t2 = KSeFConnector.CreateGetUpoTask(form, bsi);
			// The save task is appended only once the fetch has finished, so it receives the UPO
			// bytes that task filled into bsi. It is appended whatever the fetch outcome was.
			t2.JobFinished += (ss, ee) =>
			{
				tasks.Tasks.Add(ksefCreateSaveUpoTask(tasks, dokspr_id, bsi.KsefNumber, bsi.UpoBytes));
			};
			tasks.Tasks.Add(t2);
			KSeFConnector.SetDokData(dokspr_id, 0);
			tasks.Start();
			tasks.WaitToFinish();
			KSeFConnector.SetDokData(0, 0);
			if (!tasks.Cancel && runAfter != null)
			{
				form.BeginInvoke(runAfter);
			}
		}
		/// <summary>
		/// Prints the stored UPO by handing a WdrKSeFUPO for the document to the form's Drukuj. No
		/// KSeF connection is made here.
		/// </summary>
		public static void UpoPrint_1002(BaseForm form, object sender, EventArgs e, long dokspr_id)
		{
			WdrKSeFUPO wdrKSeFUPO = new WdrKSeFUPO(form, dokspr_id);
			form.Drukuj(sender, e, wdrKSeFUPO);
		}
	}
}
