using System.Data;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A table of the typed DataSets of the finance and stock printouts (ds_finanse, ds_finRap,
    /// ds_dokkas …) in their plainest working form: it holds the columns that the code adds rows
    /// with; what a query brings besides comes in by the callers' Merge, Fill or Load.
    /// </summary>
    public class ds_Tabela : DataTable
    {
        public ds_Tabela(string nazwa, params string[] kolumny) : base(nazwa)
        {
            foreach (string kolumna in kolumny) Columns.Add(kolumna, typeof(object));
        }

        /// <summary>
        /// Adds one row from values in column order, as the typed tables' Add…Row methods do.
        /// </summary>
        public DataRow Dodaj(params object[] wartosci)
        {
            return Rows.Add(wartosci);
        }
    }
}
