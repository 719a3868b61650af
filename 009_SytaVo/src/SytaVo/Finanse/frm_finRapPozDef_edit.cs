/*
 * Builds an edit window, on top of OknoEdycji, for one line definition of a financial report. The
 * constructor stores the line id and registers labelled fields bound by column name through Pole.
 * Lista reads the definition for that line and Id. Zapisz sends the field values to pFinRapPozDef,
 * which writes the definition's id back into Id, so Finrap_def_id reports the new id after a save.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A definition of a financial report line: an account balance of a function and side, or the
    /// value of another line, with its sign, operator, constant and rounding; read by
    /// pFinRapPozDef_lst and saved by pFinRapPozDef. The report list docks it under its definitions.
    /// </summary>
    public class frm_finRapPozDef_edit : OknoEdycji
    {
        private readonly long _finrap_poz_id;
        private readonly TextBox txt_konto;
        private readonly CheckBox chb_minus, chb_strona;
        private readonly NumericUpDown num_funkcja, num_poz_get, num_operator, num_stala, num_zaokr;

        /// <summary>
        /// Id is updated by ref in Zapisz, so after a new definition is saved this returns the id
        /// it was given.
        /// </summary>
        public long Finrap_def_id { get { return Id; } }
        public long Finrap_poz_id { get { return _finrap_poz_id; } }

        public frm_finRapPozDef_edit(long plan_id, bool czy_robocze, long finrap_def_id, long finrap_id, long finrap_poz_id, DateTime data)
            : base(finrap_def_id > 0 ? "Definicja pozycji - edycja" : "Definicja pozycji - nowa", finrap_def_id)
        {
            _finrap_poz_id = finrap_poz_id;
            chb_minus = Pole("Ze znakiem minus:", "czy_minus", new CheckBox());
            num_funkcja = Pole("Funkcja:", "funkcja_id", new NumericUpDown { Maximum = byte.MaxValue });
            chb_strona = Pole("Strona Ma:", "strona", new CheckBox());
            txt_konto = Pole("Konto:", "konto", new TextBox());
            num_poz_get = Pole("Z pozycji (id):", "finrap_poz_id_get", new NumericUpDown { Maximum = long.MaxValue });
            num_operator = Pole("Operator:", "operator", new NumericUpDown { Maximum = short.MaxValue });
            num_stala = Pole("Stała:", "stala", new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue });
            // -1 is the default and means no rounding: Zapisz sends null for it.
            num_zaokr = Pole("Zaokrąglenie:", "zaokr", new NumericUpDown { Minimum = -1, Maximum = 10, Value = -1 });
        }

        protected override DataTable Lista()
        {
            // The definition is read by line id and definition id.
            return FinRapPozDef.pFinRapPozDef_lst(App.SQLConnection, _finrap_poz_id, Id);
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // The decimal pickers are cast to the procedure's types. A rounding of -1 becomes
            // null, while for example 2 is sent as (short)2.
            FinRapEdit.pFinRapPozDef(App.SQLConnection, tran, ref Id, _finrap_poz_id, chb_minus.Checked, (long)num_poz_get.Value,
                (long)num_funkcja.Value, chb_strona.Checked, txt_konto.Text.Trim(), (short)num_operator.Value, num_stala.Value,
                num_zaokr.Value < 0 ? (short?)null : (short)num_zaokr.Value, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
