/*
 * Shows the first row of an Etykieta table: recipient, item, symbols, quantity and date. It lets
 * the user change the quantity, date and description. OK writes those values back into that same
 * row, builds a WdrDokZaoEtykieta report from the table and prints it through the base form's
 * Drukuj. The report class copies the rows into its own ds_dokzao and names the rdlc resource it
 * renders. The table passed in must hold at least one row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Baza = SytaVo.SQL;

namespace SytaVo.DokZao
{
    public partial class frm_wdr_etykieta : Controls.FormList
    {
        /// <summary>
        /// This holds the caller's table itself, so the values OK writes into its first row are
        /// visible to the caller through Dane.
        /// </summary>
        private ds_dokzao.EtykietaDataTable _dane;
        public ds_dokzao.EtykietaDataTable Dane
        {
            get { return _dane; }
        }

        public frm_wdr_etykieta(ds_dokzao.EtykietaDataTable dane)
        {
            InitializeComponent();
            _dane = dane;


            // Index 0 throws on an empty table. Any rows after the first are never shown or
            // edited.
            lbl_odbiorca.Text = _dane[0].kontrahent_nazwa + System.Environment.NewLine
                              + _dane[0].kontrahent_adres;
            lbl_towar.Text = _dane[0].nrpoz + "  " + _dane[0].towar_symbol + "    " + _dane[0].towar_nazwa;
            txt_symbol.Text = _dane[0].symbol;
            txt_symbol_zew.Text = _dane[0].symbol_zew;
            num_ilosc.Value = _dane[0].ilosc;
            dtp_data.Value = _dane[0].data;
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if ((keyData == Keys.Return) && !(ActiveControl is Button))
                SelectNextControl(this.ActiveControl, true, true, true, true);
            else if (keyData == Keys.Escape)
                Close();
            else return base.ProcessCmdKey(ref msg, keyData);
            return true;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            _dane[0].ilosc = num_ilosc.Value;
            // .Date drops the time of day, so the stored value is midnight of the chosen day.
            _dane[0].data = dtp_data.Value.Date;
            _dane[0].opis = txt_opis.Text;

            // The report gets this form's Owner as its window and is built from the row just
            // updated.
            WdrDokZaoEtykieta raport = new WdrDokZaoEtykieta(this.Owner, _dane);
            Drukuj(sender, e, raport, false);
            DialogResult = DialogResult.OK;
            Close();
        }
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
    /// <summary>
    /// Describes the label report to its base class: the fixed name "Etykieta", version "0", object
    /// DokZao and type DokZaoEtykietaWysylki.
    /// </summary>
    public class WdrDokZaoEtykieta : eBiznesRaport
    {
        #region Pola i właściwości
        private ds_dokzao _dataSet;

        public override string Nazwa
        {
            get
            {
                return "Etykieta";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }
        public override Baza.Obiekt Obiekt
        {
            get
            {
                return Baza.Obiekt.DokZao;
            }
        }
        public override TypEnum Typ
        {
            get
            {
                return TypEnum.DokZaoEtykietaWysylki;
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
                // Values that are not a ds_dokzao, null included, are ignored and the current data
                // set stays.
                if (value is ds_dokzao)
                    _dataSet = (ds_dokzao)value;
            }
        }
        #endregion

        #region Konstruktory
        public WdrDokZaoEtykieta(Form okno, ds_dokzao.EtykietaDataTable dane)
            : base(okno)
        {
            // Merge copies the given rows into the new data set's Etykieta table, so the report
            // reads its own ds_dokzao.
            _dataSet = new ds_dokzao();
            _dataSet.Etykieta.Merge(dane);
            // The resource name follows the namespace: SytaVo.DokZao gives
            // "SytaVo.DokZao.rap_DokZaoEtykieta.rdlc". Moving the class to another namespace
            // changes the path.
            _raport = this.GetType().Namespace + ".rap_DokZaoEtykieta.rdlc";
        }
        #endregion
    }
}
