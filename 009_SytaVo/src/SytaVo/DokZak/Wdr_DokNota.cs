/*
 * Prints a correction note identified by its id. PrepareRaport loads it through rDokNota into a
 * temporary DataSet, merges the first table into nota and the second into dokumenty of a new
 * ds_nota, then calls the base step; errors show a message and skip it.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL.Typy;


namespace SytaVo.DokZak
{
    public class Wdr_DokNota : eBiznesRaport
    {
        private Int64 _nota_id;
        public override TypEnum Typ { get { return TypEnum.DokZakupu; } }
        
        public override string Nazwa
        {
            get { return "Nota korygująca"; }
        }
        protected string Symbol;
        public override string Wersja
        {
            get { return "0"; }
        }
        public override string Raport
        {
            get { return (this.GetType().Namespace + "." + "rap_DokNota.rdlc"); }
        }

        public override SytaVo.SQL.Obiekt Obiekt
        {
            get { return SytaVo.SQL.Obiekt.NotaKorygujaca; }
        }

        /// <summary>
        /// Example: symbol "NK/5" gives the default export name "Nota korygująca NK/5".
        /// </summary>
        public override string ExportDefaultFileName
        {
            get
            {
                return Nazwa + " " + Symbol;
            }
        }

        public Wdr_DokNota(Form okno, Int64 nota_id, string symbol)
            : base(okno, 0)
        {
            _nota_id = nota_id;
            Symbol = symbol;
        }
        public override void PrepareRaport()
        {
            ds_nota ds = new ds_nota();
            DataSet = ds;

            DataSet tmp = new DataSet();
            try
            {
                _okno.Cursor = Cursors.WaitCursor;

                tmp = SytaVo.SQL.DokNota.rDokNota(App.SQLConnection, null, _nota_id);

                // MissingSchemaAction.Ignore drops result columns the typed tables lack; a result
                // with fewer than two tables throws here and ends in the error message.
                ds.nota.Merge(tmp.Tables[0], false, System.Data.MissingSchemaAction.Ignore);
                ds.dokumenty.Merge(tmp.Tables[1], false, System.Data.MissingSchemaAction.Ignore);

                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the message box so the dialog does not appear under a
                // wait cursor.
                _okno.Cursor = Cursors.Default;
                MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", Nazwa,
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            base.PrepareRaport();
        }
    }
}
