using System;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Sterownik czytnika kart, którym posługuje się Czytnik.
    /// </summary>
    public interface ICzytnik : IDisposable
    {
        event Czytnik.Odczytano OnOdczytano;

        bool Ready { get; }

        void InitPort(bool throw_error);

        void ClosePort();
    }
}
