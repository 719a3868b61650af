using System.Data;
using System.Windows.Forms;
using SytaVo.SQL.WdrRap;

namespace SytaVo.RaportDesign
{
    /// <summary>A source of designed reports: its name and the query that gives the data, through pWdrRapDef_lst / pWdrRapDef.</summary>
    public class frm_wdrrap_zrodlo : OknoEdycji
    {
        public long RapDef_id { get { return Id; } }

        public frm_wdrrap_zrodlo(long rapdef_id) : base("Źródło raportów", rapdef_id, "rapdef_id", "pWdrRapDef")
        {
            Tekst("Nazwa", "nazwa");
            Tekst("Opis", "opis");
            TextBox sql = Tekst("Zapytanie (EXEC)", "exe_sql");
            sql.Multiline = true;
            sql.Height = 160;
            Znacznik("Parametry (filtr)", "czy_filtr");
        }

        protected override DataTable Lista() { return WdrRapDef.pWdrRapDef_lst(App.SQLConnection, null, Id, 1, PS_Usr.UsrId); }
    }
}
