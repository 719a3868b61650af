/*
 * Supplies a do-nothing scanner that declares the ISkanerDowodow events but never raises them, and
 * the event arguments that carry one DowodInfo plus a Handled flag that subscribers can set.
 */
using System;

namespace SytaVo.Peryferia
{
    public class EmptySkaner : ISkanerDowodow, IDisposable
    {
        public event SkanerOdczytano Odczytano;
        public event ErrorRecivedEventHandler ErrorRecived;
        public EmptySkaner()
        {
        }
        public void Dispose()
        {
        }
    }
    public class SkanerOdczytanoEventArgs : EventArgs
    {
        private DowodInfo _dowod;

        public DowodInfo Dowod { get {return _dowod;}}
        public bool Handled { get; set; }

        public SkanerOdczytanoEventArgs(DowodInfo dowod)
        {
            _dowod = dowod;
        }
    }
}
