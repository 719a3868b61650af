/*
 * Shows the accounting accounts assigned to one financial plan item in a read-only grid, loaded by
 * a stored-procedure call. The grid has four column filter boxes and a details tab area below it.
 * Loading runs when the form is first shown and on refresh with id 0, which rebinds the whole
 * list. After the selection dialog closes with OK, only the changed account row is replaced, by
 * its id. The current row fills the detail labels and decides whether the settlement-account tab
 * is shown. Editing is offered only for a single selected row whose hidden czy_rozrach flag is
 * true, and this form stays disabled while the selection dialog is open.
 */
using System;
using SytaVo.Controls;
using static VisualSettings;
using System.Windows.Forms;
using System.Data;
using SytaVo.Properties;

namespace SytaVo.Finanse
{
    public class frm_finplan_poz_konto : FormList
    {

        #region Właściwości

        /// <summary>
        /// Refresh always reloads the full list by passing 0 to dtg_lista_load.
        /// </summary>
        public override EventHandler RefreshItemClick
        {
            get
            {
                return (sender, e) => { dtg_lista_load(0); };
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // The getter runs on every read, so it always reflects the current selection. It
                // returns the edit action only for exactly one selected row whose czy_rozrach cell
                // is true; in every other case it returns the base handler.
                if ((dtg_lista.SelectedRows.Count == 1) && ((bool)dtg_lista.SelectedRows[0].Cells[dtg_lista_czy_rozrach.Index].Value))
                    return (sender, e) => { Edytuj(dtg_lista.SelectedRows[0]); };
                else return base.EditItemClick;
            }
        }

        #endregion

        #region Metody

        /// <summary>
        /// Reads the account id, account name and current settlement-account id from the row and
        /// opens the selection form with them and the plan ids.
        /// </summary>
        private void Edytuj(DataGridViewRow row)
        {
            long k_id = 0;
            string k = "";
            long kR_id = 0;
            // With no row, it returns before any form is opened or this form is disabled.
            if (row != null)
            {
                k_id = (long)row.Cells[dtg_lista_konto_id.Index].Value;
                k = row.Cells[dtg_lista_konto.Index].Value.ToString();
                kR_id = (long)row.Cells[dtg_lista_kontoR_id.Index].Value;
            }
            else return;

            // The FormClosed handler is the only place that re-enables this form. It reloads only
            // on OK and only if this form still exists, passing the chosen Konto_id so that just
            // one row is replaced.
            App.OknoGlowne.ShowMdiChildForm(new frm_finplan_poz_konto_select(_plan_id, _plan_poz_id, k_id, k, kR_id))
                .FormClosed += (sss, eee) =>
                {
                    this.Enabled = true;
                    frm_finplan_poz_konto_select frm = sss as frm_finplan_poz_konto_select;
                    if ((frm != null) && (frm.DialogResult == DialogResult.OK) && (!IsDisposed))
                    {
                        dtg_lista_load(frm.Konto_id);
                    }
                };

            // Disabling after the child is shown keeps the list and its menu from being used while
            // a selection is pending.
            this.Enabled = false; 
        }

        #endregion

        #region Konstruktor

        /// <summary>
        /// Both ids are fixed at construction and passed to every query and to the selection form.
        /// </summary>
        long _plan_id;
        long _plan_poz_id;

        public frm_finplan_poz_konto(long plan_id, long plan_poz_id, string plan_poz)
        {
            InitializeComponent();
            // With auto-generation off, only the designer columns appear, bound through their
            // DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;

            // The detail controls are blanked so designer placeholder texts never show before a
            // row is selected.
            txt_info_nazwa.Text = "";
            lbl_kontoR_id.Text = "";
            lbl_planR.Text = "";
            lbl_skorowidzR.Text = "";
            lbl_nazwaR.Text = "";

            _plan_id = plan_id;
            _plan_poz_id = plan_poz_id;
            // For example, the title "Konto księgowe dla" becomes "Konto księgowe dla   " followed
            // by plan_poz.
            Text = Text + "   " + plan_poz;
        }

