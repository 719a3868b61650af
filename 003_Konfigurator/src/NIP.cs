namespace Konfigurator
{
    /// <summary>
    /// Numer identyfikacji podatkowej.
    /// </summary>
    public static class NIP
    {
        private static readonly int[] wagi = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };

        /// <summary>
        /// Sprawdza 10 cyfr numeru NIP (myślniki i spacje pomijane) i jego cyfrę kontrolną.
        /// </summary>
        public static bool sprawdz(string nip)
        {
            string cyfry = (nip ?? "").Replace("-", "").Replace(" ", "");
            if (cyfry.Length != 10)
                return false;
            int suma = 0;
            for (int i = 0; i < 10; i++)
            {
                if (cyfry[i] < '0' || cyfry[i] > '9')
                    return false;
                if (i < 9)
                    suma += (cyfry[i] - '0') * wagi[i];
            }
            return suma % 11 == cyfry[9] - '0';
        }
    }
}
