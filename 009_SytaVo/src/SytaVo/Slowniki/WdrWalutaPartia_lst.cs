/*
 * Builds the data for a currency-batch listing. The constructor stores the query filters, and
 * PrepareRaport sends them with the current user id to WalutaPartia.rWalutaPartia_lst, merging its
 * first table into waluta_partia_lst. It then adds one row of display text describing the filters.
 * That text comes from the public properties, not from the constructor arguments. The caller must
 * set Kasa, Bank, Waluta, Czy_rozliczone and the four dates separately, before PrepareRaport, for
 * the printed filters to match the query. Errors show a message box and skip the base step.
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
    public class WdrWalutaPartia_lst : RaportBase
    {
        #region Zmienne
        /// <summary>
        /// Replaced with an empty dataset on every PrepareRaport, so repeated runs do not duplicate
        /// list or filter rows.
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
            get { return "Raport partii walut"; }
        }
        public override string Raport
        {
            // Resolved from the runtime type's namespace, so the embedded .rdlc must live
            // alongside the instance's class.
            get { return this.GetType().Namespace + ".rap_waluta_partia_lst.rdlc"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Assignments of any other type, null included, are ignored and the current dataset
            // stays.
            set { if (value is ds_waluta_partia) _dataSet = (ds_waluta_partia)value; }
        }
        #endregion
        #region Konstruktor
        public WdrWalutaPartia_lst(Form okno, Int64 partia_id, Int64 waluta_id, Boolean czy_kasa, Boolean czy_bank, Nullable<Boolean> czy_rozliczone, Int64 kasa_id, Int64 bank_id, Nullable<DateTime> p_data_od, Nullable<DateTime> p_data_do, Nullable<DateTime> r_data_od, Nullable<DateTime> r_data_do)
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
        #region Properties
        /// <summary>
        /// Display-only text for the filter row; Kasa, Bank and Waluta never reach the query, which
        /// uses the id fields instead.
        /// </summary>
        public String Kasa
        {
            get;
            set;
        }
        public String Bank
        {
            get;
            set;
        }
        public String Waluta
        {
            get;
            set;
        }
        /// <summary>
        /// Separate from _czy_rozliczone: only this property feeds the Tak/Nie text, so if the two
        /// are set differently the printed filter disagrees with the data.
        /// </summary>
        public Nullable<Boolean> Czy_rozliczone
        {
            get;
            set;
        }
        /// <summary>
        /// The four date properties only fill the filter row; the query uses the _p_ and _r_ fields
        /// passed to the constructor.
        /// </summary>
        public Nullable<DateTime> P_data_od
        {
            get;
            set;
        }
        public Nullable<DateTime> P_data_do
        {
            get;
            set;
        }
        public Nullable<DateTime> R_data_od
        {
            get;
            set;
        }
        public Nullable<DateTime> R_data_do
        {
            get;
            set;
        }
        #endregion
        #region Methods
        public override void PrepareRaport()
        {
            // A fresh dataset each run keeps exactly one filter row and no leftover list rows.
            this.DataSet = new ds_waluta_partia();
            try
            {
                this._okno.Cursor = Cursors.WaitCursor;
                // Only table 0 of the result is used; a result with no tables throws into the
                // catch.
                var DS = WalutaPartia.rWalutaPartia_lst(App.SQLConnection, null, PS_Usr.UsrId,
                    _partia_id, _waluta_id, _czy_kasa, _czy_bank, _czy_rozliczone, _kasa_id, _bank_id, _p_data_od, _p_data_do, _r_data_od, _r_data_do);
                _dataSet.waluta_partia_lst.Merge(DS.Tables[0], false, MissingSchemaAction.Ignore);

                // A true Czy_rozliczone becomes "Tak", false becomes "Nie" and null becomes an
                // empty string. Each unset date becomes empty; a set date is formatted with
                // ToShortDateString in the current culture's short date format.
                _dataSet.waluta_partia_filtry.Addwaluta_partia_filtryRow(
                    Kasa, Bank, Waluta, Czy_rozliczone.HasValue ? (Czy_rozliczone.Value ? "Tak" : "Nie") : "",
                    P_data_od.HasValue ? P_data_od.Value.ToShortDateString() : "",  P_data_do.HasValue ? P_data_do.Value.ToShortDateString() : "",
                    R_data_od.HasValue ? R_data_od.Value.ToShortDateString() : "",  R_data_do.HasValue ? R_data_do.Value.ToShortDateString() : "");
                this._okno.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                // The cursor must be reset here too, since an exception skips the reset inside the
                // try block.
                this._okno.Cursor = Cursors.Default;
                System.Windows.Forms.MessageBox.Show(this._okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + e.Message + "]",
                    this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The early return keeps base.PrepareRaport from running on a partly filled
                // dataset.
                return;
            }
            base.PrepareRaport();
        }
        #endregion
    }
}
