/*
 * Builds the "internal document" printout from a purchase register entry. The caller sets the
 * header properties and Ewdzaknag_id on the object, then calls PrepareRaport. PrepareRaport loads
 * the lines for that id into the ds_DokWew dataset through rEwdDokWew_lst and adds one naglowek
 * row from the stored header values. Only then does it hand over to base.PrepareRaport. If
 * anything in that sequence throws, the cursor is restored, a message box shows the error, and the
 * base step is skipped.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// A report definition whose header values are plain settable properties, so they must all be
    /// assigned before PrepareRaport runs; unset dates stay DateTime.MinValue and unset strings
    /// stay null.
    /// </summary>
    public class WdrDokWew : eBiznesRaport
    {
        private string symbol;
        private string platnosc_typ;
        private DateTime data_pla;
        private DateTime data_wys;
        private DateTime data_prz;
        private string dokzak_id;
        private string kontrahent_nazwa;
        private string kontrahent_adres;
        private string kontrahent_nip;
        private string kontrahent_pesel;
        private string dokument;
        /// <summary>
        /// Created in the constructor and reused for the object's lifetime; it is replaced only
        /// through the DataSet setter.
        /// </summary>
        private ds_DokWew _dataSet;
        /// <summary>
        /// Key passed to the line query; it stays 0 if the caller never assigns Ewdzaknag_id.
        /// </summary>
        private Int64 ewdzaknag_id;

        public WdrDokWew( Form okno )
            : base( okno )
        {
            _dataSet = new ds_DokWew( );
        }

        public override string Nazwa
        {
            get
            {
                return "Wydruk wewnętrzny";
            }
        }
        public override string Wersja
        {
            get
            {
                return "0";
            }
        }

        public string Filtry
        {
            get
            {
                return _filtry;
            }
            set
            {
                _filtry = value;
            }
        }
        public override string Raport
        {
            get
            {
                // The resource name is derived from the runtime namespace, e.g. "SytaVo.Ewidencja"
                // gives "SytaVo.Ewidencja.rap_DokWew.rdlc".
                return this.GetType( ).Namespace + ".rap_DokWew.rdlc";
            }
        }
        public string Symbol
        {
            get
            {
                return symbol;
            }
            set
            {
                symbol = value;
            }
        }
        public string Platnosc_typ
        {
            get
            {
                return platnosc_typ;
            }
            set
            {
                platnosc_typ = value;
            }
        }
        public DateTime Data_pla
        {
            get
            {
                return data_pla;
            }
            set
            {
                data_pla = value;
            }
        }
        public DateTime Data_wys
        {
            get
            {
                return data_wys;
            }
            set
            {
                data_wys = value;
            }
        }
        public DateTime Data_prz
        {
            get
            {
                return data_prz;
            }
            set
            {
                data_prz = value;
            }
        }
        public string Dokzak_id
        {
            get
            {
                return dokzak_id;
            }
            set
            {
                dokzak_id = value;
            }
        }
        public string Kontrahent_nazwa
        {
            get
            {
                return kontrahent_nazwa;
            }
            set
            {
                kontrahent_nazwa = value;
            }
        }
        public string Kontrahent_adres
        {
            get
            {
                return kontrahent_adres;
            }
            set
            {
                kontrahent_adres = value;
            }
        }
        public string Kontrahent_nip
        {
            get
            {
                return kontrahent_nip;
            }
            set
            {
                kontrahent_nip = value;
            }
        }
        public string Kontrahent_pesel
        {
            get
            {
                return kontrahent_pesel;
            }
            set
            {
                kontrahent_pesel = value;
            }
        }
        public string Dokument
        {
            get
            {
                return dokument;
            }
            set
            {
                dokument = value;
            }
        }
        public override DataSet DataSet
        {
            get
            {
                return _dataSet;
            }
            set
            {
                // Values of any other type, including null, are silently ignored, so the field
                // keeps its previous dataset.
                if( value is ds_DokWew )
                    _dataSet = (ds_DokWew)value;
            }
        }
        public Int64 Ewdzaknag_id
        {
            get
            {
                return ewdzaknag_id;
            }
            set
            {
                ewdzaknag_id = value;
            }
        }
        private string _filtry = "";
        public override void PrepareRaport( )
        {
            // Routes the existing dataset through the overridden setter, which keeps the same
            // instance because it is a ds_DokWew.
            this.DataSet = _dataSet;
            try
            {
                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Appends the lines for ewdzaknag_id into the shared dataset; nothing clears it
                // first.
                SQL.Ewd.EwdDokWew.rEwdDokWew_lst( App.SQLConnection, null, ewdzaknag_id, _dataSet );

                // Adds exactly one header row per call, in the column order the typed table
                // expects; a second call on the same object adds a second header row.
                _dataSet.naglowek.AddnaglowekRow( symbol, platnosc_typ, data_pla, data_wys, data_prz, kontrahent_nazwa, kontrahent_adres, kontrahent_nip, kontrahent_pesel, dokument );
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
            }
            catch( Exception Ex )
            {
                // Needed here because an exception skips the reset on the success path.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show( _okno, "Wystąpił nieoczekiwany błąd podczas tworzenia raportu !\n[" + Ex.Message + "]", this.Nazwa, MessageBoxButtons.OK, MessageBoxIcon.Hand );
                // Returning skips base.PrepareRaport, so no report is produced from a partly
                // filled dataset.
                return;
            }
            base.PrepareRaport( );
        }
    }
}
