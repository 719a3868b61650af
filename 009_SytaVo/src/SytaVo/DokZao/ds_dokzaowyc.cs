using System.Data;

namespace SytaVo.DokZao
{
    /// <summary>
    /// Dane wydruku wyceny zamówienia: nagłówek (kwota słownie z kwoty brutto), pozycje
    /// z obrazkiem towaru i płatności; resztę kolumn dodaje SQL przy wczytaniu.
    /// </summary>
    public class ds_dokzaowyc : DataSet
    {
        public DsTable<naglowekRow> naglowek { get { return (DsTable<naglowekRow>)Tables["naglowek"]; } }
        public DsTable<pozycjeRow> pozycje { get { return (DsTable<pozycjeRow>)Tables["pozycje"]; } }
        public DataTable platnosci { get { return Tables["platnosci"]; } }

        public ds_dokzaowyc()
        {
            DataSetName = "ds_dokzaowyc";
            Tables.Add(new DsTable<naglowekRow>("naglowek", "brutto", typeof(decimal), "zaplata_slownie", typeof(string)));
            Tables.Add(new DsTable<pozycjeRow>("pozycje", "image", typeof(byte[])));
            Tables.Add("platnosci");
        }

        public class naglowekRow : DsRow
        {
            internal naglowekRow(DataRowBuilder builder) : base(builder) { }
            public decimal brutto { get { return Get<decimal>("brutto"); } set { Set("brutto", value); } }
            public string zaplata_slownie { get { return Get<string>("zaplata_slownie"); } set { Set("zaplata_slownie", value); } }
        }

        public class pozycjeRow : DsRow
        {
            internal pozycjeRow(DataRowBuilder builder) : base(builder) { }
            public byte[] image { get { return Get<byte[]>("image"); } set { Set("image", value); } }
            public bool IsimageNull() { return IsNull("image"); }
        }
    }

    /// <summary>
    /// Dane wydruku stanów sklepu dla zamówień: tabele zamowienia i stany wczytuje SQL.
    /// </summary>
    public class ds_DokZaoSklStan : DataSet
    {
        public ds_DokZaoSklStan()
        {
            DataSetName = "ds_DokZaoSklStan";
        }
    }
}
