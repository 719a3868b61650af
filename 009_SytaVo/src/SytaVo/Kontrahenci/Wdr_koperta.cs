/*
 * Prints an envelope report whose layout depends on the chosen envelope size. The constructor
 * stores the typed envelope dataset, the size and a company string. Raport turns the size into the
 * name of an embedded .rdlc resource in this class's namespace. PrepareRaport puts the company
 * string into the dataset before the base class prepares the report.
 */
using System.Data;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;

namespace SytaVo.Kontrahenci
{
    public class Wdr_koperta : eBiznesRaport
    {
        private KopertaRozmiar _koperta;
        private string _firma;

        public enum KopertaRozmiar
        {
            DL, A4, B5, C6, C6_A4
        }

        public override string Nazwa
        {
            get { return "Koperta"; }
        }

        public override string Wersja
        {
            get { return "1"; }
        }

        /// <summary>
        /// The resource name is the namespace followed by a file name. DL, A4, B5 and C6_A4 each
        /// have their own case. C6, and any enum value cast from outside the declared set, falls to
        /// the default and gets kopertaC6.rdlc.
        /// </summary>
        public override string Raport
        {
            get
            {
                switch (_koperta)
                {
                        case KopertaRozmiar.DL:
                        return this.GetType().Namespace + ".kopertaDL.rdlc";
                        case KopertaRozmiar.A4:
                        return this.GetType().Namespace + ".kopertaA4.rdlc";
                        case KopertaRozmiar.B5:
                        return this.GetType().Namespace + ".kopertaB5.rdlc";
                        case KopertaRozmiar.C6_A4:
                        return this.GetType().Namespace + ".kopertaC6naA4.rdlc";
                        default:
                        return this.GetType().Namespace + ".kopertaC6.rdlc";
                }
            }
        }

        public KopertaRozmiar Koperta
        {
            get { return _koperta; }
            set { _koperta = value; }
        }

        public string Firma
        {
            get { return _firma; }
            set { _firma = value; }
        }

        /// <summary>
        /// PrepareRaport casts DataSet back to ds_koperta, so that cast holds only while DataSet
        /// keeps the value set here.
        /// </summary>
        public Wdr_koperta(Form okno, ds_koperta dane, KopertaRozmiar koperta, string firma) : base(okno)
        {
            DataSet = dane;
            _koperta = koperta;
            _firma = firma;
        }

        /// <summary>
        /// Each call adds one more firma row. The row is added before the base call, so the base
        /// sees the company name already in DataSet.
        /// </summary>
        public override void PrepareRaport()
        {
            ((ds_koperta)DataSet).firma.AddfirmaRow(_firma);
            base.PrepareRaport();
        }
    }
}
