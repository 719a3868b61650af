/*
 * Produces the sales VAT register report. The constructor captures every filter as either an id
 * for the query or a label for display. PrepareRaport builds a fresh DS and adds one period row
 * and one filter-description row. It then merges the rows returned by rEwdSpr into the ewdspr
 * table before calling base.PrepareRaport. Because there is no exception handling here, a failing
 * query propagates to the caller.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// An immutable set of filters fixed at construction; to report with other criteria, create a
    /// new instance.
    /// </summary>
    public class WdrEwdSpr : eBiznesRaport
    {
        /// <summary>
        /// The filters come in id/label pairs: each id is sent to rEwdSpr, and the matching string
        /// goes only into the filtry_spr description row.
        /// </summary>
        long _okres_id;
        string _okres;
        DateTime? _data_ewd_od;
        DateTime? _data_ewd_do;
        long _typ_rej_id;
        string _typ_rej;
        long _typ_vat_id;
        string _typ_vat;
        long _opis_id;
        string _opis;
        long _typ_id;
        string _typ;
        long _typ_ksi_id;
        string _typ_ksi;
        /// <summary>
        /// These nullable flags are passed to the query unchanged and are not copied into the
        /// filtry_spr row by this class.
        /// </summary>
        bool? _czy_dokwew;
        bool? _czy_detal;
        bool? _czy_fv_paragon;
        bool? _czy_fvwdr;
        bool? _czy_vat;
        bool? _czy_vat_ue;
        bool? _czy_jpk;
        bool? _czy_vat_marza;
        Int64? _gtu;
        Int64? _odp;
        Int64? _ods;
        /// <summary>
        /// Selects the report title and is also passed to the query.
        /// </summary>
        bool _czy_jpk_atr;
        /// <summary>
        /// Passed through untouched as the last argument of rEwdSpr.
        /// </summary>
        DDane _dEwdNag;

        public WdrEwdSpr( 
            Form okno,
            long okres_id,
            string okres,
            DateTime? data_ewd_od,
            DateTime? data_ewd_do,
            long typ_rej_id,
            string typ_rej,
            long typ_vat_id,
            string typ_vat,
            long opis_id,
            string opis,
            long typ_id,
            string typ,
            long typ_ksi_id,
            string typ_ksi,
            bool? czy_dokwew,
            bool? czy_detal,
            bool? czy_fv_paragon,
            bool? czy_fvwdr,
            bool? czy_vat,
            bool? czy_vat_ue,
            bool? czy_jpk,
            bool? czy_vat_marza,
            long? gtu,
            long? odp,
            long? ods,
            bool czy_jpk_atr,
            string filtry,
            DDane dEwdNag ) :
            base( okno )
        {
            _okres_id = okres_id;
            _okres = okres;
            _data_ewd_od = data_ewd_od;
            _data_ewd_do = data_ewd_do;
            _typ_rej_id = typ_rej_id;
            _typ_rej = typ_rej;
            _typ_vat_id = typ_vat_id;
            _typ_vat = typ_vat;
            _opis_id = opis_id;
            _opis = opis;
            _typ_id = typ_id;
            _typ = typ;
            _typ_ksi_id = typ_ksi_id;
            _typ_ksi = typ_ksi;
            _czy_dokwew = czy_dokwew;
            _czy_detal = czy_detal;
            _czy_fv_paragon = czy_fv_paragon;
            _czy_fvwdr = czy_fvwdr;
            _czy_vat = czy_vat;
            _czy_vat_ue = czy_vat_ue;
            _czy_jpk = czy_jpk;
            _czy_vat_marza = czy_vat_marza;
            _gtu = gtu;
            _odp = odp;
            _ods = ods;
            _czy_jpk_atr = czy_jpk_atr;
            _filtry = filtry;
            _dEwdNag = dEwdNag;
        }
        public override string Nazwa
        {
            get
            {
                // With czy_jpk_atr true the title names the KSeF and JPK attributes; otherwise it
                // is the plain register title.
                if( _czy_jpk_atr )
                    return "Rejestr sprzedaży VAT z atr. KSeF i JPK";
                else
                    return "Rejestr sprzedaży VAT";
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
                return this.GetType( ).Namespace + ".rap_ewdspr.rdlc";
            }
        }

        /// <summary>
        /// The empty initializer runs before the constructor body, which then overwrites it with
        /// the supplied filter text.
        /// </summary>
        private string _filtry = "";

        public override void PrepareRaport( )
        {
            // A new DS on each call means repeated calls do not pile up rows from earlier runs.
            var ds = new DS( );
            DataSet = ds;
            // One row carrying the period label and the filter text.
            ds.okres_rozl.Addokres_rozlRow( _okres, this._filtry );
            // The boolean columns are fixed at false and the string slot is empty here, whereas
            // WdrEwdZak fills its equivalents from its flags and its odn_nazwa.
            ds.filtry_spr.Addfiltry_sprRow( _okres, _typ, _typ_ksi, _typ_rej, _typ_vat, _opis, false, false, false, "", false, false, false );

            // With preserveChanges false and MissingSchemaAction.Ignore, any returned columns that
            // ewdspr does not define are dropped rather than added to the schema.
            ds.ewdspr.Merge(
                    SQL.Ewd.EwdSpr.rEwdSpr(
                        App.SQLConnection,
                        _okres_id,
                        _data_ewd_od,
                        _data_ewd_do,
                        _typ_rej_id,
                        _typ_vat_id,
                        _opis_id,
                        _typ_id,
                        _typ_ksi_id,
                        _czy_dokwew,
                        _czy_detal,
                        _czy_fv_paragon,
                        _czy_fvwdr,
                        _czy_vat,
                        _czy_vat_ue,
                        _czy_jpk,
                        _czy_vat_marza,
                        _gtu, _odp, _ods, _czy_jpk_atr,
                        _dEwdNag ),
                    false,
                    MissingSchemaAction.Ignore );

            // Reached only if the query and merge succeed.
            base.PrepareRaport( );
        }
    }
}
