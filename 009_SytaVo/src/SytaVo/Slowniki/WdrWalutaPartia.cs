/*
 * Builds the data for an exchange-rate differences report. The constructor stores the filters:
 * batch, currency, cash, bank, settlement and two date ranges. PrepareRaport passes them with the
 * current user id to WalutaPartia.rWalutaPartia and copies its five result tables into a fresh
 * typed dataset before calling the base step. The five sub-report names match those five tables in
 * count. On any exception the user gets an error box and the base step is skipped.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Slowniki
{
    public class WdrWalutaPartia : RaportBase
    {
        #region Zmienne
        /// <summary>
        /// Typed dataset that the report reads; PrepareRaport replaces it on every run, so rows
        /// never build up across runs.
        /// </summary>
        private ds_waluta_partia _dataSet = null;

        private Int64 _partia_id;
        private Int64 _waluta_id;

        private Boolean _czy_kasa;
        private Boolean _czy_bank;
        private Nullable<Boolean> _czy_rozliczone;
        private Int64 _kasa_id;
        private Int64 _bank_id;
        private Nullable<DateTime> _p_data_od;
        private Nullable<DateTime> _p_data_do;
        private Nullable<DateTime> _r_data_od;
        private Nullable<DateTime> _r_data_do; 
        #endregion
        #region Overrides
        public override string Nazwa
        {
            get { return "Raport różnic kursowych"; }
        }
        public override string Raport
        {
            // The name is built from the runtime type's namespace, so the embedded .rdlc must sit
            // in the same namespace as the instance's class.
            get { return this.GetType().Namespace + ".rap_waluta_partia.rdlc"; }
        }
        public override string[] SubRaports
        {
            get
            {
                return new string[] { this.GetType().Namespace + ".subrap_waluta_partia_0.rdlc", 
                    this.GetType().Namespace + ".subrap_waluta_partia_1.rdlc", 
                    this.GetType().Namespace + ".subrap_waluta_partia_2.rdlc", 
                    this.GetType().Namespace + ".subrap_waluta_partia_3.rdlc", 
                    this.GetType().Namespace + ".subrap_waluta_partia_4.rdlc"
                };
            }
        }
        public override string Wersja
        {
            get { return "0"; }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Values of any other type are ignored, null included, and the previous dataset is
            // kept.
            set { if (value is ds_waluta_partia) _dataSet = (ds_waluta_partia)value; }
        }
        #endregion
        #region Konstruktor
	    public WdrWalutaPartia(Form okno, Int64 partia_id, Int64 waluta_id, Boolean czy_kasa, Boolean czy_bank, Nullable<Boolean> czy_rozliczone, Int64 kasa_id, Int64 bank_id, Nullable<DateTime> p_data_od, Nullable<DateTime> p_data_do, Nullable<DateTime> r_data_od, Nullable<DateTime> r_data_do)
            : base(okno)
        {
            _dataSet = new ds_waluta_partia();
            _partia_id = partia_id;
            _waluta_id = waluta_id;

            _czy_kasa = czy_kasa;
            _czy_bank = czy_bank;
            _czy_rozliczone = czy_rozliczone;
            _kasa_id = kasa_id;
            _bank_id = bank_id;
            _p_data_od = p_data_od;
            _p_data_do = p_data_do;
            _r_data_od = r_data_od;
            _r_data_do = r_data_do;
        }
        #endregion
        #region Methods
        public override void PrepareRaport()
        {
            // Starting from an empty dataset means calling PrepareRaport twice does not duplicate
            // rows.
            this.DataSet = new ds_waluta_partia();
            try
            {
                this._okno.Cursor = Cursors.WaitCursor;
                // The result must hold at least five tables, or the indexing below throws and
                // lands in the catch.
                var DS = WalutaPartia.rWalutaPartia(App.SQLConnection, null, PS_Usr.UsrId,
                    _partia_id, _waluta_id, _czy_kasa, _czy_bank, _czy_rozliczone, _kasa_id, _bank_id, _p_data_od, _p_data_do, 
                    _r_data_od, _r_data_do);
                // With preserveChanges false, incoming rows overwrite matching ones;
                // MissingSchemaAction.Ignore drops source columns the typed table lacks instead of
                // adding them.
                _dataSet.DataTable0.Merge(DS.Tables[0], false, MissingSchemaAction.Ignore);
                _dataSet.DataTable1.Merge(DS.Tables[1], false, MissingSchemaAction.Ignore);
                _dataSet.DataTable2.Merge(DS.Tables[2], false, MissingSchemaAction.Ignore);
                _dataSet.DataTable3.Merge(DS.Tables[3], false, MissingSchemaAction.Ignore);
                _dataSet.DataTable4.Merge(DS.Tables[4], false, MissingSchemaAction.Ignore);
                this._okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                // The cursor is restored here as well, because an exception skips the reset at the
                // end of the try block.
                this._okno.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]",
                    this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning here means the base step runs only after all five tables have merged.
                return;
            }
            base.PrepareRaport();
        }
        #endregion
    }
}
