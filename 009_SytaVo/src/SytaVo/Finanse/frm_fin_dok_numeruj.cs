using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Renumbers the ledger documents of a plan (pFinDokNumeruj) from the chosen document, or from
    /// a date when none is chosen; the document list reloads on OK.
    /// </summary>
    public class frm_fin_dok_numeruj : OknoEdycji
    {
        private readonly long _plan_id;
        private readonly long _findok_id;
        private readonly DateTimePicker dtp_data;
        private readonly CheckBox chb_od_dok;

        public frm_fin_dok_numeruj(long plan_id, long findok_id, DateTime data) : base("Przenumerowanie dokumentów")
        {
            _plan_id = plan_id;
            _findok_id = findok_id;
            dtp_data = Pole("Numeruj od dnia:", "data_od", new DateTimePicker { Format = DateTimePickerFormat.Short });
            chb_od_dok = Pole("Od dokumentu:", "findok_id", new CheckBox { Enabled = findok_id > 0, Checked = findok_id > 0 });
            dtp_data.Value = data > dtp_data.MinDate ? data : App.OkresBierzacy.Okres_od;
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            FinDokNumeruj.pFinDokNumeruj(App.SQLConnection, tran, _plan_id, chb_od_dok.Checked ? _findok_id : 0, dtp_data.Value.Date, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
