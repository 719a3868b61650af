using System;

namespace Konfigurator.Exceptions
{
    /// <summary>
    /// Błąd odczytu lub zapisu pliku konfiguracyjnego albo pliku licencji.
    /// </summary>
    public class oException : Exception
    {
        public enum Typ
        {
            FileNotFound
        }

        public oException(Typ typ)
            : base("Nie znaleziono pliku")
        { }

        public oException(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
