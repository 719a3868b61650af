/*
 * Holds an editable, bindable list of Poz rows and converts it in both directions: from an
 * IDataReader into Poz objects, and from Poz objects into SqlDataRecord values. Poz.Parse finds
 * each known column's ordinal once from the reader's schema table, then copies every row into a
 * new Poz, putting in defaults where a column is absent or null. The explicit
 * IEnumerable<SqlDataRecord> enumerator walks the list in order and fills one shared 37-column
 * record per item. The metadata list, the SetValue sequence and the Poz property types must
 * therefore stay aligned. The Poz property setters raise change notifications, while Parse writes
 * backing fields directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Microsoft.SqlServer.Server;

namespace SytaVo.SQL.Typy
{
	/// <summary>
	/// Because IEnumerable&lt;SqlDataRecord&gt; is implemented explicitly, foreach over an instance
	/// still yields Poz items through the BindingList enumerator. The record view appears only when
	/// the instance is used as IEnumerable&lt;SqlDataRecord&gt;, for example as the value of a
	/// structured parameter.
	/// </summary>
	public class DDokEwdZak : System.ComponentModel.BindingList<DDokEwdZak.Poz>, IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>, System.Collections.IEnumerable, IEnumerable<DDokEwdZak.Poz>
	{
		/// <summary>
		/// Iterator method: nothing runs until the first MoveNext, and the list is read live, so
		/// items added before enumeration are included. An empty list yields no records.
		/// </summary>
		IEnumerator<Microsoft.SqlServer.Server.SqlDataRecord> IEnumerable<Microsoft.SqlServer.Server.SqlDataRecord>.GetEnumerator()
		{
			// The order of this metadata fixes the column ordinals 0 to 36, and each SetValue
			// below writes by ordinal. Inserting, removing or reordering a column here needs the
			// same change in the loop, or values land in the wrong columns or fail type
			// conversion.
			Microsoft.SqlServer.Server.SqlDataRecord ret = new Microsoft.SqlServer.Server.SqlDataRecord(
				new Microsoft.SqlServer.Server.SqlMetaData("ewdpoz_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("status_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("okres_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("data_ewd", System.Data.SqlDbType.Date),
				new Microsoft.SqlServer.Server.SqlMetaData("typ_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("typ_rej_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("typ_ksi_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("typ_vat_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("typ_vat_poz_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("czy_brutto", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("netto", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("vat", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("brutto", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("waluta_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("kurs_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("kurs", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_pln", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("netto_pln", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("brutto_pln", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("opis_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("opis", System.Data.SqlDbType.VarChar, 250),
				new Microsoft.SqlServer.Server.SqlMetaData("uwagi", System.Data.SqlDbType.VarChar, 150),
				new Microsoft.SqlServer.Server.SqlMetaData("towar_rodzaj_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("magazyn_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("dokkas_rodzaj_id", System.Data.SqlDbType.BigInt),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_wsp_pre", System.Data.SqlDbType.SmallInt),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_wsp", System.Data.SqlDbType.SmallInt),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_nie", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("vat_nie_koryguj", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("koszty_wsp", System.Data.SqlDbType.Money),
				new Microsoft.SqlServer.Server.SqlMetaData("konto", System.Data.SqlDbType.VarChar, 500),
				new Microsoft.SqlServer.Server.SqlMetaData("dane", System.Data.SqlDbType.VarChar, 500),
				new Microsoft.SqlServer.Server.SqlMetaData("czy_vat_marza", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("czy_mpp", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("czy_imp", System.Data.SqlDbType.Bit),
				new Microsoft.SqlServer.Server.SqlMetaData("odn", System.Data.SqlDbType.BigInt));
			// A single record instance is created once and refilled for every item. A consumer
			// must read each yielded record before advancing, because the next iteration
			// overwrites its values.
			int i = 0;
			foreach (DDokEwdZak.Poz p in this)
			{
				// The index restarts at 0 for each item, so the i++ sequence walks ordinals 0 to
				// 36 again. For example, p.DataEwd goes to ordinal 3 ("data_ewd", Date) and p.Odn
				// to ordinal 36.
				i = 0;
				// Each value's runtime type has to suit the declared SqlDbType: long for BigInt,
				// decimal for Money, bool for Bit, short for SmallInt, DateTime for Date and
				// string for VarChar.
				ret.SetValue(i++, p.EwdPoz_id);
				ret.SetValue(i++, p.Status_id);
				ret.SetValue(i++, p.Okres_id);
				ret.SetValue(i++, p.DataEwd);
				ret.SetValue(i++, p.Typ_id);
				ret.SetValue(i++, p.Typ_rej_id);
				ret.SetValue(i++, p.Typ_ksi_id);
				ret.SetValue(i++, p.Typ_vat_id);
				ret.SetValue(i++, p.Typ_vat_poz_id);
				ret.SetValue(i++, p.Czy_brutto);
				ret.SetValue(i++, p.Vat_id);
				ret.SetValue(i++, p.Netto);
				ret.SetValue(i++, p.Vat);
				ret.SetValue(i++, p.Brutto);
				ret.SetValue(i++, p.Waluta_id);
				ret.SetValue(i++, p.Kurs_id);
				ret.SetValue(i++, p.Kurs);
				ret.SetValue(i++, p.Vat_pln);
				ret.SetValue(i++, p.Netto_pln);
				ret.SetValue(i++, p.Brutto_pln);
				ret.SetValue(i++, p.Opis_id);
				ret.SetValue(i++, p.Opis);
				ret.SetValue(i++, p.Uwagi);
				ret.SetValue(i++, p.Towar_rodzaj_id);
				ret.SetValue(i++, p.Magazyn_id);
				ret.SetValue(i++, p.Dokkas_rodzaj_id);
				ret.SetValue(i++, p.Vat_wsp_pre);
				ret.SetValue(i++, p.Vat_wsp);
				ret.SetValue(i++, p.Vat_nie);
				ret.SetValue(i++, p.Vat_nie_koryguj);
				ret.SetValue(i++, p.Koszty_wsp);
				ret.SetValue(i++, p.Konto);
				ret.SetValue(i++, p.Dane);
				// The nullable columns are written as DBNull.Value when they have no value, rather
				// than passing a null reference to SetValue. When a value is present, the boxed
				// bool or long is written.
				if (p.Czy_vat_marza.HasValue)
					ret.SetValue(i++, p.Czy_vat_marza);
				else
					ret.SetValue(i++, System.DBNull.Value);
				if (p.Czy_mpp.HasValue)
					ret.SetValue(i++, p.Czy_mpp);
				else
					ret.SetValue(i++, System.DBNull.Value);
				if (p.Czy_imp.HasValue)
					ret.SetValue(i++, p.Czy_imp);
				else
					ret.SetValue(i++, System.DBNull.Value);
				if (p.Odn.HasValue)
					ret.SetValue(i++, p.Odn);
				else
					ret.SetValue(i++, System.DBNull.Value);
				// Yields the same record object on every pass. Only its contents differ between
				// items.
				yield return ret;
			}
		}

		/// <summary>
		/// Forwards to the BindingList enumerator, so enumeration as IEnumerable&lt;Poz&gt; returns
		/// the Poz items themselves rather than records.
		/// </summary>
		IEnumerator<DDokEwdZak.Poz> IEnumerable<DDokEwdZak.Poz>.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		/// <summary>
		/// Non-generic enumeration also resolves to the Poz enumerator, not the record enumerator.
		/// </summary>
		System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
		{
			return this.GetEnumerator();
		}

		public DDokEwdZak()
		{
		}

		/// <summary>
		/// Extends the inherited Poz with the extra fields this record layout needs. Each setter
		/// stores the value and then raises a notification named after the property.
		/// </summary>
		public class Poz : DDokEwdSpr.Poz, System.ComponentModel.INotifyPropertyChanged, IComparer<DDokEwdZak.Poz>
		{
			protected long _typ_vat_poz_id;
			public long Typ_vat_poz_id
			{
				get
				{
					return _typ_vat_poz_id;
				}
				set
				{
					_typ_vat_poz_id = value;
					this.OnPropertyChanged("Typ_vat_poz_id");
				}
			}
			/// <summary>
			/// Parse puts 100 here when the column is absent or null, but a Poz built with the
			/// constructor starts at 0 until this is set.
			/// </summary>
			protected short _vat_wsp_pre;
			public short Vat_wsp_pre
			{
				get
				{
					return _vat_wsp_pre;
				}
				set
				{
					_vat_wsp_pre = value;
					this.OnPropertyChanged("Vat_wsp_pre");
				}
			}
			/// <summary>
			/// Same as Vat_wsp_pre: Parse defaults it to 100, while a new Poz starts at 0.
			/// </summary>
			protected short _vat_wsp;
			public short Vat_wsp
			{
				get
				{
					return _vat_wsp;
				}
				set
				{
					_vat_wsp = value;
					this.OnPropertyChanged("Vat_wsp");
				}
			}
			/// <summary>
			/// Written to the Money column "vat_nie" at ordinal 28.
			/// </summary>
			protected decimal _vat_nie;
			public decimal Vat_nie
			{
				get
				{
					return _vat_nie;
				}
				set
				{
					_vat_nie = value;
					this.OnPropertyChanged("Vat_nie");
				}
			}
			protected bool _vat_nie_koryguj;
			public bool Vat_nie_koryguj
			{
				get
				{
					return _vat_nie_koryguj;
				}
				set
				{
					_vat_nie_koryguj = value;
					this.OnPropertyChanged("Vat_nie_koryguj");
				}
			}
			protected bool _czy_brutto;
			public bool Czy_brutto
			{
				get
				{
					return _czy_brutto;
				}
				set
				{
					_czy_brutto = value;
					this.OnPropertyChanged("Czy_brutto");
				}
			}
			protected long _opis_id;
			public long Opis_id
			{
				get
				{
					return _opis_id;
				}
				set
				{
					_opis_id = value;
					this.OnPropertyChanged("Opis_id");
				}
			}
			/// <summary>
			/// A new Poz starts with 1 here, but Parse stores 0 when the "koszty_wsp" column is
			/// missing or null. A parsed row and a newly constructed row therefore differ in this
			/// value.
			/// </summary>
			protected decimal _koszty_wsp = new Decimal(1);
			public decimal Koszty_wsp
			{
				get
				{
					return _koszty_wsp;
				}
				set
				{
					_koszty_wsp = value;
					this.OnPropertyChanged("Koszty_wsp");
				}
			}
			/// <summary>
			/// Starts as an empty string. Parse also uses the empty string for a missing or null
			/// column, so a parsed value is never null.
			/// </summary>
			protected string _konto = "";
			public string Konto
			{
				get
				{
					return _konto;
				}
				set
				{
					_konto = value;
					this.OnPropertyChanged("Konto");
				}
			}
			protected string _dane = "";
			public string Dane
			{
				get
				{
					return _dane;
				}
				set
				{
					_dane = value;
					this.OnPropertyChanged("Dane");
				}
			}
			/// <summary>
			/// Null means no value. The record enumerator turns it into DBNull for "czy_mpp", and
			/// Parse produces null for a missing or null column.
			/// </summary>
			protected bool? _czy_mpp;
			public bool? Czy_mpp
			{
				get
				{
					return _czy_mpp;
				}
				set
				{
					_czy_mpp = value;
					this.OnPropertyChanged("Czy_mpp");
				}
			}
			protected bool? _czy_imp;
			public bool? Czy_imp
			{
				get
				{
					return _czy_imp;
				}
				set
				{
					_czy_imp = value;
					this.OnPropertyChanged("Czy_imp");
				}
			}
			/// <summary>
			/// Nullable like Czy_mpp. It maps to the BigInt column "odn", the last one at ordinal
			/// 36.
			/// </summary>
			protected long? _odn;
			public long? Odn
			{
				get
				{
					return _odn;
				}
				set
				{
					_odn = value;
					this.OnPropertyChanged("Odn");
				}
			}

			public Poz() : base()
			{
			}

			/// <summary>
			/// Reads the reader forward to the end and returns one Poz per row; a reader with no
			/// rows gives an empty list. The reader is not closed here. Columns are matched by
			/// exact name, so unknown columns are ignored and missing ones keep their defaults.
			/// </summary>
			public static List<DDokEwdZak.Poz> Parse(IDataReader reader)
			{
				List<DDokEwdZak.Poz> ret = new List<DDokEwdZak.Poz>();
				// Each ordinal starts at -1, which means "column not present". The row loop tests
				// >= 0 before touching the reader, so queries may return any subset of these
				// columns.
				int idpoz_id = -1;
				int istatus_id = -1;
				int idata_ewd = -1;
				int iokres_id = -1;
				int ityp_id = -1;
				int ityp_rej_id = -1;
				int ityp_ksi_id = -1;
				int ityp_vat_id = -1;
				int ityp_vat_poz_id = -1;
				int iczy_brutto = -1;
				int ivat_id = -1;
				int inetto = -1;
				int ivat = -1;
				int ibrutto = -1;
				int iwaluta_id = -1;
				int ikurs_id = -1;
				int ikurs = -1;
				int inetto_pln = -1;
				int ivat_pln = -1;
				int ibrutto_pln = -1;
				int iopis_id = -1;
				int iopis = -1;
				int iuwagi = -1;
				int itowar_rodzaj_id = -1;
				int imagazyn_id = -1;
				int idokkas_rodzaj_id = -1;
				int ivat_wsp_pre = -1;
				int ivat_wsp = -1;
				int ivat_nie = -1;
				int ivat_nie_koryguj = -1;
				int ikoszty_wsp = -1;
				int ikonto = -1;
				int idane = -1;
				int iczy_vat_marza = -1;
				int igtu = -1;
				int iodp = -1;
				int iods = -1;
				int iczy_mpp = -1;
				int iczy_imp = -1;
				int iodn = -1;
				// The schema table has one row per result column. Here dr[0] is read as the column
				// name and dr[1] as its ordinal, which matches the standard layout where
				// ColumnName comes before ColumnOrdinal.
				DataTable schemaTable = reader.GetSchemaTable();
				foreach (DataRow dr in schemaTable.Rows)
				{
					// The comparison is case-sensitive. If two result columns share a name, the
					// later schema row overwrites the ordinal, so the last one wins.
					switch (dr[0].ToString())
					{
						case "ewdpoz_id":
							// This is an unboxing cast, so the ordinal in the schema table must be
							// stored as an int.
							idpoz_id = (int)dr[1];
							break;
						case "status_id":
							istatus_id = (int)dr[1];
							break;
						case "data_ewd":
							idata_ewd = (int)dr[1];
							break;
						case "okres_id":
							iokres_id = (int)dr[1];
							break;
						case "typ_id":
							ityp_id = (int)dr[1];
							break;
						case "typ_rej_id":
							ityp_rej_id = (int)dr[1];
							break;
						case "typ_ksi_id":
							ityp_ksi_id = (int)dr[1];
							break;
						case "typ_vat_id":
							ityp_vat_id = (int)dr[1];
							break;
						case "typ_vat_poz_id":
							ityp_vat_poz_id = (int)dr[1];
							break;
						case "czy_brutto":
							iczy_brutto = (int)dr[1];
							break;
						case "vat_id":
							ivat_id = (int)dr[1];
							break;
						case "netto":
							inetto = (int)dr[1];
							break;
						case "vat":
							ivat = (int)dr[1];
							break;
						case "brutto":
							ibrutto = (int)dr[1];
							break;
						case "waluta_id":
							iwaluta_id = (int)dr[1];
							break;
						case "kurs_id":
							ikurs_id = (int)dr[1];
							break;
						case "kurs":
							ikurs = (int)dr[1];
							break;
						case "netto_pln":
							inetto_pln = (int)dr[1];
							break;
						case "vat_pln":
							ivat_pln = (int)dr[1];
							break;
						case "brutto_pln":
							ibrutto_pln = (int)dr[1];
							break;
						case "opis_id":
							iopis_id = (int)dr[1];
							break;
						case "opis":
							iopis = (int)dr[1];
							break;
						case "uwagi":
							iuwagi = (int)dr[1];
							break;
						case "towar_rodzaj_id":
							itowar_rodzaj_id = (int)dr[1];
							break;
						case "magazyn_id":
							imagazyn_id = (int)dr[1];
							break;
						case "dokkas_rodzaj_id":
							idokkas_rodzaj_id = (int)dr[1];
							break;
						case "vat_wsp_pre":
							ivat_wsp_pre = (int)dr[1];
							break;
						case "vat_wsp":
							ivat_wsp = (int)dr[1];
							break;
						case "vat_nie":
							ivat_nie = (int)dr[1];
							break;
						case "vat_nie_koryguj":
							ivat_nie_koryguj = (int)dr[1];
							break;
						case "koszty_wsp":
							ikoszty_wsp = (int)dr[1];
							break;
						case "konto":
							ikonto = (int)dr[1];
							break;
						case "dane":
							idane = (int)dr[1];
							break;
						case "czy_vat_marza":
							iczy_vat_marza = (int)dr[1];
							break;
						case "gtu":
							igtu = (int)dr[1];
							break;
						case "odp":
							iodp = (int)dr[1];
							break;
						case "ods":
							iods = (int)dr[1];
							break;
						case "czy_mpp":
							iczy_mpp = (int)dr[1];
							break;
						case "czy_imp":
							iczy_imp = (int)dr[1];
							break;
						case "odn":
							iodn = (int)dr[1];
							break;
					}
				}
				// The ordinals are fixed before the first Read and reused for every row, so each
				// row costs no further name lookups.
				while (reader.Read())
				{
					// Each row gets a fresh Poz. Its fields are filled directly rather than
					// through the setters, so no change notifications fire while loading.
					DDokEwdZak.Poz record = new DDokEwdZak.Poz();
					// Each column uses the same pattern: if the ordinal is >= 0 and the value is
					// not DBNull, unbox it; otherwise use the default. The unbox demands an exact
					// type. For example, a bigint column unboxes to long, while an int column at
					// that ordinal would throw InvalidCastException.
					record._ewdpoz_id = (idpoz_id >= 0 && !reader.IsDBNull(idpoz_id)) ? (long)reader[idpoz_id] : (long)0;
					record._status_id = (istatus_id >= 0 && !reader.IsDBNull(istatus_id)) ? (long)reader[istatus_id] : (long)0;
					record._okres_id = (iokres_id >= 0 && !reader.IsDBNull(iokres_id)) ? (long)reader[iokres_id] : (long)0;
					// A missing or null date becomes DateTime.MinValue.
					record._data_ewd = (idata_ewd >= 0 && !reader.IsDBNull(idata_ewd)) ? (System.DateTime)reader[idata_ewd] : DateTime.MinValue;
					record._typ_id = (ityp_id >= 0 && !reader.IsDBNull(ityp_id)) ? (long)reader[ityp_id] : (long)0;
					record._typ_rej_id = (ityp_rej_id >= 0 && !reader.IsDBNull(ityp_rej_id)) ? (long)reader[ityp_rej_id] : (long)0;
					record._typ_ksi_id = (ityp_ksi_id >= 0 && !reader.IsDBNull(ityp_ksi_id)) ? (long)reader[ityp_ksi_id] : (long)0;
					record._typ_vat_id = (ityp_vat_id >= 0 && !reader.IsDBNull(ityp_vat_id)) ? (long)reader[ityp_vat_id] : (long)0;
					record._typ_vat_poz_id = (ityp_vat_poz_id >= 0 && !reader.IsDBNull(ityp_vat_poz_id)) ? (long)reader[ityp_vat_poz_id] : (long)0;
					record._czy_brutto = (iczy_brutto >= 0 && !reader.IsDBNull(iczy_brutto)) ? (bool)reader[iczy_brutto] : (bool)false;
					record._vat_id = (ivat_id >= 0 && !reader.IsDBNull(ivat_id)) ? (long)reader[ivat_id] : (long)0;
					record._netto = (inetto >= 0 && !reader.IsDBNull(inetto)) ? (decimal)reader[inetto] : ((decimal)0);
					record._vat = (ivat >= 0 && !reader.IsDBNull(ivat)) ? (decimal)reader[ivat] : ((decimal)0);
					record._brutto = (ibrutto >= 0 && !reader.IsDBNull(ibrutto)) ? (decimal)reader[ibrutto] : ((decimal)0);
					record._waluta_id = (iwaluta_id >= 0 && !reader.IsDBNull(iwaluta_id)) ? (long)reader[iwaluta_id] : (long)0;
					record._kurs_id = (ikurs_id >= 0 && !reader.IsDBNull(ikurs_id)) ? (long)reader[ikurs_id] : (long)0;
					record._kurs = (ikurs >= 0 && !reader.IsDBNull(ikurs)) ? (decimal)reader[ikurs] : ((decimal)0);
					record._netto_pln = (inetto_pln >= 0 && !reader.IsDBNull(inetto_pln)) ? (decimal)reader[inetto_pln] : ((decimal)0);
					record._vat_pln = (ivat_pln >= 0 && !reader.IsDBNull(ivat_pln)) ? (decimal)reader[ivat_pln] : ((decimal)0);
					record._brutto_pln = (ibrutto_pln >= 0 && !reader.IsDBNull(ibrutto_pln)) ? (decimal)reader[ibrutto_pln] : ((decimal)0);
					record._opis_id = (iopis_id >= 0 && !reader.IsDBNull(iopis_id)) ? (long)reader[iopis_id] : (long)0;
					// Text columns default to the empty string, and the cast requires the provider
					// to return a string.
					record._opis = (iopis >= 0 && !reader.IsDBNull(iopis)) ? (string)reader[iopis] : "";
					record._uwagi = (iuwagi >= 0 && !reader.IsDBNull(iuwagi)) ? (string)reader[iuwagi] : "";
					record._towar_rodzaj_id = (itowar_rodzaj_id >= 0 && !reader.IsDBNull(itowar_rodzaj_id)) ? (long)reader[itowar_rodzaj_id] : (long)0;
					record._magazyn_id = (imagazyn_id >= 0 && !reader.IsDBNull(imagazyn_id)) ? (long)reader[imagazyn_id] : (long)0;
					record._dokkas_rodzaj_id = (idokkas_rodzaj_id >= 0 && !reader.IsDBNull(idokkas_rodzaj_id)) ? (long)reader[idokkas_rodzaj_id] : (long)0;
					// Both coefficient columns default to 100 and must arrive as smallint to unbox
					// to short.
					record._vat_wsp_pre = (ivat_wsp_pre >= 0 && !reader.IsDBNull(ivat_wsp_pre)) ? (short)reader[ivat_wsp_pre] : ((short)100);
					record._vat_wsp = (ivat_wsp >= 0 && !reader.IsDBNull(ivat_wsp)) ? (short)reader[ivat_wsp] : ((short)100);
					record._vat_nie = (ivat_nie >= 0 && !reader.IsDBNull(ivat_nie)) ? (decimal)reader[ivat_nie] : ((decimal)0);
					record._vat_nie_koryguj = (ivat_nie_koryguj >= 0 && !reader.IsDBNull(ivat_nie_koryguj)) ? (bool)reader[ivat_nie_koryguj] : (bool)false;
					record._koszty_wsp = (ikoszty_wsp >= 0 && !reader.IsDBNull(ikoszty_wsp)) ? (decimal)reader[ikoszty_wsp] : ((decimal)0);
					record._konto = (ikonto >= 0 && !reader.IsDBNull(ikonto)) ? (string)reader[ikonto] : "";
					record._dane = (idane >= 0 && !reader.IsDBNull(idane)) ? (string)reader[idane] : "";
					// For the nullable fields, null is kept as null instead of being replaced by a
					// default. The value's own type must still match, for example bit for bool?
					// and bigint for long?.
					record._czy_vat_marza = (iczy_vat_marza >= 0 && !reader.IsDBNull(iczy_vat_marza)) ? (bool?)reader[iczy_vat_marza] : (bool?)null;
					// The values of "gtu", "odp" and "ods" are loaded into inherited fields but
					// are not among the 37 columns the record enumerator writes.
					record._gtu = (igtu >= 0 && !reader.IsDBNull(igtu)) ? (long?)reader[igtu] : (long?)null;
					record._odp = (iodp >= 0 && !reader.IsDBNull(iodp)) ? (long?)reader[iodp] : (long?)null;
					record._ods = (iods >= 0 && !reader.IsDBNull(iods)) ? (long?)reader[iods] : (long?)null;
					record._czy_mpp = (iczy_mpp >= 0 && !reader.IsDBNull(iczy_mpp)) ? (bool?)reader[iczy_mpp] : (bool?)null;
					record._czy_imp = (iczy_imp >= 0 && !reader.IsDBNull(iczy_imp)) ? (bool?)reader[iczy_imp] : (bool?)null;
					record._odn = (iodn >= 0 && !reader.IsDBNull(iodn)) ? (long?)reader[iodn] : (long?)null;
					// Rows are added in reader order, so the list keeps the query's ordering.
					ret.Add(record);
				}
				return ret;

			}
			#region IComparer<DDokEwdZak.Poz> Members
			public int Compare(DDokEwdZak.Poz x, DDokEwdZak.Poz y)
			{
				return -1;
			}
			#endregion
		}
	}
}
