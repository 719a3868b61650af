using System.Windows.Forms;

namespace Konfigurator.Controls
{
    /// <summary>
    /// Panel konfiguratora: odczytuje i zapisuje swój plik parametrów oraz sprawdza pola.
    /// </summary>
    public class KonfiguratorControl : UserControl
    {
        public virtual bool CzySprawdz
        {
            get { return true; }
        }

        public virtual void PrmZapisz(string file)
        { }

        public virtual void PrmOdczytaj(string file)
        { }

        public virtual string Sprawdz()
        {
            return "";
        }

        public virtual string SprawdzPola()
        {
            return "";
        }
    }
}
