/*
 * Edit form for one exchange rate of a currency. The constructor builds a field for each column,
 * Lista loads the rate by currency and id, Wczytaj also ticks the end date when one is stored, and
 * Zapisz writes every field through pWalutaKurs in the given transaction. The title reads as a new
 * rate when kurs_id is 0 and as an edit otherwise.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    /// <summary>
    /// Edycja kursu waluty (pWalutaKurs); kurs_id 0 dodaje nowy kurs waluty waluta_id.
    /// </summary>
    public class frm_waluta_kurs_edit : OknoEdycji
    {
        private readonly TextBox txt_tabela;
        private readonly DateTimePicker dtp_data_pub, dtp_data_od, dtp_data_do;
        private readonly NumericUpDown num_kurssr, num_kursza, num_kurssp, num_przelicz;

        public frm_waluta_kurs_edit(long kurs_id, long waluta_id, string waluta) : base("Kurs waluty " + waluta + (kurs_id != 0 ? " - edycja" : " - nowy"), kurs_id)
        {
            Waluta_id = waluta_id;
            txt_tabela = Tekst("Tabela", "tabela");
            dtp_data_pub = Pole("Data publikacji", "data_pub", new DateTimePicker());
            dtp_data_od = Pole("Obowiązuje od", "data_od", new DateTimePicker());
            // An unchecked box means there is no end date; Zapisz then sends null.
            dtp_data_do = Pole("Obowiązuje do", "data_do", new DateTimePicker { ShowCheckBox = true, Checked = false });
            num_kurssr = Pole("Kurs średni", "kurssr", Kurs());
            num_kursza = Pole("Kurs zakupu", "kursza", Kurs());
            num_kurssp = Pole("Kurs sprzedaży", "kurssp", Kurs());
            // A minimum of 1 keeps the conversion factor from ever being zero.
            num_przelicz = Pole("Przelicznik", "przelicz", new NumericUpDown { Minimum = 1, Maximum = 100000 });
        }

        public long Kurs_id { get { return Id; } }
        public long Waluta_id { get; private set; }

        private static NumericUpDown Kurs()
        {
            // Rates have four decimal places and range from 0 (the default minimum) to 1000000.
            return new NumericUpDown { DecimalPlaces = 4, Maximum = 1000000 };
        }

        protected override DataTable Lista()
        {
            return SQL.WalutaKurs.pWalutaKurs_lst(App.SQLConnection, null, Waluta_id, Id);
        }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // data_do is DBNull when it has not been set, so the box is ticked only when a real
            // date is stored.
            if (Rekord != null && Rekord.Table.Columns.Contains("data_do") && Rekord["data_do"] is DateTime)
                dtp_data_do.Checked = true;
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // Dates are sent without their time part, and Id is passed by ref so the procedure can
            // set it.
            SQL.WalutaKurs.pWalutaKurs(App.SQLConnection, t, ref Id, Waluta_id, dtp_data_pub.Value.Date, dtp_data_od.Value.Date,
                dtp_data_do.Checked ? dtp_data_do.Value.Date : (DateTime?)null, num_kurssr.Value, num_kursza.Value, num_kurssp.Value,
                (int)num_przelicz.Value, txt_tabela.Text, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
