/*
 * Watches one named card reader on a background thread and raises OnOdczytano whenever a different
 * card identifier is read. InitPort checks that the name is among the readers GetReaders lists,
 * then starts ReadingThreadDoWork. That loop connects, sends COMMAND_GET_DATA through
 * SCardTransmit and compares the reply with the last identifier. The thread sets and uses the
 * context and card handles while it runs. ClosePort, also called by Dispose, aborts the thread and
 * releases and zeroes both handles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Runtime.InteropServices;

namespace SytaVo.Peryferia {
	public class CzytnikACR12XX : ICzytnik, IDisposable {

		/// <summary>
		/// Set by the reading thread rather than by InitPort, so Ready stays false until that
		/// thread has established the context.
		/// </summary>
		IntPtr hContext = IntPtr.Zero;
		IntPtr hCard = IntPtr.Zero;
		/// <summary>
		/// Reused for every transmit; RecvLen holds how many bytes the last call returned.
		/// </summary>
		byte[] RecvBuff = new byte[263];
		int RecvLen;
		static byte[] COMMAND_GET_DATA = new byte[] { 0xFF, 0xCA, 0x00, 0x00, 0x00 };
		private string _nazwa;
		public string Nazwa {
			get { return _nazwa; }
		}
		private Thread _ReadingThread;

		public event Czytnik.Odczytano OnOdczytano;

		public CzytnikACR12XX(string name) {
			_nazwa = name;
		}

		public void Dispose() {
			ClosePort();
		}
		/// <summary>
		/// Forwards to the public event, so handlers added through ICzytnik and directly share one
		/// invocation list.
		/// </summary>
		event Czytnik.Odczytano ICzytnik.OnOdczytano {
			add {
				OnOdczytano += value;
			}
			remove {
				OnOdczytano -= value;
			}
		}

		/// <summary>
		/// Throws when the reader name is not listed, which includes the case where GetReaders
		/// failed and returned an empty list. ClosePort runs before the new thread starts so that
		/// stale handles and a dead thread are cleared first.
		/// </summary>
		public void InitPort(bool throw_error) {
			var lst = GetReaders();
			if (!lst.Contains(_nazwa)) {
				ClosePort();
				throw new Exception("Nie znaleziono czytnika '" + _nazwa + "'.\nProszę sprawdzić konfigurację !");
			}
			if (!Ready) {
				ClosePort();
				_ReadingThread = new Thread(new ParameterizedThreadStart(ReadingThreadDoWork));
				_ReadingThread.Start(_nazwa);
			}
		}

		private void ReadingThreadDoWork(object name) {
			try {
				int ret;
				int oldUid = 0;
				int Protocol = 0;
				var pioSendRequest = new ModWinsCard.SCARD_IO_REQUEST();
				while (true) {
					// The context is established once and reused on later passes.
					if (hContext == IntPtr.Zero)
						hContext = GetHContext();
					if (hCard != IntPtr.Zero) {
						ModWinsCard.SCardDisconnect(hCard, 0);
						hCard = IntPtr.Zero;
					}
					// A failed connect resets oldUid to 0, so a card removed and presented again
					// is reported again.
					if (ModWinsCard.SCardConnect(hContext, name.ToString(), 2, ModWinsCard.SCARD_PROTOCOL_T0 | ModWinsCard.SCARD_PROTOCOL_T1, ref hCard, ref Protocol) != 0) {
						oldUid = 0;
						Thread.CurrentThread.Join(200);
						continue;
					}
					ret = SCardTransmit(pioSendRequest, COMMAND_GET_DATA) ? 1 : 0;
					if (ret == 0) {
						oldUid = 0;
						Thread.CurrentThread.Join(200);
						continue;
					}
					// Shorter replies are ignored. The identifier is the first four bytes of
					// RecvBuff read by BitConverter.
					if (RecvLen >= 6) {
						var uid = BitConverter.ToInt32(RecvBuff, 0);
						// A card left on the reader is reported once, because the event fires only
						// on a change. oldUid updates even when there are no subscribers.
						if (uid != oldUid) {
							if (OnOdczytano != null) {
								// Formats as ten uppercase hex digits, zero-padded; for example
								// 0x1A2B3C4D becomes "001A2B3C4D".
								OnOdczytano(this, new CzytnikOdczytanoEventArgs(uid.ToString("X10")));
								SetRedLedState(pioSendRequest);
							}
							oldUid = uid;
						}
					}
					// Thread.Abort from ClosePort ends the loop; the empty catch swallows that and
					// any other failure. Ready then turns false, so Czytnik's timer reopens the reader.
					Thread.CurrentThread.Join(200);
				}
			} catch {
			}
		}
		private void SetRedLedState(ModWinsCard.SCARD_IO_REQUEST pioSendRequest) {
		}

		/// <summary>
		/// RecvLen is reset to the full buffer size before each call because the transmit reads it
		/// as capacity and writes back the received count. Clearing the buffer keeps bytes from an
		/// earlier card out of a shorter reply.
		/// </summary>
		private bool SCardTransmit(ModWinsCard.SCARD_IO_REQUEST pioSendRequest, byte[] data) {
			pioSendRequest.dwProtocol = 0;
			pioSendRequest.cbPciLength = Marshal.SizeOf(typeof(ModWinsCard.SCARD_IO_REQUEST));
			RecvLen = RecvBuff.Length;
			Array.Clear(RecvBuff, 0, RecvLen);
			return ModWinsCard.SCardTransmit(hCard, ref pioSendRequest, data, data.Length, ref pioSendRequest, RecvBuff, ref RecvLen) == 0;
		}

		/// <summary>
		/// Each release step has its own try, so a failure in one does not skip the other. The
		/// handles are zeroed afterwards so that Ready turns false and the next loop establishes a
		/// new context.
		/// </summary>
		public void ClosePort() {
			try {
				if (_ReadingThread != null) {
					_ReadingThread.Abort();
					_ReadingThread = null;
				}
			} catch { }
			try {
				var r = ModWinsCard.SCardReleaseContext(hContext);
				r = ModWinsCard.SCardDisconnect(hCard, 2);
			} catch { }
			hContext = IntPtr.Zero;
			hCard = IntPtr.Zero;
		}

		public bool Ready {
			get { return hContext != IntPtr.Zero && _ReadingThread != null && _ReadingThread.IsAlive; }
		}
		/// <summary>
		/// Make list of strings from byte array using 0x00 as delimiter
		/// </summary>
		protected static List<string> GetStringListFromBuffer(byte[] readersList) {
			List<string> returnValue = new List<string>();
			string r = "";
			int i = 0;
			// Reads zero-terminated strings until an empty one. Example: 'A',0,'B','C',0,0 gives
			// ["A","BC"], and a buffer starting with 0 gives an empty list.
			while (readersList[i] != 0) {
				while (readersList[i] != 0) {
					r += Convert.ToChar(readersList[i]);
					i++;
				}
				returnValue.Add(r);
				r = "";
				i++;
			}
			return returnValue;
		}

		static IntPtr GetHContext() {
			IntPtr hContext_ = IntPtr.Zero;
			int ret = ModWinsCard.SCardEstablishContext(0x00000000, 0, 0, ref hContext_);
			if (ret != 0) {
				throw new Exception("SCardEstablishContext => " + ret);
			}
			return hContext_;
		}

		/// <summary>
		/// Queries once with no buffer to learn the size, then again to fill a buffer of that size.
		/// Any failure returns an empty list instead of throwing.
		/// </summary>
		public static List<string> GetReaders() {
			try {
				int ret;
				int size = 0;
				IntPtr hContext_ = GetHContext();

				ret = ModWinsCard.SCardListReaders(hContext_, null, null, ref size);
				if (ret != 0) {
					throw new Exception("SCardListReaders => " + ret);
				}

				byte[] mszReaders = new byte[size];
				ret = ModWinsCard.SCardListReaders(hContext_, null, mszReaders, ref size);
				if (ret != 0) {
					throw new Exception("SCardListReaders => " + ret);
				}
				return GetStringListFromBuffer(mszReaders);
			} catch { return new List<string>(); }
		}

		/// <summary>
		/// Returns null, not an empty array, when nothing is subscribed.
		/// </summary>
		public Delegate[] GetOnOdczytanoList() {
			return OnOdczytano != null ? OnOdczytano.GetInvocationList() : null;
		}
	}

	/// <summary>
	/// Exception is null when the single-argument constructor is used.
	/// </summary>
	public class ErrorRecivedEventArgs : EventArgs {
		string _message;
		Exception _exception;

		public string Message {
			get { return _message; }
		}

		public Exception Exception {
			get { return _exception; }
		}

		public ErrorRecivedEventArgs(string message) {
			_message = message;
		}

		public ErrorRecivedEventArgs(string message, Exception exc)
			: this(message) {
			_exception = exc;
		}
	}
}
