/*
 * Builds a summary report from one query, rZesSpr01, filtered by the ids and text given to the
 * constructor and by the Dane object. Callers set the public filter properties before
 * PrepareRaport. Those values are not sent to the query; they are copied into one filtry row for
 * display, next to a dane_naglowka row with the company and user names. A yes/no prompt at
 * preparation time sets the default of the czy_sort_symbol column.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using System.Data;


namespace SytaVo.DokSpr
{
    public class WdrZesSpr01 : eBiznesRaport
    {
        ds_dokspr _dataSet;
        SytaVo.SQL.Typy.DDane _dane;
        long _towar_id;
        string _opis;
        long _magazyn_id;
        long _rodzaj_id;
        long _typ_rej_id;

        /// <summary>
        /// Unlike WdrDokSpr, a DataSet of any other type is ignored silently.
        /// </summary>
        public override DataSet DataSet { get { return _dataSet; } set { if (value is ds_dokspr) { _dataSet = (ds_dokspr)value; } } }
        public override string Raport { get { return this.GetType().Namespace + ".rap_ZesSpr01.rdlc"; } }
        public SytaVo.SQL.Typy.DDane Dane { get { return _dane; } }
        public string rodzaj { get; set; }
        public string okres_pod_doch { get; set; }
        public string okres_pod_vat { get; set; }
        public short paragon { get; set; }
        public short korekta { get; set; }
        public short zaliczka { get; set; }
        public short faktura { get; set; }
        public short skorygowany { get; set; }
        public short zafiskalizowany { get; set; }
        public string towar { get; set; }
        public string towar_rodzaj { get; set; }
        public string magazyn { get; set; }
        public string typ_vat { get; set; }
        public string rejestr_vat { get; set; }
        public DateTime data_sp_od { get; set; }
        public DateTime data_sp_do { get; set; }
        public DateTime data_ks_od { get; set; }
        public DateTime data_ks_do { get; set; }
        public DateTime data_wys_od { get; set; }
        public DateTime data_wys_do { get; set; }
        public DateTime data_pl_od { get; set; }
        public DateTime data_pl_do { get; set; }
        public string zmiana { get; set; }
        public CheckState dok_pow { get; set; }

        public WdrZesSpr01(Form okno, long towar_id, string opis, long magazyn_id, long rodzaj_id, long typ_rej_id)
            : base(okno)
        {
            _dataSet = new ds_dokspr();
            // Created empty and passed as is to rZesSpr01; the Dane property exposes this same
            // field.
            _dane = new SytaVo.SQL.Typy.DDane();
            _towar_id = towar_id;
            _opis = opis;
            _magazyn_id = magazyn_id;
            _rodzaj_id = rodzaj_id;
            _typ_rej_id = typ_rej_id;
        }

        public override void PrepareRaport()
        {
            try
            {
                string czy_pow = "";

                // Indeterminate leaves czy_pow empty; Checked gives "TAK" and Unchecked "NIE".
                if (dok_pow != CheckState.Indeterminate)
                {
                    czy_pow = dok_pow == CheckState.Checked ? "TAK" : "NIE";
                }

                _okno.Cursor = Cursors.WaitCursor;

                // The prompt has no owner window. The column default is set before the merge, so
                // it is in place when the merged rows are created.
                if (MessageBox.Show("DOMYŚLNE SORTOWANIE PO NAZWIE INDEKSU" + Environment.NewLine + "Czy sortować według symbolu indeksu?", "Zest. wg. asort. 1", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    _dataSet.rZesSpr01.czy_sort_symbolColumn.DefaultValue = true;
                }
                else
                {
                    _dataSet.rZesSpr01.czy_sort_symbolColumn.DefaultValue = false;
                }

                (this.DataSet as ds_dokspr).rZesSpr01.Merge(SytaVo.SQL.DokSpr.rZesSpr01(App.SQLConnection, null, _dane, this._towar_id, this._opis, this._magazyn_id, this._rodzaj_id, this._typ_rej_id), false, MissingSchemaAction.Ignore);
                // Nothing is cleared here, so calling PrepareRaport again adds another filtry and
                // dane_naglowka row and merges the query result again.
                _dataSet.filtry.AddfiltryRow(rodzaj, okres_pod_doch, okres_pod_vat, paragon, korekta, zaliczka, faktura, skorygowany, zafiskalizowany, towar, towar_rodzaj, "", magazyn, typ_vat, rejestr_vat, data_sp_od, data_sp_do, data_ks_od, data_ks_do, data_wys_od, data_wys_do, data_pl_od, data_pl_do, zmiana, czy_pow);
                _dataSet.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure, the message includes ex.Message and base.PrepareRaport is skipped.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);

                return;
            }

            base.PrepareRaport();
        }


    }
}
