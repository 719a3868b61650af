using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SytaVo {
    /// <summary>
    /// Wyświetlanie listy dowolnego widoku 
    /// </summary>
    public class WdrLista : eBiznesRaport {
        /// <summary>
        /// Ścieżka raportu
        /// </summary>
        public static string ReportFile = typeof(WdrLista).Namespace + ".rap_lista.rdlc";
        /// <summary>
        /// Dosłowna nazwa raportu
        /// </summary>
        public override string Nazwa { get { return "Lista dokumentów."; } }
        /// <summary>
        /// wersja raportu
        /// </summary>
        public override string Wersja { get { return "0"; } }
        /// <summary>
        /// ścieżka do raportu
        /// </summary>
        public override string Raport { get { return ReportFile; } }
        /// <summary>
        /// Listaczek wierszy do dodania do raportu
        /// </summary>
        public HashSet<DataRow> Rows { get; set; }

        /// <summary>
        /// Inicjalizuje obiekt dla raportu listy
        /// </summary>
        /// <param name="okno"></param>
        public WdrLista(Form okno) : base(okno, 0L) {
            // A HashSet keeps the same DataRow from being added to the printout twice.
            Rows = new HashSet<DataRow>();
        }

        /// <summary>
        /// Wyświetl listę
        /// </summary>
        /// <param name="napis"></param>
        public void Show(string napis) {
            // A fresh dataset on each call, so repeated Show calls never accumulate rows from
            // earlier prints.
            var ds = new ds_lista();
            DataSet = ds;
            foreach (var d in Rows) {
                // ImportRow copies each row, so the rows may belong to any table with matching
                // columns.
                ds.lista.ImportRow(d);
            }
            ds.naglowek.AddnaglowekRow(napis, "");
            // Header carries the company name and the user's name.
            ds.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);
            base.Show();
        }
    }
}
