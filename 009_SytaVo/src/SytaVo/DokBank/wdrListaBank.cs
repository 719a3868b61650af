/*
 * Builds a document list report from rows collected in Rows. Show copies every row into a fresh
 * typed dataset's lista table and then displays the report.
 */
using System.Windows.Forms;
using System.Data;
using System.Collections.Generic;

namespace SytaVo.DokBank
{
    public class WdrListaBank : eBiznesRaport
    {
		public override string Raport { get { return this.GetType().Namespace + ".rap_lista_bank.rdlc";  } }
        public override string Nazwa { get { return "Lista dokumentów."; } }
        public override string Wersja { get { return "0"; } }

        public HashSet<DataRow> Rows { get; set; }

        public WdrListaBank(Form okno)
            : base(okno, 0)

        {
            Rows = new HashSet<DataRow>();
        }

		public void Show(string napis)
		{
			ds_lista_bank ds = new ds_lista_bank();
			DataSet = ds;
			foreach (DataRow row in Rows)
			{
				// ImportRow adds a copy, so the source rows stay in their own tables.
				ds.lista.ImportRow(row);
			}
			Show();
        }
    }
}
