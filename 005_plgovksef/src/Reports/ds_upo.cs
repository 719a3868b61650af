using System.Data;

namespace pl.gov.ksef.Reports
{
    /// <summary>
    /// Data of the UPO report (rap_upo): the receipt's header and one row per confirmed document.
    /// </summary>
    public class ds_upo : DataSet
    {
        public DataTable Potwierdzenie { get { return Tables["Potwierdzenie"]; } }
        public DataTable Dokument { get { return Tables["Dokument"]; } }

        public ds_upo()
        {
            DataSetName = "ds_upo";
            Tables.Add("Potwierdzenie").Columns.AddRange(Columns("NazwaPodmiotuPrzyjmujacego", "NumerReferencyjnySesji", "IdKontekstu", "NazwaStrukturyLogicznej", "KodFormularza"));
            Tables.Add("Dokument").Columns.AddRange(Columns("NipSprzedawcy", "NumerKSeFDokumentu", "NumerFaktury", "DataWystawieniaFaktury", "DataPrzeslaniaDokumentu", "DataNadaniaNumeruKSeF", "SkrotDokumentu", "TrybWysylki"));
        }

        private static DataColumn[] Columns(params string[] names)
        {
            DataColumn[] columns = new DataColumn[names.Length];
            for (int i = 0; i < names.Length; i++) columns[i] = new DataColumn(names[i], typeof(string));
            return columns;
        }
    }
}
