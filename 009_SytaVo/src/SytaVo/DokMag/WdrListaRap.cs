/*
 * Shows the list of warehouse documents. Callers fill the filter object exposed by Dane and set
 * Wycena_id and Wycena_nazwa. Show(napis) then runs the list query, adds a header row with the
 * given title and valuation name plus a row with the company and user names, and opens the report.
 */
using System.Windows.Forms;
using SytaVo.SQL;
using SQL = SytaVo.SQL;
using DB = ZenriBex;
using System.Data;
using System.Drawing.Printing;

namespace SytaVo.DokMag
{
    public class WdrListaRap : eBiznesRaport
    {
        private ds_lista _dataSet;
        /// <summary>
        /// Created once in the constructor and never replaced; callers change its contents through
        /// the read-only Dane property.
        /// </summary>
        private SQL.Typy.DDane _dane;

        public override string Nazwa { get { return "Lista dokumentów magazynowych"; } }
        public override DataSet DataSet { get { return _dataSet; } set { if (value is ds_lista) _dataSet = (ds_lista)value; } }
        public override string Wersja { get { return "0"; } }
        public override string Raport { get { return this.GetType().Namespace + ".rap_lista_magazyn.rdlc"; } }

        public SQL.Typy.DDane Dane { get { return _dane; } }
        public long Wycena_id { get; set; }
        public string Wycena_nazwa { get; set; }

        public WdrListaRap(Form okno)
            : base(okno, 0)
        {
            _dataSet = new ds_lista();
            _dane = new SQL.Typy.DDane();
        }

        public void Show(string napis)
        {
            // There is no try/catch here, so a query error reaches the caller and base.Show is not
            // called.
            SQL.DokMag.rDokMag_lst(App.SQLConnection, null, _dane, Wycena_id, this.DataSet);
            _dataSet.naglowek.AddnaglowekRow(napis, Wycena_nazwa);
            _dataSet.dane_naglowka.Adddane_naglowkaRow(SytaVo.App.Firma.Nazwa, SytaVo.PS_Usr.Nazwa);
            base.Show();
        }
    }
}
