namespace PrintClient.Receipt
{
    /// <summary>
    /// All fields are optional. Identifier stays null unless a constructor taking an identifier is
    /// used.
    /// </summary>
    public class Buyer
    {
        /// <summary>
        /// Nazwa nabywcy
        /// </summary>
        public string Name1 { get; set; }

        /// <summary>
        /// Ciąg dalszy nazwy nabywcy
        /// </summary>
        public string Name2 { get; set; }

        /// <summary>
        /// Dodatkowe informacje o nabywcy (adres)
        /// </summary>
        public string Info { get; set; }

        /// <summary>
        /// Informacja o nabywcy
        /// </summary>
        public BuyerIdentifier Identifier { get; set; }

        public Buyer()
        {
        }

        /// <summary>
        /// Only the identifier is set, and the name and info fields stay null.
        /// </summary>
        public Buyer(BuyerIdentifierTyp typ, string identifier)
        {
            this.Identifier = new BuyerIdentifier(typ, identifier);
        }
        public Buyer(string name1, string name2, string info)
        {
            Name1 = name1;
            Name2 = name2;
            Info = info;
        }
        public Buyer(string name1, string name2, string info, BuyerIdentifierTyp typ, string identifier)
        {
            Name1 = name1;
            Name2 = name2;
            Info = info;
            Identifier = new BuyerIdentifier(typ, identifier);
        }
    }
}
