/*
 * Edits the VAT ratios valid from a date. The two ratios are bound to their columns by name. The
 * date picker is added without a column, so Wczytaj copies data_od into it by hand. Zapisz reads
 * the picker back and sends everything to pParametryKsiOkres inside the given transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>The VAT structure ratios from a date, through pParametryKsiOkres_lst / pParametryKsiOkres.</summary>
    public class frm_parametry_ksi_okres_edit : OknoEdycji
    {
        /// <summary>
        /// The picker has no bound column, so it is the only control that Wczytaj and Zapisz handle
        /// themselves.
        /// </summary>
        private readonly System.Windows.Forms.DateTimePicker dtp_data_od;
        private readonly NumericUpDown num_vat_wsp, num_vat_wsp_pre;
        public long Dane_id { get { return Id; } }

        public frm_parametry_ksi_okres_edit(long dane_id) : base("Parametry okresowe", dane_id, "dane_id", null)
        {
            dtp_data_od = Pole("Obowiązuje od", new System.Windows.Forms.DateTimePicker());
            num_vat_wsp = Liczba("Współczynnik VAT", "vat_wsp");
            num_vat_wsp_pre = Liczba("Prewspółczynnik VAT", "vat_wsp_pre");
        }

        protected override DataTable Lista() { return ParametryKsiOkres.pParametryKsiOkres_lst(App.SQLConnection, null, Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // Only a real DateTime passes the type test, so a DBNull date leaves the picker's
            // current value instead of failing on the cast.
            if (Rekord != null && Rekord["data_od"] is DateTime)
                dtp_data_od.Value = (DateTime)Rekord["data_od"];
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Value.Date drops the time of day, so a pick at 14:30 is saved as that day's
            // midnight. The ratios are cast from decimal to short, so 45.7 becomes 45. Id goes by
            // ref, so the procedure can hand back the key of a new row.
            ParametryKsiOkres.pParametryKsiOkres(App.SQLConnection, t, ref Id, dtp_data_od.Value.Date, (short)num_vat_wsp.Value, (short)num_vat_wsp_pre.Value, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
