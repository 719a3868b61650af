using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// Generates the currency revaluation document of the chart in the chosen folder as at a date
    /// (pFinDokPrzew); the list reloads when it closes with OK.
    /// </summary>
    public class frm_fin_dok_przew : OknoEdycji
    {
        private readonly long _plan_id, _folder_id;
        private readonly DateTimePicker dtp_data;

        public frm_fin_dok_przew(long plan_id, string plan, long folder_id) : base("Generuj przewalutowanie")
        {
            _plan_id = plan_id;
            _folder_id = folder_id;
            Pole("Plan kont:", "plan", new Label { Text = plan, AutoSize = true });
            dtp_data = Pole("Na dzień:", "data", new DateTimePicker { Format = DateTimePickerFormat.Short });
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            long findok_id = 0;
            FinDokPrzew.pFinDokPrzew(App.SQLConnection, tran, ref findok_id, _plan_id, _folder_id, dtp_data.Value.Date, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
