/*
 * Builds the print report for one INTRASTAT declaration, picking the import or export layout from
 * the type given to the constructor. The constructor keeps the declaration id and type and creates
 * an empty ds_dekint. PrepareRaport then loads the declaration with DekInt.rDekInt, passing false
 * as its last argument. It merges the first returned table into the header table and the second
 * into the positions table, and only after that runs the base preparation.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.SQL;


namespace SytaVo.Intrastat
{
	public class WdrDekINT : eBiznesRaport
	{
		public override string Nazwa { get { return "Deklaracja INTRASTAT - " + ( _deklaracja_typ == IntrastatTyp.Przywoz? "Przywoz" :""  )+ ( _deklaracja_typ == IntrastatTyp.Wywoz? "Wywoz" :""  ); } }
		public override string Wersja { get { return "1"; } }
		public override string  Raport { get { 
				
				switch (_deklaracja_typ)
				{
					case IntrastatTyp.Wywoz:
						return  GetType().Namespace + ".rap_wywoz.rdlc"; 	
					case IntrastatTyp.Przywoz:
						return  GetType().Namespace + ".rap_przywoz.rdlc"; 	
					default:
						// Only reachable with an IntrastatTyp value cast from an undefined number,
						// since both named values return above.
						throw new NotSupportedException();
				}
					
				
				
			} }	
		
		IntrastatTyp _deklaracja_typ;

		long _dek_id;

		public enum IntrastatTyp { Wywoz, Przywoz }

		//--- Konstruktor ---//

		public WdrDekINT(Form okno, long dek_id, IntrastatTyp deklaracja_typ) : base(okno)
		{
			
			DataSet = new ds_dekint();
			
			_dek_id=dek_id;
			_deklaracja_typ = deklaracja_typ;
		}


		//--- Przygotowanie danych ---//		

		public override void PrepareRaport()
		{
			//--- Dodawanie tabel ---//
			try
			{
				_okno.Cursor = Cursors.WaitCursor;

				DataSet dset = DekInt.rDekInt(App.SQLConnection, null,_dek_id , false);


				//--- Naglowek dokumentu ---//				
				(DataSet as ds_dekint).DekInt.Merge(dset.Tables[0], false, MissingSchemaAction.Ignore);

				(DataSet as ds_dekint).DekIntPoz.Merge(dset.Tables[1], false, MissingSchemaAction.Ignore);
				
				_okno.Cursor = Cursors.Default;
			}
			catch (Exception err)
			{
				_okno.Cursor = Cursors.Default;
				App.OnError(_okno, "generowania raportu", err);
				// On failure the cursor is reset and the error reported, and returning here skips
				// both base.PrepareRaport and setting _resource.
				return;
			}

			base.PrepareRaport();
			_resource = true;
		}



	}

}
