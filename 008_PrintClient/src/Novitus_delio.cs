/*
 * Adapts the inherited thermal printer driver by overriding how commands are exchanged, how an
 * invoice is closed, and how barcode and buyer identifier commands are framed. All work goes
 * through ExecuteCommand, which the other methods call with command strings built from document
 * fields.
 */
using Microsoft.Win32;
using PrintClient.Receipt;
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
namespace PrintClient {
	internal class Novitus_delio : PosnetThermal_3_01
	{
		public Novitus_delio(ProtocolPort connection)
			: base(connection)
		{
		}

		public override string ExecuteCommand(string command)
		{
			string result = "";
			Exception ex = null;
			this.SendFrame(this.PrepareFrame(command));
			try
			{
				result = this.ReadAnswer();
			}
			catch (Exception ex2)
			{
				ex = ex2;
			}
			finally
			{
				// On a read failure, "#s" and a status query are attempted, with their own errors
				// ignored, before the original exception is rethrown.
				if (ex != null)
				{
					try
					{
						this.SendFrame(this.PrepareFrame("#s"));
						this.StatusGet();
					}
					catch
					{
					}
					throw ex;
				}
				// After a successful read, one control byte is written and one byte is read back,
				// with any error ignored.
				try
				{
					if (base.ProtocolPort.Connected)
					{
						byte[] bytes = Encoder.GetBytes("\u0010");
						base.ProtocolPort.Write(bytes, 0, bytes.Length);
					}
					Thread.Sleep(50);
					base.ProtocolPort.ReadByte();
				}
				catch
				{
				}
			}
			return result;
		}

		public override void faktura_zamknij(Dokument faktura)
		{
			int readTimeout = base.ReadTimeout;
			try
			{
				List<string> list = new List<string>();
				if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa1))
				{
					list.Add(faktura.LiniaDodatkowa1);
				}
				if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa2))
				{
					list.Add(faktura.LiniaDodatkowa2);
				}
				if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa3))
				{
					list.Add(faktura.LiniaDodatkowa3);
				}
				// The same total string fills both amount slots of the closing frame.
				string str = KwotaToString(CalculateSuma(faktura));
				ExecuteCommand("0;3;0;0;0;0;0;0;0;0;1;0$y" + getKasaString(faktura.Kasa) + "\r" + getKasjerString(faktura.Kasjer) + "\r" + faktura.DokumenSymbol + "\r\r\r\r\r\r" + str + "/" + str + "/0/0/0/");
				if (list.Count > 0)
				{
					list.Insert(0, faktura.NumerSystemowy);
					// With all three extra lines present the list holds four entries, so the third
					// extra line is dropped to leave three.
					if (list.Count > 3)
					{
						list.RemoveAt(3);
					}
					if (list.Count > 0)
					{
						this.ExecuteCommand("24;" + list.Count + "$z" + ((list.Count > 0) ? list[0] : "") + "\r" + ((list.Count > 1) ? list[1] : "") + "\r" + ((list.Count > 2) ? list[2] : "") + "\r/");
					}
				}
				// The final command gets 120000 ms; the finally block restores the caller's
				// timeout even on error.
				base.ReadTimeout = 120000;
				this.ExecuteCommand("28;0$z");
			}
			catch (ProtokolException ex)
			{
				// Only protocol error 244 is swallowed; any other number propagates.
				if (ex.Number != 244)
				{
					throw ex;
				}
			}
			finally
			{
				base.ReadTimeout = readTimeout;
			}
		}

		public override void NieFiskKodKreskowy(int nr_raportu, string kod)
		{
			ExecuteCommand("254;0$w" + kod + "\r");
		}

		public override void paragon_dane_nabywcy(Dokument paragon)
		{
			if (paragon.DaneNabywcy.Identifier != null)
			{
				// NIP, REGON and PESEL map to codes 1, 2 and 3; any other type sends 0.
				ExecuteCommand("100;" + ((paragon.DaneNabywcy.Identifier.Typ == BuyerIdentifierTyp.NIP) ? 1 : ((paragon.DaneNabywcy.Identifier.Typ == BuyerIdentifierTyp.REGON) ? 2 : ((paragon.DaneNabywcy.Identifier.Typ == BuyerIdentifierTyp.PESEL) ? 3 : 0))) + "$z" + paragon.DaneNabywcy.Identifier.Identifier + "\r");
			}
		}
	}
}
