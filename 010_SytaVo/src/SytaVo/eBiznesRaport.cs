using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo
{
    /// <summary>
    /// A report of the program. Typ tells which printouts stored in the database (WdrDokObiekt)
    /// the print menu offers for it; TypEnum.Raport is a report without stored printouts.
    /// </summary>
    public abstract class eBiznesRaport : RaportBase
    {
        /// <summary>
        /// The kind of printout, as stored with the printouts in the database.
        /// </summary>
        public enum TypEnum
        {
            Nieokr = 0,
            Raport,
            Mag,
            DokMagazynowy,
            DokSprzedazy,
            DokZakupu,
            DokZakupuKorekta,
            DokWydania,
            DokPrzyjecia,
            ZamowienieOdbiorcy,
            ZamowienieDostawcy,
            WycZamOdbiorcy,
            DokZaoEtykietaWysylki,
            KontrahentKoperta,
            TowarCennik,
            TowarEtykieta,
            TowarGwarancja,
            FinanseWezwanieDoZaplaty,
            FinansePotwierdzenieSald,
            FinanseNotaOdsetkowa,
            FinanseKompensata
        }

        public eBiznesRaport(Form okno)
            : base(okno)
        {
        }

        public eBiznesRaport(Form okno, long rodzaj_id)
            : base(okno, rodzaj_id)
        {
        }

        public virtual TypEnum Typ
        {
            get { return TypEnum.Raport; }
        }
    }
}
