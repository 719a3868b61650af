/*
 * Shows a borderless picker listing documents for one counterparty and period, and returns the
 * rows the user picks as Pozycja entries. Nothing loads in the constructor: OnShown first fills
 * the period tree, then the grid. Changing the tree selection or the all-documents checkbox
 * reloads the grid. Enter, the OK button and a double-click all reach wybierz, which builds
 * _selectedDok, stamps each entry with the header id and closes with OK. _obiekt_nad decides which
 * stored procedure supplies the rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace SytaVo.DokBank
{
    public partial class frm_dok_select : SytaVo.Controls.FormList
    {
        #region Atrybuty

        /// <summary>
        /// dtg_lista_load compares this to DokBan: DokBan uses pDokBanDok_lst_add with _kasa_id,
        /// and any other value uses pDokKasDok_lst_add with _bank_id.
        /// </summary>
        private SytaVo.SQL.Obiekt _obiekt_nad;

        private Int64 _kontrahnet_id;
        private Int64 _okres_id;

        /// <summary>
        /// These flags filter the list procedure and, in wybierz, choose which *_id fields get the
        /// header id; if several are true, each gets the same id. _czy_dokkas reaches only the
        /// DokBan list and _czy_dokban only the other one.
        /// </summary>
        private bool _czy_dokspr;
        private bool _czy_dokzak;
        private bool _czy_dokzao;
        private bool _czy_dokzad;
        private bool _czy_dokkas;
        private bool _czy_dokban;

        private Int64 _kasa_id;
        private Int64 _bank_id;

        /// <summary>
        /// wybierz clears and refills an existing list rather than replacing it, so a reference
        /// taken from SelectedDok earlier sees the new contents.
        /// </summary>
        private List<Pozycja> _selectedDok;

        #endregion Atrybuty

        #region Propercje

        public List<Pozycja> SelectedDok
        {
            get
            {
                return _selectedDok;
            }
            set
            {
                _selectedDok = value;
            }
        }

        
        /// <summary>
        /// Built fresh on each read: null while no grid row is selected, so the OK button and Enter
        /// do nothing; otherwise a delegate that runs wybierz.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                if (dtg_lista.SelectedRows.Count > 0)
                    return delegate
                    {
                        wybierz();
                    };
                else
                    return null;
            }
        }

        #endregion Propercje

        #region Metody

        /// <summary>
        /// Clone copies only the schema, so dt holds just the selected rows, imported in
        /// SelectedRows order. The DataSource must be the BindingSource over a DataTable set by
        /// dtg_lista_load, otherwise the casts yield null.
        /// </summary>
        private void wybierz()
        {
            //wypełnienie tablicy poz zawierającej wybrane pozycje
            DataTable dt = ((dtg_lista.DataSource as BindingSource).DataSource as DataTable).Clone();

            foreach (DataGridViewRow dr in dtg_lista.SelectedRows)
            {
                dt.ImportRow((dr.DataBoundItem as DataRowView).Row);
            }

            if (_selectedDok != null)
                _selectedDok.Clear();
            else
                _selectedDok = new List<Pozycja>();

            // Parse returns one entry per row in row order, so _selectedDok[i] stays paired with
            // SelectedRows[i] in the loop below.
            _selectedDok.AddRange(Pozycja.Parse(dt));

            //wypełnienie id dokumentu nagłówkowego
            for (int i = 0; i < _selectedDok.Count; i++)
            {
                // Unboxing needs the doknag_id cell to hold an Int64; another numeric type or
                // DBNull throws InvalidCastException.
                Int64 doknag_id = (Int64)dtg_lista.SelectedRows[i].Cells[dtg_lista_doknag_id.Index].Value;

                if (_czy_dokspr)
                    _selectedDok[i].DokSpr_id = doknag_id;

                if (_czy_dokzak)
                    _selectedDok[i].DokZak_id = doknag_id;

                if (_czy_dokzao)
                    _selectedDok[i].DokZao_id = doknag_id;

                if (_czy_dokzad)
                    _selectedDok[i].DokZad_id = doknag_id;

                if (_czy_dokkas)
                    _selectedDok[i].DokKas_id = doknag_id;

                if (_czy_dokban)
                    _selectedDok[i].DokBan_id = doknag_id;
            }

            // With nothing parsed the form stays open and DialogResult is left untouched.
            if (_selectedDok.Count > 0)
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Konstruktory

        /// <summary>
        /// Only stores the arguments; queries wait until OnShown. With AutoGenerateColumns off,
        /// only the designer columns show, bound by DataPropertyName. Extra table columns such as
        /// kontrahent_id or adres stay hidden in the DataTable but still reach Pozycja.Parse.
        /// </summary>
        public frm_dok_select(SytaVo.SQL.Obiekt obiekt_nad, Int64 kontrahent_id, Int64 okres_id, bool czy_dokspr, bool czy_dokzak, bool czy_dokzao, bool czy_dokzad, bool czy_dokkas, Int64 kasa_id, bool czy_dokban, Int64 bank_id)
        {
            InitializeComponent();

            dtg_lista.AutoGenerateColumns = false;

            _obiekt_nad = obiekt_nad;

            _kontrahnet_id = kontrahent_id;
            _okres_id = okres_id;

            _czy_dokspr = czy_dokspr;
            _czy_dokzak = czy_dokzak;
            _czy_dokzao = czy_dokzao;
            _czy_dokzad = czy_dokzad;
            _czy_dokkas = czy_dokkas;

            _kasa_id = kasa_id;

            _czy_dokban = czy_dokban;
            
            _bank_id = bank_id;
        }

        #endregion Konstruktory

        #region Klasy zagnieżdżone

        /// <summary>
        /// Adds counterparty details to a base position; the constructor copies every listed base
        /// field from an existing Poz.
        /// </summary>
        public class Pozycja : SytaVo.SQL.Typy.DDokBanDok.Poz
        {
            #region Właściwości (Propercje)

            public Int64 Kontrahent_id { get; set; }
            public String Kontrahent_nazwa { get; set; }
            public String Kontrahent_adres { get; set; }
            public String Kontrahent_nip { get; set; }
            public String Kontrahent_pesel { get; set; }

            #endregion Właściwości (Propercje)

            #region Konstruktory

            public Pozycja(SytaVo.SQL.Typy.DDokBanDok.Poz poz) : base()
            {
                DokBan_dok_id = poz.DokBan_dok_id;
                DokBan_id = poz.DokBan_id;
                DokKas_id = poz.DokKas_id;
                DokSpr_id = poz.DokSpr_id;
                DokZad_id = poz.DokZad_id;
                DokZak_id = poz.DokZak_id;
                DokZao_id = poz.DokZao_id;
                Kwota = poz.Kwota;
                KwotaOld = poz.KwotaOld;
                Opis = poz.Opis;
                Symbol = poz.Symbol;
            }

            #endregion Konstruktory


            /// <summary>
            /// Parsuje tablicę z informacjami na temat pozycji dokumentu
            /// </summary>
            /// <param name="dt">Tabela pozycji zawierających pola:
            /// DokSpr_id, DokZak_id, DokZao_id,DokZad_id, DokKas_id,DokBan_id, Symbol,Kwota,
            /// Opis,DokBan_dok_id,KwotaOld,Kontrahent_id,Kontrahent_nazwa,Kontrahent_adres,
            /// Kontrahent_nip,Kontrahent_pesel.
            /// </param>
            /// <returns>Lista pozycji</returns>
            public static List<Pozycja> Parse(System.Data.DataTable dt)
            {
                List<Pozycja> lst_pozycji = new List<Pozycja>();
                // The base parser reads the same table through a data reader, and index walks
                // dt.Rows alongside it. This assumes one Poz per row, in order.
                List<SytaVo.SQL.Typy.DDokBanDok.Poz> _lst_pozycji = SytaVo.SQL.Typy.DDokBanDok.Poz.Parse(dt.CreateDataReader());

                // -1 marks an absent column, and such fields default to 0 or "". For example, a
                // table without "adres" gives Kontrahent_adres = "" on every entry; a DBNull cell
                // gives the same default.
                int kontrahent_id_index = -1;
                int kontrahent_index = -1;
                int adres_index = -1;
                int nip_index = -1;
                int pesel_index = -1;

                if (dt.Columns.Contains("kontrahent_id")) kontrahent_id_index = dt.Columns["kontrahent_id"].Ordinal;
                if (dt.Columns.Contains("kontrahent")) kontrahent_index = dt.Columns["kontrahent"].Ordinal;
                if (dt.Columns.Contains("adres")) adres_index = dt.Columns["adres"].Ordinal;
                if (dt.Columns.Contains("nip")) nip_index = dt.Columns["nip"].Ordinal;
                if (dt.Columns.Contains("pesel")) pesel_index = dt.Columns["pesel"].Ordinal;

                int index = 0;
                foreach (SytaVo.SQL.Typy.DDokBanDok.Poz p in _lst_pozycji)
                {
                    Pozycja pz =new Pozycja(p)
                    {
                    Kontrahent_id =kontrahent_id_index>=0 && !(dt.Rows[index].ItemArray[kontrahent_id_index] is DBNull)?
                                    (Int64)dt.Rows[index].ItemArray[kontrahent_id_index]:0,
                    Kontrahent_nazwa=kontrahent_index>=0 && !(dt.Rows[index].ItemArray[kontrahent_index] is DBNull)?
                                    (String)dt.Rows[index].ItemArray[kontrahent_index]:"",
                    Kontrahent_adres=adres_index>=0 && !(dt.Rows[index].ItemArray[adres_index] is DBNull) ?
                                    (String)dt.Rows[index].ItemArray[adres_index]:"",
                    Kontrahent_nip=nip_index>=0 && !(dt.Rows[index].ItemArray[nip_index] is DBNull) ?
                                    (String)dt.Rows[index].ItemArray[nip_index]:"",
                    Kontrahent_pesel=pesel_index>=0 && !(dt.Rows[index].ItemArray[pesel_index] is DBNull) ? 
                                    (String)dt.Rows[index].ItemArray[pesel_index]:"",
                    };

                    lst_pozycji.Add(pz);
                    index++;
                }

                return lst_pozycji;
            }
        }

        #endregion Klasy zagnieżdżone

        #region Zdarzenia

        /// <summary>
        /// DoEvents lets the form paint before the blocking queries. The tree is loaded first
        /// because dtg_lista_load reads the period from its selection.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);

            Application.DoEvents();

            //załadowanie okresów
            trv_okres_load();

            //załadowanie danych
            dtg_lista_load();
        }

        /// <summary>
        /// KeyPreview is on, so the form sees keys before the grid: Enter (13) picks when rows are
        /// selected, and Escape (27) closes with Cancel.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);

            if (e.KeyChar == (char)13 && SelectItemClick != null)
            {
                SelectItemClick(this, e);
            }
            else if (e.KeyChar == (char)27)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                this.Close();
            }
        }

        /// <summary>
        /// Selects a period only when Czy_wyciag_all_dok is false. Given _okres_id, that period is
        /// selected and then replaced by its year's row with msc 0, if one exists. Otherwise the
        /// row for today's year and month is picked. When the parameter is true, no selection is
        /// made.
        /// </summary>
        private void trv_okres_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                App.ComboLoad(App.SQLConnection, null, trv_okres);

                if (!App.Parametry.ParametryKas.Czy_wyciag_all_dok)
                {
                    if (_okres_id > 0)
                    {
                        trv_okres.SelectedValue = _okres_id;

                        foreach (DataRow dr in (trv_okres.DataSource as DataTable).Rows)
                        {
                            // Assumes SelectedNode is set after assigning SelectedValue and that
                            // msc is stored as int; either failing lands in the catch and is
                            // reported.
                            if (dr["rok"].Equals((trv_okres.SelectedNode.Tag as DataRowView)["rok"]) && (int)dr["msc"] == 0)
                            {
                                trv_okres.SelectedValue = dr["okres_id"];
                                break;
                            }
                        }
                    }
                    else
                    {
                        foreach (DataRow dr in (trv_okres.DataSource as DataTable).Rows)
                        {
                            if ((int)dr["rok"] == DateTime.Today.Year)
                            {
                                if ((int)dr["msc"] == DateTime.Today.Month)
                                {
                                    trv_okres.SelectedValue = dr["okres_id"];
                                    break;
                                }
                            }
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "pobierania okresów", exc);
            }
        }

        private void trv_okres_AfterSelect(object sender, TreeViewEventArgs e)
        {
            //załadowanie danych
            dtg_lista_load();
        }

        private void chb_dokument_all_CheckedChanged(object sender, EventArgs e)
        {
            //załadowanie danych
            dtg_lista_load();
        }
        
        /// <summary>
        /// A tree value that is not Int64, e.g. when nothing is selected, sends period 0 to the
        /// query. The checkbox state goes as the last argument.
        /// </summary>
        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Int64 okres_id = 0;

                if (trv_okres.SelectedValue is Int64)
                {
                    okres_id = (Int64)trv_okres.SelectedValue;
                }
                
                DataTable dt = null;
                if (_obiekt_nad == SytaVo.SQL.Obiekt.DokBan)
                {
                    
                    dt = SytaVo.SQL.DokBank.pDokBanDok_lst_add(App.SQLConnection, _kontrahnet_id, okres_id, _kasa_id, _czy_dokspr, _czy_dokzak, _czy_dokzao, _czy_dokzad, _czy_dokkas, chb_dokument_all.Checked);
                    
                }
                else
                {
                    dt = SytaVo.SQL.DokKas.pDokKasDok_lst_add(App.SQLConnection, _kontrahnet_id, okres_id, _bank_id, _czy_dokspr, _czy_dokzak, _czy_dokzao, _czy_dokzad, _czy_dokban, chb_dokument_all.Checked);
                }
                //dodanie wyrażenia nip/pesel
                dt.Columns.Add("nip_pesel", typeof(System.String), "nip + pesel");

                //ustalenie widoku
                dtg_lista.DataSource = new BindingSource(dt, null);

                dtg_lista_SelectionChanged(dtg_lista, new EventArgs());

                this.Cursor = Cursors.Default;
            }
            catch (Exception exc)
            {
                this.Cursor = Cursors.Default;

                App.OnError(this, "pobierania danych", exc);
            }
        }

        /// <summary>
        /// SelectItemClick depends on the selection, so the base form is told its top menu changed
        /// on each selection change and after each reload.
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking Return handled stops the grid's own Enter behaviour, moving to the next row,
            // so OnKeyPress's selection logic is the only effect.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// A right-click on an unselected row replaces the selection with that row, while one on an
        /// already selected row keeps a multi-row selection. Clicks outside rows keep the selection
        /// but still open the menu.
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                //zaznaczenie aktualnego rekordu
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);

                if (hti.RowIndex >= 0)
                {
                    if (!dtg_lista.Rows[hti.RowIndex].Selected)
                    {
                        dtg_lista.ClearSelection();
                    }

                    dtg_lista.Rows[hti.RowIndex].Selected = true;
                }

                //wyswietlenie menu kontekstowego
                PrepareContextMenu().Show(dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// Header or empty-area hits give RowIndex -1 and are ignored; otherwise only the clicked
        /// row is selected and picked at once.
        /// </summary>
        private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);

            if (hti.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[hti.RowIndex].Selected = true;

                wybierz();
            }
        }

        private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// Closes without assigning DialogResult or touching _selectedDok, unlike Escape, which
        /// sets Cancel explicitly.
        /// </summary>
        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Routed through SelectItemClick, so a click with no selected row does nothing.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            if (SelectItemClick != null)
                SelectItemClick.Invoke(sender, e);
        }

        #endregion Zdarzenia
    }
}
