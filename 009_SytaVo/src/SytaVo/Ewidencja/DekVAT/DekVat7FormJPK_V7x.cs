using pl.gov.briletec.JPK;
using pl.gov.briletec.VAT;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// The declaration part of a JPK_V7M / JPK_V7K file (code e.g. "JPK_V7M (1)") as a VAT-7 return, so
    /// that it prints with the VAT-7 forms; any other code is made by DeklaracjaVAT.Generuj.
    /// </summary>
    public class DekVat7FormJPK_V7x : DeklaracjaVAT7<JPK_V7x.JPKDeklaracjaPozycjeSzczegolowe, object>
    {
        public DekVat7FormJPK_V7x(string kodSystemowy)
            : base(kodSystemowy)
        {
        }

        public static DeklaracjaVAT Create(string kodSystemowy, string wersjaSchemy)
        {
            if (kodSystemowy.StartsWith("JPK_V7"))
                return new DekVat7FormJPK_V7x(kodSystemowy);
            return DeklaracjaVAT.Generuj(kodSystemowy, wersjaSchemy);
        }
    }
}
