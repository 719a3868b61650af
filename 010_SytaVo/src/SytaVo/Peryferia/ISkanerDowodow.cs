/*
 * Declares a disposable contract raising Odczytano and ErrorRecived, together with the delegate
 * types for both events.
 */
using System;

namespace SytaVo.Peryferia
{
    public delegate void SkanerOdczytano(object sender, SkanerOdczytanoEventArgs e);
    public delegate void ErrorRecivedEventHandler(object sender, ErrorRecivedEventArgs e);

    public interface ISkanerDowodow : IDisposable
    {
        event SkanerOdczytano Odczytano;
        event ErrorRecivedEventHandler ErrorRecived;
    }
}
