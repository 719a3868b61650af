using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Wydruk kartoteki kont.
    /// </summary>
    public class WdrFinKartotekaKont : eBiznesRaport
    {
        #region Zmienne

        /// <summary>
        /// Date fields that are never set stay at DateTime.MinValue and are written into the filter
        /// row as they are.
        /// </summary>
        private DateTime _data_ksi_od;
        private DateTime _data_ksi_do;
        private DateTime _data_dok_od;
        private DateTime _data_dok_do;
        private DateTime _data_ope_od;
        private DateTime _data_ope_do;
        /// <summary>
        /// String filters default to null and reach the query call and the filter row unchanged.
        /// </summary>
        private String _konto_od;
        private String _konto_do;
        private String _zapis_wn;
        private String _zapis_ma;
        /// <summary>
        /// Held as text, not as a bool, and passed on only to the filter row.
        /// </summary>
        private String _czy_robocze;
        /// <summary>
        /// The amount bounds are text and are not parsed here; they go only into the filter row.
        /// </summary>
        private String _kwota_od;
        private String _kwota_do;

        /// <summary>
        /// This class uses ds_FinZapisy rather than ds_finanse, so the DataSet setter accepts only
        /// that type.
        /// </summary>
        private ds_FinZapisy _dataSet;
        private String _filtry = "";
        private DDane _dane;
        private String _plan_kont = "";
        /// <summary>
        /// Set once by the constructor and read only by Raport.
        /// </summary>
        private Int16 _wersja;

        #endregion

        #region Właściwości

        public override string Nazwa
        {
            get { return "Kartoteka kont"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public String Filtry
        {
            get { return _filtry; }
            set { _filtry = value; }
        }

        public String Plan_kont
        {
            get { return _plan_kont; }
            set { _plan_kont = value; }
        }

        public DateTime Data_ksi_od
        {
            get { return _data_ksi_od; }
            set { _data_ksi_od = value; }
        }

        public DateTime Data_ksi_do
        {
            get { return _data_ksi_do; }
            set { _data_ksi_do = value; }
        }

        public DateTime Data_dok_od
        {
            get { return _data_dok_od; }
            set { _data_dok_od = value; }
        }

        public DateTime Data_dok_do
        {
            get { return _data_dok_do; }
            set { _data_dok_do = value; }
        }

        public DateTime Data_ope_od
        {
            get { return _data_ope_od; }
            set { _data_ope_od = value; }
        }

        public DateTime Data_ope_do
        {
            get { return _data_ope_do; }
            set { _data_ope_do = value; }
        }

        public String Konto_od
        {
            get { return _konto_od; }
            set { _konto_od = value; }
        }

        public String Konto_do
        {
            get { return _konto_do; }
            set { _konto_do = value; }
        }

        public String Zapis_wn
        {
            get { return _zapis_wn; }
            set { _zapis_wn = value; }
        }

        public String Zapis_ma
        {
            get { return _zapis_ma; }
            set { _zapis_ma = value; }
        }

        public String Czy_robocze
        {
            get { return _czy_robocze; }
            set { _czy_robocze = value; }
        }

        public String Kwota_od
        {
            get { return _kwota_od; }
            set { _kwota_od = value; }
        }

        public String Kwota_do
        {
            get { return _kwota_do; }
            set { _kwota_do = value; }
        }

        public override string Raport
        {
            get
            {
                // Example: version 1 selects rap_fin_kartoteka_kont, and any other value, such as
                // 0 or 2, selects the v2 layout.
                if (_wersja == 1)
                {
                    return this.GetType().Namespace + ".rap_fin_kartoteka_kont.rdlc";
                }
                else
                {
                    return this.GetType().Namespace + ".rap_fin_kartoteka_kont_v2.rdlc";
                }
            }
        }

        /// <summary>
        /// DataSource dla raportu.
        /// </summary>
        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Values of any other DataSet type are ignored, and the existing instance is kept.
            set { if (value is ds_FinZapisy) _dataSet = (ds_FinZapisy)value; }
        }

        public DDane Dane
        {
            get { return _dane; }
        }

        public String okres_pod_vat { get; set; }

        #endregion

        #region Metody

        public WdrFinKartotekaKont(Form okno, Int16 wersja) : base(okno)
        {
            _dataSet = new ds_FinZapisy();
            _dane = new DDane();
            _wersja = wersja;
        }

        public override void PrepareRaport()
        {
            this.DataSet = _dataSet;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Of all the filters, only Dane and the two account bounds go to the query; the
                // dataset is filled through the argument.
                SytaVo.SQL.Finanse.FinZapisy.rFinKartotekaKont(App.SQLConnection, null, _dane, _konto_od, _konto_do, this.DataSet);

                // The arguments must follow the column order of the typed filtry table. Plan_kont
                // comes first, then the date pairs, the account range, the debit and credit texts,
                // the working flag and the amounts.
                _dataSet.filtry.AddfiltryRow(this._plan_kont, _data_ksi_od, _data_ksi_do, _data_dok_od, _data_dok_do, _data_ope_od, _data_ope_do, _konto_od, _konto_do, _zapis_wn, _zapis_ma, _czy_robocze, _kwota_od, _kwota_do);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception err)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + err.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            base.PrepareRaport();
        }
        #endregion
    }
}
