/*
 * Prepares a purchase summary report whose filter settings come in as public properties. The
 * caller sets the properties, then PrepareRaport writes them as one row of the filtry table in the
 * ds_dokzak created by the constructor and hands over to the base report. On any error the cursor
 * is reset, a message box is shown and the base step is skipped.
 */
using System;
using System.Windows.Forms;
using System.Runtime.Remoting;
using System.Data.SqlClient;

namespace SytaVo.DokZak
{
    public class WdrZesZak01 : eBiznesRaport
    {
        private ds_dokzak _dataSet;
        /// <summary>
        /// Setter keeps only ds_dokzak values and silently ignores anything else.
        /// </summary>
        public override System.Data.DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                if (value is ds_dokzak)
                    _dataSet = (ds_dokzak)value;
            }
        }
        private SytaVo.SQL.Typy.DDane _dane;
        public SytaVo.SQL.Typy.DDane Dane { get { return _dane; } }
        public string rodzaj { get; set; }
        public string okres_pod_doch { get; set; }
        public string okres_pod_vat { get; set; }
        public Int16 paragon { get; set; }
        public Int16 korekta { get; set; }
        public Int16 zaliczka { get; set; }
        public Int16 faktura { get; set; }
        public Int16 skorygowany { get; set; }
        public Int16 zafiskalizowany { get; set; }
        public string towar { get; set; }
        public string magazyn { get; set; }
        public string typ_vat { get; set; }
        public string rejestr_vat { get; set; }
        /// <summary>
        /// Date bounds left unset reach the filter row as DateTime.MinValue, and unset Int16 flags
        /// as 0.
        /// </summary>
        public DateTime data_sp_od { get; set; }
        public DateTime data_sp_do { get; set; }
        public DateTime data_ks_od { get; set; }
        public DateTime data_ks_do { get; set; }
        public DateTime data_wys_od { get; set; }
        public DateTime data_wys_do { get; set; }
        public DateTime data_pl_od { get; set; }
        public DateTime data_pl_do { get; set; }

        public WdrZesZak01(Form okno)
            : base(okno)
        {
            // The report file is chosen here through _raport rather than by overriding Raport.
            _raport = (this.GetType().Namespace + "." + "rap_ZesZak01_kontrahent.rdlc");
            _dataSet = new ds_dokzak();
            _dane = new SytaVo.SQL.Typy.DDane();
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;


                // Appends to the same _dataSet each time, so calling PrepareRaport twice leaves
                // two filter rows.
                _dataSet.filtry.AddfiltryRow(rodzaj,
                    okres_pod_doch,
                    okres_pod_vat,
                    paragon,
                    korekta,
                    zaliczka,
                    faktura,
                    skorygowany,
                    zafiskalizowany,
                    towar,
                    magazyn,
                    typ_vat,
                    rejestr_vat,
                    data_sp_od,
                    data_sp_do,
                    data_ks_od,
                    data_ks_do,
                    data_wys_od,
                    data_wys_do,
                    data_pl_od,
                    data_pl_do);

                _okno.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here skips base.PrepareRaport, so no report is produced after a
                // failure.
                return;
            }
            base.PrepareRaport();
        }

    }
}
