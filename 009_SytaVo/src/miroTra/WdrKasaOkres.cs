/*
 * Builds the rap_kasa_okres report from a table the caller has already filled. The constructor
 * keeps that table, and PrepareRaport copies its rows into a new ds_kasa_okres before running
 * base.PrepareRaport. The report file name comes from the Raport property.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using SytaVo;

namespace miroTra
{
    public class WdrKasaOkres : eBiznesRaport
    {
		ds_kasa_okres _dataSet;

		public override System.Data.DataSet DataSet
		{
			get { return _dataSet; }
			set 
            { 
                // Rejects any DataSet other than ds_kasa_okres, null included, by throwing.
                if (value is ds_kasa_okres)
                    _dataSet = (ds_kasa_okres)value;
                else
				    throw new Exception("Nieprawidłowy typ DataSet-u.");
			}
		}
        public override string Nazwa
        {
            get
            {
                return "Wykaz zmian sBiznes";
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
				return typeof(SytaVo.Program).Namespace + ".rap_kasa_okres.rdlc"; 
			} 
		}
      	
		ds_kasa_okres.table1DataTable _dt;
		
        public WdrKasaOkres(Form okno, ds_kasa_okres.table1DataTable dt)
            : base(okno)
        {
            _dataSet = new ds_kasa_okres();
            _dt = dt;
        }

		public override void PrepareRaport()
		{
            ds_kasa_okres ds = new ds_kasa_okres();
            DataSet = ds;

            try
			{
				_okno.Cursor = Cursors.WaitCursor;
                // ImportRow copies each row's values into ds.table1, so the caller's table keeps
                // its own rows unchanged.
                foreach(ds_kasa_okres.table1Row row in _dt.Rows)
                    ds.table1.ImportRow(row);
				_okno.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				// On failure the message is shown and base.PrepareRaport is not called.
				_okno.Cursor = Cursors.Default;
				MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}

			base.PrepareRaport();
		}
		
		bool canceled;
		public override bool IsReadyToShow()
		{
			return base.IsReadyToShow() && !canceled;
		}
    }
}
