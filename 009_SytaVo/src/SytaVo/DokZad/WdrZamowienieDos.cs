/*
 * Builds the supplier order report for one task document. The constructor stores the document id
 * and symbol and picks an embedded RDLC layout. PrepareRaport fills a new typed dataset with the
 * document and the current user's name, then runs the base preparation; if loading fails, it shows
 * an error and returns before that step.
 */
using SytaVo.SQL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing.Imaging;
using System.Windows.Forms;
using SytaVo.Controls;
using Microsoft.Reporting.WinForms;

namespace SytaVo.DokZad
{
    public class WdrZamowienieDos : eBiznesRaport
    {
        public override eBiznesRaport.TypEnum Typ
        {
            get { return eBiznesRaport.TypEnum.ZamowienieDostawcy; }
        }

        public override string Nazwa
        {
            get { return "Zamówienie dla dostawcy"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override Obiekt Obiekt
        {
            get { return Obiekt.DokZad; }
        }

        public long DokZad_id { get; set; }

        protected string Symbol;

        public override string ExportDefaultFileName
        {
            // Uses the prefix of the first header row. If no header rows are loaded, such as
            // before PrepareRaport, it falls back to the symbol given to the constructor.
            get { foreach (ds_dokzad.naglowekRow naglowek in ((ds_dokzad)DataSet).naglowek) return naglowek.prefiks; return Symbol; }
        }

        public WdrZamowienieDos(Form okno, long rodzaj_id, long dokzad_id, string symbol) : base(okno, rodzaj_id)
        {
            Rodzaj_id = rodzaj_id;
            DokZad_id = dokzad_id;
            Symbol = symbol;

            _raport = this.GetType().Namespace + ".rap_zamowienie_dostawcy_ilosc.rdlc";
        }

        public override void PrepareRaport()
        {
            ds_dokzad ds = new ds_dokzad();
            // Set before loading, so ExportDefaultFileName reads this new dataset.
            this.DataSet = ds;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                SytaVo.SQL.DokZad.rDokZad(App.SQLConnection, null, DokZad_id, Usr_id, ds);

                ds.uzytkownik.AdduzytkownikRow(PS_Usr.Nazwa);
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n" + "[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            base.PrepareRaport();
        }
    }
}
