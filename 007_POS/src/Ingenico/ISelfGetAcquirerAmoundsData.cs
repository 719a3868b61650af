/*
 * Holds one acquirer's payment total, reversal total and 16-character name, as built by
 * ISelfGetAcquirerTotalAmoundsData.Parse; ToString renders them as "{ name; payment; reversal }"
 * using the current culture's decimal format.
 */
namespace POS.Ingenico
{
    public class ISelfGetAcquirerAmoundsData
    {
        public decimal PaymentTotal { get; private set; }
        public decimal ReversalTotal { get; private set; }
        public string Name { get; private set; }
 
        public ISelfGetAcquirerAmoundsData(decimal paymentTotal, decimal reversalTotal, string name)
        {
            this.PaymentTotal = paymentTotal;
            this.ReversalTotal = reversalTotal;
            this.Name = name;
        }
 
        public override string ToString()
        {
	        return "{ " + this.Name + "; " + this.PaymentTotal + "; " + this.ReversalTotal + " }";
        }
    }
}
