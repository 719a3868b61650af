/*
 * Gives parsed frames a response type. Parse runs FrameBase.Parse and passes the result's ID,
 * operation type, header and parameter array to the base constructor, which stores that array as
 * it is.
 */
namespace POS.PEP
{
    public class ResponseFrame : FrameBase
    {
        public ResponseFrame(TaskID id, OperationTypes operation, string type, params string[] parametry)
            : base(id, operation, type, parametry)
        {

        }

        public ResponseFrame(FrameBase frame)
            : this(frame.ID, frame.operationType, frame.header, frame.Parametry)
        {

        }

        public new static ResponseFrame Parse(string ramka)
        {
            return new ResponseFrame(FrameBase.Parse(ramka));
        }
    }
}
