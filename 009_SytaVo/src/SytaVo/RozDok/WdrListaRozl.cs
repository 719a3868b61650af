/*
 * Builds a document-list report: callers fill Rows, then Show(string) copies those rows into a
 * fresh ds_lista_rozl, sets it as the report's DataSet and calls the base Show.
 */
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Mail;
using Microsoft.Reporting.WinForms;
using System.IO.Compression;
using System.Data.SqlClient;

namespace SytaVo.RozDok
{
    public class WdrListaRozl : eBiznesRaport
    {
        public override string Raport
        {
            get
            {
                // The name comes from the class namespace, so moving the class changes which .rdlc
                // is looked up.
                return this.GetType().Namespace + ".rap_lista_rozl.rdlc";
            }
        }

        public override string Nazwa
        {
            get
            {
                return "Lista dokumentów.";
            }
        }

        public override string Wersja
        {
            get
            {
                return "0";
            }
        }

        public HashSet<System.Data.DataRow> Rows { get; set; }

        public WdrListaRozl(Form okno)
            : base(okno, 0)
        {
            Rows = new HashSet<DataRow>();
        }

        public void Show(string napis)
        {
            // A new dataset on each call keeps rows from an earlier Show out; ImportRow copies
            // each row into the lista table.
            ds_lista_rozl ds = new ds_lista_rozl();
            DataSet = ds;
            foreach (DataRow row in Rows)
            {
                ds.lista.ImportRow(row);
            }

            Show();
        }
    }

}
