/*
 * Holds DFinAutomatPoz.Poz rows in a bindable list and streams them to SQL Server as SqlDataRecord
 * rows, while Poz.Parse builds rows from an IDataReader by column name. Each Poz raises
 * PropertyChanged from its setters, but Parse writes the backing fields directly, so loading
 * raises no events. The metadata list, the SetValue sequence, the properties and the Parse switch
 * all share the same fifteen columns, so a new column has to be added to all four.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Microsoft.SqlServer.Server;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Collections;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// The SqlDataRecord enumerator is implemented explicitly, so a C# foreach over this list still
    /// uses BindingList's Poz enumerator. ADO.NET reaches the record stream only through the
    /// interface.
    /// </summary>
    public class DFinAutomatPoz : BindingList<DFinAutomatPoz.Poz>, IEnumerable<SqlDataRecord>
    {
		IEnumerator<SqlDataRecord> IEnumerable<SqlDataRecord>.GetEnumerator()
		{
			// One record describes all fifteen columns and is reused for every row. Its metadata
			// order fixes ordinals 0 to 14, and the SetValue calls below must follow that order
			// exactly. The VarChar sizes are the declared maximum lengths.
			SqlDataRecord rec = new SqlDataRecord(
				new SqlMetaData("automat_poz_id", SqlDbType.BigInt),
				new SqlMetaData("automat_id", SqlDbType.BigInt),
				new SqlMetaData("konto_wn", SqlDbType.VarChar,150),
				new SqlMetaData("konto_wn_id", SqlDbType.BigInt),
				new SqlMetaData("konto_ma", SqlDbType.VarChar,150),
				new SqlMetaData("konto_ma_id", SqlDbType.BigInt),
				new SqlMetaData("opis", SqlDbType.VarChar,150),
				new SqlMetaData("wyrazenie", SqlDbType.VarChar,1000),
				new SqlMetaData("wartosc", SqlDbType.Money),
				new SqlMetaData("zmienna", SqlDbType.VarChar,10),
				new SqlMetaData("czy_iteracja", SqlDbType.Bit),
				new SqlMetaData("czy_dwustr", SqlDbType.Bit),
				new SqlMetaData("czy_reszta", SqlDbType.Bit),
				new SqlMetaData("blad", SqlDbType.Bit),
				new SqlMetaData("blad_info", SqlDbType.VarChar,150)
			);

			int iColumn = 0;
			foreach (Poz poz in this)
			{
				// The counter restarts for each Poz, so every row fills ordinals 0 through 14 from
				// the start.
				iColumn = 0;
				rec.SetValue(iColumn++, poz.Automat_poz_id);
				rec.SetValue(iColumn++, poz.Automat_id);
				rec.SetValue(iColumn++, poz.Konto_WN);
				rec.SetValue(iColumn++, poz.Konto_wn_id);
				rec.SetValue(iColumn++, poz.Konto_MA);
				rec.SetValue(iColumn++, poz.Konto_ma_id);
				rec.SetValue(iColumn++, poz.Opis);
				rec.SetValue(iColumn++, poz.Wyrazenie);
				rec.SetValue(iColumn++, poz.Wartosc);
				rec.SetValue(iColumn++, poz.Zmienna);
				rec.SetValue(iColumn++, poz.Czy_iteracja);
				rec.SetValue(iColumn++, poz.Czy_dwustr);
				rec.SetValue(iColumn++, poz.Czy_reszta);
				rec.SetValue(iColumn++, poz.Blad);
				rec.SetValue(iColumn++, poz.Blad_info);
				// The same record instance is overwritten and yielded again for each Poz, so a
				// consumer must read its values before asking for the next row. Keeping references
				// would leave them all showing the last Poz. An empty list yields no records.
				yield return rec;
			}
		}
		/// <summary>
		/// Gives the nested type a fixed XML type name for XmlSerializer.
		/// </summary>
		[XmlType("DFinAutomatPoz.Poz")]
		public class Poz : INotifyPropertyChanged 
		{
			#region Properties

			/// <summary>
			/// These five strings start empty, so a new Poz has non-null text in them. _blad_info
			/// below has no initializer and is null until it is set.
			/// </summary>
			private string _konto_wn = "";
			private string _konto_ma = "";
			private string _opis = "";
			private string _wyrazenie = "";
			private string _zmienna = "";

			private long _automat_poz_id; 
			private long _automat_id; 
			private long _konto_wn_id; 
			private long _konto_ma_id; 
			private decimal _wartosc; 
			private bool _czy_iteracja; 
			private bool _czy_dwustr; 
			private bool _czy_reszta;
			private bool _blad;
			private string _blad_info;


			/// <summary>
			/// Every setter stores the value and then raises PropertyChanged with a literal name,
			/// even when the value is unchanged. The literal must match the property name for
			/// bindings to refresh.
			/// </summary>
			public long Automat_poz_id
			{
				get { return _automat_poz_id; }
				set { _automat_poz_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Automat_poz_id")); }
			}

			public long Automat_id
			{
				get { return _automat_id; }
				set { _automat_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Automat_id")); }
			}

			public string Konto_WN
			{
				get { return _konto_wn; }
				set { _konto_wn = value; OnPropertyChanged(new PropertyChangedEventArgs("Konto_WN")); }
			}

			public long Konto_wn_id
			{
				get { return _konto_wn_id; }
				set { _konto_wn_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Konto_wn_id")); }
			}

			public string Konto_MA
			{
				get { return _konto_ma; }
				set { _konto_ma = value; OnPropertyChanged(new PropertyChangedEventArgs("Konto_MA")); }
			}

			public long Konto_ma_id
			{
				get { return _konto_ma_id; }
				set { _konto_ma_id = value; OnPropertyChanged(new PropertyChangedEventArgs("Konto_ma_id")); }
			}

			public string Opis
			{
				get { return _opis; }
				set { _opis = value; OnPropertyChanged(new PropertyChangedEventArgs("Opis")); }
			}

			public string Wyrazenie
			{
				get { return _wyrazenie; }
				set { _wyrazenie = value; OnPropertyChanged(new PropertyChangedEventArgs("Wyrazenie")); }
			}

			public decimal Wartosc
			{
				get { return _wartosc; }
				set { _wartosc = value; OnPropertyChanged(new PropertyChangedEventArgs("Wartosc")); }
			}

			public string Zmienna
			{
				get { return _zmienna; }
				set { _zmienna = value; OnPropertyChanged(new PropertyChangedEventArgs("Zmienna")); }
			}

			public bool Czy_iteracja
			{
				get { return _czy_iteracja; }
				set { _czy_iteracja = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_iteracja")); }
			}

			public bool Czy_dwustr
			{
				get { return _czy_dwustr; }
				set { _czy_dwustr = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_dwustr")); }
			}

			public bool Czy_reszta
			{
				get { return _czy_reszta; }
				set { _czy_reszta = value; OnPropertyChanged(new PropertyChangedEventArgs("Czy_reszta")); }
			}

			public bool Blad
			{
				get { return _blad; }
				set { _blad = value; OnPropertyChanged(new PropertyChangedEventArgs("Blad")); }
			}

			public string Blad_info
			{
				get { return _blad_info; }
				set { _blad_info = value; OnPropertyChanged(new PropertyChangedEventArgs("Blad_info")); }
			}
			#endregion

			#region Parse
			/// <summary>
			/// Maps column names to ordinals first, then builds one Poz per remaining row of the
			/// reader's current result set. A column the reader doesn't return keeps ordinal -1,
			/// and its field gets 0, an empty string or false. The reader is read to the end but
			/// not closed.
			/// </summary>
			public static List<Poz> Parse(IDataReader reader)
			{
				List<Poz> list = new List<Poz>();
				int myautomat_poz_id = -1;
				int myautomat_id = -1;
				int mykonto_wn = -1;
				int mykonto_wn_id = -1;
				int mykonto_ma = -1;
				int mykonto_ma_id = -1;
				int myopis = -1;
				int mywyrazenie = -1;
				int mywartosc = -1;
				int myzmienna = -1;
				int myczy_iteracja = -1;
				int myczy_dwustr = -1;
				int myczy_reszta = -1;
				int myblad = -1;
				int myblad_info = -1;
				// In a schema table, row[0] is ColumnName and row[1] is ColumnOrdinal. Matching is
				// exact and case-sensitive, unknown names are ignored, and a repeated name keeps
				// the later ordinal. Example: columns automat_id and opis give myautomat_id 0 and
				// myopis 1, leaving the other thirteen at -1.
				foreach (DataRow row in reader.GetSchemaTable().Rows)
				{
					switch (row[0].ToString())
					{
						case "automat_poz_id":
							myautomat_poz_id = (int)row[1];
							break;

						case "automat_id":
							myautomat_id = (int)row[1];
							break;

						case "konto_wn":
							mykonto_wn = (int)row[1];
							break;

						case "konto_wn_id":
							mykonto_wn_id = (int)row[1];
							break;

						case "konto_ma":
							mykonto_ma = (int)row[1];
							break;

						case "konto_ma_id":
							mykonto_ma_id = (int)row[1];
							break;

						case "opis":
							myopis = (int)row[1];
							break;

						case "wyrazenie":
							mywyrazenie = (int)row[1];
							break;

						case "wartosc":
							mywartosc = (int)row[1];
							break;

						case "zmienna":
							myzmienna = (int)row[1];
							break;

						case "czy_iteracja":
							myczy_iteracja = (int)row[1];
							break;

						case "czy_dwustr":
							myczy_dwustr = (int)row[1];
							break;

						case "czy_reszta":
							myczy_reszta = (int)row[1];
							break;

						case "blad":
							myblad = (int)row[1];
							break;

						case "blad_info":
							myblad_info = (int)row[1];
							break;
					}
				}
				while (reader.Read())
				{
					Poz poz = new Poz();
					// Each value is unboxed directly, so the SQL types must map exactly: bigint to
					// Int64, money to Decimal, bit to Boolean, varchar to String. Any other type
					// makes the cast throw. In the example above, a row (5, NULL) gives Automat_id
					// 5 and Opis "".
					poz._automat_poz_id = (myautomat_poz_id >= 0 && !reader.IsDBNull(myautomat_poz_id)) ? (System.Int64)reader[myautomat_poz_id] : 0;
					poz._automat_id = (myautomat_id >= 0 && !reader.IsDBNull(myautomat_id)) ? (System.Int64)reader[myautomat_id] : 0;
					poz._konto_wn = (mykonto_wn >= 0 && !reader.IsDBNull(mykonto_wn)) ? (System.String)reader[mykonto_wn] : "";
					poz._konto_wn_id = (mykonto_wn_id >= 0 && !reader.IsDBNull(mykonto_wn_id)) ? (System.Int64)reader[mykonto_wn_id] : 0;
					poz._konto_ma = (mykonto_ma >= 0 && !reader.IsDBNull(mykonto_ma)) ? (System.String)reader[mykonto_ma] : "";
					poz._konto_ma_id = (mykonto_ma_id >= 0 && !reader.IsDBNull(mykonto_ma_id)) ? (System.Int64)reader[mykonto_ma_id] : 0;
					poz._opis = (myopis >= 0 && !reader.IsDBNull(myopis)) ? (System.String)reader[myopis] : "";
					poz._wyrazenie = (mywyrazenie >= 0 && !reader.IsDBNull(mywyrazenie)) ? (System.String)reader[mywyrazenie] : "";
					poz._wartosc = (mywartosc >= 0 && !reader.IsDBNull(mywartosc)) ? (System.Decimal)reader[mywartosc] : 0;
					poz._zmienna = (myzmienna >= 0 && !reader.IsDBNull(myzmienna)) ? (System.String)reader[myzmienna] : "";
					poz._czy_iteracja = (myczy_iteracja >= 0 && !reader.IsDBNull(myczy_iteracja)) ? (System.Boolean)reader[myczy_iteracja] : false;
					poz._czy_dwustr = (myczy_dwustr >= 0 && !reader.IsDBNull(myczy_dwustr)) ? (System.Boolean)reader[myczy_dwustr] : false;
					poz._czy_reszta = (myczy_reszta >= 0 && !reader.IsDBNull(myczy_reszta)) ? (System.Boolean)reader[myczy_reszta] : false;
					poz._blad = (myblad >= 0 && !reader.IsDBNull(myblad)) ? (System.Boolean)reader[myblad] : false;
					// Here a missing or NULL blad_info becomes an empty string, not the null a new
					// Poz starts with.
					poz._blad_info = (myblad_info >= 0 && !reader.IsDBNull(myblad_info)) ? (System.String)reader[myblad_info] : "";
					list.Add(poz);
				}
				return list;
			}
			#endregion

			// Create the OnPropertyChanged method to raise the event
			public event PropertyChangedEventHandler PropertyChanged;
			private void OnPropertyChanged(PropertyChangedEventArgs e)
			{
				// PropertyChanged is null while no handler is attached; the check avoids invoking
				// a null delegate.
				if (PropertyChanged != null)
				{
					PropertyChanged(this, e);
				}
			}
		}
	}
}
