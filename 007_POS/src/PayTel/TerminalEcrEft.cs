/*
 * Configures the shared ECR-EFT terminal for a PayTel device. The device requires pairing, uses
 * encryption for both TCP/IP and serial connections, and rejects any query for the last
 * transaction.
 */
using System;
using System.IO.Ports;
using System.Net;
using POS.BaseClasses;
using POS.Protocols.ECR_EFT_1_6;

namespace POS.PayTel
{
	public class TerminalEcrEft : EcrEftTerminal
	{
		public const string NAME = "PayTel ECR-EFT";
		public override string Name
		{
			get { return NAME; }
		}

		public override bool RequairePairing
		{
			get { return true; }
		}

		protected TerminalEcrEft()
			: base()
		{
		}
		public TerminalEcrEft(IPAddress adress, short port)
			: base(adress, port)
		{
			// Only the two public constructors turn on encryption; the protected parameterless one
			// leaves it unset.
			this.UseEncryption = true;
		}

		public TerminalEcrEft(SerialPort port)
			: base(port)
		{
			this.UseEncryption = true;
		}

		public override DoPaymentResult LastPaymentResult()
		{
			// Always throws, so callers must not rely on reading back the last transaction from
			// this terminal.
			throw new NotSupportedException("Terminal nie obsługuje informacji o ostatniej transakcji");
		}
	}
}
