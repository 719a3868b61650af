/*
 * Prints an order's warehouse document report. The constructor takes the order id and a typed data
 * set, and PrepareRaport fills that data set from the database before handing over to the base
 * report class. The caller's data set object is the one the report binds to, so rows loaded here
 * are also visible to the caller afterwards.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.DokZao
{
    public class WdrDokZaoDokMag : eBiznesRaport
    {
        #region Wlasnosci i atrybuty

         protected  string Symbol;

         public override TypEnum Typ
        {
            get { return TypEnum.ZamowienieOdbiorcy; }
        }

         public override string Nazwa
        {
            get { return "Zamówienie"; }
        }

         public override string Wersja
        {
            get { return "0"; }
        }

         public override string ExportDefaultFileName
        {
            get { return Nazwa + " " + Symbol; }
        }

         public long DokZao_id { get; set; }

        private ds_dokzao _dat_set = new ds_dokzao();

        #endregion


        #region Konstruktor i inicjalizacja

         public WdrDokZaoDokMag(Form okno, long dokzao_id, ds_dokzao data_set)
            : base(okno)
        {
            DokZao_id = dokzao_id;
            _dat_set = data_set;
            // The report definition name is built from this class's namespace, giving
            // SytaVo.DokZao.rap_DokZaoDokMag.rdlc.
            _raport = GetType().Namespace + ".rap_DokZaoDokMag.rdlc";
        }
        #endregion

        


        protected void prepareData()
        {
            // The report's DataSet is pointed at the caller's data set before the query, so the
            // base report reads the same object the query fills.
            DataSet = _dat_set;
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                SQL.DokZao.DokZaoDokMag(App.SQLConnection, null, DokZao_id, _dat_set);
            }
            catch (Exception e2)
            {
                _okno.Cursor = Cursors.Default;
                // The user sees the exception text in an error box titled with the report name.
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e2.Message + "]",
                                Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
        }

        public override void PrepareRaport()
        {
            prepareData();
            base.PrepareRaport();
        }


    }
}
