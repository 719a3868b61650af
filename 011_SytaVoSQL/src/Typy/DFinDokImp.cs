/*
 * Holds DFinDokImp.Poz rows in a bindable list and streams them to SQL Server as SqlDataRecord
 * rows of twenty-three columns, while Poz.Parse rebuilds rows from an IDataReader by column name.
 * The first column, dane_id, is declared as server-defaulted, and the enumerator never fills it,
 * so a Poz's Dane_id is not sent. Setters raise PropertyChanged, whereas the full constructor and
 * Parse assign fields directly without events. The metadata list, the SetValue sequence, the
 * fields and the Parse switch share one column order and naming and must change together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;
using System.ComponentModel;
using System.Collections;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// With the SqlDataRecord enumerator explicit, a C# foreach over this list stays on
    /// BindingList's Poz enumerator. ADO.NET reaches the record stream through the interface.
    /// </summary>
    public class DFinDokImp : BindingList<DFinDokImp.Poz>, IEnumerable<SqlDataRecord>
    {
		IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
		{
			// dane_id uses the SqlMetaData overload with useServerDefault true, not unique, no
			// sort order and sort ordinal -1, so the server supplies that column rather than the
			// record. The remaining columns pair with the Poz fields: Date with DateTime, SmallInt
			// with short, Money with decimal.
			SqlDataRecord rec = new SqlDataRecord(
				new SqlMetaData("dane_id", SqlDbType.BigInt, true, false, System.Data.SqlClient.SortOrder.Unspecified, -1),
				new SqlMetaData("import_id", SqlDbType.BigInt),
				new SqlMetaData("folder", SqlDbType.VarChar, 60),
				new SqlMetaData("dowod_typ", SqlDbType.VarChar, 60),
				new SqlMetaData("dowod", SqlDbType.VarChar, 30),
				new SqlMetaData("identyfikator", SqlDbType.VarChar, 30),
				new SqlMetaData("opisn", SqlDbType.VarChar, 150),
				new SqlMetaData("data_dow", SqlDbType.Date),
				new SqlMetaData("data_ksi", SqlDbType.Date),
				new SqlMetaData("data_dok", SqlDbType.Date),
				new SqlMetaData("data_ope", SqlDbType.Date),
				new SqlMetaData("nrpoz", SqlDbType.SmallInt),
				new SqlMetaData("konto_wn", SqlDbType.VarChar, 150),
				new SqlMetaData("konto_ma", SqlDbType.VarChar, 150),
				new SqlMetaData("kwota", SqlDbType.Money),
				new SqlMetaData("kwota_pln", SqlDbType.Money),
				new SqlMetaData("waluta", SqlDbType.VarChar, 3),
				new SqlMetaData("kurs", SqlDbType.Money),
				new SqlMetaData("identpoz", SqlDbType.VarChar, 30),
				new SqlMetaData("dokument", SqlDbType.VarChar, 150),
				new SqlMetaData("data_pla", SqlDbType.Date),
				new SqlMetaData("ilosc", SqlDbType.Money),
				new SqlMetaData("opisp", SqlDbType.VarChar, 150)
			);

			int icol = 0;
			foreach (Poz poz in this)
			{
				// Restarts at 0 for every Poz.
				icol = 0;
				// The leading increment skips ordinal 0 (dane_id), so Import_id lands in ordinal 1
				// and each later call advances by one, ending with Opisp at ordinal 22. Leaving
				// ordinal 0 unset matches its server-default declaration. Without that increment
				// every value would shift one column left.
				icol++; rec.SetValue(icol++, poz.Import_id);
				rec.SetValue(icol++, poz.Folder);
				rec.SetValue(icol++, poz.Dowod_typ);
				rec.SetValue(icol++, poz.Dowod);
				rec.SetValue(icol++, poz.Identyfikator);
				rec.SetValue(icol++, poz.Opisn);
				rec.SetValue(icol++, poz.Data_dow);
				rec.SetValue(icol++, poz.Data_ksi);
				rec.SetValue(icol++, poz.Data_dok);
				rec.SetValue(icol++, poz.Data_ope);
				rec.SetValue(icol++, poz.Nrpoz);
				rec.SetValue(icol++, poz.Konto_wn);
				rec.SetValue(icol++, poz.Konto_ma);
				rec.SetValue(icol++, poz.Kwota);
				rec.SetValue(icol++, poz.Kwota_pln);
				rec.SetValue(icol++, poz.Waluta);
				rec.SetValue(icol++, poz.Kurs);
				rec.SetValue(icol++, poz.Identpoz);
				rec.SetValue(icol++, poz.Dokument);
				rec.SetValue(icol++, poz.Data_pla);
				rec.SetValue(icol++, poz.Ilosc);
				rec.SetValue(icol++, poz.Opisp);
				// The one record is overwritten and yielded again for each Poz, so it must be
				// consumed before the next row is requested. An empty list yields no records.
				yield return rec;
			}
		}

		/// <summary>
		/// Its string fields have no initializers, so a Poz made with the parameterless constructor
		/// has null strings. Its DateTime fields then equal DateTime.MinValue.
		/// </summary>
		public class Poz : INotifyPropertyChanged
		{
			#region Zmienne
			/// <summary>
			/// The backing fields follow the same order as the record columns, dane_id first.
			/// </summary>
			private long _dane_id;
			private long _import_id;
			private string _folder;
			private string _dowod_typ;
			private string _dowod;
			private string _identyfikator;
			private string _opisn;
			private DateTime _data_dow; 
			private DateTime _data_ksi;
			private DateTime _data_dok;
			private DateTime _data_ope;
			private short _nrpoz;
			private string _konto_wn;
			private string _konto_ma;
			private decimal _kwota;
			private decimal _kwota_pln;
			private string _waluta;
			private decimal _kurs;
			private string _identpoz;
			private string _dokument;
			private DateTime _data_pla;
			private decimal _ilosc;
			private string _opisp;
			#endregion

			#region Properties

			/// <summary>
			/// Parse and the full constructor fill this value, but the record enumerator never
			/// sends it.
			/// </summary>
			public long Dane_id
			{
				get { return _dane_id; }
				set { _dane_id = value; OnPropertyChanged("Dane_id"); }
			}

			/// <summary>
			/// Like every setter here, this one assigns and then raises PropertyChanged through the
			/// name-taking OnPropertyChanged, with no equality check. The literal must match the
			/// property name.
			/// </summary>
			public long Import_id
			{
				get { return _import_id; }
				set { _import_id = value; OnPropertyChanged("Import_id"); }
			}

			public string Folder
			{
				get { return _folder; }
				set { _folder = value; OnPropertyChanged("Folder"); }
			}

			public string Dowod_typ
			{
				get { return _dowod_typ; }
				set { _dowod_typ = value; OnPropertyChanged("Dowod_typ"); }
			}

			public string Dowod
			{
				get { return _dowod; }
				set { _dowod = value; OnPropertyChanged("Dowod"); }
			}

			public string Identyfikator
			{
				get { return _identyfikator; }
				set { _identyfikator = value; OnPropertyChanged("Identyfikator"); }
			}

			public string Opisn
			{
				get { return _opisn; }
				set { _opisn = value; OnPropertyChanged("Opisn"); }
			}

			public DateTime Data_dow
			{
				get { return _data_dow; }
				set { _data_dow = value; OnPropertyChanged("Data_dow"); }
			}

			public DateTime Data_ksi
			{
				get { return _data_ksi; }
				set { _data_ksi = value; OnPropertyChanged("Data_ksi"); }
			}

			public DateTime Data_dok
			{
				get { return _data_dok; }
				set { _data_dok = value; OnPropertyChanged("Data_dok"); }
			}

			public DateTime Data_ope
			{
				get { return _data_ope; }
				set { _data_ope = value; OnPropertyChanged("Data_ope"); }
			}

			public short Nrpoz
			{
				get { return _nrpoz; }
				set { _nrpoz = value; OnPropertyChanged("Nrpoz"); }
			}

			public string Konto_wn
			{
				get { return _konto_wn; }
				set { _konto_wn = value; OnPropertyChanged("Konto_wn"); }
			}

			public string Konto_ma
			{
				get { return _konto_ma; }
				set { _konto_ma = value; OnPropertyChanged("Konto_ma"); }
			}

			public decimal Kwota
			{
				get { return _kwota; }
				set { _kwota = value; OnPropertyChanged("Kwota"); }
			}

			public decimal Kwota_pln
			{
				get { return _kwota_pln; }
				set { _kwota_pln = value; OnPropertyChanged("Kwota_pln"); }
			}

			public string Waluta
			{
				get { return _waluta; }
				set { _waluta = value; OnPropertyChanged("Waluta"); }
			}

			public decimal Kurs
			{
				get { return _kurs; }
				set { _kurs = value; OnPropertyChanged("Kurs"); }
			}

			public string Identpoz
			{
				get { return _identpoz; }
				set { _identpoz = value; OnPropertyChanged("Identpoz"); }
			}

			public string Dokument
			{
				get { return _dokument; }
				set { _dokument = value; OnPropertyChanged("Dokument"); }
			}

			public DateTime Data_pla
			{
				get { return _data_pla; }
				set { _data_pla = value; OnPropertyChanged("Data_pla"); }
			}

			public decimal Ilosc
			{
				get { return _ilosc; }
				set { _ilosc = value; OnPropertyChanged("Ilosc"); }
			}

			public string Opisp
			{
				get { return _opisp; }
				set { _opisp = value; OnPropertyChanged("Opisp"); }
			}

			#endregion

			#region Constructor
			
			/// <summary>
			/// Leaves every field at its type default.
			/// </summary>
			public Poz()
			{}

			/// <summary>
			/// Assigns all twenty-three fields directly and raises no PropertyChanged. Arguments
			/// are stored as given, nulls included.
			/// </summary>
			public Poz(
				long dane_id,
				long import_id,
				string folder,
				string dowod_typ,
				string dowod,
				string identyfikator,
				string opisn,
				DateTime data_dow ,
				DateTime data_ksi,
				DateTime data_dok,
				DateTime data_ope,
				short nrpoz,
				string konto_wn,
				string konto_ma,
				decimal kwota,
				decimal kwota_pln,
				string waluta,
				decimal kurs,
				string identpoz,
				string dokument,
				DateTime data_pla,
				decimal ilosc,
				string opisp
			)
			{
				_dane_id = dane_id;
				_import_id = import_id;
				_folder = folder;
				_dowod_typ = dowod_typ;
				_dowod = dowod;
				_identyfikator = identyfikator;
				_opisn = opisn;
				_data_dow = data_dow;
				_data_ksi = data_ksi;
				_data_dok = data_dok;
				_data_ope = data_ope;
				_nrpoz = nrpoz;
				_konto_wn = konto_wn;
				_konto_ma = konto_ma;
				_kwota = kwota;
				_kwota_pln = kwota_pln;
				_waluta = waluta;
				_kurs = kurs;
				_identpoz = identpoz;
				_dokument = dokument;
				_data_pla = data_pla;
				_ilosc = ilosc;
				_opisp = opisp;

			}
			#endregion

			#region Parse
			/// <summary>
			/// Works in two passes: ordinals from the schema table first, then one Poz per row
			/// until Read returns false. A missing or NULL column falls back to 0, an empty string,
			/// (short)0 or DateTime.MinValue. So strings from Parse are never null, unlike those
			/// from the parameterless constructor.
			/// </summary>
			public static List<Poz> Parse(IDataReader reader)
			{
				List<Poz> list = new List<Poz>();
				int mydane_id = -1;
				int myimport_id = -1;
				int myfolder = -1;
				int mydowod_typ = -1;
				int mydowod = -1;
				int myidentyfikator = -1;
				int myopisn = -1;
				int mydata_dow = -1;
				int mydata_ksi = -1;
				int mydata_dok = -1;
				int mydata_ope = -1;
				int mynrpoz = -1;
				int mykonto_wn = -1;
				int mykonto_ma = -1;
				int mykwota = -1;
				int mykwota_pln = -1;
				int mywaluta = -1;
				int mykurs = -1;
				int myidentpoz = -1;
				int mydokument = -1;
				int mydata_pla = -1;
				int myilosc = -1;
				int myopisp = -1;
				// row[0] is ColumnName and row[1] is ColumnOrdinal. Names must match exactly,
				// other columns are ignored, and a repeated name keeps the last ordinal. Example:
				// columns import_id, kwota, data_ksi give myimport_id 0, mykwota 1 and mydata_ksi
				// 2, with the others at -1.
				foreach (DataRow row in reader.GetSchemaTable().Rows)
				{
					switch (row[0].ToString())
					{
						case "dane_id":
							mydane_id = (int)row[1];
							break;

						case "import_id":
							myimport_id = (int)row[1];
							break;

						case "folder":
							myfolder = (int)row[1];
							break;

						case "dowod_typ":
							mydowod_typ = (int)row[1];
							break;

						case "dowod":
							mydowod = (int)row[1];
							break;

						case "identyfikator":
							myidentyfikator = (int)row[1];
							break;

						case "opisn":
							myopisn = (int)row[1];
							break;

						case "data_dow":
							mydata_dow = (int)row[1];
							break;

						case "data_ksi":
							mydata_ksi = (int)row[1];
							break;

						case "data_dok":
							mydata_dok = (int)row[1];
							break;

						case "data_ope":
							mydata_ope = (int)row[1];
							break;

						case "nrpoz":
							mynrpoz = (int)row[1];
							break;

						case "konto_wn":
							mykonto_wn = (int)row[1];
							break;

						case "konto_ma":
							mykonto_ma = (int)row[1];
							break;

						case "kwota":
							mykwota = (int)row[1];
							break;

						case "kwota_pln":
							mykwota_pln = (int)row[1];
							break;

						case "waluta":
							mywaluta = (int)row[1];
							break;

						case "kurs":
							mykurs = (int)row[1];
							break;

						case "identpoz":
							myidentpoz = (int)row[1];
							break;

						case "dokument":
							mydokument = (int)row[1];
							break;

						case "data_pla":
							mydata_pla = (int)row[1];
							break;

						case "ilosc":
							myilosc = (int)row[1];
							break;

						case "opisp":
							myopisp = (int)row[1];
							break;
					}
				}
				while (reader.Read())
				{
					Poz poz = new Poz();
					// Values are unboxed directly, so the reader's types must match: bigint to
					// Int64, varchar to String, date to DateTime, smallint to Int16, money to
					// Decimal. Anything else throws InvalidCastException. In the example, a row
					// (7, 12.50, NULL) gives Import_id 7, Kwota 12.50 and Data_ksi
					// DateTime.MinValue.
					poz._dane_id = (mydane_id >= 0 && !reader.IsDBNull(mydane_id)) ? (System.Int64)reader[mydane_id] : 0;
					poz._import_id = (myimport_id >= 0 && !reader.IsDBNull(myimport_id)) ? (System.Int64)reader[myimport_id] : 0;
					poz._folder = (myfolder >= 0 && !reader.IsDBNull(myfolder)) ? (System.String)reader[myfolder] : "";
					poz._dowod_typ = (mydowod_typ >= 0 && !reader.IsDBNull(mydowod_typ)) ? (System.String)reader[mydowod_typ] : "";
					poz._dowod = (mydowod >= 0 && !reader.IsDBNull(mydowod)) ? (System.String)reader[mydowod] : "";
					poz._identyfikator = (myidentyfikator >= 0 && !reader.IsDBNull(myidentyfikator)) ? (System.String)reader[myidentyfikator] : "";
					poz._opisn = (myopisn >= 0 && !reader.IsDBNull(myopisn)) ? (System.String)reader[myopisn] : "";
					// A missing or NULL date becomes DateTime.MinValue, the same value an unset
					// DateTime field holds, so afterwards the two cases look alike.
					poz._data_dow = (mydata_dow >= 0 && !reader.IsDBNull(mydata_dow)) ? (System.DateTime)reader[mydata_dow] : DateTime.MinValue;
					poz._data_ksi = (mydata_ksi >= 0 && !reader.IsDBNull(mydata_ksi)) ? (System.DateTime)reader[mydata_ksi] : DateTime.MinValue;
					poz._data_dok = (mydata_dok >= 0 && !reader.IsDBNull(mydata_dok)) ? (System.DateTime)reader[mydata_dok] : DateTime.MinValue;
					poz._data_ope = (mydata_ope >= 0 && !reader.IsDBNull(mydata_ope)) ? (System.DateTime)reader[mydata_ope] : DateTime.MinValue;
					// The (short) cast makes both branches of the conditional short, matching
					// _nrpoz.
					poz._nrpoz = (mynrpoz >= 0 && !reader.IsDBNull(mynrpoz)) ? (System.Int16)reader[mynrpoz] : (short)0;
					poz._konto_wn = (mykonto_wn >= 0 && !reader.IsDBNull(mykonto_wn)) ? (System.String)reader[mykonto_wn] : "";
					poz._konto_ma = (mykonto_ma >= 0 && !reader.IsDBNull(mykonto_ma)) ? (System.String)reader[mykonto_ma] : "";
					poz._kwota = (mykwota >= 0 && !reader.IsDBNull(mykwota)) ? (System.Decimal)reader[mykwota] : 0;
					poz._kwota_pln = (mykwota_pln >= 0 && !reader.IsDBNull(mykwota_pln)) ? (System.Decimal)reader[mykwota_pln] : 0;
					poz._waluta = (mywaluta >= 0 && !reader.IsDBNull(mywaluta)) ? (System.String)reader[mywaluta] : "";
					poz._kurs = (mykurs >= 0 && !reader.IsDBNull(mykurs)) ? (System.Decimal)reader[mykurs] : 0;
					poz._identpoz = (myidentpoz >= 0 && !reader.IsDBNull(myidentpoz)) ? (System.String)reader[myidentpoz] : "";
					poz._dokument = (mydokument >= 0 && !reader.IsDBNull(mydokument)) ? (System.String)reader[mydokument] : "";
					poz._data_pla = (mydata_pla >= 0 && !reader.IsDBNull(mydata_pla)) ? (System.DateTime)reader[mydata_pla] : DateTime.MinValue;
					poz._ilosc = (myilosc >= 0 && !reader.IsDBNull(myilosc)) ? (System.Decimal)reader[myilosc] : 0;
					poz._opisp = (myopisp >= 0 && !reader.IsDBNull(myopisp)) ? (System.String)reader[myopisp] : "";
					list.Add(poz);
				}
				// The reader is left after its last row and is not closed here.
				return list;
			}
			#endregion

			// Create the OnPropertyChanged method to raise the event
			public event PropertyChangedEventHandler PropertyChanged;
			private void OnPropertyChanged(string name)
			{
				// The event is null until a handler is attached, so the check avoids calling a
				// null delegate.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, new PropertyChangedEventArgs(name));
				}
			}

		}
	}
}
