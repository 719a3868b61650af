/*
 * Builds the simplified INTRASTAT declaration report with one fixed layout. It works like the full
 * declaration report but passes true as the last argument of DekInt.rDekInt. The two returned
 * tables are merged into the header and positions tables of ds_dekint, and
 * MissingSchemaAction.Ignore drops columns that schema lacks.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;


namespace SytaVo.Intrastat
{
	public class WdrDekINTUproszczony : eBiznesRaport
	{
		long _dekint_id;
		public override string Nazwa { get { return "Deklaracja INTRASTAT Uproszczona"; } }
		public override string Wersja { get { return "1"; } }
		public override string  Raport { get { return GetType().Namespace + ".rap_wdr_uproszczony.rdlc"; } }	

		//--- Konstruktor ---//

		public WdrDekINTUproszczony(Form okno, long dekint_id) : base(okno)
		{			

			DataSet = new ds_dekint();
			
			_dekint_id = dekint_id;
			
		}


		//--- Przygotowanie danych ---//

		public override void PrepareRaport()
		{
			//--- Pododawanie tabel ---//
			try
			{				
				_okno.Cursor = Cursors.WaitCursor;

				DataSet dset = DekInt.rDekInt(App.SQLConnection,null ,_dekint_id , true);


				//--- Naglowek dokumentu ---//				
				(DataSet as ds_dekint).DekInt.Merge(dset.Tables[0], false, MissingSchemaAction.Ignore);

				(DataSet as ds_dekint).DekIntPoz.Merge(dset.Tables[1], false, MissingSchemaAction.Ignore);
				
				
				_okno.Cursor = Cursors.Default;
			}
			catch (Exception err)
			{
				_okno.Cursor = Cursors.Default;
				App.OnError(_okno, "generowania raportu", err);
				// An error leaves _resource unset and skips the base preparation.
				return;
			}

			base.PrepareRaport();
			_resource = true;
		}

	}

}
