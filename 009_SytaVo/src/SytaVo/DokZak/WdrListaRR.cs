/*
 * Prints a report from a DataTable supplied by the caller: the constructor copies its rows into
 * the naglowek table of a new ds_dokzak, and PrepareRaport republishes that set, resets the cursor
 * and defers to the base report.
 */
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.DokZak
{
    public class WdrListaRR : eBiznesRaport
    {
        private ds_dokzak _dataSet;
        public override string Nazwa
        {
            get { return "Podatek"; }
        }
        public override string Wersja
        {
            get { return "0"; }
        }
        public override string Raport
        {
            get { return (this.GetType().Namespace + "." + "rap_lista_rr.rdlc"); }
        }
        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Values that are not a ds_dokzak are ignored, so the set built in the constructor
            // stays in place.
            set
            {
                if (value is ds_dokzak)
                    _dataSet = (ds_dokzak)value;
            }
        }
        public WdrListaRR(Form okno, DataTable dt)
            : base(okno)
        {
            ds_dokzak ds = new ds_dokzak();
            _dataSet = ds;
            foreach (DataRow row in dt.Rows)
            {
                ds.naglowek.ImportRow(row);
            }
        }
        public override void PrepareRaport()
        {
            DataSet = _dataSet;
            _okno.Cursor = Cursors.Default;
            base.PrepareRaport();
        }
        public override void Show()
        {
            base.Show();
        }
    }
}
