using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using SytaVo.Controls;

namespace SytaVo.Towary
{
    /// <summary>
    /// The nutrition values of a goods (pTowarDieta_lst): each value is typed in the grid for the
    /// given unit and amount (towar_dieta_jm, towar_dieta_jm_wrt) and all are saved at once
    /// through pTowarDieta (Dane1 = dieta_id, Wart1 = the value).
    /// </summary>
    public class frm_towar_dieta_edit : OknoEdycji
    {
        private readonly long _towar_id;
        private readonly DataGridView _dtg;

        public frm_towar_dieta_edit(long towar_id, string towar_dieta_jm, short towar_dieta_jm_wrt)
            : base("Wartości odżywcze na " + towar_dieta_jm_wrt + " " + towar_dieta_jm)
        {
            _towar_id = towar_id;
            _dtg = FormListaSiatka.Siatka(this);
            _dtg.ReadOnly = false;
            Width = 520;
            Height = 480;
        }

        protected override void Wczytaj()
        {
            _dtg.DataSource = TowarDieta.pTowarDieta_lst(App.SQLConnection, null, _towar_id).Tables[0];
            foreach (DataGridViewColumn c in _dtg.Columns)
                c.ReadOnly = c.DataPropertyName != "wrtspoz";
        }

        protected override void Zapisz(System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info)
        {
            var dane = new DDaneDod();
            foreach (DataRow r in ((DataTable)_dtg.DataSource).Rows)
                if (r["wrtspoz"] is decimal)
                    dane.Add(new DDaneDod.Poz(Convert.ToInt64(r["dieta_id"]), "") { Wart1 = (decimal)r["wrtspoz"] });
            TowarDieta.pTowarDieta(App.SQLConnection, t, _towar_id, PS_Usr.Nazwa, dane, ref blad, ref info);
        }
    }
}
