/*
 * Builds a report for one order. The caller sets the order id and the header fields (symbol,
 * customer and dates) through properties. PrepareRaport then loads rows into a fresh typed data
 * set and appends one filter row carrying those header values, before the base class renders
 * raps_DokZaoMagBrak.rdlc. Each call starts from a new data set, so repeated runs don't accumulate
 * rows. A database error is shown in a message box, and data preparation stops before the filter
 * row is added.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;


namespace SytaVo.DokZao
{
    public class WdrDokZaoMagBrak : eBiznesRaport
    {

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
            get { return Nazwa; }
        }

        private ds_dokzao _dataSet;
        /// <summary>
        /// Only a ds_dokzao is stored; any other value, null included, leaves the current data set
        /// unchanged.
        /// </summary>
        public override DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                if (value is ds_dokzao)
                    _dataSet = (ds_dokzao)value;
            }
        }

        private long dokZao_id;
        
        /// <summary>
        /// The string fields start empty, so the filter row gets "" rather than null when a caller
        /// leaves one unset.
        /// </summary>
        private string symbol = "";
        private string kontrahent_nazwa = "";
        private string kontrahent_adres = "";
        private string kontrahent_nip = "";

        /// <summary>
        /// A date the caller never sets keeps DateTime's default, DateTime.MinValue, and is written
        /// into the filter row as that value.
        /// </summary>
        private DateTime data_dok;
        private DateTime data_kon;
        private DateTime data_zak;

        #region Automatyczne Wlasnosci

        /// <summary>
        /// id zamówienia
        /// </summary>
        public long DokZao_id
        {
            get { return dokZao_id; }
            set { dokZao_id = value; }
        }

        public string Symbol
        {
            get { return symbol; }
            set { symbol = value; }
        }

        public string Kontrahent_nazwa
        {
            get { return kontrahent_nazwa; }
            set { kontrahent_nazwa = value; }
        }

        public string Kontrahent_adres
        {
            get { return kontrahent_adres; }
            set { kontrahent_adres = value; }
        }

        public string Kontrahent_nip
        {
            get { return kontrahent_nip; }
            set { kontrahent_nip = value; }
        }

        public DateTime Data_dokumentu
        {
            get { return data_dok; }
            set { data_dok = value; }
        }

        public DateTime Data_koncowa
        {
            get { return data_kon; }
            set { data_kon = value; }
        }

        public DateTime Data_zakonczenia
        {
            get { return data_zak; }
            set { data_zak = value; }
        }

        #endregion

        public WdrDokZaoMagBrak(Form okno)
            : base(okno)
        {
            _raport = GetType().Namespace + ".raps_DokZaoMagBrak.rdlc";
        }

        
        protected void prepareData()
        {
            // A new data set is made on every call. The DataSet setter accepts it because it is a
            // ds_dokzao.
            ds_dokzao set = new ds_dokzao();
            this.DataSet = set;
            try
            {
                this._okno.Cursor = Cursors.WaitCursor;
                // The order id given through DokZao_id is the only key passed to the query.
                SQL.DokZao.pDokZaoMagBrak(App.SQLConnection, null, DokZao_id, set);
            }
            catch (Exception e2)
            {
                this._okno.Cursor = Cursors.Default;
                MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e2.Message + "]",
                    this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // This runs only after a successful load. The arguments map by position onto the typed
            // row's columns: symbol, name, NIP, address, then document, end and completion dates.
            // Changing their order would put values in the wrong report fields.
            set.DokZaoMagBrak_filtry.AddDokZaoMagBrak_filtryRow(symbol,kontrahent_nazwa, kontrahent_nip, kontrahent_adres,
                data_dok, data_kon, data_zak);
        }




        public override void PrepareRaport()
        {
            prepareData();
            base.PrepareRaport();
        }


    }
}
