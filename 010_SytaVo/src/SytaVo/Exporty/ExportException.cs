using System;

namespace SytaVo.Exporty
{
    /// <summary>
    /// A failure to read or write an export file, with the cause inside.
    /// </summary>
    public class ExportException : Exception
    {
        public ExportException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
