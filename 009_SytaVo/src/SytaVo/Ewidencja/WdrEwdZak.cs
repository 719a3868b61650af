/*
 * Produces the purchase VAT register report. The constructor stores the filter ids and labels and
 * creates one DS that is reused for the object's lifetime. PrepareRaport first merges the rEwdZak
 * result into rEwdZak under a wait cursor. Only after that succeeds does it add the period row and
 * the filter-description row. It copies each nullable flag into the filter row as a value or a
 * database null, then calls base.PrepareRaport. On failure it reports through App.OnError and
 * stops.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Constructor arguments fix every filter; the nullable flags allow a three-state choice, where
    /// null is carried through to the report as a null column.
    /// </summary>
    public class WdrEwdZak : eBiznesRaport
    {
        /// <summary>
        /// Created once in the constructor and never cleared, so calling PrepareRaport twice on one
        /// instance adds a second set of period and filter rows.
        /// </summary>
        DS _dataSet;

        long _okres_id;
        string _okres;
        DateTime? _data_ewd_od;
        DateTime? _data_ewd_do;
        long _typ_rej_id;
        string _typ_rej;
        long _typ_vat_id;
        string _typ_vat;
        /// <summary>
        /// VAT rate filter: the id goes to the query, and the label is kept but not written to the
        /// filter row.
        /// </summary>
        long _vat_id;
        string _vat;
        long _opis_id;
        string _opis;
        long _typ_id;
        string _typ;
        long _typ_ksi_id;
        string _typ_ksi;
        bool? _czy_vat_korekta;
        bool? _czy_dokwew;
        bool? _czy_vat_wsp;
        bool? _czy_vat_wsp_pre;
        bool? _czy_vat_marza;
        bool? _czy_mpp;
        bool? _czy_imp;
        /// <summary>
        /// The id goes to the query, and the name is written into the filter row's string column.
        /// </summary>
        long? _odn;
        string _odn_nazwa;
        bool _czy_jpk_atr;
        DDane _dEwdNag;

        public WdrEwdZak(
                Form okno, 
                long okres_id, 
                string okres,
                DateTime? data_ewd_od,
                DateTime? data_ewd_do,
                long typ_rej_id, 
                string typ_rej,
                long typ_vat_id, 
                string typ_vat, 
                long vat_id, 
                string vat,
                long opis_id,
                string opis,
                long typ_id, 
                string typ,
                long typ_ksi_id, 
                string typ_ksi,
                bool? czy_vat_korekta,
                bool? czy_dokwew,
                bool? czy_vat_wsp,
                bool? czy_vat_wsp_pre,
                bool? czy_vat_marza,
                bool? czy_mpp,
                bool? czy_imp,
                long? odn,
                string odn_nazwa,
                bool czy_jpk_atr,
                string filtry,
                DDane dEwdNag ) : 
            base( okno )
        {
            _dataSet = new DS( );
            _okres_id = okres_id;
            _okres = okres;
            _data_ewd_od = data_ewd_od;
            _data_ewd_do = data_ewd_do;
            _typ_rej_id = typ_rej_id;
            _typ_rej = typ_rej;
            _typ_vat_id = typ_vat_id;
            _typ_vat = typ_vat;
            _vat_id = vat_id;
            _vat = vat;
            _opis_id = opis_id;
            _opis = opis;
            _typ_id = typ_id;
            _typ = typ;
            _typ_ksi_id = typ_ksi_id;
            _typ_ksi = typ_ksi;
            _czy_vat_korekta = czy_vat_korekta;
            _czy_dokwew = czy_dokwew;
            _czy_vat_wsp = czy_vat_wsp;
            _czy_vat_wsp_pre = czy_vat_wsp_pre;
            _czy_vat_marza = czy_vat_marza;
            _czy_mpp = czy_mpp;
            _czy_imp = czy_imp;
            _odn = odn;
            _odn_nazwa = odn_nazwa;
            _czy_jpk_atr = czy_jpk_atr;
            _filtry = filtry;
            _dEwdNag = dEwdNag;
        }
        public override string Nazwa
        {
            get
            {
                if( _czy_jpk_atr )
                    return "Rejestr zakupów VAT z atr. KSeF i JPK";
                else
                    return "Rejestr zakupów VAT";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }
        public override string Raport
        {
            get
            {
                return this.GetType( ).Namespace + ".rap_ewdzak.rdlc";
            }
        }

        public override DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                // Any value that is not a DS, including null, is ignored and the current dataset
                // stays.
                if( value is DS )
                    _dataSet = (DS)value;
            }
        }
        private string _filtry = "";
        public override void PrepareRaport()
        {
            // Passes the existing dataset through the setter, which keeps the same instance.
            DataSet = _dataSet;
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                // With MissingSchemaAction.Ignore, columns from the query result that rEwdZak does
                // not define are discarded instead of extending the table.
                _dataSet.rEwdZak.Merge(
                        SQL.Ewd.EwdZak.rEwdZak( App.SQLConnection, null,
                                  _okres_id,
                                  _data_ewd_od,
                                  _data_ewd_do,
                                  _typ_rej_id,
                                  _typ_vat_id,
                                  _vat_id,
                                  _opis_id,
                                  _typ_id,
                                  _typ_ksi_id,
                                  _czy_vat_korekta,
                                  _czy_dokwew,
                                  _czy_vat_wsp,
                                  _czy_vat_wsp_pre,
                                  _czy_vat_marza,
                                  _czy_mpp,
                                  _czy_imp,
                                  _odn,
                                  _czy_jpk_atr,
                                  _dEwdNag ),
                        false,
                        MissingSchemaAction.Ignore );

                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch( Exception e )
            {
                // Restore the cursor first, because the success-path reset was skipped by the
                // exception.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                App.OnError( _okno, "tworzenia raportu", e );
                // Returning here leaves okres_rozl and filtry_spr without rows and skips
                // base.PrepareRaport.
                return;
            }
            _dataSet.okres_rozl.Addokres_rozlRow( _okres, _filtry );
            // The returned row is kept so that the six nullable flags below can overwrite the
            // placeholder false values.
            var row = _dataSet.filtry_spr.Addfiltry_sprRow( _okres, _typ, _typ_ksi, _typ_rej, _typ_vat, _opis, false, false, false, _odn_nazwa, false, false, false );

            // Each flag follows one pattern: a value is stored as true or false, and null is
            // stored as a database null through the typed Set…Null method. For example, _czy_mpp =
            // null gives an empty czy_mpp column, not false.
            if( _czy_vat_korekta != null )
                row.czy_vat_korekta = (bool)_czy_vat_korekta;
            else
                row.Setczy_vat_korektaNull( );

            if( _czy_vat_wsp_pre != null )
                row.czy_vat_wsp_pre = (bool)_czy_vat_wsp_pre;
            else
                row.Setczy_vat_wsp_preNull( );

            if( _czy_vat_wsp != null )
                row.czy_vat_wsp = (bool)_czy_vat_wsp;
            else
                row.Setczy_vat_wspNull( );

            if( _czy_vat_marza != null )
                row.czy_vat_marza = (bool)_czy_vat_marza;
            else
                row.Setczy_vat_marzaNull( );

            if( _czy_mpp != null )
                row.czy_mpp = (bool)_czy_mpp;
            else
                row.Setczy_mppNull( );

            if( _czy_imp != null )
                row.czy_imp = (bool)_czy_imp;
            else
                row.Setczy_impNull( );

            // Reached only after the query succeeded and both description rows were added.
            base.PrepareRaport( );
        }
    }
}
