/*
 * Drives invoice printing for a device variant that reports TCP support, reusing the base class's
 * SendFrame and checkErrors. Opening sends a start frame with payment data and buyer lines.
 * Closing sends a close frame with the total, buyer name and optional extra summary lines. Each
 * method sends one frame and then calls checkErrors; closing temporarily raises the shared
 * ReadTimeout.
 */
using System;
using System.Collections.Generic;

namespace PrintClient.Protokol.NovitusXML
{
	class NovitusXMLONLINE : PrintClient.Protokol.NovitusXML.NovitusXML
	{
		public override bool SupportTcpConnection { get { return true; } }

		public NovitusXMLONLINE(ProtocolPort connection)
			: base(connection)
		{

		}

		public override void faktura_otworz(Receipt.Dokument faktura)
		{
			XML.Faktura faktura1 = new XML.Faktura();
			faktura1.Akcja = XML.Faktura.akcja.poczatek;
			faktura1.NazwaPlatnosci = faktura.NazwaFormyPlatnosci;
			if (!String.IsNullOrEmpty(faktura.TerminPlatnosci))
			{
				faktura1.DataPlatnosci = faktura.TerminPlatnosci; // np: "30\.10\.2012" // musi by³ to ci¹g dat po rozszerzeniu o "\" przed  ka¿d¹ kropk¹
			}
			faktura1.Numer = faktura.NumerSystemowy;
			if (faktura.DaneNabywcy != null)
			{
				// Buyer lines are collected in this order: Name2, then a labelled PESEL or REGON,
				// then Info. For example, Name2 "X", PESEL "123" and Info "Y" give ["X", "PESEL :
				// 123", "Y"].
				List<string> dodatkoweInformacje = new List<string>();

				if (!String.IsNullOrEmpty(faktura.DaneNabywcy.Name2))
				{
					dodatkoweInformacje.Add(faktura.DaneNabywcy.Name2);
				}

				if (faktura.DaneNabywcy.Identifier != null)
				{
					// A NIP goes into its own field rather than the buyer lines. Identifier types
					// other than the three listed add nothing.
					switch (faktura.DaneNabywcy.Identifier.Typ)
					{
						case Receipt.BuyerIdentifierTyp.NIP:
							faktura1.NIP = faktura.DaneNabywcy.Identifier.Identifier;
							break;
						case Receipt.BuyerIdentifierTyp.PESEL:
							dodatkoweInformacje.Add("PESEL : " + faktura.DaneNabywcy.Identifier.Identifier);
							break;
						case Receipt.BuyerIdentifierTyp.REGON:
							dodatkoweInformacje.Add("REGON : " + faktura.DaneNabywcy.Identifier.Identifier);
							break;
					}
				}

				if (!String.IsNullOrEmpty(faktura.DaneNabywcy.Info))
				{
					dodatkoweInformacje.Add(faktura.DaneNabywcy.Info);
				}

				// When DaneNabywcy is null, klient is never assigned.
				faktura1.klient = dodatkoweInformacje.ToArray();
			}
			SendFrame(new object[] { faktura1 });
			checkErrors();
		}


		public override void faktura_zamknij(Receipt.Dokument faktura)
		{
			// Saved so the finally block restores the caller's timeout even when building, sending
			// or checking throws.
			int defaultTimeout = ReadTimeout;
			try
			{
				Protokol.NovitusXML.XML.Faktura faktura1 = new XML.Faktura();
				faktura1.Akcja = XML.Faktura.akcja.zamknij;
				faktura1.NumerSystemowy = faktura.NumerSystemowy;
				faktura1.NumerKasy = faktura.Kasa;
				faktura1.Kasjer = faktura.Kasjer;
				faktura1.Kwota = CalculateSuma(faktura);
				if (faktura.DaneNabywcy != null)
				{
					faktura1.Nabywca = faktura.DaneNabywcy.Name1;
				}

				List<string> dodatkoweLiniePodsumowania = new List<string>();
				if (!String.IsNullOrEmpty(faktura.LiniaDodatkowa1))
				{
					dodatkoweLiniePodsumowania.Add(faktura.LiniaDodatkowa1);
				}

				if (!String.IsNullOrEmpty(faktura.LiniaDodatkowa2))
				{
					dodatkoweLiniePodsumowania.Add(faktura.LiniaDodatkowa2);
				}

				if (!String.IsNullOrEmpty(faktura.LiniaDodatkowa3))
				{
					dodatkoweLiniePodsumowania.Add(faktura.LiniaDodatkowa3);
				}

				if (dodatkoweLiniePodsumowania.Count > 0)
				{
					var linie = new Protokol.NovitusXML.XML.LiniaNiefiskalna();
					linie.Typ = Protokol.NovitusXML.XML.LiniaNiefiskalna.typ.definicja;

					dodatkoweLiniePodsumowania.Insert(0, faktura.NumerSystemowy);
					linie.Linia = dodatkoweLiniePodsumowania.ToArray();

					faktura1.LinieNiefiskalne.Add(linie);
				}

				SendFrame(new object[] { faktura1 });

				// zwiekszenie timeouta na czas zamykania faktury - 120 sekund;

				this.ReadTimeout = 120 * 1000; // 120 sekund w milisekundach
				// The longer timeout is set after SendFrame, so it covers only this checkErrors
				// call.
				checkErrors();
			}
			finally
			{
				this.ReadTimeout = defaultTimeout;
			}

		}
	}
}
