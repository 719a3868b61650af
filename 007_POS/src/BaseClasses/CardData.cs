/*
 * Immutable pair of card name and number strings, fixed at construction; DoPaymentResult fills it
 * either from TLV tags or from explicit arguments.
 */
namespace POS.BaseClasses
{
    public class CardData
    {
        private string _name;
        private string _number;
     
        public string Name { get { return _name; } }
        public string Number { get { return _number; } }

        public CardData(string name, string number)
        {
            _name = name;
            _number = number;
        }
    }
}
