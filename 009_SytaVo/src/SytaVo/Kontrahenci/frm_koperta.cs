/*
 * Lets the user print or preview envelopes for the contractor rows held in a ds_koperta dataset.
 * The constructor restores the last envelope size and sender choice from static fields. OnShown
 * reloads the rows through ReloadData unless PreventDataLoad is set, then fills the address boxes
 * when there is exactly one row. getWdr copies the edited texts back into the rows before building
 * the Wdr_koperta report. OnFormClosing writes the size, the sender flag and the sender text back
 * into the statics, so the next instance starts with them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Properties;
using SytaVo.SQL;

using System.Data.SqlClient;

namespace SytaVo.Kontrahenci
{
    public partial class frm_koperta : FormList
    {
        /// <summary>
        /// Rows to print. OnShown replaces this with freshly loaded rows unless PreventDataLoad is
        /// set.
        /// </summary>
        ds_koperta _dane;
        public static bool DrukujNadawce = false;
        /// <summary>
        /// Set once, when the class is first used, from App.Firma. After that it changes only in
        /// OnFormClosing.
        /// </summary>
        public static string Nadawca = App.Firma.Nazwa + System.Environment.NewLine + App.Firma.Adres_pelny;
        public static Wdr_koperta.KopertaRozmiar RozmiarKopery = Wdr_koperta.KopertaRozmiar.DL;

        bool _czy_faktura = false;

        /// <summary>
        /// When true, OnShown keeps the rows passed to the constructor instead of querying them
        /// again.
        /// </summary>
        [DefaultValue(false)]
        public bool PreventDataLoad { get; set; }
        

        #region konstruktor, zamykanie


        public frm_koperta(ds_koperta dane, bool czy_faktura)
        {
            InitializeComponent();

            this.chb_nadawca.Checked = DrukujNadawce;
            // A size that matches none of these branches leaves the designer default, rb_DL,
            // checked.
            if (RozmiarKopery == Wdr_koperta.KopertaRozmiar.DL)
            { this.rb_DL.Checked = true; }
            else if (RozmiarKopery == Wdr_koperta.KopertaRozmiar.A4)
            { this.rb_A4.Checked = true; }
            else if (RozmiarKopery == Wdr_koperta.KopertaRozmiar.C6)
            { this.rb_C6.Checked = true; }
            else if (RozmiarKopery == Wdr_koperta.KopertaRozmiar.C6_A4)
            { this.rb_C6_a4.Checked = true; }
            else if (RozmiarKopery == Wdr_koperta.KopertaRozmiar.B5)
            { this.rb_B5.Checked = true; }

            _dane = dane;
            _czy_faktura = czy_faktura;

            // With several rows the boxes only show placeholder hints and are disabled. getWdr
            // copies the boxes back only when there is exactly one row, so these hints never reach
            // the data.
            if (_dane.koperta.Count > 1)
            {
                txt_nazwa.Text = "Nazwa kontrahenta z listy";
                txt_adres1.Text = "Pierwsza linia adresu";
                txt_adres2.Text = "Druga linia adresu";

                txt_nazwa.Enabled = false;
                txt_adres1.Enabled = false;
                txt_adres2.Enabled = false;

            }
        }
        
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            // Processes pending messages so the form can paint before the database query below
            // blocks this thread.
            Application.DoEvents();

            /*jeżeli przy tworzeniu okna przesłane zostają wszystkie dane formularza to przy wyświetleniu
             * podgladu nie ma potrzeby ponownego pobierania danych dlatego można użyć właściwości 
             * PreventDataLoad.
             */
            if (!this.PreventDataLoad)
            {
                SytaVo.SQL.Typy.DDane kontrahenci_id = new SytaVo.SQL.Typy.DDane();
                foreach (ds_koperta.kopertaRow row in _dane.koperta)
                {
                    kontrahenci_id.Add(row.kontrahent_id);
                }

                _dane = frm_koperta.ReloadData(this, kontrahenci_id, _czy_faktura);
            }

            if (_dane.koperta.Count == 1)
            {
                txt_nazwa.Text = _dane.koperta[0].nazwa;
                //Sprawdź czy nie przesyłamy adresu w jednym polu
                if (string.IsNullOrEmpty(_dane.koperta[0].adres2) && !string.IsNullOrEmpty(_dane.koperta[0].adres1))
                { 
                    string[] adres = _dane.koperta[0].adres1.Split(new string[]{Environment.NewLine}, StringSplitOptions.None);
                    if (adres.Length == 2)
                    {
                        txt_adres1.Text = adres[0];
                        txt_adres2.Text = adres[1];
                    }
                    else
                    {
                        txt_adres1.Text = _dane.koperta[0].adres1;
                    }
                }
                else
                {
                    txt_adres1.Text = _dane.koperta[0].adres1;
                    txt_adres2.Text = _dane.koperta[0].adres2;
                }
            }

            // The title comes from the first row only. getWdr later writes the edited title into
            // every row.
            if (_dane.koperta.Count > 0)
            {
                txt_tytul.Text = _dane.koperta[0].tytul;
            }


        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
            RozmiarKopery = this.GetRozmiar();
            DrukujNadawce = this.chb_nadawca.Checked;
            // The sender text is stored only while the box is checked, so closing with it
            // unchecked keeps the previous text.
            if (this.chb_nadawca.Checked)
            { Nadawca = this.txt_nadawca.Text; }
        }
        #endregion konstruktor, zamykanie


        #region wczytywanie danych

        /// <summary>
        /// Builds a new dataset from the query result and resets the wait cursor on both paths. On
        /// an exception it reports through App.OnError and returns whatever rows were added before
        /// the failure, possibly none. The third row value is always passed as an empty string.
        /// </summary>
        public static ds_koperta ReloadData(Form okno, SytaVo.SQL.Typy.DDane kontr, bool czy_faktura)
        {
            if (okno != null) { okno.Cursor = Cursors.WaitCursor; }

            ds_koperta tmp = new ds_koperta();

            try
            {
                tmp.Clear();
                DataTable tbl = SytaVo.SQL.Korespondencja.rKontrahentKoperta(App.SQLConnection, null, kontr, czy_faktura);
                foreach (DataRow row in tbl.Rows)
                {
                    tmp.koperta.AddkopertaRow((long)row["kontrahent_id"], row["tytul"].ToString(), "",
                        row["nazwa"].ToString(), row["adres1"].ToString(), row["adres2"].ToString());
                }
                if (okno != null) { okno.Cursor = Cursors.Default; }
            }
            catch (Exception ex)
            {
                if (okno != null) { okno.Cursor = Cursors.Default; }
                App.OnError(okno, "pobierania danych", ex);
            }
            return tmp;
        }

        #endregion

        #region wydruk

        /// <summary>
        /// Falls back to DL when no size button is checked.
        /// </summary>
        Wdr_koperta.KopertaRozmiar GetRozmiar()
        {
            if (this.rb_DL.Checked) { return Wdr_koperta.KopertaRozmiar.DL; }
            else if (this.rb_C6.Checked)
            { return Wdr_koperta.KopertaRozmiar.C6; }
            else if (this.rb_C6_a4.Checked)
            { return Wdr_koperta.KopertaRozmiar.C6_A4; }
            else if (this.rb_B5.Checked)
            { return Wdr_koperta.KopertaRozmiar.B5; }
            else if (this.rb_A4.Checked)
            { return Wdr_koperta.KopertaRozmiar.A4; }
            else return Wdr_koperta.KopertaRozmiar.DL;
        }

        /// <summary>
        /// Builds the report from the current edits and hands it to Print. The preview button
        /// routes it through Drukuj instead.
        /// </summary>
        private void btn_print_Click(object sender, EventArgs e)
        {
            Wdr_koperta r = getWdr();
            r.Print(1, null);
        }

        private void btn_preview_Click(object sender, EventArgs e)
        {
            Wdr_koperta r = getWdr();
            Drukuj(sender, e, r, false);
        }

        /// <summary>
        /// Writes the name and address boxes back only for a single row, but writes the title into
        /// every row. The sender text is passed only when the checkbox is ticked, otherwise it is
        /// empty.
        /// </summary>
        private Wdr_koperta getWdr()
        {
            this.Cursor = Cursors.WaitCursor;
            if (_dane.koperta.Count == 1)
            {
                _dane.koperta[0].nazwa = txt_nazwa.Text;
                _dane.koperta[0].adres1 = txt_adres1.Text;
                _dane.koperta[0].adres2 = txt_adres2.Text;
            }
            foreach (ds_koperta.kopertaRow row in _dane.koperta)
            {
                row.tytul = txt_tytul.Text;
            }
            Wdr_koperta r = new Wdr_koperta(this, _dane, GetRozmiar(), this.chb_nadawca.Checked ? this.txt_nadawca.Text : "");
            this.Cursor = Cursors.Default;
            return r;
        }

        /// <summary>
        /// Each time the box is checked, the text is reset to the stored Nadawca value, which
        /// discards anything typed before it was unchecked.
        /// </summary>
        private void chb_nadawca_CheckedChanged(object sender, EventArgs e)
        {
            if (this.chb_nadawca.Checked)
            {
                this.txt_nadawca.Visible = true;
                this.txt_nadawca.Text = Nadawca;
            }
            else
                this.txt_nadawca.Visible = false;

        }

        #endregion


    }
}
