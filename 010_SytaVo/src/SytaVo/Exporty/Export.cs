/*
 * Base for the exporters, holding what they share: a check for a registered Excel COM class,
 * release of COM references, the text form of a cell value and the footer text added to exported
 * files.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace SytaVo.Exporty
{
    public abstract class Export
    {
        /// <summary>
        /// Czy Exel jest zainstalowany.
        /// </summary>
        public static bool IsExcelInstalled
        {
            get
            {
                try
                {
                    // GetTypeFromProgID returns null when the ProgID is not registered, so this
                    // only checks the registration and does not start Excel.
                    return Type.GetTypeFromProgID("Excel.Application") != null;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Zwalnia zasoby przyblokowane przez obiekty obs³ugi Excela.
        /// </summary>
        /// <param name="obj"></param>
        protected static void releaseObject(object obj)
        {
            try
            {
                // Decrements the runtime callable wrapper's reference count; any exception, for
                // example for null or a non-COM object, is swallowed so a cleanup sequence can go
                // on.
                Marshal.ReleaseComObject(obj);
                obj = null;

            }
            catch
            {
                obj = null;
            }
        }

        /// <summary>
        /// zwraca formatowa string (NULL WARTOŒCI)
        /// </summary>
        /// <param name="value">Warto¶æ</param>
        /// <param name="column">Kolumna DataTable</param>
        /// <returns></returns>
        protected static string FormatString(object value, DataColumn column)
        {
            // Null and DBNull become empty text, so missing values show as empty cells in every
            // exporter.
            if (value == null || value == DBNull.Value)
            {
                return "";
            }

            if (value is DateTime)
            {
                DateTime date = (DateTime)value;
                // Only the date part is kept, in the current culture's short format; any time of
                // day is dropped.
                return date.ToShortDateString();
            }

            if (value is decimal)
            {
                decimal d = (decimal)value;
                // Decimals always get two decimals and a group separator in the current culture:
                // 1234.5m gives "1,234.50" under en-US.
                return d.ToString("N2");
            }

            if (value is bool)
            {
                // Booleans become the fixed words "TAK" for true and "NIE" for false.
                if (!((bool)value))
                {
                    return "NIE";
                }
                else
                {
                    return "TAK";
                }
            }

            return value.ToString();
        }
        
        /// <summary>
        /// Tekst dodatkowy dodawany na pocz±tku pliku.
        /// </summary>
        protected static string AdditionalInfo
        {
            get
            {
                // Used as the footer after the data by the CSV, text and HTML exporters, ending
                // with App.Wersja.
                return "Plik wygenerowany przy użyciu systemu sBiznes " + App.Wersja;
            }
        }
    }
}
