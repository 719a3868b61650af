/*
 * Parses the reply to a report-generation request. The second frame parameter holds a
 * comma-separated start and end sequence number, and both are kept as text.
 */
using POS.BaseClasses;
using System;

namespace POS.EService
{
    public class AnalysisReportGenerateResponse : ResponseFrame
    {

        public string SequenceNumberStart { get; private set; }
        public string SequenceNumberEnd { get; private set; }

        public AnalysisReportGenerateResponse(MessageID id, params string[] parametry)
            : base(id, parametry)
        {
            if (parametry.Length > 1)
            {
                // For example, "12,40" gives start "12" and end "40", while "12" alone leaves
                // SequenceNumberEnd null.
                var param = parametry[1].Split(',');
                if (param.Length > 0) { this.SequenceNumberStart = param[0]; }
                if (param.Length > 1) { this.SequenceNumberEnd = param[1]; }
            }
        }

        public AnalysisReportGenerateResponse(FrameBase frame)
            : this(frame.ID, frame.Parametry)
        { }
    }
}
