/*
 * Edits the third parties of a sales document in a read-only grid bound to a BindingList. New
 * parties come from an empty record or a contractor, and the edit dialog decides whether they are
 * kept. Grid events and list changes are passed on to the host window. GetList turns the current
 * list into the Podmiot3 elements of the document's XML parameters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using P3 = SytaVo.SQL.DokSpr.ParametryXML;

namespace SytaVo.Controls
{
    /// <summary>
    /// Podmioty trzecie dokumentu sprzedaży (Podmiot3 faktury KSeF): lista z dodaniem, edycją
    /// (frm_dok_spr_podmiot_edit) i usunięciem; zapisywane z dokumentem przez GetList.
    /// </summary>
    public class PanDokSprPodmiotLista : UserControl
    {
        /// <summary>
        /// The grid is read-only, so parties change only through the edit dialog. Its columns are
        /// bound by property name to DokSprPodmiot.
        /// </summary>
        private readonly DataGridView dtg_lista = new DataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false };
        /// <summary>
        /// The setter replaces this whole list, and the grid and the ListChanged subscription
        /// always follow the current instance.
        /// </summary>
        private BindingList<DokSprPodmiot> _podmioty = new BindingList<DokSprPodmiot>();

        public event ListChangedEventHandler ListChanged;
        public event EventHandler ListaEnter;
        public event EventHandler ListaSelectionChanged;
        public event MouseEventHandler ListaMouseClick;
        public event DataGridViewCellEventHandler ListaCellDoubleClick;

        public PanDokSprPodmiotLista()
        {
            Size = new System.Drawing.Size(500, 120);
            dtg_lista.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Nazwa", HeaderText = "Nazwa", AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill });
            dtg_lista.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FormatedIdentyfikator", HeaderText = "Identyfikator" });
            dtg_lista.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "FormatedRola", HeaderText = "Rola" });
            // The grid's own events are re-raised with the grid as sender, so the host can react
            // without touching the private grid.
            dtg_lista.Enter += (s, e) => ListaEnter?.Invoke(s, e);
            dtg_lista.SelectionChanged += (s, e) => ListaSelectionChanged?.Invoke(s, e);
            dtg_lista.MouseClick += (s, e) => ListaMouseClick?.Invoke(s, e);
            dtg_lista.CellDoubleClick += (s, e) => ListaCellDoubleClick?.Invoke(s, e);
            Controls.Add(dtg_lista);
            // Running the setter with null binds an empty list and subscribes to it, so the grid
            // never has a null data source.
            Podmiots = null;
        }

        /// <summary>
        /// Podmioty dokumentu; null czyści listę.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public List<DokSprPodmiot> Podmiots
        {
            // The getter returns a new list, and changing it has no effect until it is assigned
            // back.
            get { return _podmioty.ToList(); }
            set
            {
                // Unsubscribing from the old list stops it raising ListChanged here after it is
                // replaced. On the first call nothing is subscribed yet, and the removal does
                // nothing.
                _podmioty.ListChanged -= podmioty_ListChanged;
                _podmioty = new BindingList<DokSprPodmiot>(value ?? new List<DokSprPodmiot>());
                _podmioty.ListChanged += podmioty_ListChanged;
                dtg_lista.DataSource = _podmioty;
            }
        }

        [Browsable(false)]
        public DokSprPodmiot SelectedPodmiot
        {
            // With no current row, as with an empty list, this gives null.
            get { return dtg_lista.CurrentRow?.DataBoundItem as DokSprPodmiot; }
        }

        private void podmioty_ListChanged(object sender, ListChangedEventArgs e)
        {
            // Adds, removes and resets are reported with this control as the sender.
            ListChanged?.Invoke(this, e);
        }

        /// <summary>
        /// Nowy podmiot, dodany po zatwierdzeniu okna edycji.
        /// </summary>
        public void PodmiotAdd()
        {
            DokSprPodmiot p = new DokSprPodmiot();
            // Cancelling the dialog drops the new record, so nothing is added.
            if (PodmiotEdit(p))
                _podmioty.Add(p);
        }

        /// <summary>
        /// Podmiot z kontrahenta w danej roli; z czy_edycja najpierw otwiera okno edycji.
        /// </summary>
        public void PodmiotAdd(Classes.Kontrahent kontrahent, int rola, bool czy_edycja)
        {
            // AdresL2 joins postcode and town with a space and trims it, so an empty postcode
            // leaves only the town and both empty give "".
            DokSprPodmiot p = new DokSprPodmiot
            {
                Kontrahent_id = kontrahent.Kontrahent_id, Nazwa = kontrahent.Nazwa, NIP = kontrahent.Nip, IDWew = kontrahent.IdWew,
                NrEORI = kontrahent.NrEori, NrKlienta = kontrahent.NrKlienta, KodKraju = kontrahent.Kraj, Rola = rola,
                Adres_KodKraju = kontrahent.Kraj, Adres_AdresL1 = kontrahent.Adres, Adres_AdresL2 = (kontrahent.Kodpoczt + " " + kontrahent.Poczta).Trim(),
                Telefon1 = kontrahent.Kontel, Email1 = kontrahent.Konemail
            };
            // Without czy_edycja the party is added straight away; with it, only after OK.
            if (!czy_edycja || PodmiotEdit(p))
                _podmioty.Add(p);
        }

        public bool PodmiotEdit(DokSprPodmiot podmiot)
        {
            using (DokSpr.frm_dok_spr_podmiot_edit okno = new DokSpr.frm_dok_spr_podmiot_edit(podmiot))
            {
                // The dialog is owned by the form that holds this control and is disposed on every
                // path.
                if (okno.ShowDialog(FindForm()) != DialogResult.OK)
                    return false;
            }
            // Repaints the rows so values changed on the record in the dialog are shown.
            dtg_lista.Refresh();
            return true;
        }

        public void PodmiotDell(DokSprPodmiot podmiot)
        {
            // A party not in the list is ignored. A removal raises ListChanged through
            // podmioty_ListChanged.
            _podmioty.Remove(podmiot);
        }

        /// <summary>
        /// Zmiana nabywcy dokumentu: podmioty zostają, nabywca przechodzi bez zmian.
        /// </summary>
        public Classes.Kontrahent MainDocKontrahentChanged(Form forma, Classes.Kontrahent kontrahent)
        {
            // The list is not touched.
            return kontrahent;
        }

        /// <summary>
        /// Podmioty w postaci elementów Podmiot3 parametrów XML dokumentu, numerowane od 1.
        /// </summary>
        public P3.TKsefFakturaPodmiot3[] GetList()
        {
            // Index follows list order, so the first party gets 1. AdresKoresp stays null when its
            // first line is empty, while the other nested objects are always created, even with
            // empty values.
            return _podmioty.Select((p, i) => new P3.TKsefFakturaPodmiot3
            {
                Index = i + 1, Kontrahent_id = p.Kontrahent_id, Rola = p.Rola, RolaInna = p.RolaInna, OpisRoli = p.OpisRoli,
                IdNabywcy = p.IDNabywcy, NrEORI = p.NrEORI, Udzial = p.Udzial, NrKlienta = p.NrKlienta,
                DaneIdentyfikacyjne = new P3.TKsefFakturaPodmiot3DaneIdentyfikacyjne { Nazwa = p.Nazwa, NIP = p.NIP, IDWew = p.IDWew, KodUE = p.KodUE, NrVatUE = p.NrVatUE, KodKraju = p.KodKraju, NrID = p.NrID },
                Adres = new P3.TKsefFakturaPodmiot3Adres { KodKraju = p.Adres_KodKraju, AdresL1 = p.Adres_AdresL1, AdresL2 = p.Adres_AdresL2, GLN = p.Adres_GLN },
                AdresKoresp = string.IsNullOrEmpty(p.AdresKoresp_AdresL1) ? null : new P3.TKsefFakturaPodmiot3Adres { KodKraju = p.AdresKoresp_KodKraju, AdresL1 = p.AdresKoresp_AdresL1, AdresL2 = p.AdresKoresp_AdresL2, GLN = p.AdresKoresp_GLN },
                DaneKontaktowe = new P3.TKsefFakturaPodmiot3DaneKontaktowe { Email = p.Email1, Telefon = p.Telefon1 }
            }).ToArray();
        }
    }
}
