namespace SytaVo.SQL.Typy
{
  public class DSamKartaPaliwo : System.Collections.Generic.List<DSamKartaPaliwo.Poz>, System.Collections.Generic.IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>
	{
		/// <summary>
		/// Explicit implementation, so the rows can be sent as a table-valued parameter value; a
		/// plain foreach over the list still yields Poz, not records.
		/// </summary>
		System.Collections.Generic.IEnumerator<Microsoft.SqlServer.Server.SqlDataRecord> System.Collections.Generic.IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>.GetEnumerator()
		{
			// A single record is built once and reused for every row: each yield returns the same
			// object with its values overwritten, so a consumer must read a row before moving on
			// and must not keep the references.
			Microsoft.SqlServer.Server.SqlDataRecord rec = new Microsoft.SqlServer.Server.SqlDataRecord(
				new Microsoft.SqlServer.Server.SqlMetaData("karta_paliwo_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("karta_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("karta", System.Data.SqlDbType.VarChar, 30),
				new Microsoft.SqlServer.Server.SqlMetaData("pojazd_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("pojazd", System.Data.SqlDbType.VarChar, 30),
				new Microsoft.SqlServer.Server.SqlMetaData("dokument", System.Data.SqlDbType.VarChar, 30),
				new Microsoft.SqlServer.Server.SqlMetaData("data", System.Data.SqlDbType.Date),
				new Microsoft.SqlServer.Server.SqlMetaData("stacja", System.Data.SqlDbType.VarChar, 30),
				new Microsoft.SqlServer.Server.SqlMetaData("miejsce", System.Data.SqlDbType.VarChar, 60),
				new Microsoft.SqlServer.Server.SqlMetaData("produkt", System.Data.SqlDbType.VarChar, 60),
				new Microsoft.SqlServer.Server.SqlMetaData("paliwo", System.Data.SqlDbType.VarChar, 20),
				new Microsoft.SqlServer.Server.SqlMetaData("ilosc", System.Data.SqlDbType.Decimal, 10, 3),
				new Microsoft.SqlServer.Server.SqlMetaData("wartosc", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("czy_blad", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("info", System.Data.SqlDbType.VarChar, 200)
				);
			// On an empty list nothing is yielded, which gives an empty table-valued parameter.
			foreach (var poz in this)
			{
				// Ordinals 0 to 14 follow the metadata order above; reordering either side without
				// the other shifts values into the wrong columns.
				rec.SetValue(0, poz.Karta_paliwo_id);
				rec.SetValue(1, poz.Karta_id);
				rec.SetValue(2, poz.Karta);
				rec.SetValue(3, poz.Pojazd_id);
				rec.SetValue(4, poz.Pojazd);
				rec.SetValue(5, poz.Dokument);
				// Parse writes DateTime(0), i.e. 0001-01-01, when the date is missing, and that
				// value still fits the SQL date type.
				rec.SetValue(6, poz.Data);
				rec.SetValue(7, poz.Stacja);
				rec.SetValue(8, poz.Miejsce);
				rec.SetValue(9, poz.Produkt);
				rec.SetValue(10, poz.Paliwo);
				rec.SetValue(11, poz.Ilosc);
				rec.SetValue(12, poz.Wartosc);
				rec.SetValue(13, poz.Czy_blad);
				rec.SetValue(14, poz.Info);
				// Yields the shared record itself, so every row the caller sees is the same
				// instance.
				yield return rec;
			}
		}
		#region class Poz
		/// <summary>
		/// 	Klasa reprezentująca pojedynczy wiersz tabeli <b>[sam].[karta_paliwo]</b>.
		/// </summary>
		public class Poz
		{
			#region variables
			private System.Int64 _karta_paliwo_id;
			private System.Int64 _karta_id;
			private System.String _karta;
			private System.Int64 _pojazd_id;
			private System.String _pojazd;
			private System.String _dokument;
			private System.DateTime _data;
			private System.String _stacja;
			private System.String _miejsce;
			private System.String _produkt;
			private System.String _paliwo;
			private System.Decimal _ilosc;
			private System.Decimal _wartosc;
			private System.Boolean _czy_blad;
			private System.String _info;
			#endregion

			#region properties
			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>karta_paliwo_id</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Int64 Karta_paliwo_id
			{
				get { return _karta_paliwo_id; }
				set { _karta_paliwo_id = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>karta_id</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Int64 Karta_id
			{
				get { return _karta_id; }
				set { _karta_id = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>karta</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Karta
			{
				get { return _karta; }
				set { _karta = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>pojazd_id</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Int64 Pojazd_id
			{
				get { return _pojazd_id; }
				set { _pojazd_id = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>pojazd</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Pojazd
			{
				get { return _pojazd; }
				set { _pojazd = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>dokument</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Dokument
			{
				get { return _dokument; }
				set { _dokument = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>data</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.DateTime Data
			{
				get { return _data; }
				set { _data = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>stacja</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Stacja
			{
				get { return _stacja; }
				set { _stacja = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>miejsce</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Miejsce
			{
				get { return _miejsce; }
				set { _miejsce = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>produkt</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Produkt
			{
				get { return _produkt; }
				set { _produkt = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>paliwo</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Paliwo
			{
				get { return _paliwo; }
				set { _paliwo = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>ilosc</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Decimal Ilosc
			{
				get { return _ilosc; }
				set { _ilosc = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>wartosc</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Decimal Wartosc
			{
				get { return _wartosc; }
				set { _wartosc = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>czy_blad</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.Boolean Czy_blad
			{
				get { return _czy_blad; }
				set { _czy_blad = value; }
			}

			/// <summary>
			/// <para>Właściwość odpowiadająca kolumnie <b>info</b> klasy <see cref="Poz"/>.</para>
			/// </summary>
			public System.String Info
			{
				get { return _info; }
				set { _info = value; }
			}
			#endregion

			#region constructors

			/// <summary>
			/// <para>Inicjalizuje nową instancję klasy <see cref="Poz"/>.</para>
			/// </summary>
			public Poz()
			{ }

			/// <summary>
			/// 	<para>Inicjalizuje nową instancję klasy <see cref="Poz"/> z możliwością podania wartości początkowych.</para>
			/// </summary>
#region Parameters
			/// <param name="karta_paliwo_id"> - Właściwość odpowiadająca kolumnie <b>karta_paliwo_id</b>.</param>
			/// <param name="karta_id"> - Właściwość odpowiadająca kolumnie <b>karta_id</b>.</param>
			/// <param name="karta"> - Właściwość odpowiadająca kolumnie <b>karta</b>.</param>
			/// <param name="pojazd_id"> - Właściwość odpowiadająca kolumnie <b>pojazd_id</b>.</param>
			/// <param name="pojazd"> - Właściwość odpowiadająca kolumnie <b>pojazd</b>.</param>
			/// <param name="dokument"> - Właściwość odpowiadająca kolumnie <b>dokument</b>.</param>
			/// <param name="data"> - Właściwość odpowiadająca kolumnie <b>data</b>.</param>
			/// <param name="stacja"> - Właściwość odpowiadająca kolumnie <b>stacja</b>.</param>
			/// <param name="miejsce"> - Właściwość odpowiadająca kolumnie <b>miejsce</b>.</param>
			/// <param name="produkt"> - Właściwość odpowiadająca kolumnie <b>produkt</b>.</param>
			/// <param name="paliwo"> - Właściwość odpowiadająca kolumnie <b>paliwo</b>.</param>
			/// <param name="ilosc"> - Właściwość odpowiadająca kolumnie <b>ilosc</b>.</param>
			/// <param name="wartosc"> - Właściwość odpowiadająca kolumnie <b>wartosc</b>.</param>
			/// <param name="czy_blad"> - Właściwość odpowiadająca kolumnie <b>czy_blad</b>.</param>
			/// <param name="info"> - Właściwość odpowiadająca kolumnie <b>info</b>.</param>
#endregion
			public Poz(
				System.Int64 karta_paliwo_id,
				System.Int64 karta_id,
				System.String karta,
				System.Int64 pojazd_id,
				System.String pojazd,
				System.String dokument,
				System.DateTime data,
				System.String stacja,
				System.String miejsce,
				System.String produkt,
				System.String paliwo,
				System.Decimal ilosc,
				System.Decimal wartosc,
				System.Boolean czy_blad,
				System.String info)
			{
				this._karta_paliwo_id = karta_paliwo_id;
				this._karta_id = karta_id;
				this._karta = karta;
				this._pojazd_id = pojazd_id;
				this._pojazd = pojazd;
				this._dokument = dokument;
				this._data = data;
				this._stacja = stacja;
				this._miejsce = miejsce;
				this._produkt = produkt;
				this._paliwo = paliwo;
				this._ilosc = ilosc;
				this._wartosc = wartosc;
				this._czy_blad = czy_blad;
				this._info = info;
			}
			#endregion
		  #region parse
			/// <summary>
			/// Builds a list of rows from the reader's current result set, reading until Read
			/// returns false; the reader is neither closed nor moved to the next result.
			/// </summary>
			public static System.Collections.Generic.List<Poz> Parse(System.Data.IDataReader reader)
			{
				// Returns a new plain List rather than DSamKartaPaliwo, so the caller copies it
				// into one before sending it as a table-valued parameter.
				System.Collections.Generic.List<Poz> wiersze = new System.Collections.Generic.List<Poz>();
				// -1 marks a column the query did not return; that field then gets its default in
				// every row.
				int idx_karta_paliwo_id = -1;
				int idx_karta_id = -1;
				int idx_karta = -1;
				int idx_pojazd_id = -1;
				int idx_pojazd = -1;
				int idx_dokument = -1;
				int idx_data = -1;
				int idx_stacja = -1;
				int idx_miejsce = -1;
				int idx_produkt = -1;
				int idx_paliwo = -1;
				int idx_ilosc = -1;
				int idx_wartosc = -1;
				int idx_czy_blad = -1;
				int idx_info = -1;
			
				// The schema table is read by position: column 0 is taken as the column name and
				// column 1 as its ordinal, which is the standard order of ColumnName and
				// ColumnOrdinal.
				foreach (System.Data.DataRow row in reader.GetSchemaTable().Rows)
				{
					// Name matching is exact and case-sensitive; a column aliased differently,
					// e.g. "Karta", is ignored and its field gets the default.
					switch (row[0].ToString())
					{
						// If a name appears twice in the result, the later ordinal wins.
						case "karta_paliwo_id":
							idx_karta_paliwo_id = (int)row[1];
							break;
						case "karta_id":
							idx_karta_id = (int)row[1];
							break;
						case "karta":
							idx_karta = (int)row[1];
							break;
						case "pojazd_id":
							idx_pojazd_id = (int)row[1];
							break;
						case "pojazd":
							idx_pojazd = (int)row[1];
							break;
						case "dokument":
							idx_dokument = (int)row[1];
							break;
						case "data":
							idx_data = (int)row[1];
							break;
						case "stacja":
							idx_stacja = (int)row[1];
							break;
						case "miejsce":
							idx_miejsce = (int)row[1];
							break;
						case "produkt":
							idx_produkt = (int)row[1];
							break;
						case "paliwo":
							idx_paliwo = (int)row[1];
							break;
						case "ilosc":
							idx_ilosc = (int)row[1];
							break;
						case "wartosc":
							idx_wartosc = (int)row[1];
							break;
						case "czy_blad":
							idx_czy_blad = (int)row[1];
							break;
						case "info":
							idx_info = (int)row[1];
							break;
					}
				}
				
				// Column positions are resolved once before the loop, so each row costs only
				// indexed reads.
				while (reader.Read())
				{
					Poz wiersz = new Poz();
					// The direct casts require the exact CLR type: bigint for ids,
					// varchar/nvarchar for text, date or datetime for data, decimal or money for
					// amounts, bit for czy_blad. An int or numeric id column throws
					// InvalidCastException instead of being converted.
					wiersz._karta_paliwo_id = (idx_karta_paliwo_id >= 0 && !reader.IsDBNull(idx_karta_paliwo_id)) ? (System.Int64)reader[idx_karta_paliwo_id] : (System.Int64)0;
					wiersz._karta_id = (idx_karta_id >= 0 && !reader.IsDBNull(idx_karta_id)) ? (System.Int64)reader[idx_karta_id] : (System.Int64)0;
					// A NULL or missing text column becomes an empty string, never null, so a row
					// read back and sent again carries '' rather than NULL.
					wiersz._karta = (idx_karta >= 0 && !reader.IsDBNull(idx_karta)) ? (System.String)reader[idx_karta] : "";
					wiersz._pojazd_id = (idx_pojazd_id >= 0 && !reader.IsDBNull(idx_pojazd_id)) ? (System.Int64)reader[idx_pojazd_id] : (System.Int64)0;
					wiersz._pojazd = (idx_pojazd >= 0 && !reader.IsDBNull(idx_pojazd)) ? (System.String)reader[idx_pojazd] : "";
					wiersz._dokument = (idx_dokument >= 0 && !reader.IsDBNull(idx_dokument)) ? (System.String)reader[idx_dokument] : "";
					// A NULL or missing date becomes DateTime(0), that is 0001-01-01 00:00.
					wiersz._data = (idx_data >= 0 && !reader.IsDBNull(idx_data)) ? (System.DateTime)reader[idx_data] : new System.DateTime(0);
					wiersz._stacja = (idx_stacja >= 0 && !reader.IsDBNull(idx_stacja)) ? (System.String)reader[idx_stacja] : "";
					wiersz._miejsce = (idx_miejsce >= 0 && !reader.IsDBNull(idx_miejsce)) ? (System.String)reader[idx_miejsce] : "";
					wiersz._produkt = (idx_produkt >= 0 && !reader.IsDBNull(idx_produkt)) ? (System.String)reader[idx_produkt] : "";
					wiersz._paliwo = (idx_paliwo >= 0 && !reader.IsDBNull(idx_paliwo)) ? (System.String)reader[idx_paliwo] : "";
					// A NULL quantity or value reads as 0, indistinguishable from a stored zero.
					wiersz._ilosc = (idx_ilosc >= 0 && !reader.IsDBNull(idx_ilosc)) ? (System.Decimal)reader[idx_ilosc] : 0M;
					wiersz._wartosc = (idx_wartosc >= 0 && !reader.IsDBNull(idx_wartosc)) ? (System.Decimal)reader[idx_wartosc] : 0M;
					// A NULL error flag reads as false.
					wiersz._czy_blad = (idx_czy_blad >= 0 && !reader.IsDBNull(idx_czy_blad)) ? (System.Boolean)reader[idx_czy_blad] : false;
					wiersz._info = (idx_info >= 0 && !reader.IsDBNull(idx_info)) ? (System.String)reader[idx_info] : "";
					wiersze.Add(wiersz);
				}
				return wiersze;
			}
			#endregion
		}
		#endregion
	}
}
