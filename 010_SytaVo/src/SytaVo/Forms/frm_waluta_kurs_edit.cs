using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Towary;

namespace SytaVo.Forms
{
    /// <summary>
    /// Edycja kursu waluty (pWalutaKurs); kurs_id 0 dodaje nowy kurs waluty waluta_id.
    /// </summary>
    public class frm_waluta_kurs_edit : Controls.BaseForm
    {
        private readonly TextBox txt_tabela;
        private readonly DateTimePicker dtp_data_pub, dtp_data_od, dtp_data_do;
        private readonly NumericUpDown num_kurssr, num_kursza, num_kurssp, num_przelicz;

        public frm_waluta_kurs_edit(long kurs_id, long waluta_id, string waluta)
        {
            Kurs_id = kurs_id;
            Waluta_id = waluta_id;
            Text = "Kurs waluty " + waluta + (kurs_id != 0 ? " - edycja" : " - nowy");
            txt_tabela = OknoProste.Pole(this, "Tabela", new TextBox());
            dtp_data_pub = OknoProste.Pole(this, "Data publikacji", new DateTimePicker());
            dtp_data_od = OknoProste.Pole(this, "Obowiązuje od", new DateTimePicker());
            dtp_data_do = OknoProste.Pole(this, "Obowiązuje do", new DateTimePicker { ShowCheckBox = true, Checked = false });
            num_kurssr = OknoProste.Pole(this, "Kurs średni", Kurs());
            num_kursza = OknoProste.Pole(this, "Kurs zakupu", Kurs());
            num_kurssp = OknoProste.Pole(this, "Kurs sprzedaży", Kurs());
            num_przelicz = OknoProste.Pole(this, "Przelicznik", new NumericUpDown { Minimum = 1, Maximum = 100000 });
            OknoProste.Przyciski(this, Zapisz);
            Height = 340;
            if (kurs_id == 0)
                return;
            DataTable dt = OknoProste.Wczytaj(this, () => SQL.WalutaKurs.pWalutaKurs_lst(App.SQLConnection, null, waluta_id, kurs_id));
            if (dt == null || dt.Rows.Count != 1)
                return;
            DataRow r = dt.Rows[0];
            txt_tabela.Text = r["tabela"].ToString();
            dtp_data_pub.Value = (DateTime)r["data_pub"];
            if (dt.Columns.Contains("data_od") && r["data_od"] is DateTime od) dtp_data_od.Value = od;
            if (dt.Columns.Contains("data_do") && r["data_do"] is DateTime d) { dtp_data_do.Value = d; dtp_data_do.Checked = true; }
            num_kurssr.Value = Convert.ToDecimal(r["kurssr"]);
            if (dt.Columns.Contains("kursza")) num_kursza.Value = Convert.ToDecimal(r["kursza"]);
            if (dt.Columns.Contains("kurssp")) num_kurssp.Value = Convert.ToDecimal(r["kurssp"]);
            if (dt.Columns.Contains("przelicz")) num_przelicz.Value = Convert.ToDecimal(r["przelicz"]);
        }

        public long Kurs_id { get; private set; }
        public long Waluta_id { get; private set; }

        private static NumericUpDown Kurs()
        {
            return new NumericUpDown { DecimalPlaces = 4, Maximum = 1000000 };
        }

        private bool Zapisz()
        {
            long id = Kurs_id;
            bool ok = OknoProste.Zapisz(this, (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.WalutaKurs.pWalutaKurs(App.SQLConnection, t, ref id, Waluta_id, dtp_data_pub.Value.Date, dtp_data_od.Value.Date,
                    dtp_data_do.Checked ? dtp_data_do.Value.Date : (DateTime?)null, num_kurssr.Value, num_kursza.Value, num_kurssp.Value,
                    (int)num_przelicz.Value, txt_tabela.Text, PS_Usr.Nazwa, ref blad, ref info));
            Kurs_id = id;
            return ok;
        }
    }
}
