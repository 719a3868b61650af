/*
 * Builds the printout of one issue document. The constructor stores the document id and symbol and
 * picks the embedded report definition. PrepareRaport fills a typed dataset with the header and
 * item tables from SQL.DokWyd.rDokWyd and then hands over to the base class. If the load fails, it
 * restores the cursor, reports the error and returns without calling the base, so the base step
 * runs only after a successful load.
 */
using SytaVo.SQL;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace SytaVo.DokWyd
{
    public class WdrDokWyd : eBiznesRaport
    {
        public override TypEnum Typ
        {
            get { return TypEnum.DokWydania; }
        }

        public override string Nazwa
        {
            get { return "Dokument wydania"; }
        }

        public override string Wersja
        {
            get { return "0"; }
        }

        public override Obiekt Obiekt
        {
            get { return Obiekt.DokWyd; }
        }

        public override string ExportDefaultFileName
        {
            get { return Nazwa + " " + Symbol; }
        }

        public Int64 Dokwyd_id { get; set; }

        protected String Symbol;

        public WdrDokWyd(Form okno, Int64 rodzaj_id, Int64 dokwyd_id, String symbol)
            :
            base(okno, rodzaj_id)
        {
            Rodzaj_id = rodzaj_id;
            Dokwyd_id = dokwyd_id;
            Symbol = symbol;
            // For this class the name resolves to "SytaVo.DokWyd.rap_dokwyd.rdlc", because
            // GetType() is the runtime type and its namespace is used as the resource prefix.
            _raport = this.GetType().Namespace + ".rap_dokwyd.rdlc";
        }

        public override void PrepareRaport()
        {
            ds_dokwyd dataS = new ds_dokwyd();
            DataSet = dataS;

            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                DataSet data = SQL.DokWyd.rDokWyd(App.SQLConnection, null, Dokwyd_id, Usr_id);
                // Result table 0 goes into the header and table 1 into the items.
                // MissingSchemaAction.Ignore drops any returned column the typed tables do not
                // define.
                dataS.naglowek.Merge(data.Tables[0], false, MissingSchemaAction.Ignore);
                dataS.pozycje.Merge(data.Tables[1], false, MissingSchemaAction.Ignore);
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }

            base.PrepareRaport();
        }
    }
}
