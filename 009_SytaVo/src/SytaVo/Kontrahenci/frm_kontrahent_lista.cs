/*
 * Supplies the kontrahent list form's toolbar actions (Add, Edit, Delete, Preview, Print, Files,
 * Notes, Export, Alokacja). Each action property returns an EventHandler chosen by which grid has
 * focus (ActiveControl) and by how many rows are selected in that grid and in the main grid
 * dtg_lista; when nothing fits, it returns null or the base handler. The position grids (adres,
 * kontakt, crm, bank, cennik, zgoda, dokopis) work on the single kontrahent selected in dtg_lista,
 * and dtg_kontakt_zgoda works on the single row selected in dtg_kontakt. Edits open child forms,
 * keep this form disabled until the child closes, and reload a grid when the child closes with
 * DialogResult.OK. Deletes ask for confirmation, call a stored-procedure wrapper inside a
 * SqlTransaction on App.SQLConnection, and commit or roll back according to the returned res code.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using miroTra.Classes;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// Formatka wyboru kontrahenta
    /// </summary>
    public partial class frm_kontrahent_lista : FormList, SysRunInterface, ISysRunEdiFolder, IObiektAtr
    {
        /// <summary>
        /// Reakcja na wciśnięcie przycisku "Odśwież": ponowne wczytanie całej listy
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            // Passes 0 as the row id, while the edit and delete paths below pass the id of the row
            // they just changed.
            get { return delegate { dtg_lista_load(0); }; }
        }

        /// <summary>
        /// Reakcja na wciśnięcie przycisku "Dodaj" w zależności od zaznaczonego grida: nowa pozycja tego
        /// grida (jego edytor bez wiersza), w innym razie nowy kontrahent; gridy pozycji kontrahenta
        /// wymagają zaznaczenia jednego kontrahenta
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                // Read once, when the property is read, and captured by the delegates below. One
                // selected row gives its id, for example 42; no selection or a multi-selection
                // gives 0, which turns off every position-grid branch that follows.
                long kontrahent_id = dtg_lista.SelectedRows.Count == 1 ? (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value : 0;
                // Checked before the kontrahent test because consent rows of a contact depend on
                // the selection in dtg_kontakt, not in dtg_lista. If that grid does not have
                // exactly one selected row, no handler is returned.
                if (ActiveControl == dtg_kontakt_zgoda)
                    return dtg_kontakt.SelectedRows.Count == 1 ? delegate { dtg_kontakt_zgoda_edit(null, (long)dtg_kontakt.SelectedRows[0].Cells[dtg_kontakt_kontakt_id.Index].Value); } : (EventHandler)null;
                // A new position row needs a parent kontrahent. With kontrahent_id 0, focus on any
                // of these grids falls through to the checks below, and those return null for a
                // grid.
                if (kontrahent_id > 0)
                {
                    if (ActiveControl == dtg_adres) return delegate { dtg_adres_edit(null, kontrahent_id); };
                    if (ActiveControl == dtg_kontakt) return delegate { EdytujKontakt(null); };
                    // A null row together with crm_id_nad 0 opens the CRM editor for a new
                    // top-level entry.
                    if (ActiveControl == dtg_crm) return delegate { EdytujCRM(null, 0); };
                    if (ActiveControl == dtg_bank) return delegate { dtg_bank_edit(null, kontrahent_id); };
                    if (ActiveControl == dtg_cennik) return delegate { dtg_cennik_edit(null, kontrahent_id); };
                    if (ActiveControl == dtg_zgoda) return delegate { dtg_zgoda_edit(null, kontrahent_id); };
                    // The symbol is read when the handler runs. Appending "" turns a null cell
                    // value into an empty string instead of throwing.
                    if (ActiveControl == dtg_dokopis) return delegate { dtg_dokopis_edit(null, kontrahent_id, dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value + ""); };
                }
                // A new kontrahent is offered when dtg_lista has focus or when the focus is not on
                // any grid. Focus on dtg_atrybuty, dtg_analiza_dok, or on a position grid while
                // kontrahent_id is 0 leads to null, so Add does nothing there.
                if (ActiveControl == dtg_lista || !(ActiveControl is DataGridView))
                    return delegate { EdytujKontrahent(null); };
                // Reached when a grid other than dtg_lista has focus and none of the branches
                // above matched.
                return null;
            }
        }

        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Edytuj" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                // The else-if chain is keyed only on the focused grid. If that grid lacks exactly
                // one selected row, control skips the final kontrahent branch and ends at
                // base.EditItemClick.
                if (this.ActiveControl == dtg_adres)
                {
                    if (dtg_adres.SelectedRows.Count == 1)
                    {
                        // The parent kontrahent id comes from the row selected in dtg_lista when
                        // the handler runs, not from the address row.
                        return delegate { dtg_adres_edit(dtg_adres.SelectedRows[0], (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value); };
                    }
                }
                else if (this.ActiveControl == dtg_kontakt)
                {
                    if (dtg_kontakt.SelectedRows.Count == 1)
                    {
                        return delegate { EdytujKontakt(dtg_kontakt.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_crm)
                {
                    if (dtg_crm.SelectedRows.Count == 1)
                    {
                        return delegate { EdytujCRM(dtg_crm.SelectedRows[0], 0); };
                    }
                }
                else if (this.ActiveControl == dtg_atrybuty)
                {
                    if (dtg_atrybuty.SelectedRows.Count == 1)
                    {
                        // Editing of atrybuty rows is offered here, although AddItemClick has no
                        // branch for dtg_atrybuty.
                        return delegate { EdytujAtrybut(dtg_atrybuty.SelectedRows[0]); };
                    }

                }

                else if (this.ActiveControl == dtg_dokopis)
                {
                    if (dtg_dokopis.SelectedRows.Count == 1)
                    {
                        // The row is passed together with 0 and an empty symbol, while
                        // AddItemClick passes null with the kontrahent id and symbol. The editor
                        // therefore receives either a row or a parent, not both.
                        return delegate { dtg_dokopis_edit(dtg_dokopis.SelectedRows[0], 0, ""); };
                    }
                }
                else if (this.ActiveControl == dtg_bank)
                {
                    // Both the edit and the delete of a bank row require exactly one selected row
                    // whose dtg_bank_kontrahnet_bank_id is non-zero. The kontrahent id is then
                    // read from the bank row itself rather than from dtg_lista.
                    if (dtg_bank.SelectedRows.Count == 1 && ((long)dtg_bank.SelectedRows[0].Cells[dtg_bank_kontrahnet_bank_id.Index].Value) != 0)
                    {
                        return delegate { dtg_bank_edit(dtg_bank.SelectedRows[0], (long)dtg_bank.SelectedRows[0].Cells[dtg_bank_kontrahent_id.Index].Value); };
                    }
                }
                else if (this.ActiveControl == dtg_cennik)
                {
                    if (dtg_cennik.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_cennik_edit(dtg_cennik.SelectedRows[0], (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value); };
                    }
                }
                else if (this.ActiveControl == dtg_zgoda)
                {
                    if (dtg_zgoda.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_zgoda_edit(dtg_zgoda.SelectedRows[0], (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value); };
                    }
                }
                else if (this.ActiveControl == dtg_kontakt_zgoda)
                {
                    if (dtg_kontakt_zgoda.SelectedRows.Count == 1)
                    {
                        // The parent is the contact selected in dtg_kontakt, mirroring
                        // AddItemClick for this grid.
                        return delegate { dtg_kontakt_zgoda_edit(dtg_kontakt_zgoda.SelectedRows[0], (long)dtg_kontakt.SelectedRows[0].Cells[this.dtg_kontakt_kontakt_id.Index].Value); };
                    }
                }

                else if (this.ActiveControl != dtg_analiza_dok && dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate { EdytujKontrahent((DataGridViewRow)dtg_lista.SelectedRows[0]); };
                }

                // Also the result when a tested grid has focus but does not have exactly one
                // selected row.
                return base.EditItemClick;
            }

        }
        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Usuń" w zależności od zaznaczeneg grida
        /// </summary>

        public override EventHandler DellItemClick
        {
            get
            {

                // Mirrors EditItemClick grid by grid. Unlike Edit, this chain ends with null
                // instead of a base handler, and it has no branch for dtg_kontakt_zgoda's parent
                // check because the consent row alone identifies what to delete.
                if (this.ActiveControl == dtg_adres)
                {
                    if (dtg_adres.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_adres_dell(dtg_adres.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_kontakt)
                {
                    if (dtg_kontakt.SelectedRows.Count == 1)
                    {
                        return delegate { UsunKontakt(dtg_kontakt.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_kontakt_zgoda)
                {
                    if (dtg_kontakt_zgoda.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_kontakt_zgoda_dell(dtg_kontakt_zgoda.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_crm)
                {
                    if (dtg_crm.SelectedRows.Count == 1)
                    {
                        return delegate { UsunCRM(dtg_crm.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_atrybuty)
                {
                    if (dtg_atrybuty.SelectedRows.Count == 1)
                    {
                        return delegate { UsunAtrybut(dtg_atrybuty.SelectedRows[0]); };
                    }

                }
                else if (this.ActiveControl == dtg_dokopis)
                {
                    if (dtg_dokopis.SelectedRows.Count == 1)
                    {
                       return delegate { dtg_dokopis_dell(dtg_dokopis.SelectedRows[0]);  };
                    }
                }
                else if (this.ActiveControl == dtg_bank)
                {
                    // Same guard as in EditItemClick: a bank row whose bank id is 0 cannot be
                    // deleted from here.
                    if (dtg_bank.SelectedRows.Count == 1 && ((long)dtg_bank.SelectedRows[0].Cells[dtg_bank_kontrahnet_bank_id.Index].Value) != 0)
                    {
                       return delegate { dtg_bank_dell(dtg_bank.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_cennik)
                {
                    if (dtg_cennik.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_cennik_dell(dtg_cennik.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl == dtg_zgoda)
                {
                    if (dtg_zgoda.SelectedRows.Count == 1)
                    {
                        return delegate { dtg_zgoda_dell(dtg_zgoda.SelectedRows[0]); };
                    }
                }
                else if (this.ActiveControl != dtg_analiza_dok && dtg_lista.SelectedRows.Count == 1)
                {
                    // Works on the main row when focus is anywhere except the grids tested above
                    // and dtg_analiza_dok.
                    return delegate { UsunKontrahent((DataGridViewRow)dtg_lista.SelectedRows[0]); };
                }
                // No base fallback, so Delete has no handler when nothing above matched.
                return null;
            }
        }
        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Podgląd" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler PreViewItemClick
        {
            get
            {

                // Preview is only handled for the document-analysis grid; every other focus is
                // left to the base class.
                if (this.ActiveControl == dtg_analiza_dok)
                {
                    // The main window is asked first whether a preview form exists for
                    // Obiekt.zamowienie, and the selected row's dtg_analiza_dok_dokspr_id is then
                    // passed to that form.
                    if (dtg_analiza_dok.SelectedRows.Count == 1 && App.OknoGlowne.IsSupportedPreviewForm(Obiekt.zamowienie))
                    {
                        return delegate { App.OknoGlowne.ShowSupportedPreviewForm(Obiekt.zamowienie,
                            (long)dtg_analiza_dok.SelectedRows[0].Cells[dtg_analiza_dok_dokspr_id.Index].Value); };
                    }
                }
                // Also returned when dtg_analiza_dok has focus but the selection or the preview
                // support check fails.
                return base.PreViewItemClick;
            }
        }


        /// <summary>
        /// Builds the print set for the focused grid. Each branch gathers ids into DDane or
        /// ds_koperta when the handler runs and passes an array of RaportBase reports to Drukuj.
        /// When no branch applies, base.PrintItemClick is returned.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (this.ActiveControl == dtg_zgoda)
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            // The three RODO reports are given the kontrahent id in their third
                            // argument. An id cell that does not hold a long gives 0 instead of an
                            // invalid cast.
                            SytaVo.Rodo.WdrZgoda zgody = new SytaVo.Rodo.WdrZgoda(this, 0,
                                dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value : 0,
                                0);
                            SytaVo.Rodo.WdrPrawo prawo = new SytaVo.Rodo.WdrPrawo(this);
                            SytaVo.Rodo.WdrWycofanie wycofanie = new SytaVo.Rodo.WdrWycofanie(this, 0,
                                dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value is long ? (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value : 0,
                                0);
                            Drukuj(sender, e, new RaportBase[] { zgody, prawo, wycofanie } );

                        };
                    }
                }
                else if (this.ActiveControl == dtg_kontakt_zgoda)
                {
                    if (dtg_kontakt.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            // Same report trio as for dtg_zgoda, but the id moves to the fourth
                            // argument and is taken from the contact selected in dtg_kontakt.
                            SytaVo.Rodo.WdrZgoda zgody = new SytaVo.Rodo.WdrZgoda(this, 0, 0,
                              dtg_kontakt.SelectedRows[0].Cells[this.dtg_kontakt_kontakt_id.Index].Value is long ? (long)dtg_kontakt.SelectedRows[0].Cells[this.dtg_kontakt_kontakt_id.Index].Value : 0);
                            SytaVo.Rodo.WdrPrawo prawo = new SytaVo.Rodo.WdrPrawo(this);
                            SytaVo.Rodo.WdrWycofanie wycofanie = new SytaVo.Rodo.WdrWycofanie(this, 0, 0,
                                dtg_kontakt.SelectedRows[0].Cells[this.dtg_kontakt_kontakt_id.Index].Value is long ? (long)dtg_kontakt.SelectedRows[0].Cells[this.dtg_kontakt_kontakt_id.Index].Value : 0);
                            Drukuj(sender, e, new RaportBase[] { zgody, prawo, wycofanie });

                        };
                    }
                }

                else if (this.ActiveControl == dtg_adres)
                {
                    if (dtg_adres.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            // The envelope is added only when exactly one kontrahent is selected,
                            // because it takes the name from dtg_lista and the address from the
                            // selected address row.
                            List<RaportBase> list = new List<RaportBase>();
                            ds_koperta koperty;
                            if (dtg_lista.SelectedRows.Count == 1)
                            {
                              koperty = new ds_koperta();
                              // The envelope row is built from the kontrahent id, two empty
                              // strings, the name, then postal code and town joined by one space,
                              // then the street address. For example, kodpoczt "11-111" and poczta
                              // "Town" give "11-111 Town". ToString is called on each of these
                              // cells, so null values are not expected.
                              koperty.koperta.AddkopertaRow(
                                 (long)dtg_lista.SelectedRows[0].Cells[this.dtg_lista_kontrahent_id.Index].Value,
                                 "", "", dtg_lista.SelectedRows[0].Cells[this.dtg_lista_nazwa.Index].Value.ToString(),
                                 dtg_adres.SelectedRows[0].Cells[this.dtg_adres_kodpoczt.Index].Value.ToString() + " " +
                                 dtg_adres.SelectedRows[0].Cells[this.dtg_adres_poczta.Index].Value.ToString(),
                                 dtg_adres.SelectedRows[0].Cells[this.dtg_adres_adres.Index].Value.ToString());
                              list.Add(new WdrKoperta(this, koperty, ""));
                            }

                            // Collects the kontrahent id of every selected address row. The
                            // condition above only checks that a single address row is selected,
                            // and this loop reads the rows again when the handler runs.
                            DDane kontrahenci = new DDane();
                            foreach (DataGridViewRow row in dtg_adres.Rows)
                            {
                                if (row.Selected)
                                {
                                    kontrahenci.Add((long)row.Cells[this.dtg_adres_kontrahent_id.Index].Value);
                                }
                            }
                            list.Add(new SytaVo.Kontrahenci.WdrKontrahent(this, kontrahenci,
                                SytaVo.Kontrahenci.WdrKontrahent.Tabele.Adresy));
                            Drukuj(sender, e, list.ToArray());
                        };
                    }
                }

                else if (this.ActiveControl == dtg_kontakt)
                {
                    // The gate is on dtg_lista, not dtg_kontakt. The report is built for every
                    // selected kontrahent, with the contact table.
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            DDane kontrahenci = new DDane();
                            foreach (DataGridViewRow row in dtg_lista.Rows)
                            {
                                if (row.Selected)
                                {
                                    kontrahenci.Add((long)row.Cells[this.dtg_lista_kontrahent_id.Index].Value);
                                }
                            }
                            List<RaportBase> list = new List<RaportBase>();
                            list.Add(new SytaVo.Kontrahenci.WdrKontrahent(this, kontrahenci,
                                SytaVo.Kontrahenci.WdrKontrahent.Tabele.Kontakty));
                            Drukuj(sender, e, list.ToArray());
                        };
                    }
                }

                else if (this.ActiveControl == dtg_bank)
                {
                    if (dtg_bank.SelectedRows.Count == 1)
                    {
                        return delegate(object sender, EventArgs e)
                        {
                            DDane kontrahenci = new DDane();
                            // The ids are read from dtg_bank's own kontrahent column, so each
                            // selected bank row adds its owner's id.
                            foreach (DataGridViewRow row in dtg_bank.Rows)
                            {
                                if (row.Selected)
                                {
                                    kontrahenci.Add((long)row.Cells[this.dtg_bank_kontrahent_id.Index].Value);
                                }
                            }
                            List<RaportBase> list = new List<RaportBase>();
                            list.Add(new SytaVo.Kontrahenci.WdrKontrahent(this, kontrahenci,
                                SytaVo.Kontrahenci.WdrKontrahent.Tabele.Konta));
                            // The account-check report is added unless the bl_konto_ok cell reads
                            // " - ". It is given only the first collected id,
                            // kontrahenci[0].Dane_id, and 0.
                            if (dtg_bank.SelectedRows[0].Cells[this.dtg_bank_bl_konto_ok.Index].Value.ToString() != " - ")
                            {
                                list.Add(new SytaVo.Kontrahenci.WdrKontrahentCheck(this, kontrahenci[0].Dane_id, 0));
                            }
                            Drukuj(sender, e, list.ToArray());
                        };
                    }
                }

                else if (dtg_lista.SelectedRows.Count > 0)
                {
                    return delegate(object sender, EventArgs e)
                    {
                        DDane kontrahenci = new DDane();
                        ds_koperta koperty = new ds_koperta();
                        foreach (DataGridViewRow row in dtg_lista.Rows)
                        {
                            if (row.Selected)
                            {
                                kontrahenci.Add((long)row.Cells[this.dtg_lista_kontrahent_id.Index].Value);
                                koperty.koperta.AddkopertaRow((long)row.Cells[this.dtg_lista_kontrahent_id.Index].Value,
                                    "", "", row.Cells[this.dtg_lista_nazwa.Index].Value.ToString(),
                                    row.Cells[this.dtg_lista_kodpoczt.Index].Value.ToString() + " " +
                                    row.Cells[this.dtg_lista_poczta.Index].Value.ToString(),
                                    row.Cells[this.dtg_lista_adres.Index].Value.ToString());
                            }
                        }
                        List<RaportBase> list = new List<RaportBase>();
                        list.Add(new WdrKoperta(this, koperty, ""));
                        list.Add(new SytaVo.Kontrahenci.WdrKontrahent(this, kontrahenci,
                            SytaVo.Kontrahenci.WdrKontrahent.Tabele.Wszystkie));
                        Drukuj(sender, e, list.ToArray());

                    };
                }

                // Reached when the focused grid's own selection condition fails, or when nothing
                // in dtg_lista is selected.
                return base.PrintItemClick;
            }
        }
        /// <summary>
        /// Allocation is always advertised as available. Whether it can run depends on
        /// TopMenuAllokacjaItemClick below.
        /// </summary>
        public override bool CanAlokacja
        {
            get
            {
                return true;
            }
        }
        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Alokacja" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler TopMenuAllokacjaItemClick
        {
            get
            {
                // Allocation needs exactly one kontrahent. With zero or several selected, the base
                // handler is used.
                if (dtg_lista.SelectedRows.Count == 1)
                {
                    return delegate { ShowAlokacja((long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value); };
                }
                return base.TopMenuAllokacjaItemClick;
            }
        }

        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Eksportuj" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler TopMenuExportItemClick
        {
            get
            {

                // The whole grid is passed to the export under a fixed title. A selection is only
                // required for the action to be offered.
                if (dtg_lista.SelectedRows.Count > 0)
                {
                    return delegate { ExportGridToFile(dtg_lista, "Lista kontrahentów"); };
                }
                return base.TopMenuExportItemClick;

            }
        }

        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Pliki" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler TopMenuFilesItemClik
        {
            get
            {
                // CRM rows have their own file attachments under Obiekt.kontrahent_kontakt, keyed
                // by crm id. Any other focus attaches files to the selected kontrahent through the
                // overload without an Obiekt.
                if (this.ActiveControl == dtg_crm)
                {
                    if (dtg_crm.SelectedRows.Count == 1)
                    {
                        return delegate { ShowFiles(Obiekt.kontrahent_kontakt, App.OknoGlowne, this, (long)dtg_crm.SelectedRows[0].Cells[this.dtg_crm_crm_id.Index].Value); };
                    }
                }
                else
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        return delegate { ShowFiles(App.OknoGlowne, this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value); };
                    }
                }

                return base.TopMenuFilesItemClik;
            }
        }

        /// <summary>
        /// Edža reakji na wciśnięcie przycisku "Notatki" w zależności od zaznaczeneg grida
        /// </summary>
        public override EventHandler TopMenuNotesItemClik
        {
            get
            {
                // Notes are offered for the selected kontrahent unless the CRM grid has focus,
                // where the base handler applies.
                if (this.ActiveControl != dtg_crm)
                {
                    if (dtg_lista.SelectedRows.Count == 1)
                    {
                        return delegate { ShowNotes(App.OknoGlowne, this, (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value); };
                    }
                }
                return base.TopMenuNotesItemClik;
            }
        }

        #region --- METODY PRYWATNE ---

        /// <summary>
        /// Stores the chosen id for the caller and closes this form with DialogResult.OK. The row
        /// must hold a long in the kontrahent id column, or the cast throws before the form closes.
        /// </summary>
        private void wybierz(DataGridViewRow row)
        {
            _selected_kontrahent_id = (long)row.Cells[dtg_lista_kontrahent_id.Index].Value;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
        /// <summary>
        /// A null row means a new kontrahent (id 0). The edit form is shown as an MDI child with
        /// this form as owner. This form stays disabled until that child closes, and dtg_lista is
        /// reloaded only when the child closes with OK.
        /// </summary>
        private void EdytujKontrahent(DataGridViewRow row)
        {
            long kontrahent_id = 0;
            if (row != null)
            {
                kontrahent_id = (long)row.Cells[dtg_lista_kontrahent_id.Index].Value;
            }

            var oknoEdit = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_edit>(new frm_kontrahent_edit(0, kontrahent_id), this);
            // The handler always re-enables this form, whatever the dialog result. The IsDisposed
            // check stops a reload into a list form that has already been disposed.
            oknoEdit.FormClosed += (ss, ee) =>
            {
                Enabled = true;
                if (!IsDisposed && oknoEdit != null && oknoEdit.DialogResult == System.Windows.Forms.DialogResult.OK)
                {
                    // The id reported by the edit form is passed, so a newly created kontrahent
                    // also gets a non-zero id here.
                    dtg_lista_load(oknoEdit.Kontrahent_id);
                }
            };
            // Disabled only after the child has been shown and the handler attached, so closing
            // the child always finds a handler that undoes this.
            this.Enabled = false;
        }

        /// <summary>
        /// Deletes one kontrahent through pKontrahent_del inside a transaction, passing its id and
        /// symbol along with the current user's id and name. res and wiadomosc come back by
        /// reference and decide between rollback and commit.
        /// </summary>
        private void UsunKontrahent(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć kontrahenta " + row.Cells[dtg_lista_nazwa.Index].Value + " ? ",
                      "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string wiadomosc = "";
                // Starts at -255, so if the procedure leaves res unchanged, the run is treated as
                // an unexpected failure and rolled back.
                short res = -255;
                SqlTransaction tran = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    SytaVo.SQL.Kontrahent.pKontrahent_del(
                                                    App.SQLConnection,
                                                    tran,

                                                    (long)row.Cells[dtg_lista_kontrahent_id.Index].Value,
                                                    (string)row.Cells[dtg_lista_symbol.Index].Value,
                                                    PS_Usr.UsrId,
                                                    PS_Usr.Nazwa,
                                                    ref res,
                                                    ref wiadomosc
                                                    );
                    this.Cursor = Cursors.Default;

                    // The res thresholds split outcomes. At or below -255 is a generic error with
                    // no server text. From -254 to -100 is a handled error, where wiadomosc is
                    // shown if present. Above -100 is success. For example, res -150 with a
                    // message rolls back and shows that message; res 0 with a message commits and
                    // shows it as info.
                    if (res <= -255)
                    {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        // These early returns skip the reload at the end, so the list keeps its
                        // current rows after a rejected delete.
                        return;
                    }

                    if (res <= -100)
                    {
                        tran.Rollback();
                        if (String.IsNullOrEmpty(wiadomosc))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);

                        }
                        else
                        {
                            MessageBox.Show(this, wiadomosc, "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        }


                        return;
                    }

                    // Commit happens before any informational message is shown, so the delete is
                    // already final while the user reads it.
                    tran.Commit();

                    if (!String.IsNullOrEmpty(wiadomosc))
                    {
                        MessageBox.Show(this, wiadomosc, "Info", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    // If BeginTransaction itself threw, tran is still null. This inner catch
                    // swallows that, and any rollback failure, so that App.OnError still reports
                    // the original exception.
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                    App.OnError(this, "usuwania", ex);
                }

                // Runs after success and after an exception, but not after the early returns. The
                // deleted row's id is read from the grid row before the reload replaces it.
                dtg_lista_load((long)row.Cells[dtg_lista_kontrahent_id.Index].Value);

            }
        }

        /// <summary>
        /// Contacts belong to the single kontrahent selected in dtg_lista; with no or several
        /// selections, nothing opens. A null row opens the editor for a new contact (id 0).
        /// </summary>
        private void EdytujKontakt(DataGridViewRow row)
        {
            long kontrahent_id = 0;


            if (dtg_lista.SelectedRows.Count == 1)
            {
                kontrahent_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
            }
            else
            {
                return;
            }

            // The closing form is taken from the sender. A reload of dtg_kontakt with its
            // Kontakt_id happens only when this form is still alive and the editor returned OK.
            FormClosedEventHandler closeHandler = (ss, ee) =>
            {
                Enabled = true;
                frm_kontrahent_kontakt_edit kfo = ss as frm_kontrahent_kontakt_edit;
                if (!IsDisposed && kfo != null && kfo.DialogResult == System.Windows.Forms.DialogResult.OK)
                    dtg_kontakt_load(0, kfo.Kontakt_id);

            };
            long kontrahent_kontakt_id = 0;
            if (row != null)
            {
                kontrahent_kontakt_id = (long)row.Cells[dtg_kontakt_kontakt_id.Index].Value;
            }
            // Opened through this form's MDI parent cast to frm__okno_glowne, not through
            // App.OknoGlowne as the other editors are. The form must therefore be hosted as an MDI
            // child of that window.
            var kfoEdit = (this.MdiParent as frm__okno_glowne).Show_frm_kontrahent_kontakt_edit(kontrahent_kontakt_id, kontrahent_id);
            kfoEdit.FormClosed -= closeHandler;
            kfoEdit.FormClosed += closeHandler;
            this.Enabled = false;


        }
        /// <summary>
        /// Same confirm, transaction and res protocol as UsunKontrahent. It passes the contact id
        /// and contact text to pKontrahentKontakt_del and reloads dtg_kontakt instead of dtg_lista.
        /// </summary>
        private void UsunKontakt(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć kontakt " + row.Cells[dtg_kontakt_kontakt.Index].Value + " ? ",
                      "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string wiadomosc = "";
                short res = -255;
                SqlTransaction tran = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    SytaVo.SQL.KontrahentKontakt.pKontrahentKontakt_del(
                                                    App.SQLConnection,
                                                    tran,
                                    
                                                    (long)row.Cells[dtg_kontakt_kontakt_id.Index].Value,
                                                    (string)row.Cells[dtg_kontakt_kontakt.Index].Value,
                                                    PS_Usr.UsrId,
                                                    PS_Usr.Nazwa,
                                                    ref res,
                                                    ref wiadomosc
                                                    );
                    this.Cursor = Cursors.Default;

                    if (res <= -255)
                    {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kontaktu !", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        return;
                    }

                    if (res <= -100)
                    {
                        tran.Rollback();
                        if (String.IsNullOrEmpty(wiadomosc))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania kontaktu !", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);

                        }
                        else
                        {
                            MessageBox.Show(this, wiadomosc, "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        }


                        return;
                    }

                    tran.Commit();

                    if (!String.IsNullOrEmpty(wiadomosc))
                    {
                        MessageBox.Show(this, wiadomosc, "Info", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                    App.OnError(this, "usuwania kontaktu", ex);
                }

                // The reload keys on the deleted contact's id, read from the row that is still in
                // hand.
                dtg_kontakt_load(0, (long)row.Cells[dtg_kontakt_kontakt_id.Index].Value);

            }
        }

        /// <summary>
        /// kontrahent_kontakt_id is filled from dtg_lista_kontrahent_id and passed together with
        /// the kontrahent symbol. crm_id_nad is forwarded unchanged; every caller in this file
        /// passes 0. A null row means a new CRM entry.
        /// </summary>
        private void EdytujCRM(DataGridViewRow row, long crm_id_nad)
        {
            long kontrahent_kontakt_id = 0;
            string kontrahent = "";


            if (dtg_lista.SelectedRows.Count == 1)
            {
                kontrahent_kontakt_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_kontrahent_id.Index].Value;
                kontrahent = dtg_lista.SelectedRows[0].Cells[dtg_lista_symbol.Index].Value.ToString();
            }
            else
            {
                return;
            }

            FormClosedEventHandler closeHandler = (ss, ee) =>
            {
                Enabled = true;
                frm_kontrahent_crm_edit fce = ss as frm_kontrahent_crm_edit;
                if (!IsDisposed && fce != null && fce.DialogResult == System.Windows.Forms.DialogResult.OK)
                    dtg_crm_load(0, fce.CRM_id);

            };
            long crm_id = 0;
            if (row != null)
            {
                crm_id = (long)row.Cells[dtg_crm_crm_id.Index].Value;
            }
            // Unlike EdytujKontrahent, no owner form is passed here, and this form is disabled
            // after the editor opens.
            var cfoEdit = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_crm_edit>(
                new frm_kontrahent_crm_edit(kontrahent_kontakt_id, kontrahent, crm_id_nad, crm_id));
            cfoEdit.FormClosed -= closeHandler;
            cfoEdit.FormClosed += closeHandler;
            this.Enabled = false;


        }
        /// <summary>
        /// Same confirm, transaction and res handling as the other deletes. pKontrahentCRM_del
        /// receives only the CRM id, without user data. The confirmation text shows the crm id
        /// cell.
        /// </summary>
        private void UsunCRM(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć kontakt " + row.Cells[dtg_crm_crm_id.Index].Value + " ? ",
                      "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                string wiadomosc = "";
                short res = -255;
                SqlTransaction tran = null;
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    tran = App.SQLConnection.BeginTransaction();
                    SytaVo.SQL.CRM.pKontrahentCRM_del(
                                                    App.SQLConnection,
                                                    tran,
                                    
                                                    (long)row.Cells[dtg_crm_crm_id.Index].Value,
                                                    ref res,
                                                    ref wiadomosc
                                                    );
                    this.Cursor = Cursors.Default;

                    if (res <= -255)
                    {
                        tran.Rollback();
                        MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                        return;
                    }

                    if (res <= -100)
                    {
                        tran.Rollback();
                        if (String.IsNullOrEmpty(wiadomosc))
                        {
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania !", "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);

                        }
                        else
                        {
                            MessageBox.Show(this, wiadomosc, "Błąd", MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                        }


                        return;
                    }

                    tran.Commit();

                    if (!String.IsNullOrEmpty(wiadomosc))
                    {
                        MessageBox.Show(this, wiadomosc, "Info", MessageBoxButtons.OK,
                                    MessageBoxIcon.Information);

                    }
                }
                catch (Exception ex)
                {
                    this.Cursor = Cursors.Default;
                    try
                    {
                        tran.Rollback();
                    }
                    catch
                    {
                    }
                    App.OnError(this, "usuwania", ex);
                }

                // After a successful delete or an exception, dtg_crm is reloaded with the id of
                // the row just removed.
                dtg_crm_load(0, (long)row.Cells[dtg_crm_crm_id.Index].Value);

            }
        }

        #endregion
    }


}
