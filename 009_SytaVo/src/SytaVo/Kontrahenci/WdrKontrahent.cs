/*
 * Builds the counterparty card report by loading one DataSet from the database and copying its
 * tables into a typed ds_kontrahent. The constructor only stores the window, the counterparty and
 * a table selection, and PrepareRaport does all the loading. The header and attribute tables are
 * always copied, while addresses, contacts and accounts are copied only when the selection asks
 * for them. Any error is reported through App.OnError and stops the preparation before
 * base.PrepareRaport runs.
 */
using System;
using System.Data;
using SytaVo.SQL;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    public class WdrKontrahent : eBiznesRaport
    {
        /// <summary>
        /// Selects which optional tables PrepareRaport copies; Wszystkie copies all three of
        /// adresy, kontakty and konta.
        /// </summary>
        public enum Tabele { Wszystkie,Adresy,Kontakty,Konta }
        private Tabele _tabele;
        public override string Nazwa { get { return "Kartoteka kontrahenta"; } }
        public override string Wersja { get { return "1"; } }
        override public string Raport { get { return GetType().Namespace + ".rap_kontrahent.rdlc"; } }
        public SytaVo.SQL.Typy.DDane Kontrahent { get; set; }
        override public string[] SubRaports { get { return new string[] 
        { 
            GetType().Namespace + ".raps_kontrahent_adresy.rdlc",
            GetType().Namespace + ".raps_kontrahent_kontakty.rdlc",
            GetType().Namespace + ".raps_kontrahent_atrybuty.rdlc",
            GetType().Namespace + ".raps_kontrahent_konta.rdlc"
        }; } }
        public WdrKontrahent(Form okno, SytaVo.SQL.Typy.DDane kontrahent,Tabele tabele) : base(okno) 
        {
            // Starts with an empty typed DataSet that PrepareRaport fills with Merge calls.
            DataSet = new ds_kontrahent();
            Kontrahent = kontrahent;
            _tabele = tabele;
        }
        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                // Result tables are taken by position (0 naglowek, 1 adresy, 2 kontakty, 3
                // atrybuty, 4 konta), so the query's result order must match these indexes;
                // MissingSchemaAction.Ignore drops any column the typed table lacks.
                DataSet raport = SytaVo.SQL.Kontrahent.rKontrahent(App.SQLConnection,Kontrahent);
                ((ds_kontrahent)DataSet).naglowek.Merge(raport.Tables[0], false, MissingSchemaAction.Ignore);
                ((ds_kontrahent)DataSet).atrybuty.Merge(raport.Tables[3], false, MissingSchemaAction.Ignore);
                // Example: with Tabele.Kontakty only kontakty is copied here, and adresy and konta
                // stay empty.
                if (_tabele == Tabele.Wszystkie || _tabele == Tabele.Adresy)
                    ((ds_kontrahent)DataSet).adresy.Merge(raport.Tables[1], false, MissingSchemaAction.Ignore);
                if (_tabele == Tabele.Wszystkie || _tabele == Tabele.Kontakty)
                    ((ds_kontrahent)DataSet).kontakty.Merge(raport.Tables[2], false, MissingSchemaAction.Ignore);
                if (_tabele == Tabele.Wszystkie || _tabele == Tabele.Konta)
                    ((ds_kontrahent)DataSet).konta.Merge(raport.Tables[4], false, MissingSchemaAction.Ignore);
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                // Returning here skips base.PrepareRaport, so a failed load does not carry on with
                // the report.
                return;
            }
            base.PrepareRaport();
        }
    }
}
