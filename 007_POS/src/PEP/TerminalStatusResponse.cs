/*
 * Wraps a response frame to expose its third parameter as SequenceNumber. The value is 0 when
 * fewer than three parameters arrive or the third is empty, and Int32.Parse throws when it is not
 * a number. The second constructor copies a frame's ID, operation type, header and parameters.
 */
using System;
using POS.BaseClasses;

namespace POS.PEP
{
    public class TerminalStatusResponse : ResponseFrame
    {
        public int SequenceNumber
        {
            get
            {
                if (Parametry.Length <= 2 || String.IsNullOrEmpty(Parametry[2])) return 0;
                return Int32.Parse(Parametry[2]);
            }
        }

        public TerminalStatusResponse(TaskID id, OperationTypes operation, String type, params String[] parametry)
            : base(id, operation, type, parametry)
        {
            
        }

        public TerminalStatusResponse(FrameBase frame)
            : this(frame.ID, frame.operationType, frame.header, frame.Parametry)
        {
            
        }
    }
}
