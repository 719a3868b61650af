/*
 * Asks, once a buyer whose currency differs from the document's has been picked, whether the
 * document keeps its current currency and rate or switches to the buyer's currency at that
 * currency's rate for the sale date. The caller passes both currency ids and the current rate. The
 * form builds its controls in code. On OK it fills Waluta_id, Kurs, Kurs_tag and Kurs_tekst, which
 * are set only when the dialog closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Waluta dokumentu po wyborze nabywcy z inną walutą: pozostawienie bieżącej waluty i kursu
    /// albo przejście na walutę nabywcy z kursem na datę sprzedaży (WalutaKurs.Get).
    /// </summary>
    public class frm_dok_spr_kontrahent_waluta : BaseForm
    {
        private readonly RadioButton rb_kontrahent = new RadioButton { Text = "waluta kontrahenta", AutoSize = true, Checked = true };
        private readonly RadioButton rb_biezaca = new RadioButton { Text = "waluta bieżąca dokumentu", AutoSize = true };
        private readonly CheckBox chb_czy_kursc = new CheckBox { Text = "przelicz ceny bazowe kursem", AutoSize = true };
        /// <summary>
        /// _kwaluta_id is reported when rb_kontrahent is chosen, _cwaluta_id otherwise.
        /// </summary>
        private readonly long _cwaluta_id, _kwaluta_id;
        private readonly Classes.WalutaKurs _ckurs;
        private readonly DateTime _data;

        /// <summary>
        /// Read live from the check box, so after the dialog closes it holds the user's choice,
        /// starting from the czy_kursc value passed in.
        /// </summary>
        public bool Czy_kursc { get { return chb_czy_kursc.Checked; } }
        public long Waluta_id { get; private set; }
        public decimal Kurs { get; private set; }
        public object Kurs_tag { get; private set; }
        public string Kurs_tekst { get; private set; }

        public frm_dok_spr_kontrahent_waluta(long cwaluta_id, long kwaluta_id, Classes.WalutaKurs ckurs, DateTime data_spr, DateTime data_pla, bool czy_kursc)
        {
            _cwaluta_id = cwaluta_id;
            _kwaluta_id = kwaluta_id;
            _ckurs = ckurs;
            // Only the date part is kept for the rate lookup, so a sale time of 14:30 still asks
            // for that day's rate.
            _data = data_spr.Date;
            chb_czy_kursc.Checked = czy_kursc;
            Text = "Waluta dokumentu";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            FlowLayoutPanel pan = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(8) };
            pan.Controls.Add(new Label { Text = "Kontrahent rozlicza się w innej walucie niż dokument.", AutoSize = true });
            pan.Controls.Add(rb_kontrahent);
            pan.Controls.Add(rb_biezaca);
            pan.Controls.Add(chb_czy_kursc);
            Button btn_ok = new Button { Text = "OK" };
            Button btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel };
            btn_ok.Click += btn_ok_Click;
            FlowLayoutPanel przyciski = new FlowLayoutPanel { AutoSize = true };
            przyciski.Controls.Add(btn_ok);
            przyciski.Controls.Add(btn_anuluj);
            pan.Controls.Add(przyciski);
            Controls.Add(pan);
            AcceptButton = btn_ok;
            CancelButton = btn_anuluj;
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Defaults to the rate passed in and the current currency; the branch below replaces
            // both only for the buyer's currency.
            SQL.WalutaKurs kurs = _ckurs;
            Waluta_id = _cwaluta_id;
            if (rb_kontrahent.Checked)
            {
                kurs = Classes.WalutaKurs.Get(this, _kwaluta_id, _data);
                // When Get returns Empty the handler returns before DialogResult is set, so the
                // dialog stays open and nothing is reported.
                if (kurs == Classes.WalutaKurs.Empty)
                    return;
                Waluta_id = _kwaluta_id;
            }
            // The reported values come from whichever rate was chosen: the one passed in, or the
            // one fetched for the sale date.
            Kurs = kurs.Kurs;
            Kurs_tag = kurs.Kurs_id;
            Kurs_tekst = kurs.Kurs_tabela;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
