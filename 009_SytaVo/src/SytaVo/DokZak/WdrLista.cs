/*
 * Builds a purchase-document list report: Show copies the caller's Rows into a new ds_lista, adds
 * a fixed title plus the company and user names, and opens the base report.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    public class WdrLista : eBiznesRaport
    {
        public static string ReportFile = typeof(WdrLista).Namespace + ".rap_lista.rdlc";

        public override string Nazwa { get { return "Lista dokumentów."; } }
        public override string Wersja { get { return "0"; } }
        public override string Raport { get { return ReportFile; } }

        /// <summary>
        /// Wiersze do raportu
        /// </summary>
        public HashSet<DataRow> Rows { get; set; }

        public WdrLista(Form okno)
            : base(okno, 0)
        {
            // Starts empty so callers can add rows at once; being a set, the same DataRow added
            // twice is printed once.
            Rows = new HashSet<DataRow>();
        }

        public void Show()
        {
            ds_lista ds_Raport = new ds_lista();
            this.DataSet = ds_Raport;

            foreach (DataRow row in Rows)
            {
                ds_Raport.lista.ImportRow(row);
            }
            
            ds_Raport.naglowek.AddnaglowekRow("Lista dokumentów zakupu.", "");
            ds_Raport.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);

            base.Show();
        }

    }
}
