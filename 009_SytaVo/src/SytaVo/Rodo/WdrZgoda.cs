/*
 * Prints a person's consents. The constructor keeps the three ids, and PrepareRaport loads the
 * purposes for them into the report's DataSet before the base prepares the report.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Rodo
{
    /// <summary>
    /// The consents of a person (a contractor or its contact) to the processing of personal data, with their purposes (pSysRodoCel_lst); printed from the contractors list.
    /// </summary>
    public class WdrZgoda : eBiznesRaport
    {
        private readonly long _pracownik_id, _kontrahent_id, _kontakt_id;

        public override string Nazwa { get { return "Zgody na przetwarzanie danych osobowych"; } }
        public override string Raport { get { return GetType().Namespace + ".rap_rodo_zgoda.rdlc"; } }
        public override string Wersja { get { return "1"; } }

        public WdrZgoda(Form okno, long pracownik_id, long kontrahent_id, long kontakt_id)
            : base(okno)
        {
            _pracownik_id = pracownik_id;
            _kontrahent_id = kontrahent_id;
            _kontakt_id = kontakt_id;
            DataSet = new DataSet();
        }

        public override void PrepareRaport()
        {
            try
            {
                _okno.Cursor = Cursors.WaitCursor;
                DataSet.Tables.Clear();
                // A copy is added because a DataTable that already belongs to one DataSet cannot
                // be added to another. Clearing first drops the previous run's table, so the set
                // holds only this load.
                DataSet.Tables.Add(SytaVo.SQL.Sys.SysRodoCel.pSysRodoCel_lst(App.SQLConnection, null, 0, _pracownik_id, _kontrahent_id, _kontakt_id).Copy());
                _okno.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // On failure the cursor is reset and the error shown. The return skips
                // base.PrepareRaport, so no report is prepared.
                _okno.Cursor = Cursors.Default;
                App.OnError(_okno, "generowania raportu", ex);
                return;
            }
            base.PrepareRaport();
        }
    }
}
