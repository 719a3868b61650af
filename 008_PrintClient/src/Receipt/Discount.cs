namespace PrintClient.Receipt
{
    /// <summary>
    /// Discount or markup on a transaction. The sign of Value tells which one it is.
    /// </summary>
    public class Discount
    {
        /// <summary>
        /// Predefined texts for Info. Info is free text, so other values are accepted too.
        /// </summary>
        public const string INFO_SPECJALNY = "specjalny";
        public const string INFO_OKOLICZNOSCIOWY = "okolicznościowy";
        public const string INFO_OKAZJA = "okazja";
        public const string INFO_SWIATECZNY = "świąteczny";
        public const string INFO_STALY_KLIENT = "stały klient";
        public const string INFO_JUBILEUSZOWY = "jubileuszowy";
        public const string INFO_URODZINOWY = "urodzinowy";
        public const string INFO_DLA_PRACOWNIKA = "dla pracownika";
        public const string INFO_PROMOCJA = "promocja";
        public const string INFO_NAGRODA = "nagroda";
        public const string INFO_WYPRZEDAZ = "wyprzedaż";
        public const string INFO_PRZECENA = "przecena";
        public const string INFO_SEZONOWY = "sezonowy";
        public const string INFO_NOCNY = "nocny";
        public const string INFO_OBSLUGA = "obsługa";

        protected DiscountKind _kind;
        protected decimal _value;
        protected string _info;

        /// <summary>
        /// Kind of Discount or Markup
        /// </summary>
        public DiscountKind Kind
        {
            get { return _kind; }
            set { _kind = value; }
        }

        /// <summary>
        /// Rabat (&lt;0) lub narzut (&gt;0) na transakcji
        /// </summary>
        public decimal Value
        {
            get { return _value; }
            set { _value = value; }
        }

        /// <summary>
        /// Informacja o rabacie lub narzucie na transakcji
        /// </summary>
        public string Info
        {
            get { return _info; }
            set { _info = value; }
        }

        public Discount()
        {
        }

        /// <summary>
        /// Rabat (&lt;0) lub narzut (&gt;0) na transakcji
        /// </summary>
        /// <param name="kind">Kind of discount or markup</param>
        /// <param name="value">Rabat (&lt;0) lub narzut (&gt;0) na transakcji</param>
        public Discount(DiscountKind kind, decimal value)
        {
            _kind = kind;
            _value = value;
        }

        /// <summary>
        /// Rabat (&lt;0) lub narzut (&gt;0) na transakcji
        /// </summary>
        /// <param name="kind">Kind of discount or markup</param>
        /// <param name="value">Rabat (&lt;0) lub narzut (&gt;0) na transakcji</param>
        /// <param name="info">Informacja o rabacie lub narzucie na transakcji</param>
        public Discount(DiscountKind kind, decimal value, string info)
            : this(kind, value)
        {
            _info = info;
        }

        /// <summary>
        /// Value is formatted with N2 in the current culture, e.g. 1234.5 gives "1,234.50" in en-US
        /// and "1 234,50" in pl-PL. Info is appended in quotes only when it is non-empty.
        /// </summary>
        public override string ToString()
        {
            return _kind.ToString() + "; " + _value.ToString("N2") +
                (string.IsNullOrEmpty(_info) ? "" : "; \"" + _info + "\"");
        }
    }
}
