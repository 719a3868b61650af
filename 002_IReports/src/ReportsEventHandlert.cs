/*
 * Carries the report entry list with the ReportsChanged notification declared by IRaportForm, so
 * handlers read the current entries through Raporty.
 */
using System;
using System.Collections.Generic;

namespace IReports
{
    public class ReportsEventArgs : EventArgs
    {
        private IEnumerable<RaportFormPoz> _raporty;

        public IEnumerable<RaportFormPoz> Raporty
        {
            get { return _raporty; }
        }

        public ReportsEventArgs(IEnumerable<RaportFormPoz> raporty)
        {
            _raporty = raporty;
        }
    }


    public delegate void ReportsEventHandler(object sender, ReportsEventArgs e);

}
