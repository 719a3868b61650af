/*
 * Reads terminal details from the second frame parameter, a comma list of three address lines
 * followed by MID and TID in that order. Any missing trailing field leaves its property null.
 */
using System;

namespace POS.EService
{
    public class TerminalInfoResponse : ResponseFrame
    {
        public string AdresLine1 { get; private set; }
        public string AdresLine2 { get; private set; }
        public string AdresLine3 { get; private set; }
        public string MID { get; private set; }
        public string TID { get; private set; }

        public TerminalInfoResponse(FrameBase data)
            : base(data)
        {
            // With fewer than two parameters, every property stays null.
            if (data.Parametry.Length < 2) { return; }


            var pars = data.Parametry[1].Split(',');
            if (pars.Length > 0) { this.AdresLine1 = pars[0]; }
            if (pars.Length > 1) { this.AdresLine2 = pars[1]; }
            if (pars.Length > 2) { this.AdresLine3 = pars[2]; }
            if (pars.Length > 3) { this.MID = pars[3]; }
            if (pars.Length > 4) { this.TID = pars[4]; }
        }
    }
}
