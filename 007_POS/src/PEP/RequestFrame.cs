/*
 * Gives parsed frames a request type. Parse runs FrameBase.Parse and passes the result's ID,
 * operation type, header and parameter array to the base constructor, which stores that array as
 * it is.
 */
using System;

namespace POS.PEP
{
    public class RequestFrame : FrameBase
    {
        public RequestFrame(TaskID id,OperationTypes operation,string type,params string[] parametry)
            : base(id,operation, type, parametry)
        {

        }

        public RequestFrame(FrameBase frame)
            : base(frame.ID,frame.operationType, frame.header, frame.Parametry)
        {

        }

        public new static RequestFrame Parse(String ramka)
        {
            return new RequestFrame(FrameBase.Parse(ramka));
        }
    }
}
