/*
 * Edits one dated value of a ZUS parameter that the caller selects by number. The number is sent
 * to both the read and the save. The date picker has no bound column, so Wczytaj fills it from
 * data_od and Zapisz reads it back together with the value.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>A ZUS parameter's value from a date, through pKsiZUSPrm_lst / pKsiZUSPrm.</summary>
    public class frm_parametry_ksizusprm_edit : OknoEdycji
    {
        /// <summary>
        /// Which ZUS parameter this row belongs to; it is set once by the caller and used by both
        /// Lista and Zapisz.
        /// </summary>
        private readonly int _numer;
        private readonly System.Windows.Forms.DateTimePicker dtp_data_od;
        private readonly NumericUpDown num_wartosc;

        public frm_parametry_ksizusprm_edit(long dane_id, int numer) : base("Parametr ZUS", dane_id, "dane_id", null)
        {
            _numer = numer;
            dtp_data_od = Pole("Obowiązuje od", new System.Windows.Forms.DateTimePicker());
            num_wartosc = Liczba("Wartość", "wartosc", 2);
        }

        protected override DataTable Lista() { return KsiZusPrm.pKsiZUSPrm_lst(App.SQLConnection, null, _numer, Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // Only a real DateTime is copied, so a DBNull date leaves the picker as it was.
            if (Rekord != null && Rekord["data_od"] is DateTime)
                dtp_data_od.Value = (DateTime)Rekord["data_od"];
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The value is sent as a decimal without truncation, while the date is cut to
            // midnight.
            KsiZusPrm.pKsiZUSPrm(App.SQLConnection, t, ref Id, _numer, dtp_data_od.Value.Date, num_wartosc.Value, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
