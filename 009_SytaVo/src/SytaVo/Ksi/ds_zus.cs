using System.Data;
using SytaVo.Finanse;

namespace SytaVo
{
    /// <summary>
    /// Typed DataSet of the ZUS contribution list printouts (Ksi.WdrWykazZus,
    /// Ewidencja.KPiR.wdr_KPiR), in its plainest working form: the rows it is given and the
    /// filter row that the code adds.
    /// </summary>
    public class ds_zus : DataSet
    {
        public ds_Tabela dane { get { return (ds_Tabela)Tables["dane"]; } }
        public Tabela filtry { get { return (Tabela)Tables["filtry"]; } }

        public ds_zus()
        {
            DataSetName = "ds_zus";
            Tables.AddRange(new DataTable[] { new ds_Tabela("dane"), new Tabela("filtry", "rok", "msc", "podatnik", "okres", "przedzial") });
        }

        public class Tabela : ds_Tabela
        {
            public Tabela(string nazwa, params string[] kolumny) : base(nazwa, kolumny) { }
            public DataRow AddfiltryRow(string rok, string msc, string podatnik, string okres, string przedzial) { return Dodaj(rok, msc, podatnik, okres, przedzial); }
        }
    }
}
