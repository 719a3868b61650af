/*
 * Fills the ds_upo dataset from a KSeF UPO confirmation and hands it to the rap_upo.rdlc report.
 * Each constructor creates the dataset and records one source: raw XML bytes, an already parsed
 * Potwierdzenie, or a dokspr_id whose stored upo column is read. PrepareRaport deserializes the
 * chosen source, writes it into the dataset, and only then calls the base preparation and sets
 * _resource.
 */
using System;
using System.Windows.Forms;

namespace miroTra.DokKSeF
{
    public class WdrKSeFUPO : SytaVo.eBiznesRaport
    {
        protected pl.gov.ksef.Potwierdzenie _upo;
        protected byte[] _xml_dane;
        protected long _dokspr_id;

        public override string Nazwa
        {
            get
            {
                return "Potwierdzenie UPO";
            }
        }

        public override string Wersja
        {
            get
            {
                return "1.0";
            }
        }

        public override string Raport
        {
            get
            {
                return "pl.gov.ksef.Reports.rap_upo.rdlc";
            }
        }

        public WdrKSeFUPO(Form okno, byte[] xml_dane)
            : base(okno)
        {
            this.DataSet = new pl.gov.ksef.Reports.ds_upo();
            _xml_dane = xml_dane;
        }

        public WdrKSeFUPO(Form okno, pl.gov.ksef.Potwierdzenie upo)
            : base(okno)
        {
            this.DataSet = new pl.gov.ksef.Reports.ds_upo();
            _upo = upo;
        }

        public WdrKSeFUPO(Form okno, long dokspr_id)
            : base(okno)
        {
            this.DataSet = new pl.gov.ksef.Reports.ds_upo();
            _dokspr_id = dokspr_id;
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

                pl.gov.ksef.Potwierdzenie upo = _upo;

                // Bytes take precedence over a nonzero dokspr_id, which takes precedence over the
                // object passed in.
                if (_xml_dane != null)
                {
                    upo = pl.gov.ksef.Potwierdzenie.Deserialize(_xml_dane);
                }
                else if (_dokspr_id != 0)
                {
                    var dt = SytaVo.SQL.DokSprKSeF.pDokSprKSeF_get(SytaVo.App.SQLConnection, null, _dokspr_id);
                    // Exactly one row is required; a DBNull upo column fails the byte[] cast and
                    // lands in the catch below.
                    if (dt.Rows.Count != 1)
                        throw new ArgumentOutOfRangeException("Procedura pDokSprKSeF_lst zwróciła nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
                    _xml_dane = (byte[])dt.Rows[0]["upo"];
                    upo = pl.gov.ksef.Potwierdzenie.Deserialize(_xml_dane);
                }

                // With no bytes and no dokspr_id, upo is the constructor's object and may be null,
                // which also ends in the catch.
                upo.WriteTo(this.DataSet as pl.gov.ksef.Reports.ds_upo);

                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            base.PrepareRaport();

            _resource = true;
        }
    }
}
