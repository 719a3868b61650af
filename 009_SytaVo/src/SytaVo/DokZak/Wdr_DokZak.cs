/*
 * Produces a report for one document selected by id. The constructor stores the document id, kind
 * id and symbol, and picks the main .rdlc resource. PrepareRaport fills a new typed dataset from
 * the database, writes the amount in words into every header row, then calls the base preparation,
 * except when loading fails.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using System.Drawing.Printing;
using System.Drawing.Text;

using SytaVo.Items;
using System.Data;

using stdSQL = SytaVo.SQL;

namespace SytaVo.DokZak
{
    public class Wdr_DokZak: eBiznesRaport
    {
        protected string Symbol;

        public override TypEnum Typ
        {
            get { return TypEnum.DokZakupu; }
        }

        public override string Nazwa
        {
            get { return "Dokument zakupu"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override string[] SubRaports
        {
            get
            {
                // Resource names come from the runtime type's namespace, so a subclass in another
                // namespace looks for these subreports in its own namespace.
                return new string[] {GetType().Namespace + ".raps_DokZak_plat.rdlc", GetType().Namespace + ".raps_DokZak_poz.rdlc", GetType().Namespace + ".raps_DokZak_sum.rdlc", GetType().Namespace + ".raps_faktura_rr_poz.rdlc", GetType().Namespace + ".raps_DokZak_rr_sum.rdlc"};
            }
        }

        public override stdSQL.Obiekt Obiekt
        {
            get { return stdSQL.Obiekt.DokZak; }
        }

        public override string ExportDefaultFileName
        {
            // For example, symbol "Z1" gives the export name "Dokument zakupu Z1".
            get { return Nazwa + " " + Symbol; }
        }

        public Int64 DokZak_id { get; set; }

        public Wdr_DokZak(Form okno, Int64 rodzaj_id, Int64 dokzak_id, string symbol)
            : base(okno, rodzaj_id)
		{
			DokZak_id = dokzak_id;
			this.Rodzaj_id = rodzaj_id;
			Symbol = symbol;

			// Same rule as the subreports: the main report is resolved from the runtime type's
			// namespace.
			_raport = GetType().Namespace + ".rap_DokZak.rdlc";
		}

		public override void PrepareRaport()
		{
			var ds = new ds_dokzak();
			// Assigned before the query so rDokZak fills this dataset, while ds keeps typed access
			// to its columns.
			DataSet = ds;
			try
			{
				_okno.Cursor = Cursors.WaitCursor;

				stdSQL.DokZak.rDokZak(App.SQLConnection, DokZak_id, Usr_id, DataSet);
				// A DBNull gross amount makes Field<decimal> throw, which is handled by the catch
				// below.
				foreach (var rn in ds.naglowek.Rows)
				{
					((DataRow) rn).SetField(ds.naglowek.zaplata_slownieColumn,Kwota.kwotaSlownie(((DataRow) rn).Field<decimal>(ds.naglowek.n_bruttoColumn)));
				}

				_okno.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				_okno.Cursor = Cursors.Default;
				MessageBox.Show(_okno,"Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa,MessageBoxButtons.OK,MessageBoxIcon.Error);
				// Returning skips base.PrepareRaport, so no report is prepared after a failed
				// load.
				return;
			}

			base.PrepareRaport();
		}



    }


}
