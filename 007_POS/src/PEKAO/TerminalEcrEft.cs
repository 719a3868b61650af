/*
 * Adapts the shared ECR-EFT terminal to a PEKAO device. It adds a TCP/IP default on port 5023,
 * special handling for a few transaction results, and a fixed code-to-text table for authorization
 * results. Any result that is not handled here goes to the base class.
 */
using System;
using System.IO.Ports;
using System.Net;
using POS.BaseClasses;
using POS.Protocols.ECR_EFT_1_6;


namespace POS.PEKAO
{
	public class TerminalEcrEft : EcrEftTerminal
	{
		public const string NAME = "PEKAO ECR-EFT";

		public override string Name
		{
			get { return NAME; }
		}

		/// <summary>
		/// Static, so every instance returns the same object.
		/// </summary>
		protected static TerminalConnectionInfo _defaultConnectionInfo = new TerminalConnectionInfo(TerminalConnectionInfo.ConnectionType.TCPIP, 5023);
		public override TerminalConnectionInfo DefaultConnectionInfo
		{
			get
			{
				return _defaultConnectionInfo;
			}
		}

		protected TerminalEcrEft()
			: base()
		{
		}
		public TerminalEcrEft(IPAddress adress, short port)
			: base(adress, port)
		{
		}

		public TerminalEcrEft(SerialPort port)
			: base(port)
		{
		}

		/// <summary>
		/// Runs after the terminal's closing frame has been parsed. For an operation 'C' with
		/// result 5, it throws with the text "Brak danych" instead of building a result. Result 3
		/// is handled here, and every other combination goes to the base implementation.
		/// </summary>
		protected override DoPaymentResult CreateDoPaymentResult(EcrEftResponseEnd response, EcrEftRequestStart request)
		{
			if (request.OperationType == 'C' && response.TransactionResult == 5)
				throw new Exception("Brak danych");

			if (response.TransactionResult == 3)
			{
				// Tags stay null when no additional attribute arrives or when the first one is
				// blank. Otherwise only the first attribute is read as TLV.
				TLVTag[] tags = null;
				if (response.AdditionalAtributes.Length > 0 && !string.IsNullOrEmpty(response.AdditionalAtributes[0].Trim()))
					tags = TLVTag.Parse(response.AdditionalAtributes[0]).ToArray();

				if (response.TransactionResult == 0)
					return new DoPaymentResult(0, 0, tags, response);

				// Only the terminal's first text for a given code is stored, with its line breaks
				// turned into spaces. Later texts for the same code do not replace it.
				if (!_messagesForAutorizationResult.ContainsKey(response.TransactionResult))
					_messagesForAutorizationResult.Add(response.TransactionResult, response.Komunikat.Replace('\n', ' '));
				// The second argument is -1 rather than 0 for this result.
				return new DoPaymentResult(response.TransactionResult, -1, tags, response);
			}
			return base.CreateDoPaymentResult(response, request);
		}

		/// <summary>
		/// Lists fixed texts for the listed codes only. Any other code, 3 included, gives an empty
		/// string.
		/// </summary>
		public override string GetMessageForAutorizationResult(int code)
		{
			switch (code)
			{
				case 0: return ("Transakcja(komenda) zaaprobowana");
				case 1: return ("Zatrzymaj kartę(pick up the card)");
				case 2: return ("Błąd(error), brak akceptacji");
				case 4: return ("Błąd medium komunikacyjnego");
				case 5: return ("Błąd składni komunikatu");
				case 7: return ("Niewłaściwy terminal(ECR_ID nie zgadza się)");
				case 10: return ("Transakcja odrzucona");
				case 61: return ("Błąd komunikacji z systemem TMS(VeriCentre)");
				case 70: return ("Błąd wewnętrzny terminala – brak pamięci");
				case 71: return ("Transakcja anulowana");
				case 72: return ("Błędne dane karty");
				case 73: return ("Transakcja niedozwolona przez konfigurację");
				case 74: return ("Kolejna transakcja tą samą kartą(zabroniona przez konfigurację)");
				case 75: return ("Karta nieważna(data)");
				case 76: return ("Karta jeszcze nieważna");
				case 77: return ("Zbyt mała kwota");
				case 78: return ("Zbyt duża kwota");
				case 79: return ("Błąd drukarki");
				case 80: return ("Brak autoryzacji");
				case 81: return ("Błędny pakiet z hosta autoryzacyjnego");
				case 82: return ("Niewłaściwa kwota Unieważnienia");
				case 83: return ("Operacja Cashback niedozwolona");
				case 84: return ("Kwota cashback za niska");
				case 85: return ("Kwota cashback za wysoka");
				case 90: return ("Błąd parametryzacji pola dot. ubezpieczeń(pole prefix agenta)");
				case 91: return ("Błąd parametryzacji pola dot. ubezpieczeń(pole numer agenta)");
				case 92: return ("Błąd parametryzacji pola dot. ubezpieczeń(pole seria polisy)");
				case 93: return ("Błąd parametryzacji pola dot. ubezpieczeń(pole numer polisy)");
				case 94: return ("Błąd parametryzacji pola dot. ubezpieczeń(pole dane polisy)");
				case 99: return ("Transakcja wykonała autoreversal");
			}
			return "";
		}
	}
}
