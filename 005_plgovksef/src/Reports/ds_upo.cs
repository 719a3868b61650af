using System.Data;

namespace pl.gov.ksef.Reports
{
    /// <summary>
    /// Data of the UPO report (rap_upo): the receipt's header and one row per confirmed document.
    /// The tables are classes of this assembly, so the report finds rap_upo.rdlc among its
    /// resources through them.
    /// </summary>
    public class ds_upo : DataSet
    {
        public PotwierdzenieDataTable Potwierdzenie { get { return (PotwierdzenieDataTable)Tables["Potwierdzenie"]; } }
        public DokumentDataTable Dokument { get { return (DokumentDataTable)Tables["Dokument"]; } }

        public ds_upo()
        {
            DataSetName = "ds_upo";
            Tables.Add(new PotwierdzenieDataTable());
            Tables.Add(new DokumentDataTable());
        }

        public class PotwierdzenieDataTable : DataTable
        {
            public PotwierdzenieDataTable() : base("Potwierdzenie")
            {
                Columns.AddRange(ds_upo.Columns("NazwaPodmiotuPrzyjmujacego", "NumerReferencyjnySesji", "IdKontekstu", "NazwaStrukturyLogicznej", "KodFormularza"));
            }
        }

        public class DokumentDataTable : DataTable
        {
            public DokumentDataTable() : base("Dokument")
            {
                Columns.AddRange(ds_upo.Columns("NipSprzedawcy", "NumerKSeFDokumentu", "NumerFaktury", "DataWystawieniaFaktury", "DataPrzeslaniaDokumentu", "DataNadaniaNumeruKSeF", "SkrotDokumentu", "TrybWysylki"));
            }
        }

        private static DataColumn[] Columns(params string[] names)
        {
            DataColumn[] columns = new DataColumn[names.Length];
            for (int i = 0; i < names.Length; i++) columns[i] = new DataColumn(names[i], typeof(string));
            return columns;
        }
    }
}
