/*
 * Prepares a report of warehouse document lines, either detailed or summary, from filter values
 * passed to the constructor. The id, date and flag filters go to SQL.DokMag.rDokMagPoz_lst, which
 * fills the typed dataset. The separate string properties such as Rodzaj, Kontrahent and Towar are
 * only display text. They are written into a filtry row for the report, so they must be set before
 * PrepareRaport to appear there.
 */
using System;
using SytaVo.SQL;
using Typy = SytaVo.SQL.Typy;
using System.Windows.Forms;
using ZenriBex;
using System.Data;
using System.Data.SqlClient;
using Microsoft.Reporting.WinForms;
using System.Xml.Serialization;
using System.Drawing.Printing;

namespace SytaVo.DokMag
{
    public class WdrDokMagPoz_szcz : eBiznesRaport
    {
        private ds_dokMagPoz _dataSet;

        public override DataSet DataSet
        {
            get { return _dataSet; }
            // Unlike the setter in WdrDokMagInw, which ignores a wrong type, this one throws for
            // any value that is not ds_dokMagPoz, including null.
            set
            {
                if (!(value is ds_dokMagPoz))
                    throw new Exception("Nieprawidłowy typ DataSet-u.");

                _dataSet = (ds_dokMagPoz)value;
            }
        }

        public override string Nazwa { get { return "Dokument magazynowy"; } }
        public override string Wersja { get { return "0"; } }
        public override string ExportDefaultFileName { get { return Nazwa; } }

        /// <summary>
        /// These id, date and flag values are used only as query arguments in PrepareRaport.
        /// </summary>
        public long DokMag_id { get; set; }
        public Typy.DDane Rodzaj_ids { get; set; }
        public Typy.DDane Magazyn_ids { get; set; }
        public long Wycena_id { get; set; }
        public string Wycena_nazwa { get; set; }
        public long Kontrahent_id { get; set; }
        public DateTime Okres_od { get; set; }
        public DateTime Okres_do { get; set; }
        public long Towar_id { get; set; }
        public long Towar_rodzaj_id { get; set; }
        public String Opis_n { get; set; }
        public long Zmiana_id { get; set; }
        public bool Czy_szczegolowy { get; set; }


        /// <summary>
        /// The label properties from here down never reach the query; they are copied only into the
        /// filtry row.
        /// </summary>
        private string rodzaj = "";
        public string Rodzaj
        {
            get { return this.rodzaj; }
            set { this.rodzaj = value; }
        }

        private string kontrahent = "";
        public string Kontrahent
        {
            get { return this.kontrahent; }
            set { this.kontrahent = value; }
        }

        private string towar = "";
        public string Towar
        {
            get { return this.towar; }
            set { this.towar = value; }
        }

        private string magazyn = "";
        public string Magazyn
        {
            get { return this.magazyn; }
            set { this.magazyn = value; }
        }

        private string opis = "";
        public string Opis
        {
            get { return this.opis; }
            set { this.opis = value; }
        }

        private string zmiana = "";
        public string Zmiana
        {
            get { return this.zmiana; }
            set { this.zmiana = value; }
        }

        private string towar_rodzaj = "";
        public string Towar_rodzaj
        {
            get { return this.towar_rodzaj; }
            set { this.towar_rodzaj = value; }
        }

        public WdrDokMagPoz_szcz(Form okno, long dokmag_id, Typy.DDane dDokMagRodz, Typy.DDane dMagazyn, long wycena_id, string wycena_nazwa, long kontrahent_id, DateTime okres_od, DateTime okres_do, long towar_id, long towar_rodzaj_id, String opis_n, long zmiana_id, bool czy_szczegolowy)
            : base(okno)
        {
            DokMag_id = dokmag_id;
            Rodzaj_ids = dDokMagRodz;
            Magazyn_ids = dMagazyn;
            Wycena_id = wycena_id;
            Wycena_nazwa = wycena_nazwa;
            Kontrahent_id = kontrahent_id;
            Okres_od = okres_od;
            Okres_do = okres_do;
            Towar_id = towar_id;
            Towar_rodzaj_id = towar_rodzaj_id;
            Opis_n = opis_n;
            Zmiana_id = zmiana_id;
            Czy_szczegolowy = czy_szczegolowy;

            _dataSet = new ds_dokMagPoz();

            // The template is fixed here. Changing Czy_szczegolowy later changes the query flag
            // but not the chosen RDLC file.
            if (czy_szczegolowy) _raport = this.GetType().Namespace + ".rap_dokmag_poz_szcz.rdlc";
            else _raport = this.GetType().Namespace + ".rap_dokmag_poz.rdlc";

        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                SQL.DokMag.rDokMagPoz_lst(App.SQLConnection, null, DokMag_id, Rodzaj_ids, Magazyn_ids, Wycena_id, Kontrahent_id, Okres_od, Okres_do, Towar_id, Towar_rodzaj_id, Opis_n, Zmiana_id, Czy_szczegolowy, this._dataSet);
                // The row is built from the two dates, the label fields and Wycena_nazwa, not from
                // the ids used by the query.
                this._dataSet.filtry.AddfiltryRow(Okres_od, Okres_do, rodzaj, kontrahent, towar, magazyn, opis, zmiana, towar_rodzaj,Wycena_nazwa);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // A failure restores the cursor, shows the message with Nazwa as the caption, and
                // skips base.PrepareRaport.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            base.PrepareRaport();
        }
    }
}
