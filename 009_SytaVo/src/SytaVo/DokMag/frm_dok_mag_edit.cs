using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using DateTimePicker = System.Windows.Forms.DateTimePicker;
using Kontrahent = SytaVo.Classes.Kontrahent;

namespace SytaVo.DokMag
{
    /// <summary>
    /// The warehouse document editor: kind, date, description and lines, saved through pDokMag.
    /// It opens a document by id (to edit, to correct, or read-only), or a new document made from
    /// parent documents (sales, orders) with their contractor, warehouses and lines.
    /// </summary>
    public class frm_dok_mag_edit : FormList
    {
        private long _dokmag_id, _dokmag_id_kor, _rodzaj_id, _magazyn_id, _magazyn_pod_id, _kontrahent_id, _odbiorca_id;
        private readonly bool _czy_podglad;
        private readonly Obiekt _typ_nad = Obiekt.Unknown;
        private readonly DDane _doknad;
        private readonly DDokZakPoz _pozycje = new DDokZakPoz();

        private readonly ComboBox cmb_rodzaj = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(90, 10), Width = 250 };
        private readonly DateTimePicker dtp_data = new DateTimePicker { Location = new Point(440, 10), Width = 120, Format = DateTimePickerFormat.Short };
        private readonly Label lbl_kontrahent = new Label { Location = new Point(90, 40), AutoSize = true };
        private readonly TextBox txt_opis = new TextBox { Location = new Point(90, 65), Width = 470 };
        private readonly DataGridView dtg_poz = FormListaSiatka.Siatka();

        public long DokMag_id { get { return _dokmag_id; } }

        public frm_dok_mag_edit(long dok_mag_id, long dokmag_id_kor, bool czy_podglad)
        {
            _dokmag_id = dok_mag_id;
            _dokmag_id_kor = dokmag_id_kor;
            _czy_podglad = czy_podglad;
            Utworz();
        }

        public frm_dok_mag_edit(Obiekt typ_nad, DDane doknad_id, Kontrahent doknad_kontrahent, Kontrahent doknad_odbiorca, long rodzaj_id, DateTime? data, long magazyn_id, long magazyn_pod_id, List<DokumentPoz> pozycje)
        {
            _typ_nad = typ_nad;
            _doknad = doknad_id;
            _kontrahent_id = doknad_kontrahent != null ? doknad_kontrahent.Kontrahent_id : 0;
            _odbiorca_id = doknad_odbiorca != null ? doknad_odbiorca.Kontrahent_id : 0;
            _rodzaj_id = rodzaj_id;
            _magazyn_id = magazyn_id;
            _magazyn_pod_id = magazyn_pod_id;
            if (pozycje != null) foreach (DokumentPoz p in pozycje) _pozycje.Add(p);
            Utworz();
            dtp_data.Value = data ?? DateTime.Today;
            lbl_kontrahent.Text = doknad_kontrahent != null ? doknad_kontrahent.Nazwa : "";
        }

        private void Utworz()
        {
            DokTyp = Obiekt.DokumentMagazynowy;
            Rodzaj = _czy_podglad ? FormListRodzaj.Podglad : FormListRodzaj.Edycja;
            Text = _czy_podglad ? "Dokument magazynowy - podgląd" : _dokmag_id > 0 ? "Dokument magazynowy - edycja" : "Dokument magazynowy - nowy";
            ClientSize = new Size(800, 500);
            var naglowek = new Panel { Dock = DockStyle.Top, Height = 95 };
            naglowek.Controls.AddRange(new Control[] { new Label { Text = "Rodzaj", Location = new Point(12, 13), AutoSize = true }, cmb_rodzaj,
                new Label { Text = "Data", Location = new Point(360, 13), AutoSize = true }, dtp_data,
                new Label { Text = "Kontrahent", Location = new Point(12, 40), AutoSize = true }, lbl_kontrahent,
                new Label { Text = "Opis", Location = new Point(12, 68), AutoSize = true }, txt_opis });
            var stopka = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            var btn_ok = new Button { Text = "Zapisz", Location = new Point(620, 8), Visible = !_czy_podglad };
            var btn_anuluj = new Button { Text = "Zamknij", Location = new Point(705, 8), DialogResult = DialogResult.Cancel };
            btn_ok.Click += delegate { Zapisz(); };
            btn_anuluj.Click += delegate { Close(); };
            stopka.Controls.AddRange(new Control[] { btn_ok, btn_anuluj });
            dtg_poz.ReadOnly = _czy_podglad;
            Controls.Add(dtg_poz);
            Controls.Add(naglowek);
            Controls.Add(stopka);
            cmb_rodzaj.Enabled = txt_opis.Enabled = dtp_data.Enabled = !_czy_podglad;
            CancelButton = btn_anuluj;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            try
            {
                cmb_rodzaj.DisplayMember = "nazwa";
                cmb_rodzaj.ValueMember = "rodzaj_id";
                cmb_rodzaj.DataSource = DokMagRodz.pDokMagRodz_lst(App.SQLConnection, null, 0);
                if (_dokmag_id > 0)
                {
                    DataTable dt = DokMagLst.pDokMag_lst(App.SQLConnection, _dokmag_id, PS_Usr.UsrId);
                    if (dt.Rows.Count == 1)
                    {
                        DataRow r = dt.Rows[0];
                        _rodzaj_id = Convert.ToInt64(r["rodzaj_id"]);
                        _magazyn_id = Convert.ToInt64(r["magazyn_id"]);
                        _kontrahent_id = r["kontrahent_id"] is DBNull ? 0 : Convert.ToInt64(r["kontrahent_id"]);
                        dtp_data.Value = Convert.ToDateTime(r["data_dok"]);
                        txt_opis.Text = Convert.ToString(r["opis"]);
                        if (dt.Columns.Contains("kontrahent")) lbl_kontrahent.Text = Convert.ToString(r["kontrahent"]);
                        if (dt.Columns.Contains("symbol")) Text += " " + r["symbol"];
                    }
                    dtg_poz.DataSource = DokMagLst.pDokMag_lst_poz(App.SQLConnection, _dokmag_id);
                }
                else
                    dtg_poz.DataSource = _pozycje;
                if (_rodzaj_id > 0) cmb_rodzaj.SelectedValue = _rodzaj_id;
                FormListaSiatka.Ukryj(dtg_poz);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// Saves the header; the lines go with a new document (those handed in), while an opened
        /// document keeps the lines that it has.
        /// </summary>
        private void Zapisz()
        {
            if (!(cmb_rodzaj.SelectedValue is long))
            {
                MessageBox.Show(this, "Proszę wybrać rodzaj dokumentu !", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            long id = _dokmag_id;
            if (FormListaSiatka.Wykonaj(this, "zapisywania", (SqlTransaction t, ref short blad, ref string info) =>
                DokMagLst.pDokMag(App.SQLConnection, t, ref id, _dokmag_id_kor, (long)cmb_rodzaj.SelectedValue, dtp_data.Value.Date, _magazyn_id,
                    _magazyn_pod_id, _kontrahent_id, _odbiorca_id, (int)_typ_nad, _doknad ?? new DDane(), txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa,
                    id > 0 ? new DDokZakPoz() : _pozycje, ref blad, ref info)))
            {
                _dokmag_id = id;
                DialogResult = DialogResult.OK;
                Close();
            }
        }
    }
}
