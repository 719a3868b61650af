/*
 * Builds a printable report of one stored VAT declaration. The constructor picks a typed data set
 * for the declaration family (VAT-7, VAT-27 or VAT-UE), and PrepareRaport later fills that data
 * set's table for the declaration's form version, using rows read by the stored declaration id.
 * Nazwa gives the report title from the same declaration object. The constructor has to run first
 * because PrepareRaport casts DataSet to the type chosen there. The base PrepareRaport is called
 * only when loading finished without an exception.
 */
using miroTra.Classes;
using System;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
	public class WdrDekVAT : WdrDekRaport
	{
		/// <summary>
		/// Database id of the declaration, passed to every SQL read in PrepareRaport to select its
		/// rows.
		/// </summary>
		protected long _dek_id;
		/// <summary>
		/// The title is the declaration family's text plus its system code. For example, VAT_27
		/// with code "VAT-27 (1)" gives "Informacja podsumowująca w obrocie krajowym VAT-27 (1)".
		/// If Deklaracja is not a DeklaracjaVAT, or its number matches none of the three cases, the
		/// generic VAT title without a code is returned.
		/// </summary>
		public override string Nazwa
		{
			get
			{
				pl.gov.briletec.VAT.DeklaracjaVAT deklaracjaVAT = this.Deklaracja as pl.gov.briletec.VAT.DeklaracjaVAT;
				if (deklaracjaVAT != null)
				{
					switch (deklaracjaVAT.VATNumer)
					{
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_7:
						return "Deklaracja dla podatku od towarów i usług " + deklaracjaVAT.KodSystemowy;
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_27:
						return "Informacja podsumowująca w obrocie krajowym " + deklaracjaVAT.KodSystemowy;
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_UE:
						return "Deklaracja " + deklaracjaVAT.KodSystemowy;
					}
				}
				return "Deklaracja dla podatku od towarów i usług";
			}
		}
		/// <summary>
		/// The data set type is chosen here once, by declaration number, and must match the casts
		/// in PrepareRaport. A number outside the three cases leaves DataSet unassigned by this
		/// constructor. deklaracja is dereferenced directly, so it cannot be null.
		/// </summary>
		public WdrDekVAT(Form okno, pl.gov.briletec.VAT.DeklaracjaVAT deklaracja, long dek_id) : base(okno)
		{
			this.Deklaracja = deklaracja;
			switch (deklaracja.VATNumer)
			{
			case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_7:
				this.DataSet = new pl.gov.eDeklaracje.ds_vat7();
				break;
			case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_27:
				this.DataSet = new pl.gov.eDeklaracje._ds_VAT_27();
				break;
			case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_UE:
				this.DataSet = new pl.gov.eDeklaracje._ds_VAT_UE();
				break;
			}
			this._dek_id = dek_id;
		}
		public override void PrepareRaport()
		{
			try
			{
				// The wait cursor is put back to the default both at the end of the try block and
				// in the catch, so it is reset whether loading succeeds or fails.
				this._okno.Cursor = Cursors.WaitCursor;
				pl.gov.briletec.VAT.DeklaracjaVAT deklaracjaVAT = this.Deklaracja as pl.gov.briletec.VAT.DeklaracjaVAT;
				if (deklaracjaVAT != null)
				{
					switch (deklaracjaVAT.VATNumer)
					{
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_7:
						// Each VAT-7 form version n is paired with VAT-7K version n-6, and both
						// load into the same typed table through the matching query. For example,
						// "VAT-7K (8)" runs rDekVat_7_14 and fills v14. The code is compared as an
						// exact string, so an unlisted code imports nothing and the report gets
						// empty tables.
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (12)" || deklaracjaVAT.KodSystemowy == "VAT-7K (6)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_12(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v12.ImportRow(dataRow);
							}
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (13)" || deklaracjaVAT.KodSystemowy == "VAT-7K (7)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_13(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v13.ImportRow(dataRow);
							}
						}
						// From this check on, a matching branch leaves the switch right after its
						// import. The two checks above have no break, so they fall through to the
						// later comparisons, which cannot match the same code.
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (14)" || deklaracjaVAT.KodSystemowy == "VAT-7K (8)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_14(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v14.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (15)" || deklaracjaVAT.KodSystemowy == "VAT-7K (9)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_15(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v15.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (16)" || deklaracjaVAT.KodSystemowy == "VAT-7K (10)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_16(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v16.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (17)" || deklaracjaVAT.KodSystemowy == "VAT-7K (11)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_17(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v17.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (18)" || deklaracjaVAT.KodSystemowy == "VAT-7K (12)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_18(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v18.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (19)" || deklaracjaVAT.KodSystemowy == "VAT-7K (13)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_19(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v19.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (20)" || deklaracjaVAT.KodSystemowy == "VAT-7K (14)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_20(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v20.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (21)" || deklaracjaVAT.KodSystemowy == "VAT-7K (15)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_21(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v21.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (22)" || deklaracjaVAT.KodSystemowy == "VAT-7K (16)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_22(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v22.ImportRow(dataRow);
							}
							break;
						}
						if (deklaracjaVAT.KodSystemowy == "VAT-7 (23)" || deklaracjaVAT.KodSystemowy == "VAT-7K (17)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT.rDekVat_7_23(App.SQLConnection, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje.ds_vat7).v23.ImportRow(dataRow);
							}
						}
						break;
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_27:
						// Both VAT-27 branches run the same query with the same arguments. Only
						// the target table differs: v1 for "VAT-27 (1)" and v2 for every other
						// code.
						if (deklaracjaVAT.KodSystemowy == "VAT-27 (1)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT27.rDekVat_27(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_27).v1.ImportRow(dataRow);
							}
						}
						else
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVAT27.rDekVat_27(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_27).v2.ImportRow(dataRow);
							}
						}
						break;
					case pl.gov.briletec.VAT.DeklaracjaVAT_Numer.VAT_UE:
						// All VAT-UE branches run the same query and pick the table by form
						// version. The UE and UEK variants of version 4 share v4, those of version
						// 5 share v5, and any other code loads nothing.
						if (deklaracjaVAT.KodSystemowy == "VAT-UE (3)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVATUE.rDekVat_UE(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_UE).v3.ImportRow(dataRow);
							}
						}
						else if (deklaracjaVAT.KodSystemowy == "VAT-UE (4)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVATUE.rDekVat_UE(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_UE).v4.ImportRow(dataRow);
							}
						}
						else if (deklaracjaVAT.KodSystemowy == "VAT-UEK (4)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVATUE.rDekVat_UE(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_UE).v4.ImportRow(dataRow);
							}
						}
						else if (deklaracjaVAT.KodSystemowy == "VAT-UE (5)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVATUE.rDekVat_UE(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_UE).v5.ImportRow(dataRow);
							}
						}
						else if (deklaracjaVAT.KodSystemowy == "VAT-UEK (5)")
						{
							foreach (System.Data.DataRow dataRow in SQL.DekVATUE.rDekVat_UE(App.SQLConnection, null, this._dek_id).Rows)
							{
								(this.DataSet as pl.gov.eDeklaracje._ds_VAT_UE).v5.ImportRow(dataRow);
							}
						}
						break;
					}
				}
				this._okno.Cursor = Cursors.Default;
			}
			catch (Exception e)
			{
				// On failure the error is reported against the window with the "generowania
				// raportu" context. The method then returns, so the base PrepareRaport is skipped.
				this._okno.Cursor = Cursors.Default;
				App.OnError(this._okno, "generowania raportu", e);
				return;
			}
			// Reached only after the data tables were filled without an exception, with the cursor
			// already reset.
			base.PrepareRaport();
		}
	}
}
