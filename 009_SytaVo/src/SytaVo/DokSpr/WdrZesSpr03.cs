/*
 * Builds the data for a report shown from a WinForms window. The constructor stores the selection
 * ids. PrepareRaport then fills the data set with rows from a SQL query, adds one row of filter
 * values from the public properties and adds one header row before handing over to the base class.
 * Set the properties before calling PrepareRaport, because their values are copied only then.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Xml.Serialization;

namespace SytaVo.DokSpr
{
	public class WdrZesSpr03 : eBiznesRaport
	{
		ds_dokspr _dataSet = new ds_dokspr();
		SytaVo.SQL.Typy.DDane _dane = new SytaVo.SQL.Typy.DDane();

		long _towar_id;
		string _opis;
		long _magazyn_id;
		long _rodzaj_id;
		long _typ_rej_id;

		public override DataSet DataSet
		{
			get{ return _dataSet; }
			set
			{
				// Any value that is not a ds_dokspr is silently ignored, and the previous data set
				// stays in place.
				if (value is ds_dokspr)
					_dataSet = (ds_dokspr)value;
			}
		}
		/// <summary>
		/// The report definition name is built from this class's namespace, so moving the class
		/// changes the name.
		/// </summary>
		public override string Raport { get { return this.GetType().Namespace + ".rap_ZesSpr03_kontrahent.rdlc"; } }

		public SytaVo.SQL.Typy.DDane Dane
		{
			get { return _dane; }
		}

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

		public WdrZesSpr03(
			System.Windows.Forms.Form okno,
			long towar_id, string opis,
			long magazyn_id, long rodzaj_id, long typ_rej_id) : base(okno)
		{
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
				// The query result is merged into rZesSpr01 with preserveChanges false, and
				// columns missing from that table are ignored. The wait cursor is reset on both
				// the normal path and the error path.
				_okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;

				(DataSet as ds_dokspr).rZesSpr01.Merge(SytaVo.SQL.DokSpr.rZesSpr03(App.SQLConnection, (SqlTransaction)null, _dane, _towar_id, _opis, _magazyn_id, _rodzaj_id, _typ_rej_id), false, MissingSchemaAction.Ignore);

				// The arguments are positional and must follow the column order of filtry. The
				// three empty strings fill columns that have no matching property.
				_dataSet.filtry.AddfiltryRow(
					rodzaj,
					okres_pod_doch,
					okres_pod_vat,
					paragon,
					korekta,
					zaliczka,
					faktura,
					skorygowany,
					zafiskalizowany,
					towar,
					towar_rodzaj,
					"",
					magazyn,
					typ_vat,
					rejestr_vat,
					data_sp_od,
					data_sp_do,
					data_ks_od,
					data_ks_do,
					data_wys_od,
					data_wys_do,
					data_pl_od,
					data_pl_do,
					"",
					"");

				_dataSet.dane_naglowka.Adddane_naglowkaRow(App.Firma.Nazwa, PS_Usr.Nazwa);

				_okno.Cursor = System.Windows.Forms.Cursors.Default;
			}
			catch (Exception ex)
			{
				_okno.Cursor = System.Windows.Forms.Cursors.Default;
				System.Windows.Forms.MessageBox.Show(_okno, string.Format("Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[{0}]", ex.Message), this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				return;
			}

			// This line is reached only when building the data threw no exception.
			base.PrepareRaport();
		}
	}
}
