using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    /// <summary>
    /// What the VAT-7 editors (17)-(20) share: the return's fields are controls named for their
    /// columns (P001, P010 ...; a coded answer n of P007 checks P007_n), read either from the stored
    /// return or from the stored audit file, and the pairs of boxes of which one is checked.
    /// </summary>
    internal static class DekVatPola
    {
        /// <summary>The row of the return: from the JPK file when jpk_id is set, else the return's print data.</summary>
        public static DataRow Wiersz(long jpk_id, Func<DataTable> deklaracja)
        {
            DataTable dt;
            if (jpk_id > 0)
            {
                dt = SytaVo.SQL.JPK.pJPK_lst_dane(App.SQLConnection, null, jpk_id);
                string dane = Encoding.UTF8.GetString((byte[])dt.Rows[0]["dane"]);
                switch (Convert.ToInt16(dt.Rows[0]["wersja"]))
                {
                    case 1: dt = SytaVo.SQL.JPK.pJPK_lst_DekVat_1(App.SQLConnection, null, dane); break;
                    case 2: dt = SytaVo.SQL.JPK.pJPK_lst_DekVat_2(App.SQLConnection, null, dane); break;
                    default: throw new Exception(string.Format("Nieobsługiwana wersja danych JPK [{0}]", dt.Rows[0]["wersja"]));
                }
            }
            else
                dt = deklaracja();
            return dt.Rows[0];
        }

        /// <summary>Puts each column's value in the control of its name; returns how many were filled.</summary>
        public static int Wypelnij(Control okno, DataRow dr)
        {
            int n = 0;
            foreach (DataColumn c in dr.Table.Columns)
            {
                object v = dr[c];
                if (v == DBNull.Value) continue;
                Control[] pole = okno.Controls.Find(c.ColumnName, true);
                if (pole.Length == 0)
                {
                    pole = okno.Controls.Find(c.ColumnName + "_" + Convert.ToString(v), true);
                    if (pole.Length > 0 && pole[0] is CheckBox) { ((CheckBox)pole[0]).Checked = true; n++; }
                    continue;
                }
                if (pole[0] is CheckBox) ((CheckBox)pole[0]).Checked = Convert.ToBoolean(v);
                else if (pole[0] is DateTimePicker) ((DateTimePicker)pole[0]).Value = Convert.ToDateTime(v);
                else if (v is decimal) pole[0].Text = ((decimal)v).ToString("0.##");
                else pole[0].Text = Convert.ToString(v);
                n++;
            }
            return n;
        }

        /// <summary>
        /// After a click one box of the pair stays checked: clearing the clicked box checks the
        /// other, checking it clears the other.
        /// </summary>
        public static void Para(CheckBox klikniety, CheckBox drugi)
        {
            if (!klikniety.Checked)
                drugi.Checked = true;
            else if (drugi.Checked)
                drugi.Checked = false;
        }
    }

    /// <summary>
    /// One position of the VAT-ZD attachment (a receivable whose VAT is corrected): debtor, NIP,
    /// document, its dates and amounts; Pozycja is the position edited, or a new one.
    /// </summary>
    public class frm_dekvat_zd_edit : SytaVo.Controls.BaseForm
    {
        public pl.gov.briletec.ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B Pozycja { get; private set; }

        public frm_dekvat_zd_edit(pl.gov.briletec.ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B pozycja)
        {
            Rodzaj = FormListRodzaj.Edycja;
            Text = "VAT-ZD - pozycja";
            var p = pozycja ?? new pl.gov.briletec.ZAL.VAT_ZD_1_v2.TPozycjeSzczegoloweP_B { P_BD2 = DateTime.Today, P_BE = DateTime.Today };
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            Func<string, Control, Control> pole = (opis, c) => { flow.Controls.Add(new Label { Text = opis, AutoSize = true }); c.Width = 300; flow.Controls.Add(c); return c; };
            var nazwa = pole("Nazwa dłużnika:", new TextBox { Text = p.P_BB });
            var nip = pole("NIP:", new TextBox { Text = p.P_BC });
            var dokument = pole("Dokument:", new TextBox { Text = p.P_BD1 });
            var data_wys = (DateTimePicker)pole("Data wystawienia:", new DateTimePicker { Format = DateTimePickerFormat.Short, Value = p.P_BD2 < DateTimePicker.MinimumDateTime ? DateTime.Today : p.P_BD2 });
            var data_pla = (DateTimePicker)pole("Termin płatności:", new DateTimePicker { Format = DateTimePickerFormat.Short, Value = p.P_BE < DateTimePicker.MinimumDateTime ? DateTime.Today : p.P_BE });
            var podstawa = (NumericUpDown)pole("Podstawa opodatkowania:", new NumericUpDown { DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999, Value = p.P_BF });
            var podatek = (NumericUpDown)pole("Kwota podatku:", new NumericUpDown { DecimalPlaces = 2, Minimum = -999999999, Maximum = 999999999, Value = p.P_BG });
            var btn_ok = new Button { Text = "OK" };
            btn_ok.Click += delegate
            {
                p.P_BB = nazwa.Text; p.P_BC = nip.Text; p.P_BD1 = dokument.Text; p.P_BD2 = data_wys.Value.Date; p.P_BE = data_pla.Value.Date;
                p.P_BF = podstawa.Value; p.P_BG = podatek.Value;
                Pozycja = p;
                DialogResult = DialogResult.OK;
                Close();
            };
            flow.Controls.Add(btn_ok);
            Controls.Add(flow);
            ClientSize = new System.Drawing.Size(330, 400);
        }
    }
}
