using System;

namespace pl.gov.ksef
{
    /// <summary>
    /// Abstrakcyjna warstwa bazowa dla różnych formatów danych Faktura VAT
    /// </summary>
    public abstract class FA_VAT_Base : DokumentBase
    {
        /// <summary>
        /// Every invoice format must expose DataDok and SprzedawcaNIP, whatever its XML layout.
        /// </summary>
        public abstract DateTime DataDok { get; }
        public abstract string SprzedawcaNIP { get; }

        public static string DefaultXSDNamespace { get { return "pl.gov.ksef.XSD"; } }

        /// <summary>
        /// Validates invoice bytes (UTF-8) against the schema.
        /// </summary>
        public void Validate(byte[] xml)
        {
            Validate(System.Text.Encoding.UTF8.GetString(xml));
        }
    }
}