        #endregion

        #region Inicjalizacja

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pumping messages lets the form paint before the blocking database call in the load.
            Application.DoEvents();
            dtg_lista_load(0);
        }

        #endregion

        #region dtg_lista

        /// <summary>
        /// Combines the four filter boxes into one BindingSource filter. Any exception is
        /// swallowed, including the one raised before the grid has a data source, so the grid keeps
        /// its previous filter.
        /// </summary>
        private void dtg_lista_FilterChange(object sender, EventArgs e)
        {
            try
            {
                (dtg_lista.DataSource as BindingSource).Filter =
                    GridFiltrTextBox.ComputeFilter(txt_filtr_konto_id, txt_filtr_konto, txt_filtr_skorowidz, txt_filtr_kontoR_id);
            }
            catch 
            {
            }
        }

        /// <summary>
        /// konto_id 0 requests all rows; a nonzero id requests and replaces only that account's
        /// row.
        /// </summary>
        private void dtg_lista_load(long konto_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                //pobranie dataset z danymi
                DataSet ds = SQL.Finanse.FinPlanPoz.pFinPlanPoz_lst_konto(App.SQLConnection, null, _plan_id, _plan_poz_id, konto_id);
                // Only the second result table holds the rows. With fewer than two tables, the
                // grid is left as it was.
                if (ds.Tables.Count > 1)
                {
                    DataTable dt = ds.Tables[1];
                    // A full rebind also covers a single-row request made before any list has been
                    // bound.
                    if ((konto_id == 0) || (dtg_lista.DataSource == null))//wszystkie rekordy lub odświeżenie ogólne
                    {
                        dtg_lista.DataSource = new BindingSource(dt, null);
                    }
                    else //jedno wybrany zostaje zamieniony (usunięty i dodany)
                    {
                        // After the row swap, the selection handler is called directly so the
                        // details and tab reflect the new row's values.
                        AppUtils.AddDellDataRowToDataGridView(dtg_lista, dtg_lista_konto_id, konto_id, dt, false);
                        dtg_lista_SelectionChanged(dtg_lista, EventArgs.Empty);
                    }
                }
                // The cursor is reset on both the success path and the error path.
                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + ex.Message + "]",
                    "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Wyświetlanie informacji szczegółowych z wybranego wiersza
        /// </summary>
        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so this branch covers the normal single-row case.
            if (dtg_lista.SelectedRows.Count == 1)
            {
                DataGridViewRow row = dtg_lista.SelectedRows[0];
                //informacje dodatkowe
                txt_info_nazwa.Text = row.Cells[dtg_lista_nazwa.Index].Value.ToString();
                lbl_kontoR_id.Text = row.Cells[dtg_lista_kontoR.Index].Value.ToString();
                lbl_planR.Text = row.Cells[dtg_lista_planR.Index].Value.ToString();
                lbl_skorowidzR.Text = row.Cells[dtg_lista_skorR.Index].Value.ToString();
                lbl_nazwaR.Text = row.Cells[dtg_lista_nazwaR.Index].Value.ToString();
                // The settlement tab is shown only for rows flagged czy_rozrach. The Contains
                // check keeps the page from being added twice.
                if ((bool)row.Cells[dtg_lista_czy_rozrach.Index].Value)
                {
                    if (!tab_szczegoly.TabPages.Contains(tabPage3))
                    {
                        tab_szczegoly.TabPages.Add(tabPage3);
                    }
                }
                else
                {
                    tab_szczegoly.TabPages.Remove(tabPage3);
                }
            }
            else
            {
                // With no selection, every detail control is cleared and the settlement tab is
                // hidden.
                txt_info_nazwa.Text = "";
                lbl_kontoR_id.Text = "";
                lbl_planR.Text = "";
                lbl_skorowidzR.Text = "";
                lbl_nazwaR.Text = "";
                tab_szczegoly.TabPages.Remove(tabPage3);
            }
        }

