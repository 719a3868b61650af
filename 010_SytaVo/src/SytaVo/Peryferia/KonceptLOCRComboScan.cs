/*
 * Scanner class whose private helpers raise its events: reads go out through Odczytano, and errors
 * go out through ErrorRecived and are also logged.
 */
using System;

namespace SytaVo.Peryferia
{
    public class KonceptLOCRComboScan : ISkanerDowodow, IDisposable
    {
        private bool _connected = false;
        public event SkanerOdczytano Odczytano;
        public event ErrorRecivedEventHandler ErrorRecived;

        private bool use_custom_ocr = true;
        public KonceptLOCRComboScan(string nazwa)
        {
        }

        public void Dispose()
        {
        }

        private void OnOdczytano(SkanerOdczytanoEventArgs e)
        {
            // The null check stops an event with no subscribers from being invoked, which would
            // throw NullReferenceException.
            if (Odczytano != null)
                Odczytano(this, e);
        }

        private void OnErrorRecived(ErrorRecivedEventArgs e)
        {
            if (ErrorRecived != null)
                ErrorRecived(this, e);
            // The error reaches App.Debug whether or not anything subscribed to ErrorRecived.
            App.Debug(e.Message, e.Exception, DebugLevel.Debug);
        }
    }
}
