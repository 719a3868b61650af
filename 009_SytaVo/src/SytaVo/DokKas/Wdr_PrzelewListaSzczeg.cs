/*
 * Builds a detailed transfer-list report from the transfers passed to the constructor, using a
 * report definition file named after this class's namespace. PrepareRaport asks the user whether
 * to show grouped items, loads the matching rows into a fresh ds_dokkas, and calls the base
 * preparation only when loading succeeds. IsReadyToShow reports readiness only if the user did not
 * cancel that prompt.
 */
using System;

namespace SytaVo.DokKas
{
    /// <summary>
    /// Lista przelewów wybranych
    /// </summary>
    public class Wdr_PrzelewListaSzczeg : eBiznesRaport
    {
        private SytaVo.SQL.Typy.DDane _przelewy;
        /// <summary>
        /// Set only once the user answers Yes or No, so a Cancel keeps IsReadyToShow false.
        /// </summary>
        private bool _isReadyToShown = false;

        /// <summary>
        /// Nazwa raportu
        /// </summary>
        public override string Nazwa
        {
            get { return "Lista przelewów szczegółowa"; }
        }

        /// <summary>
        /// Wersja (lub rodzaj) raportu
        /// </summary>
        public override string Wersja
        {
            get { return "0"; }
        }

        /// <summary>
        /// Nazwa pliku z definicją wydruku
        /// </summary>
        public override string Raport
        {
            // For example, in namespace SytaVo.DokKas this yields
            // "SytaVo.DokKas.rap_przelew_lista_szczeg.rdlc".
            get { return this.GetType().Namespace+".rap_przelew_lista_szczeg.rdlc"; }
        }
        
        /// <param name="okno">Formularz macierzysty aplikacji</param>
        public Wdr_PrzelewListaSzczeg(System.Windows.Forms.Form okno, SytaVo.SQL.Typy.DDane przelewy):base(okno)
        {
            _przelewy = przelewy;
        }

        /// <summary>
        /// Przygotowanie danych do wydruku
        /// </summary>
        public override void PrepareRaport()
        {
            ds_dokkas t = new ds_dokkas();
            // Assigned before the prompt, so after Cancel the report still holds an empty
            // ds_dokkas.
            this.DataSet = t;
            try
            {
                bool isGrup = false;
                System.Windows.Forms.DialogResult d = System.Windows.Forms.MessageBox.Show(_okno, "Czy pokazać pozycje zgrupowane ?", this.Nazwa, System.Windows.Forms.MessageBoxButtons.YesNoCancel, System.Windows.Forms.MessageBoxIcon.Question);
                // Cancel leaves before the flag is set and before base.PrepareRaport runs.
                if (d == System.Windows.Forms.DialogResult.Cancel)
                    return;

                _isReadyToShown = true;

                // Yes loads grouped items, No loads them ungrouped.
                isGrup = d == System.Windows.Forms.DialogResult.Yes;

                _okno.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                System.Data.DataTable d1 = SytaVo.SQL.Przelew.rPrzelewLista(App.SQLConnection, _przelewy, isGrup);
                (this.DataSet as ds_dokkas).przelew_lista.Merge(d1, false, System.Data.MissingSchemaAction.Ignore);
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                
            }
            catch (Exception ex)
            {
                // The wait cursor is reset here because a thrown exception skips the reset after
                // the merge.
                _okno.Cursor = System.Windows.Forms.Cursors.Default;
                System.Windows.Forms.MessageBox.Show(_okno, "Wystąpił nieoczekiwany błąd podczas generowania raportu !\n[" + ex.Message + "]", this.Nazwa, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return;
            }
            // Reached only after the data has loaded without an exception.
            base.PrepareRaport();
        }

        /// <summary>
        /// Sprawdza czy można pokazać wynik
        /// </summary>
        public override bool IsReadyToShow()
        {
            return base.IsReadyToShow() && _isReadyToShown;
        }
        
    }
}
