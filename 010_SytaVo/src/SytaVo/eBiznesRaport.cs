using System.Windows.Forms;

namespace SytaVo
{
    /// <summary>
    /// Raport programu (wydruk Wdr*). Typ wskazuje rodzaj wydruku, pod którym w bazie
    /// zapisane są jego wzory (WdrDokObiekt); wydruk bez własnego typu jest zwykłym raportem.
    /// </summary>
    public abstract class eBiznesRaport : Controls.RaportBase
    {
        public enum TypEnum
        {
            Nieokr = 0,
            Raport,
            DokSprzedazy,
            DokZakupu,
            DokZakupuKorekta,
            DokMagazynowy,
            Mag,
            DokPrzyjecia,
            DokWydania,
            ZamowienieDostawcy,
            ZamowienieOdbiorcy,
            WycZamOdbiorcy,
            DokZaoEtykietaWysylki,
            FinanseKompensata,
            FinanseNotaOdsetkowa,
            FinansePotwierdzenieSald,
            FinanseWezwanieDoZaplaty,
            KontrahentKoperta,
            TowarCennik,
            TowarEtykieta,
            TowarGwarancja
        }

        /// <summary>
        /// Typ wydruku w systemie.
        /// </summary>
        public virtual TypEnum Typ
        {
            get { return TypEnum.Raport; }
        }

        /// <summary>
        /// Użytkownik, dla którego pobierane są dane wydruku.
        /// </summary>
        public long Usr_id
        {
            get { return PS_Usr.UsrId; }
        }

        protected eBiznesRaport(Form okno)
            : base(okno)
        {
        }

        protected eBiznesRaport(Form okno, long rodzaj_id)
            : base(okno, rodzaj_id)
        {
        }
    }
}