        /// <summary>
        /// Aktywowanie ostatnio zaznaczonego wiersza w siatce listy w celu włączenia menu 
        /// </summary>
        private void dtg_lista_Enter(object sender, EventArgs e)
        {
            // Entering the grid prompts the base form to rebuild its menu items for the current
            // row.
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Zaznaczenie wiersza po naciśnięciu prawego przycisku myszy i otworzenie menu kontekstwoego
        /// </summary>
        private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            // Focusing first makes a click that arrives without grid focus still update the menu
            // state.
            dtg_lista.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hti = dtg_lista.HitTest(e.X, e.Y);
                // A click on a header or an empty area gives RowIndex -1 and leaves the selection
                // unchanged.
                if (hti.RowIndex >= 0)
                {
                    dtg_lista.ClearSelection();
                    dtg_lista.Rows[hti.RowIndex].Selected = true;
                }
                // The property is read after the clicked row is selected, so it judges that row.
                if (EditItemClick != null)
                {
                    new ContextMenuStrip()
                    {
                        Items = 
                        {
                            {"Wybór konta rozrachunkowego", Resources.fin_kontoR, EditItemClick}
                        }
                    }.Show(dtg_lista, e.Location);
                }
            }
        }

        /// <summary>
        /// Uruchomienie aktualnej opcji menu
        /// </summary>
        private void dtg_lista_CellContentDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Double-clicking a row runs the same edit action the context menu would offer.
            dtg_lista.Focus();
            if (EditItemClick != null) EditItemClick(sender, e);
        }

        private void dtg_lista_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A kontoR_id of 0 is shown as an empty cell, while any other number, for example
            // 1234, displays as is.
            if ((e.RowIndex >= 0) && (e.ColumnIndex == dtg_lista_kontoR_id.Index)
                && (e.Value is long) && ((long)e.Value == 0))
            {
                e.Value = "";
                e.FormattingApplied = true;
            }
        }

        #endregion

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds ten grid columns, of which four are visible. The six hidden ones carry the flag
        /// and detail values read by the selection handler, and each filter box names the data
        /// column of one visible column.
        /// </summary>
        private void InitializeComponent()
        {
            VisualColors visualColors1 = new VisualColors();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            this.dtg_lista = new System.Windows.Forms.DataGridView();
            this.dtg_lista_konto_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_konto = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_skorowidz = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontoR_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_rozrach = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_lista_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontoR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_skorR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_planR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_nazwaR = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_szczegoly = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.txt_info_nazwa = new System.Windows.Forms.TextBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lbl_nazwaR = new System.Windows.Forms.Label();
            this.lbl_planR = new System.Windows.Forms.Label();
            this.lbl_skorowidzR = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_kontoR_id = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txt_filtr_skorowidz = new SytaVo.Controls.GridFiltrTextBox();
            this.txt_filtr_konto = new SytaVo.Controls.GridFiltrTextBox();
            this.txt_filtr_konto_id = new SytaVo.Controls.GridFiltrTextBox();
            this.txt_filtr_kontoR_id = new SytaVo.Controls.GridFiltrTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.tab_szczegoly.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_lista
            // 
            this.dtg_lista.AllowUserToAddRows = false;
            this.dtg_lista.AllowUserToDeleteRows = false;
            this.dtg_lista.AllowUserToResizeColumns = false;
            this.dtg_lista.AllowUserToResizeRows = false;
            this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_lista.BackgroundColor = visualColors1.AppColor;
            this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_lista.ColumnHeadersHeight = 30;
            this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_lista.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_lista_konto_id,
            this.dtg_lista_konto,
            this.dtg_lista_skorowidz,
            this.dtg_lista_kontoR_id,
            this.dtg_lista_czy_rozrach,
            this.dtg_lista_nazwa,
            this.dtg_lista_kontoR,
            this.dtg_lista_skorR,
            this.dtg_lista_planR,
            this.dtg_lista_nazwaR});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.Location = new System.Drawing.Point(4, 25);
            this.dtg_lista.MultiSelect = false;
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.ReadOnly = true;
            this.dtg_lista.RowHeadersVisible = false;
            this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_lista.Size = new System.Drawing.Size(533, 253);
            this.dtg_lista.TabIndex = 11;
            this.dtg_lista.CellContentDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dtg_lista_CellContentDoubleClick);
            this.dtg_lista.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_lista_CellFormatting);
            this.dtg_lista.SelectionChanged += new System.EventHandler(this.dtg_lista_SelectionChanged);
            this.dtg_lista.Enter += new System.EventHandler(this.dtg_lista_Enter);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            // 
            // dtg_lista_konto_id
            // 
            this.dtg_lista_konto_id.DataPropertyName = "konto_id";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_konto_id.DefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista_konto_id.HeaderText = "Konto ID";
            this.dtg_lista_konto_id.Name = "dtg_lista_konto_id";
            this.dtg_lista_konto_id.ReadOnly = true;
            this.dtg_lista_konto_id.Width = 70;
            // 
            // dtg_lista_konto
            // 
            this.dtg_lista_konto.DataPropertyName = "konto";
            this.dtg_lista_konto.HeaderText = "Konto";
            this.dtg_lista_konto.Name = "dtg_lista_konto";
            this.dtg_lista_konto.ReadOnly = true;
            this.dtg_lista_konto.Width = 200;
            // 
            // dtg_lista_skorowidz
            // 
            this.dtg_lista_skorowidz.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_skorowidz.DataPropertyName = "skorowidz";
            this.dtg_lista_skorowidz.HeaderText = "Skorowidz";
            this.dtg_lista_skorowidz.Name = "dtg_lista_skorowidz";
            this.dtg_lista_skorowidz.ReadOnly = true;
            this.dtg_lista_skorowidz.Width = 180;
            // 
            // dtg_lista_kontoR_id
            // 
            this.dtg_lista_kontoR_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontoR_id.DataPropertyName = "kontoR_id";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.dtg_lista_kontoR_id.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_kontoR_id.HeaderText = "Rozrach.";
            this.dtg_lista_kontoR_id.Name = "dtg_lista_kontoR_id";
            this.dtg_lista_kontoR_id.ReadOnly = true;
            this.dtg_lista_kontoR_id.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_kontoR_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_lista_czy_rozrach
            // 
            this.dtg_lista_czy_rozrach.DataPropertyName = "czy_rozrach";
            this.dtg_lista_czy_rozrach.HeaderText = "czy_rozrach";
            this.dtg_lista_czy_rozrach.Name = "dtg_lista_czy_rozrach";
            this.dtg_lista_czy_rozrach.ReadOnly = true;
            this.dtg_lista_czy_rozrach.Visible = false;
            this.dtg_lista_czy_rozrach.Width = 50;
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.HeaderText = "nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.ReadOnly = true;
            this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_nazwa.Visible = false;
            // 
            // dtg_lista_kontoR
            // 
            this.dtg_lista_kontoR.DataPropertyName = "kontoR";
            this.dtg_lista_kontoR.HeaderText = "kontoR";
            this.dtg_lista_kontoR.Name = "dtg_lista_kontoR";
            this.dtg_lista_kontoR.ReadOnly = true;
            this.dtg_lista_kontoR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_kontoR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kontoR.Visible = false;
            // 
            // dtg_lista_skorR
            // 
            this.dtg_lista_skorR.DataPropertyName = "skorR";
            this.dtg_lista_skorR.HeaderText = "skorR";
            this.dtg_lista_skorR.Name = "dtg_lista_skorR";
            this.dtg_lista_skorR.ReadOnly = true;
            this.dtg_lista_skorR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_skorR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_skorR.Visible = false;
            // 
            // dtg_lista_planR
            // 
            this.dtg_lista_planR.DataPropertyName = "planR";
            this.dtg_lista_planR.HeaderText = "planR";
            this.dtg_lista_planR.Name = "dtg_lista_planR";
            this.dtg_lista_planR.ReadOnly = true;
            this.dtg_lista_planR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_planR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_planR.Visible = false;
            // 
            // dtg_lista_nazwaR
            // 
            this.dtg_lista_nazwaR.DataPropertyName = "nazwaR";
            this.dtg_lista_nazwaR.HeaderText = "nazwaR";
            this.dtg_lista_nazwaR.Name = "dtg_lista_nazwaR";
            this.dtg_lista_nazwaR.ReadOnly = true;
            this.dtg_lista_nazwaR.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_nazwaR.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_nazwaR.Visible = false;
            // 
            // tab_szczegoly
            // 
            this.tab_szczegoly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tab_szczegoly.Controls.Add(this.tabPage2);
            this.tab_szczegoly.Controls.Add(this.tabPage3);
            this.tab_szczegoly.Location = new System.Drawing.Point(4, 285);
            this.tab_szczegoly.Name = "tab_szczegoly";
            this.tab_szczegoly.SelectedIndex = 0;
            this.tab_szczegoly.Size = new System.Drawing.Size(535, 100);
            this.tab_szczegoly.TabIndex = 12;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = visualColors1.AppColor;
            this.tabPage2.Controls.Add(this.txt_info_nazwa);
            this.tabPage2.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(527, 74);
            this.tabPage2.TabIndex = 0;
            this.tabPage2.Text = "Informacje dodatkowe";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // txt_info_nazwa
            // 
            this.txt_info_nazwa.Location = new System.Drawing.Point(6, 6);
            this.txt_info_nazwa.Multiline = true;
            this.txt_info_nazwa.Name = "txt_info_nazwa";
            this.txt_info_nazwa.ReadOnly = true;
            this.txt_info_nazwa.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_info_nazwa.Size = new System.Drawing.Size(515, 62);
            this.txt_info_nazwa.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = visualColors1.AppColor;
            this.tabPage3.Controls.Add(this.lbl_nazwaR);
            this.tabPage3.Controls.Add(this.lbl_planR);
            this.tabPage3.Controls.Add(this.lbl_skorowidzR);
            this.tabPage3.Controls.Add(this.label4);
            this.tabPage3.Controls.Add(this.label3);
            this.tabPage3.Controls.Add(this.lbl_kontoR_id);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(527, 74);
            this.tabPage3.TabIndex = 1;
            this.tabPage3.Text = "Konto rozrachunkowe";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lbl_nazwaR
            // 
            this.lbl_nazwaR.AutoSize = true;
            this.lbl_nazwaR.Location = new System.Drawing.Point(6, 38);
            this.lbl_nazwaR.Name = "lbl_nazwaR";
            this.lbl_nazwaR.Size = new System.Drawing.Size(39, 13);
            this.lbl_nazwaR.TabIndex = 8;
            this.lbl_nazwaR.Text = "Nazwa";
            // 
            // lbl_planR
            // 
            this.lbl_planR.AutoSize = true;
            this.lbl_planR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_planR.Location = new System.Drawing.Point(134, 21);
            this.lbl_planR.Name = "lbl_planR";
            this.lbl_planR.Size = new System.Drawing.Size(31, 13);
            this.lbl_planR.TabIndex = 6;
            this.lbl_planR.Text = "Plan";
            // 
            // lbl_skorowidzR
            // 
            this.lbl_skorowidzR.AutoSize = true;
            this.lbl_skorowidzR.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_skorowidzR.Location = new System.Drawing.Point(410, 5);
            this.lbl_skorowidzR.Name = "lbl_skorowidzR";
            this.lbl_skorowidzR.Size = new System.Drawing.Size(65, 13);
            this.lbl_skorowidzR.TabIndex = 5;
            this.lbl_skorowidzR.Text = "Skorowidz";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 13);
            this.label4.TabIndex = 3;
            this.label4.Text = "Utworzone w planie kont";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(353, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(55, 13);
            this.label3.TabIndex = 2;
            this.label3.Text = "Skorowidz";
            // 
            // lbl_kontoR_id
            // 
            this.lbl_kontoR_id.AutoSize = true;
            this.lbl_kontoR_id.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_kontoR_id.Location = new System.Drawing.Point(134, 5);
            this.lbl_kontoR_id.Name = "lbl_kontoR_id";
            this.lbl_kontoR_id.Size = new System.Drawing.Size(49, 13);
            this.lbl_kontoR_id.TabIndex = 1;
            this.lbl_kontoR_id.Text = "Symbol";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(111, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Konto rozrachunkowe";
            // 
            // txt_filtr_skorowidz
            // 
            this.txt_filtr_skorowidz.AktFiltr = false;
            this.txt_filtr_skorowidz.DataColumn = "skorowidz";
            this.txt_filtr_skorowidz.Location = new System.Drawing.Point(274, 5);
            this.txt_filtr_skorowidz.Name = "txt_filtr_skorowidz";
            this.txt_filtr_skorowidz.Size = new System.Drawing.Size(182, 21);
            this.txt_filtr_skorowidz.TabIndex = 19;
            this.txt_filtr_skorowidz.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.txt_filtr_skorowidz.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // txt_filtr_konto
            // 
            this.txt_filtr_konto.AktFiltr = false;
            this.txt_filtr_konto.DataColumn = "konto";
            this.txt_filtr_konto.Location = new System.Drawing.Point(75, 5);
            this.txt_filtr_konto.Name = "txt_filtr_konto";
            this.txt_filtr_konto.Size = new System.Drawing.Size(205, 21);
            this.txt_filtr_konto.TabIndex = 18;
            this.txt_filtr_konto.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.txt_filtr_konto.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // txt_filtr_konto_id
            // 
            this.txt_filtr_konto_id.AktFiltr = false;
            this.txt_filtr_konto_id.DataColumn = "konto_id";
            this.txt_filtr_konto_id.Location = new System.Drawing.Point(4, 5);
            this.txt_filtr_konto_id.Name = "txt_filtr_konto_id";
            this.txt_filtr_konto_id.Size = new System.Drawing.Size(72, 21);
            this.txt_filtr_konto_id.TabIndex = 17;
            this.txt_filtr_konto_id.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.txt_filtr_konto_id.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // txt_filtr_kontoR_id
            // 
            this.txt_filtr_kontoR_id.AktFiltr = false;
            this.txt_filtr_kontoR_id.DataColumn = "kontoR_id";
            this.txt_filtr_kontoR_id.Location = new System.Drawing.Point(455, 5);
            this.txt_filtr_kontoR_id.Name = "txt_filtr_kontoR_id";
            this.txt_filtr_kontoR_id.Size = new System.Drawing.Size(82, 21);
            this.txt_filtr_kontoR_id.TabIndex = 20;
            this.txt_filtr_kontoR_id.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
            this.txt_filtr_kontoR_id.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // frm_finplan_poz_konto
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(542, 388);
            this.Controls.Add(this.txt_filtr_kontoR_id);
            this.Controls.Add(this.txt_filtr_skorowidz);
            this.Controls.Add(this.txt_filtr_konto);
            this.Controls.Add(this.txt_filtr_konto_id);
            this.Controls.Add(this.tab_szczegoly);
            this.Controls.Add(this.dtg_lista);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_finplan_poz_konto";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Konta księgowe dla";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.tab_szczegoly.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView dtg_lista;
        private System.Windows.Forms.TabControl tab_szczegoly;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TextBox txt_info_nazwa;
        private System.Windows.Forms.Label lbl_planR;
        private System.Windows.Forms.Label lbl_skorowidzR;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbl_kontoR_id;
        private System.Windows.Forms.Label label1;
        private SytaVo.Controls.GridFiltrTextBox txt_filtr_skorowidz;
        private SytaVo.Controls.GridFiltrTextBox txt_filtr_konto;
        private SytaVo.Controls.GridFiltrTextBox txt_filtr_konto_id;
        private System.Windows.Forms.Label lbl_nazwaR;
        private SytaVo.Controls.GridFiltrTextBox txt_filtr_kontoR_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_skorowidz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontoR_id;
        /// <summary>
        /// This hidden column gates both the edit action and the visibility of the settlement tab.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_rozrach;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontoR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_skorR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_planR;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_nazwaR;
    }
}
