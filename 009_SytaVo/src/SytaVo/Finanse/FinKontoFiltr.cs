using System;
using System.Data;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The account filter of the settlement window: an account typed by its parts among the
    /// accounts of the chart PlanID (pFinKontoWyborX, level by level), given to the procedures as
    /// a DFinKonto.
    /// </summary>
    public class FinKontoFiltr : Controls.TextBoxKonto
    {
        private long _plan_id;

        public FinKontoFiltr()
        {
            DataNeeded += delegate
            {
                int n = CurentPartNumber;
                if (_plan_id == 0 || n == 0 || !(DataSource is DataTable)) return;
                ((DataTable)DataSource).Merge(FinKonto.pFinKontoWyborX(App.SQLConnection, _plan_id, _parts[n - 1].KontoX));
            };
        }

        public long PlanID
        {
            get { return _plan_id; }
            set
            {
                _plan_id = value;
                DataSource = value == 0 ? null : FinKonto.pFinKontoWyborX(App.SQLConnection, value, 0);
            }
        }

        public new DFinKonto SQLFinKonto { get { return base.SQLFinKonto; } }
    }
}
