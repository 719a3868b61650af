/*
 * Prints an offer for one order document. PrepareRaport clears the typed data set, runs a query
 * that returns three tables, and merges them by position into the header, item and payment tables.
 * It then post-processes the rows before the base class renders rap_DokZaoWyc.rdlc. Each header
 * row gets its gross amount written out in words, and each item picture larger than 280×210 is
 * scaled down to fit while keeping its aspect ratio. Any failure goes to App.OnError, and the
 * report is not built.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;
using System.Drawing;
using SytaVo.Controls;
namespace SytaVo.DokZao
{
    public class WdrDokZaoWyc : eBiznesRaport
    {
        #region Automatyczne Wlasnosci

        public override string Nazwa
        {
            get { return "Oferta"; }
        }

        public override string Wersja
        {
            get {
                return "0";
            }
        }
        public override Obiekt Obiekt
        {
            get { return Obiekt.WycDokZao; }
        }

        public override TypEnum Typ
        {
            get { return TypEnum.WycZamOdbiorcy; }
        }

        public override string ExportDefaultFileName
        {
            get { return Nazwa + " "+Symbol; }
        }

        /// <summary>
        /// jaki id dokumentu zamówienia ma być wydrukowany
        /// </summary>
        public long ZaoWyc_id { get; set; }

        protected string Symbol;

        private ds_dokzaowyc _dataSet;

        public override DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                if (value is ds_dokzaowyc)
                    _dataSet = (ds_dokzaowyc)value;
            }
        }
        #endregion

        public WdrDokZaoWyc(Form okno, long zaowyc_id, string symbol)
            : base(okno)
        {
            ZaoWyc_id = zaowyc_id;
            Symbol = symbol;
            _dataSet = new ds_dokzaowyc();
            _raport = GetType().Namespace + ".rap_DokZaoWyc.rdlc";
        }

        public override void PrepareRaport()
        {
            
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                // Clearing first stops rows from an earlier PrepareRaport call from piling up in
                // the same data set.
                _dataSet.Clear();

                DataSet ds=SQL.DokZao.rDokZaoWyc(App.SQLConnection,null,ZaoWyc_id,Usr_id);

                // The query's table order is fixed: 0 is the header, 1 the items and 2 the
                // payments. MissingSchemaAction.Add adds any column the typed table lacks instead
                // of dropping it.
                _dataSet.naglowek.Merge(ds.Tables[0], false, MissingSchemaAction.Add);
                _dataSet.pozycje.Merge(ds.Tables[1], false, MissingSchemaAction.Add);
                _dataSet.platnosci.Merge(ds.Tables[2], false, MissingSchemaAction.Add);

                // wimięcie zapłaty słownie
                foreach (ds_dokzaowyc.naglowekRow r in _dataSet.naglowek)
                {
                    // The words are computed from brutto after the merge, so they always match the
                    // loaded gross amount.
                    r.zaplata_slownie = Items.Kwota.kwotaSlownie(r.brutto);
                }

                // Sprawdzenie grafik 
                foreach (ds_dokzaowyc.pozycjeRow row in _dataSet.pozycje)
                {
                    // Rows with no picture, or with an empty byte array, are left unchanged.
                    if (!row.IsimageNull() && (row.image.Length != 0))
                    {
                        using(Image bitmap = Controls.Images.ImageFromBytes(row.image ))
                        {
                                                
                            int image_szerokosc = 280;
                            int image_wysokosc = 210;

                            if (bitmap.Width > image_szerokosc || bitmap.Height > image_wysokosc)
                            {
                                // The scale is the larger of the width and height ratios, so both
                                // sides end up inside the bounds. For example, 1120×420 gives
                                // ratios of 4 and 2, so the scale is 4 and the result is 280×105.
                                float skala = bitmap.Width / (float)image_szerokosc;
                                if (skala < bitmap.Height / (float)image_wysokosc)
                                    skala = bitmap.Height / (float)image_wysokosc;
                                using(System.Drawing.Bitmap resized = Controls.Images.ResizeImage(bitmap, (int)(bitmap.Width / skala), (int)(bitmap.Height / skala)))
                                {
                                    // The resized image is saved in the source's own format. Bytes
                                    // are replaced only when scaling happened, so smaller pictures
                                    // keep their original data.
                                    row.image = Images.BytesFromImage(resized, bitmap.RawFormat);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e2)
            {
                _okno.Cursor = Cursors.Default;
                // The error goes through the application's shared handler, and the return skips
                // base.PrepareRaport.
                App.OnError(_okno, "pobierania danych raportu", e2);
                return;
            }
         
            base.PrepareRaport();
        }


    }
}
