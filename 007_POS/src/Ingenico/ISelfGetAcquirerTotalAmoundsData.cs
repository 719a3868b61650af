/*
 * Parses the acquirer totals payload. It reads two 16-digit amounts and a 2-digit acquirer count,
 * then one 48-character record per acquirer; each record becomes an ISelfGetAcquirerAmoundsData in
 * AcquirerData.
 */
namespace POS.Ingenico
{
    public class ISelfGetAcquirerTotalAmoundsData
    {
        public decimal PaymentTotal { get; private set; }
        public decimal ReversalTotal { get; private set; }
        public int AcquirerCount { get; private set; }
        public ISelfGetAcquirerAmoundsData[] AcquirerData { get; private set; }
 
        public static ISelfGetAcquirerTotalAmoundsData Parse(string data)
        {
            ISelfGetAcquirerTotalAmoundsData amoundsData = new ISelfGetAcquirerTotalAmoundsData();

            // Amounts are sent in hundredths, and casting to decimal before dividing keeps the
            // fraction, so "0000000000012345" becomes 123.45.
            amoundsData.PaymentTotal = (decimal)int.Parse(data.Substring(0, 16)) / 100;
            amoundsData.ReversalTotal = (decimal)int.Parse(data.Substring(16, 16)) / 100;
            amoundsData.AcquirerCount = int.Parse(data.Substring(32, 2));

            amoundsData.AcquirerData = new ISelfGetAcquirerAmoundsData[amoundsData.AcquirerCount];
            
            // Record i starts at 34 + 48*i with the name first, the payment at +16 and the
            // reversal at +32; for i = 1 those are offsets 82, 98 and 114.
            for (int i = 0; i < amoundsData.AcquirerData.Length; i++)
            {
                amoundsData.AcquirerData[i] = new ISelfGetAcquirerAmoundsData(
                    (decimal)int.Parse(data.Substring(34 + 48 * i + 16, 16)) / 100, 
                    (decimal)int.Parse(data.Substring(34 + 48 * i + 32, 16)) / 100, 
                    data.Substring(34 + 48 * i, 16));
            }
            return amoundsData;
        }
    }
}
