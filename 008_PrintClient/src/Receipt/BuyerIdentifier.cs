/*
 * Pairs a buyer identifier with its BuyerIdentifierTyp. ToString gives the type member name, a
 * colon and the identifier, or just the name and colon when the identifier is null.
 */
namespace PrintClient.Receipt
{
    public class BuyerIdentifier
    {
        public string Identifier { get; set; }
        public BuyerIdentifierTyp Typ { get; set; }

        public BuyerIdentifier()
        {
            
        }

        public BuyerIdentifier(BuyerIdentifierTyp typ, string identifier)
        {
            Identifier = identifier;
            Typ = typ;
        }

        public override string ToString()
        {
            return Typ.ToString() + ":" + Identifier;
        }
    }
}
