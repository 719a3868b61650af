/*
 * Holds four string values of one record and renders three of them as one pipe-separated line.
 */
namespace SytaVo.Slowniki
{
    public class XMLUSkarbowy : System.ComponentModel.INotifyPropertyChanged
    {
        public string symbol { get; set; }

        public string nazwa { get; set; }

        public string wojewodztwo { get; set; }

        public string adres { get; set; }
        public override string ToString()
        {
            // Leaves out wojewodztwo; symbol "A", nazwa "B", adres "C" give "A|B|C", and a null
            // part becomes empty.
            return symbol + "|" + nazwa + "|" + adres;
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
