/*
 * Builds the same kind of list report as WdrLista but with a caller-supplied title: Show copies
 * Rows into a new ds_lista, adds the title plus the company and user names, and opens the base
 * report.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;
using SytaVo.SQL;

namespace SytaVo.DokZak
{
    public class WdrListaZak : eBiznesRaport
    {
        public static string ReportFile = typeof(WdrListaZak).Namespace + ".rap_lista_zak.rdlc";

        public override string Nazwa { get { return "Lista dokumentów w walucie."; } }
        public override string Wersja { get { return "0"; } }
        public override string Raport { get { return ReportFile; } }

        /// <summary>
        /// Wiersze do raportu
        /// </summary>
        public HashSet<DataRow> Rows { get; set; }

        public WdrListaZak(Form okno)
            : base(okno, 0)
        {
            Rows = new HashSet<DataRow>();
        }

        /// <summary>
        /// napis becomes the report heading; each call builds a new data set from the current Rows.
        /// </summary>
        public void Show(string napis)
        {
            ds_lista ds_Raport = new ds_lista();
            this.DataSet = ds_Raport;

            foreach (DataRow row in Rows)
            {
                ds_Raport.lista.ImportRow(row);
            }
            
            ds_Raport.naglowek.AddnaglowekRow(napis, "");
            ds_Raport.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);

            base.Show();
        }
    }
}
