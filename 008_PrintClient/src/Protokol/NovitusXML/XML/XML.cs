using System.Xml.Serialization;

namespace PrintClient.Protokol.NovitusXML.XML
{
	[XmlRootAttribute(ElementName = "rabat", Namespace = "http://tempuri.org/rabat", IsNullable = true)]
	[XmlInclude(typeof(Rabat.akcja))]
	public class Rabat
	{
		/// <summary>
		/// Ta sama co w polu Wartoœæ elementu pozycja, ale w formie odejmuj¹cej
		/// i dodatkowo zawieraj¹ca znak %. (w procentach) z dok³adnoœci¹ do dwóch miejsc po przecinku. Gdy parametr nie
		/// jest podany, pole typ i numer musz¹ byæ ustawione
		/// </summary>
		[XmlAttribute("wartosc")]
        public string Wartosc;
		
		/// <summary>
		/// Zawiera nazwê rabatu o maksymalnej d³ugoœci 12 znaków.
		/// Jeœli nazwa rabatu by³a zaprogramowana w pamiêci
		/// fiskalnej, a nazwa podana w pakiecie jest inna ni¿ w pamiêci
		/// fiskalnej, to na paragonie zostanie wydrukowana nazwa podana
		/// w pakiecie XML.
		/// </summary>
		[XmlAttribute("nazwa")]
        public string Nazwa;
		
		/// <summary>
		/// Used when no discount name is given; the driver fills it with the line number.
		/// </summary>
		[XmlAttribute("identyfikator_rabatu")]
		public string Identyfikator_rabatu;

		/// <summary>
		/// Enum values go into the rabat namespace as their names, so rabat is written as "rabat".
		/// </summary>
		[XmlType(Namespace = "http://tempuri.org/rabat")]
		public enum akcja
		{
			rabat
		}

		[XmlAttribute("akcja", Namespace = "http://tempuri.org/rabat")]
		public akcja Akcja;
	}

	/// <summary>
	/// Pakiet przyjmowany i wysy³any przez drukarkê w celu sprawdzenia jej stanu.
	/// </summary>
	[XmlRootAttribute(ElementName = "dle_pl", Namespace = "", IsNullable = false)]
	public class DlePl
	{
		/// <summary>
		/// Wartoœci akceptowane dla pola 'Online':
		/// TAK - drukarka znajduje siê w dostêpnym gotowym stanie
		/// NIE - drukarka niegotowa np. w trakcie wykonywania operacji, pokrywa drukarki otwarta lub w stanie wstrzymania
		/// </summary>
		[XmlAttribute("online")]
		public string Online;

		/// <summary>
		/// Wartoœci akceptowane dla pola 'BrakPapieru':
		/// TAK - stan czytnika czujnika wykrycia papieru wskazuje na brak papieru
		/// NIE - stan czytnika czujnika wykrycia papieru wskazuje na obecnoœæ papieru
		/// </summary>
		[XmlAttribute("brak_papieru")]
		public string BrakPapieru;

        /// <summary>
		/// Wartoœci akceptowane dla pola BladUrzadzenia':
		/// TAK - stan rejestru informuj¹cego o b³êdzie jest niezerowy
		/// NIE - stan rejestru informuj¹cego o b³êdzie jest zerowy
		/// </summary>
		[XmlAttribute("blad_urzadzenia")]
		public string BladUrzadzenia;

		/// <summary>
		/// These flags are excluded from XML, and because they are marked XmlIgnore, the serializer
		/// does not use them to decide whether the matching attributes are written.
		/// </summary>
		[XmlIgnore()]
		public bool OnlineSpecified;

		[XmlIgnore()]
		public bool BrakPapieruSpecified;

		[XmlIgnore()]
		public bool BladUrzadzeniaSpecified;
	}
}
