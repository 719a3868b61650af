/*
 * Imports ledger documents from an XML file the user picks. The file is read twice: as a DataSet,
 * whose first table is shown in the grid, and as raw text, which is kept in _xml. Import passes
 * that text and the user id to pFinDokImp inside FormListaSiatka.Wykonaj, and the form closes only
 * when Wykonaj returns true.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The import of ledger documents (main menu): an XML file of documents is read and shown, and
    /// handed to the database's import procedure (pFinDokImp) in one transaction.
    /// </summary>
    public class frm_fin_dok_imp : FormList
    {
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();
        /// <summary>
        /// Stays null until a file has been read; while null, the import button does nothing.
        /// </summary>
        private string _xml;

        public frm_fin_dok_imp()
        {
            Text = "Import dokumentów księgowych";
            Width = 800;
            Height = 500;
            var przyciski = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            var plik = new Button { Text = "Plik...", AutoSize = true };
            var importuj = new Button { Text = "Importuj", AutoSize = true };
            plik.Click += delegate { Wczytaj(); };
            importuj.Click += delegate
            {
                // The object returned by Procedura.Wykonaj is disposed at once; only the error
                // code and message passed by ref are used.
                if (_xml != null && FormListaSiatka.Wykonaj(this, "importu", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                        Procedura.Wykonaj(App.SQLConnection, t, "pFinDokImp", ref blad, ref info, "@xml", _xml, "@usr_id", PS_Usr.UsrId).Dispose()))
                    Close();
            };
            przyciski.Controls.Add(plik);
            przyciski.Controls.Add(importuj);
            Controls.Add(dtg_lista);
            Controls.Add(przyciski);
        }

        private void Wczytaj()
        {
            using (var dlg = new OpenFileDialog { Filter = "XML (*.xml)|*.xml" })
            {
                if (dlg.ShowDialog(this) != DialogResult.OK) return;
                try
                {
                    var ds = new DataSet();
                    // ReadXml runs before the text is stored, so a file that fails to parse leaves
                    // the previous _xml and grid as they were.
                    ds.ReadXml(dlg.FileName);
                    _xml = File.ReadAllText(dlg.FileName);
                    // Only the first table is shown; a file that yields no tables empties the
                    // grid, but its text is still kept for import.
                    dtg_lista.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
                }
                catch (Exception ex)
                {
                    App.OnError(this, "odczytu pliku", ex);
                }
            }
        }
    }
}
