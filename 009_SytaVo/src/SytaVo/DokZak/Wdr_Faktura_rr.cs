/*
 * Prints a purchase invoice with its payment, item and sum subreports. PrepareRaport fills a new
 * ds_dokzak through rDokZak for DokZak_id and the current user, writes the gross amount in words
 * into each header row, and then runs the base step; any failure shows a message and skips it.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.DokZak
{
    public class Wdr_Faktura_rr : eBiznesRaport
    {
        private ds_dokzak _dataSet;

        public override TypEnum Typ { get { return TypEnum.DokZakupu; } }

        public Int64 DokZak_id { get; set; }

        /// <summary>
        /// Unlike the other report setters in this namespace, a value that is not a ds_dokzak
        /// throws instead of being ignored.
        /// </summary>
        public override System.Data.DataSet DataSet
        {
            get { return _dataSet; }
            set
            {
                if (value is ds_dokzak)
                {
                    _dataSet = (ds_dokzak)value;
                    return;
                }
                throw (new Exception("Nieprawidłowy typ DataSet-u."));
            }
        }
        public override SytaVo.SQL.Obiekt Obiekt
        {
            get { return SytaVo.SQL.Obiekt.DokZak; }
        }
        public override string[] SubRaports
        {
            get
            {
                // Subreport files are resolved in this class's namespace, like the main report.
                return new string[] { GetType().Namespace + ".raps_DokZak_plat.rdlc",
                                GetType().Namespace + ".raps_faktura_rr_poz.rdlc",
                                GetType().Namespace + ".raps_DokZak_rr_sum.rdlc"};
            }
        }

        public Wdr_Faktura_rr(Form okno, Int64 rodzaj_id, Int64 dokzak_id)
            : base(okno, rodzaj_id)
        {
            _dataSet = new ds_dokzak();
            _raport = (this.GetType().Namespace + "." + "rap_faktura_rr.rdlc");
            DokZak_id = dokzak_id;
        }

        public override void PrepareRaport()
        {
            ds_dokzak ds = new ds_dokzak();
            // A fresh set on each call keeps rows from an earlier run from being mixed in.
            DataSet = ds;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                SQL.DokZak.rDokZak(App.SQLConnection, DokZak_id, this.Usr_id, DataSet);

                // Field<decimal> throws on a DBNull n_brutto, which lands in the catch below.
                foreach (DataRow row in ds.naglowek.Rows)
                {
                    row.SetField(ds.naglowek.zaplata_slownieColumn,
                        Items.Kwota.kwotaSlownie(row.Field<decimal>(ds.naglowek.n_bruttoColumn)));
                }

                _okno.Cursor = Cursors.Default;

            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            base.PrepareRaport();
        }
    }
}
