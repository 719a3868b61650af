/*
 * Disposable reader contract: open or close a port, report readiness, raise OnOdczytano and list
 * its handlers.
 */
using System;

namespace SytaVo
{
    public interface ICzytnik : IDisposable
    {
        event SytaVo.Peryferia.Czytnik.Odczytano OnOdczytano;

        void InitPort(bool throw_error);

        void ClosePort();

        bool Ready { get; }

        Delegate[] GetOnOdczytanoList();
    }
}
