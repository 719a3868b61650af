/*
 * Defines request and response frames over FrameBase. A response reads its return code from the
 * first parameter, and each type hides FrameBase.Parse with a version that wraps the parsed frame
 * in itself.
 */
using POS.BaseClasses;
using System;

namespace POS.EService
{
    public class ResponseFrame : FrameBase
    {
        
        public FunctionReturnCode ReturnCode
        {
            get
            {
                // A frame with no parameters reports GenericError. A non-numeric first parameter
                // makes Convert.ToInt32 throw FormatException.
                if (this.Parametry.Length == 0) { return FunctionReturnCode.GenericError; }
                return (FunctionReturnCode)(System.Convert.ToInt32(this.Parametry[0]));

            }

        }

        public ResponseFrame(MessageID id, params string[] parametry) : base(id, parametry) { }
        public ResponseFrame(FrameBase frame) : this(frame.ID, frame.Parametry) { }
        public new static ResponseFrame Parse(string ramka)
        {
           return new ResponseFrame(FrameBase.Parse(ramka));
        }

    }

    public class RequestFrame : FrameBase
    {
        public RequestFrame(MessageID id, params string[] parametry) : base(id, parametry) { }

        public RequestFrame(FrameBase frame) : base(frame.ID, frame.Parametry) { }

        public new static RequestFrame Parse(string ramka)
        {
            return new RequestFrame(FrameBase.Parse(ramka));
        }

    }
}
