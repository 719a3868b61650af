/*
 * Sets the JPK_KR_PD markers for a set of chart accounts at once. The constructor records the
 * preselected ids. OnShown loads the chart's indexes and then, through Pozycje, fills the three
 * marker lists with entries of the selected index, refilling them whenever the user commits
 * another index. Zapisz sends the index and the three entry ids, with 0 for any left empty, to
 * pFinPlanPozZn along with the account set from the caller.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The JPK_KR_PD markers (kind of operation, negative amount, increase or decrease) and the index
    /// of the chosen accounts of a chart: the markers are entries of the chosen index
    /// (pFinSkorPoz_lst); saved for all the accounts at once by pFinPlanPozZn.
    /// </summary>
    public class frm_finplan_poz_zn : OknoEdycji
    {
        private readonly long _plan_id;
        private readonly DDane _planPozs;
        private readonly ComboBox cmb_skor, cmb_poz1, cmb_poz2, cmb_poz3;
        private readonly long[] _wybrane;

        public frm_finplan_poz_zn(long plan_id, DDane planPozs, long skor_id, long rodzaj_operacji_id, long kwota_ujemna_id, long zwiekszenie_zmniejszenie_id)
            : base("Znaczniki JPK_KR_PD")
        {
            _plan_id = plan_id;
            _planPozs = planPozs;
            // Slot 0 holds the index id, and slots 1 to 3 hold the marker ids in the order Pozycje
            // walks cmb_poz1 to cmb_poz3.
            _wybrane = new[] { skor_id, rodzaj_operacji_id, kwota_ujemna_id, zwiekszenie_zmniejszenie_id };
            cmb_skor = Pole("Skorowidz:", "skor_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cmb_poz1 = Pole("Rodzaj operacji:", "kr_pd_typ_poz1_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cmb_poz2 = Pole("Kwota ujemna:", "kr_pd_typ_poz2_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            cmb_poz3 = Pole("Zwiększenie/zmniejszenie:", "kr_pd_typ_poz3_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                cmb_skor.DisplayMember = "nazwa";
                cmb_skor.ValueMember = "skor_id";
                cmb_skor.DataSource = FinSkor.pFinSkor_lst(App.SQLConnection, _plan_id, 0);
                // An id of 0 or less leaves the index unselected.
                if (_wybrane[0] > 0) cmb_skor.SelectedValue = _wybrane[0];
                else cmb_skor.SelectedIndex = -1;
                // The marker lists are filled only after the index is set, because Pozycje reads
                // its selection. The handler is attached afterwards and refills them on each user
                // change.
                Pozycje();
                cmb_skor.SelectionChangeCommitted += delegate { Pozycje(); };
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania skorowidzów", ex);
            }
        }

        private void Pozycje()
        {
            long skor_id = cmb_skor.SelectedValue is long ? (long)cmb_skor.SelectedValue : 0;
            ComboBox[] combos = { cmb_poz1, cmb_poz2, cmb_poz3 };
            for (int i = 0; i < combos.Length; i++)
            {
                combos[i].DisplayMember = "nazwa";
                combos[i].ValueMember = "skor_poz_id";
                combos[i].DataSource = skor_id > 0 ? FinSkorPoz.pFinSkorPoz_lst(App.SQLConnection, 0, _plan_id, skor_id) : null;
                // For i = 0, cmb_poz1 takes _wybrane[1], the rodzaj_operacji_id passed in. The
                // initial ids are reapplied after every index change, and with no index chosen the
                // data source is null.
                if (_wybrane[i + 1] > 0) combos[i].SelectedValue = _wybrane[i + 1];
                else combos[i].SelectedIndex = -1;
            }
        }

        private static long Id(ComboBox cmb)
        {
            // Nothing selected, or a value that is not a long, yields 0.
            return cmb.SelectedValue is long ? (long)cmb.SelectedValue : 0;
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            FinPlanPozZn.pFinPlanPozZn(App.SQLConnection, tran, _plan_id, _planPozs, Id(cmb_skor), Id(cmb_poz1), Id(cmb_poz2), Id(cmb_poz3), PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
