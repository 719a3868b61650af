namespace KFDriver.Items
{
	/// <summary>
	/// Towar (PLU) w kasie fiskalnej.
	/// </summary>
	public class TowarItem
	{
		public string Nazwa { get; set; }
		public string KodPLU { get; set; }
		public int DzialNr { get; set; }
		/// <summary>Numer jednostki miary w kasie; -1 gdy znana jest tylko nazwa (JmNazwa).</summary>
		public int JmNr { get; set; }
		public string JmNazwa { get; set; }
		public string VatKod { get; set; }
		public decimal Cena { get; set; }
		public int Precyzja { get; set; }
		public bool StalaCena { get; set; }
		public bool Czy_opakowanie { get; set; }
		/// <summary>Kod PLU opakowania powiązanego z towarem.</summary>
		public string Opakowanie { get; set; }
		public string Opis { get; set; }

		public TowarItem(string nazwa, string kodPLU, int dzialNr, string jmNazwa, string vatKod, decimal cena, int precyzja, bool stalaCena, bool czyOpakowanie, string opakowanie)
		{
			Nazwa = nazwa;
			KodPLU = kodPLU;
			DzialNr = dzialNr;
			JmNr = -1;
			JmNazwa = jmNazwa;
			VatKod = vatKod;
			Cena = cena;
			Precyzja = precyzja;
			StalaCena = stalaCena;
			Czy_opakowanie = czyOpakowanie;
			Opakowanie = opakowanie;
		}
	}
}
