/*
 * Edits an interest rate valid from a date. The percentage is column-bound, so the base Wczytaj
 * fills it with two decimals, clamped to its range. The date is unbound and is set here from
 * data_od. Saving goes through the pSysTabOds wrapper, so the null procedure name is not used.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
    /// <summary>An interest rate from a date, through pSysTabOds_lst / pSysTabOds.</summary>
    public class frm_TabOds_edit : OknoEdycji
    {
        private readonly System.Windows.Forms.DateTimePicker dtp_data_od;
        private readonly NumericUpDown num_procent;
        public long Tabods_id { get { return Id; } }

        public frm_TabOds_edit(long tabods_id) : base("Odsetki", tabods_id, "tabods_id", null)
        {
            dtp_data_od = Pole("Obowiązuje od", new System.Windows.Forms.DateTimePicker());
            num_procent = Liczba("Procent", "procent", 2);
        }

        protected override DataTable Lista() { return ParametryTabOds.pSysTabOds_lst(App.SQLConnection, null, Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Rekord != null && Rekord["data_od"] is DateTime)
                dtp_data_od.Value = (DateTime)Rekord["data_od"];
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // .Date drops the time of day; if the transaction is not committed,
            // OknoEdycji.Zapisz() restores the Id written here.
            ParametryTabOds.pSysTabOds(App.SQLConnection, t, ref Id, dtp_data_od.Value.Date, num_procent.Value, ref blad, ref info);
        }
    }
}
