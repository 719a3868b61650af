/*
 * Produces the trip register for one vehicle in one settlement period. Pojazd_id, Okres_id and
 * Okres come from the constructor and may be changed through their properties before printing.
 * PrepareRaport fills a new ds_pojazdy through rSamEwdPrzejazdy, adds one filtry row with the
 * period label, and then calls base.PrepareRaport.
 */
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// All report inputs are mutable properties, so the last values set before PrepareRaport decide
    /// what is printed.
    /// </summary>
    public class WdrSamPrzejazdy : eBiznesRaport
    {
        private string _okres;

        public override string Nazwa
        {
            get
            {
                return "Rejestr przejazdów";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }

        public string Filtry
        {
            get
            {
                return _filtry;
            }
            set
            {
                _filtry = value;
            }
        }
        public override string Raport
        {
            get
            {
                return this.GetType( ).Namespace + ".rap_sam_przejazdy.rdlc";
            }
        }
        public string Okres
        {
            get
            {
                return _okres;
            }
            set
            {
                _okres = value;
            }
        }

        private long _okres_id;
        public long Okres_id
        {
            get
            {
                return _okres_id;
            }
            set
            {
                _okres_id = value;
            }
        }

        /// <summary>
        /// Together with _okres_id, this selects which trips rSamEwdPrzejazdy loads.
        /// </summary>
        private long _pojazd_id;
        public long Pojazd_id
        {
            get
            {
                return _pojazd_id;
            }
            set
            {
                _pojazd_id = value;
            }
        }

        private string _filtry = "";

        public WdrSamPrzejazdy(Form okno, long pojazd_id, long okres_id, string okres  )
            : base( okno )
        {
            _pojazd_id = pojazd_id;
            _okres_id = okres_id;
            _okres = okres;
        }

        public override void PrepareRaport( )
        {
            // The local variable is named DataSet, so the inherited property must be reached as
            // this.DataSet on the next line.
            var DataSet = new ds_pojazdy( );
            this.DataSet = DataSet;
            // Fills the new dataset for the stored vehicle and period; nothing from earlier calls
            // is carried over.
            SQL.Pojazdy.SamPrzejazd.rSamEwdPrzejazdy( App.SQLConnection, null, _pojazd_id, _okres_id, DataSet );
            // Adds exactly one filter row holding the period label shown on the report.
            DataSet.filtry.AddfiltryRow( _okres );
            base.PrepareRaport( );
        }
    }
}
