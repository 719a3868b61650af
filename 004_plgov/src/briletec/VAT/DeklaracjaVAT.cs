using System;
using System.Data;
using System.Reflection;

namespace pl.gov.briletec.VAT
{
    /// <summary>
    /// Rodzaj deklaracji VAT (obie pisownie nazw są w użyciu)
    /// </summary>
    public enum DeklaracjaVAT_Numer
    {
        VAT_7,
        VAT_27,
        VAT_UE,
        VAT7 = VAT_7,
        VAT27 = VAT_27,
        VATUE = VAT_UE,
        Dek_VAT_7v17 = VAT_7,
    }

    /// <summary>
    /// Podstawowa klasa deklaracji VAT
    /// </summary>
    public abstract class DeklaracjaVAT : DeklaracjaBase
    {
        public static string DefaultReportsNamespace { get { return "pl.gov.Reports"; } }

        protected DeklaracjaVAT_Numer _vatNumer;

        [System.Xml.Serialization.XmlIgnore]
        public DeklaracjaVAT_Numer VATNumer { get { return _vatNumer; } }

        /// <summary>
        /// Wiersz danych wydruku deklaracji w podanym zbiorze
        /// </summary>
        public abstract DataRow Wydruk(DataSet dataSet);

        /// <summary>
        /// Tworzy deklarację o podanym kodzie systemowym, np. "VAT-UE (4)"
        /// </summary>
        public static DeklaracjaVAT Generuj(string kodSystemowy, string wersjaSchemy)
        {
            foreach (Type t in typeof(DeklaracjaVAT).Assembly.GetTypes())
            {
                if (t.IsAbstract || !typeof(DeklaracjaVAT).IsAssignableFrom(t))
                    continue;
                FieldInfo f = t.GetField("KOD_SYSTEMOWY", BindingFlags.Public | BindingFlags.Static);
                if (f != null && (string)f.GetValue(null) == kodSystemowy)
                    return (DeklaracjaVAT)Create(t);
            }
            throw new NotSupportedException("Nieobsługiwana deklaracja " + kodSystemowy);
        }
    }
}
