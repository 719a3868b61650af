/*
 * Drives a fiscal printer over the ProtocolPort connection by exchanging XML packets. Each
 * operation builds command objects from the XML namespace, and SendFrame wraps them in a Pakiet
 * root, serializes them and hands the text to the base class. checkErrors then asks the printer
 * for its error value. ReadAnswer gathers incoming text until a closing pakiet tag arrives and
 * deserializes it with the same serializer. Receipts and invoices are built across open,
 * add-position and close calls, while non-fiscal printouts collect their lines in a shared field
 * until the end call sends them as one packet.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml.Serialization;
using PrintClient.Receipt;

namespace PrintClient.Protokol.NovitusXML
{
	class NovitusXML : ProtokolKomunikacyjny, IPrinterProtokol
	{
		/// <summary>
		/// ReadAnswer uses this encoding to turn the received bytes into text before searching for
		/// the closing tag and deserializing.
		/// </summary>
		protected override System.Text.Encoding Encoder
		{
			get { return System.Text.Encoding.Default; }
		}

		/// <summary>
		/// This serializer is created once for XML.Pakiet and reused for every outgoing and
		/// incoming packet.
		/// </summary>
		private XmlSerializer _serializer;
		/// <summary>
		/// The single empty prefix/namespace pair is passed to Serialize so that the output carries
		/// no xmlns declarations on the root.
		/// </summary>
		private XmlSerializerNamespaces _serializerNamespaces;

		public NovitusXML(ProtocolPort connection)
			: base(connection)
		{
			_serializer = new XmlSerializer(typeof(XML.Pakiet));
			_serializerNamespaces = new XmlSerializerNamespaces();
			_serializerNamespaces.Add("", "");
			// ReadAnswer divides this by 1000, so 5000 ms gives a 5-second silence limit before it
			// raises code 244.
			connection.ReadTimeout = 5000;
		}

		/// <summary>
		/// Ustwienia druku parametrami pocz¹tkowymi 
		/// </summary>
		public override void PrepareToComunication()
		{
			// Bytes already waiting on the port are discarded here, because ReadAnswer would
			// otherwise add them to the front of the next reply.
			if (this.ProtocolPort.Available > 0) this.ProtocolPort.Flush();
            // This frame is sent without a following checkErrors, so its outcome is not checked
            // here.
            XML.Blad polecenie = new PrintClient.Protokol.NovitusXML.XML.Blad();
            polecenie.Akcja = XML.Blad.akcja.ustaw;
            polecenie.Wartosc = "cichy";
			SendFrame(polecenie);
		}

		public override void paragon_otworz(Dokument paragon)
		{
			XML.Paragon polecenie = new XML.Paragon();
			polecenie.Akcja = XML.Paragon.akcja.poczatek;
			polecenie.Tryb = XML.Paragon.tryb.offline;

			SendFrame(polecenie);
			checkErrors();
		}

		public override void paragon_anuluj(Dokument paragon)
		{
			XML.Paragon polecenie = new XML.Paragon();
			polecenie.Akcja = XML.Paragon.akcja.anuluj;
			polecenie.Tryb = XML.Paragon.tryb.offline;
			SendFrame(polecenie);
			checkErrors();
		}

		/// <summary>
		/// Invoices reuse this method through faktura_dodaj_pozycje. Each item goes out as its own
		/// packet, and its result is checked before the method returns.
		/// </summary>
		public override void paragon_dodaj_pozycje(FiscalEntry pozycja, int nr)
		{
			XML.Pozycja poz = new XML.Pozycja();
			poz.Nazwa = pozycja.Nazwa;
			poz.Ilosc = pozycja.Ilosc;
			poz.Jednostka = "szt";
			poz.Stawka = pozycja.PTU;
			poz.Cena = pozycja.Cena;
			poz.Kwota = pozycja.Brutto;
			poz.Akcja = XML.Pozycja.akcja.sprzedaz;
			if (pozycja.Rabat != null)
			{
                poz.Rabat = new XML.Rabat();
				// A proportional discount is written as its value plus a percent sign, using the
				// current culture. Any other kind uses invariant "N2", so a value of 1234.5
				// becomes "1,234.50".
				if (pozycja.Rabat.Kind == PrintClient.Receipt.DiscountKind.Proportional)
					poz.Rabat.Wartosc = pozycja.Rabat.Value.ToString() + "%";
				else
					poz.Rabat.Wartosc = pozycja.Rabat.Value.ToString("N2", CultureInfo.InvariantCulture);

				// Without descriptive text, the discount is identified by the item's position
				// number nr. With text, that text becomes the discount name and no identifier is
				// set.
				if (string.IsNullOrEmpty(pozycja.Rabat.Info))
					poz.Rabat.Identyfikator_rabatu = nr.ToString();
				else
					poz.Rabat.Nazwa = pozycja.Rabat.Info;
			}

			SendFrame(poz);
			checkErrors();
		}

		/// <summary>
		/// The payment element, when one is built, is sent and checked before the closing Paragon
		/// element. The closing element carries the total from CalculateSuma.
		/// </summary>
		public override void paragon_zamknij(Dokument paragon)
		{
			XML.Paragon polecenie = new XML.Paragon();
			polecenie.Tryb = XML.Paragon.tryb.offline;
			polecenie.Akcja = XML.Paragon.akcja.zamknij;
			polecenie.NumerSystemowy = paragon.NumerSystemowy; ;
			polecenie.NumerKasy = paragon.Kasa;
			polecenie.Kasjer = paragon.Kasjer;
			// A buyer identifier is added only when both the buyer data and a non-empty identifier
			// string exist. The identifier goes into exactly one of the NIP, REGON or PESEL
			// fields, according to its type.
			if (paragon.DaneNabywcy != null && paragon.DaneNabywcy.Identifier != null && !string.IsNullOrEmpty(paragon.DaneNabywcy.Identifier.Identifier))
				switch (paragon.DaneNabywcy.Identifier.Typ)
				{
					case BuyerIdentifierTyp.NIP:
						polecenie.NIP = paragon.DaneNabywcy.Identifier.Identifier;
						break;

					case BuyerIdentifierTyp.REGON:
						polecenie.REGON = paragon.DaneNabywcy.Identifier.Identifier;
						break;

					case BuyerIdentifierTyp.PESEL:
						polecenie.PESEL = paragon.DaneNabywcy.Identifier.Identifier;
						break;
				}
			polecenie.Kwota = CalculateSuma(paragon);

			XML.Platnosc platnosc = null;
			// Cash wins whenever Gotowka is set or Bilon is positive. The cash amount is the
			// receipt total, unless Bilon is positive. For example, a total of 37.50 with Bilon 50
			// sends a cash payment of 50.
			if (paragon.Gotowka || paragon.Bilon > 0)
			{
				//gotowka
				platnosc = new XML.Platnosc();
				platnosc.Akcja = XML.Platnosc.akcja.dodaj;
				platnosc.Typ = XML.Platnosc.typ.gotowka;
				platnosc.Wartosc = polecenie.Kwota;
				if (paragon.Bilon > 0) platnosc.Wartosc = paragon.Bilon;
			}
			else if (paragon.FormaPlatnosci != PayMethod.GOTOWKA)
			{
				platnosc = new XML.Platnosc();
				platnosc.Akcja = XML.Platnosc.akcja.dodaj;
				platnosc.Wartosc = polecenie.Kwota;

				switch (paragon.FormaPlatnosci)
				{
					case PayMethod.CZEK: platnosc.Typ = XML.Platnosc.typ.czek; break;
					case PayMethod.INNA_FORMA_PLATNOSCI: platnosc.Typ = XML.Platnosc.typ.inne; platnosc.Nazwa = paragon.NazwaFormyPlatnosci; break;
					case PayMethod.KARTA_PLATNICZA: platnosc.Typ = XML.Platnosc.typ.karta; break;
					case PayMethod.KONTO_KLIENTA: platnosc.Typ = XML.Platnosc.typ.przelew; break;
					case PayMethod.KREDYT: platnosc.Typ = XML.Platnosc.typ.kredyt; break;
					case PayMethod.VOUCHER: platnosc.Typ = XML.Platnosc.typ.voucher; break;
					case PayMethod.WALUTA: platnosc.Typ = XML.Platnosc.typ.waluta_obca; break;
				}
			}
			if (platnosc != null)
			{
				SendFrame(platnosc);
				checkErrors();
			}

			SendFrame(polecenie);
			checkErrors();
		}

		/// <summary>
		/// For receipts, the buyer identifier is sent only inside the closing element built by
		/// paragon_zamknij.
		/// </summary>
		public override void paragon_dane_nabywcy(Dokument paragon)
		{
			//Ta funkcjonlanoœæ nie jest obs³ugiwana przez ten protokó³
		}

		public override bool SupportFaktury
		{
			get
			{
				return true;
			}
		}

		public override void faktura_otworz(Dokument faktura)
		{
			XML.Faktura polecenie = new XML.Faktura();
			polecenie.Akcja = XML.Faktura.akcja.poczatek;

			polecenie.NazwaPlatnosci = faktura.NazwaFormyPlatnosci;

			if (!string.IsNullOrEmpty(faktura.TerminPlatnosci))
				polecenie.DataPlatnosci = faktura.TerminPlatnosci;

			polecenie.Numer = faktura.NumerSystemowy;

			// Buyer data becomes a list of text lines: Name1 always, then Name2 and Info when they
			// are non-empty. A NIP goes into its own field, while PESEL and REGON are appended as
			// labelled text lines.
			if (faktura.DaneNabywcy != null)
			{
				List<string> dane_nabywcy = new List<string>();
				dane_nabywcy.Add(faktura.DaneNabywcy.Name1);
				if (!string.IsNullOrEmpty(faktura.DaneNabywcy.Name2)) dane_nabywcy.Add(faktura.DaneNabywcy.Name2);

				if (faktura.DaneNabywcy.Identifier != null)
					switch (faktura.DaneNabywcy.Identifier.Typ)
					{
						case BuyerIdentifierTyp.NIP:
							polecenie.NIP = faktura.DaneNabywcy.Identifier.Identifier;
							break;

						case BuyerIdentifierTyp.PESEL:
							dane_nabywcy.Add("PESEL : " + faktura.DaneNabywcy.Identifier.Identifier);
							break;

						case BuyerIdentifierTyp.REGON:
							dane_nabywcy.Add("REGON : " + faktura.DaneNabywcy.Identifier.Identifier);
							break;

					}

				if (!string.IsNullOrEmpty(faktura.DaneNabywcy.Info)) dane_nabywcy.Add(faktura.DaneNabywcy.Info);

				polecenie.klient = dane_nabywcy.ToArray();
			}

			SendFrame(polecenie);
			checkErrors();
		}


		public override void faktura_anuluj(Dokument faktura)
		{
            XML.Faktura polecenie = new XML.Faktura();
			polecenie.Akcja = XML.Faktura.akcja.anuluj;

			SendFrame(polecenie);
			checkErrors();
		}

		public override void faktura_dodaj_pozycje(int nr_poz, FiscalEntry pozycja)
		{
			// The argument order is swapped here: the invoice position number becomes the nr
			// parameter that paragon_dodaj_pozycje uses for discount identifiers.
			paragon_dodaj_pozycje(pozycja, nr_poz);
		}

		public override void faktura_zamknij(Dokument faktura)
		{
			XML.Faktura polecenie = new XML.Faktura();
			polecenie.Akcja = XML.Faktura.akcja.zamknij;
			polecenie.NumerSystemowy = faktura.NumerSystemowy;
			polecenie.NumerKasy = faktura.Kasa;
			polecenie.Kasjer = faktura.Kasjer;

			polecenie.Kwota = CalculateSuma(faktura);

			List<string> dane_linii = new List<string>();
			if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa1)) dane_linii.Add(faktura.LiniaDodatkowa1);
			if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa2)) dane_linii.Add(faktura.LiniaDodatkowa2);
			if (!string.IsNullOrEmpty(faktura.LiniaDodatkowa3)) dane_linii.Add(faktura.LiniaDodatkowa3);
			// Extra lines are sent only if at least one is non-empty, and then the system number
			// is placed first. Two extra lines therefore produce the array [NumerSystemowy, line1,
			// line2].
			if (dane_linii.Count > 0)
			{
                XML.LiniaNiefiskalna linia = new XML.LiniaNiefiskalna();
				linia.Typ = XML.LiniaNiefiskalna.typ.definicja;
				dane_linii.Insert(0, faktura.NumerSystemowy);
				linia.Linia = dane_linii.ToArray();
				polecenie.LinieNiefiskalne.Add(linia);
			}

			SendFrame(polecenie);


			// Closing an invoice may take longer than the read timeout. Each error check that ends
			// with code 244 is followed by a 2-second pause and another try, until 60 seconds have
			// passed. Any other code is rethrown at once.
			DateTime wait_time = DateTime.Now.AddSeconds(60);
			while (DateTime.Now < wait_time)
			{
				try
				{
					checkErrors();
					return;
				}
				catch (ProtokolKomunikacyjny.ProtokolException ex)
				{
					if (ex.Number == 244)
						System.Threading.Thread.Sleep(2000);
					else throw ex;
				}
			}

			// After the 60-second window, one last check runs, and any exception from it
			// propagates to the caller.
			checkErrors();
		}

        /// <summary>
        /// This holds the printout being built. It is set by NieFiskRozpoczecie and cleared by
        /// NieFiskZakonczenie, so the line methods are valid only between those two calls.
        /// </summary>
        XML.WydukNiefiskalny _wydrukNiefiskalny;
        public override void NieFiskRozpoczecie(int nr_raportu, int nr_naglowka)
		{
            _wydrukNiefiskalny = new XML.WydukNiefiskalny();
        }

		public override void NieFiskLinia(int nr_raportu, int nr_linii, string[] linie)
		{
            var linia = new XML.WydukNiefiskalny.Linia();
			linia.Typ = PrintClient.Protokol.NovitusXML.XML.WydukNiefiskalny.Linia.typ.linia;
			// Only the first element of linie is printed, so the array must hold at least one
			// entry.
			linia.Value = linie[0];

            _wydrukNiefiskalny.Linie.Add(linia);
		}

		public override void NieFiskKodKreskowy(int nr_raportu, string kod)
		{
			var linia = new XML.WydukNiefiskalny.Linia();
			linia.Typ = PrintClient.Protokol.NovitusXML.XML.WydukNiefiskalny.Linia.typ.kod_kreskowy;
			linia.Value = kod;

            _wydrukNiefiskalny.Linie.Add(linia);
        }

		public override void NieFiskPustaLinia(int nr_raportu)
		{
			var linia = new XML.WydukNiefiskalny.Linia();
			linia.Typ = PrintClient.Protokol.NovitusXML.XML.WydukNiefiskalny.Linia.typ.podkreslenie;

            _wydrukNiefiskalny.Linie.Add(linia);
        }

		public override void NieFiskZakonczenie(int nr_raportu, string nr_systemowy, string[] linie_dodatkowe)
		{
            _wydrukNiefiskalny.NumerSystemowy = nr_systemowy;

            // The buffer is cleared in finally, so a failed send does not leave old lines for the
            // next printout.
            try
			{
                SendFrame(_wydrukNiefiskalny);
            }
			finally
			{
                _wydrukNiefiskalny = null;
            }
			checkErrors();
		}

		public override void szuflada_otworz()
		{
			var polecenie = new XML.Sterowanie();
			polecenie.Akcja = PrintClient.Protokol.NovitusXML.XML.Sterowanie.akcja.szuflada;

			SendFrame(polecenie);
			checkErrors();
		}

		public override void raport_dobowy(string kasa, string kasjer, DateTime? data)
		{
			var polecenie = new XML.Raport();
			polecenie.Typ = PrintClient.Protokol.NovitusXML.XML.Raport.typ.dobowy;
			polecenie.NumerKasy = kasa;
			polecenie.Kasjer = kasjer;
			// Without a date, the Data field keeps its default value.
			if (data.HasValue) polecenie.Data = data.Value;
            SendFrame(polecenie);
			System.Threading.Thread.Sleep(10000); //wysy³anie pakietu mo¿e trwaæ d³ugo (nawet kilka sekund), dlatego czekamy

			checkErrors();
		}

		public override void raport_okresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, ProtokolKomunikacyjny.RaportOkresowyTyp typ)
		{
			var polecenie = new XML.Raport();
			polecenie.Typ = PrintClient.Protokol.NovitusXML.XML.Raport.typ.okresowy;
			polecenie.NumerKasy = kasa;
			polecenie.Kasjer = kasjer;
			// Both bounds are formatted as two-digit day and month with a four-digit year, joined
			// by hyphens.
			polecenie.Od = data_od.ToString("dd-MM-yyyy");
			polecenie.Do = data_do.ToString("dd-MM-yyyy");
			// A RaportOkresowyTyp not listed here leaves Rodzaj at its default value.
			switch (typ)
			{
				case RaportOkresowyTyp.MiesiecznyPelny: polecenie.Rodzaj = PrintClient.Protokol.NovitusXML.XML.Raport.rodzaj.pelny_miesiac; break;
				case RaportOkresowyTyp.MiesiecznyPodsumowanieSprzedazy: polecenie.Rodzaj = PrintClient.Protokol.NovitusXML.XML.Raport.rodzaj.podsumowanie_miesiaca; break;
				case RaportOkresowyTyp.PelnyData:polecenie.Rodzaj = PrintClient.Protokol.NovitusXML.XML.Raport.rodzaj.pelny;break;
				case RaportOkresowyTyp.PodsumowanieSprzedazyDaty: polecenie.Rodzaj = PrintClient.Protokol.NovitusXML.XML.Raport.rodzaj.podsumowanie_sprzedazy; break;
			}

			SendFrame(polecenie);
			System.Threading.Thread.Sleep(10000); //wysy³anie pakietu mo¿e trwaæ d³ugo (nawet kilka sekund), dlatego czekamy
			checkErrors();
		}

		public override void KasaWplata(decimal kwota, string kasa, string kasjer)
		{
			var polecenie = new XML.Gotowka();
			polecenie.Akcja = XML.Gotowka.akcja.wplata;
			polecenie.Wartosc = kwota;
			polecenie.NumerKasy = kasa;
			polecenie.Kasjer = kasjer;
			SendFrame(polecenie);
			checkErrors();
		}

		public override void KasaWyplata(decimal kwota, string kasa, string kasjer)
		{
			var polecenie = new XML.Gotowka();
			polecenie.Akcja = XML.Gotowka.akcja.wyplata;
			polecenie.Wartosc = kwota;
			polecenie.NumerKasy = kasa;
			polecenie.Kasjer = kasjer;
			SendFrame(polecenie);
			checkErrors();
		}

		/// <summary>
		/// The reply must contain at least one element, and the first must be an Informacja.
		/// Otherwise a ProtokolException is thrown: code 0 for an empty reply, or a message with
		/// the actual type name.
		/// </summary>
		private XML.Informacja getInformacjeKasowe()
		{
			var polecenie = new XML.Informacja();
			polecenie.Akcja = XML.Informacja.akcja.urzadzenie;
			polecenie.Typ = XML.Informacja.typ.paragon;
			// Every queried field is filled with "?" in the request, and the values are read from
			// the Informacja element of the reply.
			polecenie.OstaniBlad = "?";
			polecenie.Zafiskalizowana = "?";
			polecenie.OtwartaTransakcja = "?";
			polecenie.OstatniaTransakcjaBledna = "?";
			polecenie.IloscZerowanPamieci = "?";
			polecenie.Data = "?";
			polecenie.IloscParagonow = "?";
			polecenie.Gotowka = "?";
			polecenie.NumerUnikatowy = "?";
			polecenie.NumerOstatniegoParagonu = "?";
			polecenie.NumerOstatniejFaktury = "?";
			polecenie.NumerOstatniegoWydruku = "?";
			var info = ExecuteCommand(polecenie);
			if (info.dane.Length == 0) throw new ProtokolKomunikacyjny.ProtokolException(0);
			if (!(info.dane[0] is PrintClient.Protokol.NovitusXML.XML.Informacja))
				throw new ProtokolKomunikacyjny.ProtokolException("Niepoprawny typ odpowiedzi." + Environment.NewLine + info.dane[0].GetType());

			return info.dane[0] as PrintClient.Protokol.NovitusXML.XML.Informacja;
		}

		public override int GetLastParagonNumer()
		{
			var polecenie = getInformacjeKasowe();
			int i = 0;
			// A missing or non-numeric number fails TryParse and returns 0.
			int.TryParse(polecenie.NumerOstatniegoParagonu, out i);
			return i;
		}

		public override string GetHardwareUnitNumber()
		{
			var polecenie = getInformacjeKasowe();
			return polecenie.NumerUnikatowy;
		}

		public override DateTime getZegar()
		{
			var polecenie = new XML.Informacja();
			polecenie.Akcja = XML.Informacja.akcja.data;
			polecenie.OstaniBlad = "?";
			polecenie.Zafiskalizowana = "?";
			polecenie.OtwartaTransakcja = "?";
			polecenie.OstatniaTransakcjaBledna = "?";
			polecenie.IloscZerowanPamieci = "?";
			polecenie.Data = "?";
			polecenie.IloscParagonow = "?";
			polecenie.Gotowka = "?";
			polecenie.NumerUnikatowy = "?";
			polecenie.NumerOstatniegoParagonu = "?";
			polecenie.NumerOstatniejFaktury = "?";
			polecenie.NumerOstatniegoWydruku = "?";
			var info = ExecuteCommand(polecenie);
			if (info.dane.Length == 0) throw new ProtokolKomunikacyjny.ProtokolException(0);
			if (!(info.dane[0] is PrintClient.Protokol.NovitusXML.XML.Informacja))
				throw new ProtokolKomunikacyjny.ProtokolException("Niepoprawny typ odpowiedzi." + Environment.NewLine + info.dane[0].GetType());

			return DateTime.Parse((info.dane[0] as PrintClient.Protokol.NovitusXML.XML.Informacja).Data, (IFormatProvider)polecenie);
		}

		public override void setZegar(DateTime czas, string nr_kasy, string kasjer)
		{
			XML.Zegar polecenie = new XML.Zegar();
			polecenie.Data = czas;
			SendFrame(polecenie);
			System.Threading.Thread.Sleep(2000); //wysy³anie pakietu mo¿e trwaæ d³ugo (nawet kilka sekund), dlatego czekamy
			checkErrors();
		}

		/// <summary>
		/// Sends a read request for the error value and throws only when the reply is a single Blad
		/// element whose value parses to a positive integer. For example, "17" throws code 17. A
		/// null reply, an empty value, "0" or a non-numeric value all return silently.
		/// </summary>
		protected void checkErrors()
		{
			var blad = new XML.Blad();
			blad.Akcja = XML.Blad.akcja.odczytaj;
			var odpowiedz = ExecuteCommand(blad);
			if (odpowiedz == null) return;
			if (odpowiedz.dane.Length != 1) return;
			if (!(odpowiedz.dane[0] is PrintClient.Protokol.NovitusXML.XML.Blad)) return;
			blad = odpowiedz.dane[0] as PrintClient.Protokol.NovitusXML.XML.Blad;
			if (string.IsNullOrEmpty(blad.Wartosc)) return;
			if (blad.Wartosc == "0") return;
			int kod = 0;
			if (!int.TryParse(blad.Wartosc, out kod)) return;
			if (kod <= 0) return;
			throw new ProtokolKomunikacyjny.ProtokolException(kod);
		}

		/// <summary>
		/// Any reply other than a single DlePl element yields Status.None. Otherwise each flag read
		/// as TAK sets its matching status bit.
		/// </summary>
		public override PrintClient.ProtokolKomunikacyjny.Status StatusGet()
		{
			XML.DlePl polecenie = new PrintClient.Protokol.NovitusXML.XML.DlePl();
			SendFrame(polecenie);
			var odpowiedz = ReadAnswer();
            ProtokolKomunikacyjny.Status status = ProtokolKomunikacyjny.Status.None;
			if (odpowiedz.dane.Length == 1)
				if (odpowiedz.dane[0] is PrintClient.Protokol.NovitusXML.XML.DlePl)
				{
					var stat = odpowiedz.dane[0] as PrintClient.Protokol.NovitusXML.XML.DlePl;
					if (StringToBool(stat.Online)) status |= ProtokolKomunikacyjny.Status.Online;
					if (StringToBool(stat.BrakPapieru)) status |= PrintClient.ProtokolKomunikacyjny.Status.ERRORPapierBateria;
					if (StringToBool(stat.BladUrzadzenia)) status |= PrintClient.ProtokolKomunikacyjny.Status.ERRORMechanizmSterownika;
				}
			return status;
		}

		/// <summary>
		/// The exception from ReadAnswer is caught, then thrown again after the try block.
		/// </summary>
		protected XML.Pakiet ExecuteCommand(object command)
		{
			XML.Pakiet odpowiedz_rozkazu = null;
            System.Exception exception = null;
			SendFrame(command);
			try
			{
				odpowiedz_rozkazu = ReadAnswer();
			}
			catch (Exception ex)
			{
				exception = ex;
			}

			if (exception != null) throw exception;

			return odpowiedz_rozkazu;
		}

		/// <summary>
		/// Reading loops until the collected text contains the closing pakiet tag. Each arrival of
		/// data restarts the silence timer, and each chunk of at most 1024 bytes is followed by a
		/// 200 ms pause.
		/// </summary>
		protected XML.Pakiet ReadAnswer()
		{
			try
			{
				DateTime start_time = DateTime.Now;
				string odpowiedz_str = "";
				do
				{
					if (this.ProtocolPort.Available > 0) start_time = DateTime.Now;

					var buff = new byte[1024];
						while (this.ProtocolPort.Available > 0)
						{
							int readed = this.ProtocolPort.Read(buff, 0, Math.Min(this.ProtocolPort.Available, buff.Length));
							if (readed > 0)
								odpowiedz_str += Encoder.GetString(buff, 0, readed);

							System.Threading.Thread.Sleep(200);
						}

					// With the default 5000 ms this allows 5 seconds without new data. Integer
					// division rounds down, so 1500 ms would allow only 1 second.
					if (start_time.AddSeconds(ProtocolPort.ReadTimeout / 1000) < DateTime.Now)
						 throw new ProtokolKomunikacyjny.ProtokolException(244);
				}
				while (!odpowiedz_str.Contains("</pakiet>"));



				// Listeners receive the raw reply text before parsing, so malformed replies are
				// still reported.
				OnReadWriteEvent(new ProtocolReadWriteEventArgs(odpowiedz_str, ProtocolReadWriteDirection.Recaive));

				XML.Pakiet odpowiedz = null;
				try
				{
					using (TextReader r = new StringReader(odpowiedz_str))
					using (var xr = System.Xml.XmlReader.Create(r, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
					{
						odpowiedz = (XML.Pakiet)_serializer.Deserialize(xr);
					}
				}
				catch (Exception ex)
				{
                    // A parse failure is wrapped together with the full raw reply, so the caller
                    // sees what the printer returned.
                    throw new ProtokolKomunikacyjny.ProtokolException("Błąd dekodowania odpowiedzi drukarki." + Environment.NewLine + "'" + odpowiedz_str + "'", ex);
				}


				int kod = kod_bledu(odpowiedz);
				if (kod > 0) throw new ProtokolKomunikacyjny.ProtokolException(kod);

				return odpowiedz;
			}
			catch (Exception ex)
			{
				// A port TimeoutException is turned into the same code 244 used by the silence
				// timer. faktura_zamknij depends on this to retry.
				if (ex is TimeoutException) ex = new ProtokolKomunikacyjny.ProtokolException(244);

				OnReadWriteEvent(new ProtocolReadWriteEventArgs(ex, ProtocolReadWriteDirection.Recaive));
				throw ex;
			}
		}

		/// <summary>
		/// A single argument that is already a Pakiet is sent as it is. Any other arguments become
		/// the dane children of a new Pakiet.
		/// </summary>
		protected void SendFrame(params object[] dane)
		{
			XML.Pakiet data = null;
			if (dane.Length == 1 && dane[0] is XML.Pakiet)
				data = (XML.Pakiet)dane[0];
			else
			{
				data = new XML.Pakiet();
				data.dane = dane;
			}

			System.Text.StringBuilder _stringBuilder = new System.Text.StringBuilder();
			using (var writer = System.Xml.XmlWriter.Create(_stringBuilder))
				_serializer.Serialize(writer, data, _serializerNamespaces);

			var xmlDoc = new System.Xml.XmlDocument();
			xmlDoc.LoadXml(_stringBuilder.ToString());

			// XmlWriter writes an XML declaration by default, which becomes ChildNodes[0]. Index 1
			// is therefore the pakiet root element, sent without the declaration.
			base.SendFrame(xmlDoc.ChildNodes[1].OuterXml);
		}

		private int kod_bledu(XML.Pakiet pakiet)
		{
			return 0;
		}

		private bool StringToBool(string s)
		{
			if (string.IsNullOrEmpty(s)) return false;
			// The check is case-insensitive, so "tak" and "Tak" also count as true.
			return s.ToUpper().CompareTo("TAK") == 0;
		}


		string IPrinterProtokol.ExecuteStringCommand(params string[] command)
		{
			object obj = null;
			foreach (var cmd in command)
			{
				// The string is encoded as UTF-16 bytes, which matches the characters the string
				// holds in memory.
				using (var stream = new MemoryStream(System.Text.Encoding.Unicode.GetBytes(cmd)))
				using (var xr = System.Xml.XmlReader.Create(stream, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Ignore, XmlResolver = null }))
				{
					// This serializer lists the command types so the children of an incoming
					// Pakiet deserialize as those classes. It is built anew for each string.
					var xml2 = new XmlSerializer(typeof(XML.Pakiet),
						new Type[] {
								typeof(XML.Paragon),
								typeof(XML.Faktura),
								typeof(XML.WydukNiefiskalny),
								typeof(XML.Blad),
								typeof(XML.Informacja),
								typeof(XML.Sterowanie),
								typeof(XML.Raport),
								typeof(XML.Zegar)
							});

					obj = xml2.Deserialize(xr);
					// Commands are sent and checked one at a time, in order. The first command
					// that fails throws and stops the remaining ones.
					SendFrame(obj);
					checkErrors();
				}
			}

			return "";
		}
	}
}
