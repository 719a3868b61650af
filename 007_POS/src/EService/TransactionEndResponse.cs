/*
 * Parses a transaction-end reply. Type, result code and number are read from parameters 1 to 3 on
 * each access and are null when absent. Parameter 4, if present, is parsed once at construction
 * into TransactionDetailsData.
 */
using POS.BaseClasses;

namespace POS.EService
{
    public class TransactionEndResponse : ResponseFrame
    {
        public string TransactionType { get { return this.Parametry.Length > 1 ? this.Parametry[1] : null; } }
        public string TransactionResultCode { get { return this.Parametry.Length > 2 ? this.Parametry[2] : null; } }
        public string TransactionNumber { get { return this.Parametry.Length > 3 ? this.Parametry[3] : null; } }
        public TransactionDetailsData TransactionDetails { get; private set; }


        public TransactionEndResponse(MessageID id, params string[] parametry)
            : base(id, parametry)
        {
            if (this.Parametry.Length > 4) { this.TransactionDetails = new TransactionDetailsData(this.Parametry[4]); }
        }

        public TransactionEndResponse(FrameBase frame)
            : this(frame.ID, frame.Parametry)
        { }

    }
}
