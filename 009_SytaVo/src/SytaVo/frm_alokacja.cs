/*
 * Shows the documents linked to one document header in a tree grid, and lets the user open,
 * preview or print the selected entry or search rows by name. The constructor stores the header id
 * and type. OnShown loads the table through pDok_Alokacja, binds it, expands every node and
 * refreshes the menu. The Edit, Preview and Print properties read hidden columns of the current
 * row each time they are read. Each returns a handler built for that row's document type, or the
 * base handler when the row lacks the needed values. The search box and button scan the node tree
 * from the current row, expand the match's ancestors and scroll it into view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo
{
    /// <summary>
    /// Formatka do wyboru alokacji powiazan dokumentow
    /// </summary>
    public class frm_alokacja : SytaVo.Controls.FormList
    {
        /// <summary>
        /// Header id passed unchanged to pDok_Alokacja in dtg_lista_load; set once in the
        /// constructor.
        /// </summary>
        private long _doknag_id;
        /// <summary>
        /// Document type of that header, widened from its short value to long for the query.
        /// </summary>
        private Obiekt _doktyp;

        #region Akcje

        /// <summary>
        /// Gives a row-specific handler only when all of these hold: a current row exists,
        /// doknag_id holds a long, czy_edit is true, and IsSupportedEditForm accepts the row's
        /// doktyp. In every other case the base handler is returned.
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                // The doktyp cell is unboxed as long, narrowed to short and then cast to Obiekt.
                // For example, a stored 7L becomes (short)7 and then the Obiekt with underlying
                // value 7.
                if (dtg_lista.CurrentRow != null
                    && dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value is long
                    && dtg_lista.CurrentRow.Cells[dtg_lista_czy_edit.Index].Value is bool
                    && (bool)dtg_lista.CurrentRow.Cells[dtg_lista_czy_edit.Index].Value
                    && App.OknoGlowne.IsSupportedEditForm((Obiekt)(short)((long)dtg_lista.CurrentRow.Cells[dtg_lista_doktyp.Index].Value)))
                {
                    // The id is captured now, but the handler reads doktyp from whatever row is
                    // current when it runs.
                    long id = (long)dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value;
                    return (ss, ee) =>
                    {
                        App.OknoGlowne.ShowSupportedEditForm((Obiekt)(short)((long)dtg_lista.CurrentRow.Cells[dtg_lista_doktyp.Index].Value), id);
                    };
                }
                else
                {
                    return base.EditItemClick;
                }
            }
        }

        /// <summary>
        /// Unlike EditItemClick, this ignores czy_edit, so read-only rows can still be previewed
        /// when their type is supported.
        /// </summary>
        public override EventHandler PreViewItemClick
        {
            get
            {
                if (dtg_lista.CurrentRow != null
                    && App.OknoGlowne.IsSupportedPreviewForm((Obiekt)(short)((long)dtg_lista.CurrentRow.Cells[dtg_lista_doktyp.Index].Value)))
                {
                    long id = 0;

                    if (dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value is long)
                    {
                        id = (long)dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value;
                    }
                    else
                    {
                        // A row without a long doknag_id has nothing to preview, so it falls back
                        // to the base handler.
                        return base.PreViewItemClick;
                    }

                    return (ss, ee) =>
                    {
                        App.OknoGlowne.ShowSupportedPreviewForm((Obiekt)(short)((long)dtg_lista.CurrentRow.Cells[dtg_lista_doktyp.Index].Value), id);
                    };
                }
                else
                {
                    return base.PreViewItemClick;
                }
            }
        }

        /// <summary>
        /// Builds a print handler only when a current row has long doknag_id and rodzaj_id values
        /// and a doktyp listed in the switch. Any other doktyp reaches the final return and gets
        /// the base handler.
        /// </summary>
        public override EventHandler PrintItemClick
        {
            get
            {
                if (dtg_lista.CurrentRow != null)
                {
                    long id = 0;
                    long rodzaj_id = 0;
                    string symbol = "";

                    if (dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value is long
                        && dtg_lista.CurrentRow.Cells[dtg_lista_rodzaj_id.Index].Value is long)
                    {
                        id = (long)dtg_lista.CurrentRow.Cells[dtg_lista_doknag_id.Index].Value;
                        rodzaj_id = (long)dtg_lista.CurrentRow.Cells[dtg_lista_rodzaj_id.Index].Value;
                        // The visible tree-column text becomes the report symbol.
                        symbol = dtg_lista.CurrentRow.Cells[dtg_lista_nazwa.Index].Value.ToString();
                    }
                    else
                    {
                        return base.PrintItemClick;
                    }

                    // Captured by each lambda below, so the report object is created only when the
                    // handler runs, not when the property is read.
                    eBiznesRaport wdr = null;

                    // Each case picks the report type for that document type. WycDokZao and DokKas
                    // do not receive rodzaj_id.
                    switch ((Obiekt)(short)((long)dtg_lista.CurrentRow.Cells[dtg_lista_doktyp.Index].Value))
                    {
                        case Obiekt.DokSpr:
                            {
                                return (ss, ee) =>
                                {
                                    wdr = new DokSpr.WdrDokSpr(this, rodzaj_id, id, symbol);
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.DokMag:
                            {
                                return (ss, ee) =>
                                {
                                    wdr = new DokMag.WdrDokMag(this, rodzaj_id, id, symbol, 0);
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.DokZao:
                            {
                                return (ss, ee) =>
                                {
                                    wdr = new DokZao.WdrZamOdb(this, rodzaj_id, id, symbol);
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.WycDokZao:
                            {
                                return (ss, ee) =>
                                {
                                    wdr = new DokZao.WdrDokZaoWyc(this, id, symbol);
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.DokZad:
                            {
                                return (ss, ee) =>
                                {
                                    wdr = new DokZad.WdrZamowienieDos(this, rodzaj_id, id, symbol);
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.DokZak:
                            {
                                return (ss, ee) =>
                                {
                                    // The correction flag is read at click time to choose between
                                    // the correction and the plain report.
                                    if ((bool)dtg_lista.CurrentRow.Cells[dtg_lista_czy_korekta.Index].Value)
                                    {
                                        wdr = new DokZak.Wdr_DokZak_Kor(this, rodzaj_id, id, symbol);
                                    }
                                    else
                                    {
                                        wdr = new DokZak.Wdr_DokZak(this, rodzaj_id, id, symbol);
                                    }
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                        case Obiekt.DokKas:
                            {
                                return (ss, ee) =>
                                {
                                    // DokKas passes its czy_bo and czy_kp flags instead of
                                    // rodzaj_id and symbol.
                                    wdr = new DokKas.Wdr_DokKas(this, id,
                                        (bool)dtg_lista.CurrentRow.Cells[dtg_lista_czy_bo.Index].Value,
                                        (bool)dtg_lista.CurrentRow.Cells[dtg_lista_czy_kp.Index].Value
                                        );
                                    this.Drukuj(ss, ee, wdr);
                                };
                            }
                    }
                }
                return base.PrintItemClick;
            }
        }

        #endregion

        #region Konstruktor formularza

        public frm_alokacja(long doknag_id, Obiekt doktyp)
        {
            InitializeComponent();

            // Turned off so that only the designer columns below are shown and bound by
            // DataPropertyName.
            dtg_lista.AutoGenerateColumns = false;

            _doknag_id = doknag_id;
            _doktyp = doktyp;
        }

        #endregion

        #region Zdarzenia formularza

        /// <summary>
        /// performuje wczytywanie danych formularza 
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages so the form paints before the query blocks the UI thread.
            Application.DoEvents();

            // Nodes exist only after binding, so loading must come before expanding. Refreshing
            // the menu last lets the action getters see the loaded current row.
            dtg_lista_load();
            dtg_lista_ekspand(dtg_lista.Nodes);

            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Expands depth-first, each node before its children, so every level of the tree is open
        /// after loading.
        /// </summary>
        private void dtg_lista_ekspand(ZenriBex.TreeGridNodeCollection collection)
        {
            foreach (ZenriBex.TreeGridNode tn in collection)
            {
                tn.Expand();
                dtg_lista_ekspand(tn.Nodes);
            }
        }

        /// <summary>
        /// Replaces the grid's data with the rows returned for _doknag_id and _doktyp.
        /// </summary>
        private void dtg_lista_load()
        {
            this.Cursor = Cursors.WaitCursor;
            dtg_lista.SuspendLayout();

            try
            {
                DataTable table = SQL.Dok.DokDok.pDok_Alokacja(App.SQLConnection, null
                    , _doknag_id
                    , (((long)(short)_doktyp)));
                // Clearing DataSource first forces a full rebind even when the new table has the
                // same schema.
                dtg_lista.DataSource = null;
                dtg_lista.DataSource = table;
                
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                this.Cursor = Cursors.Default;
                // On failure the grid keeps its previous contents, and the error is passed to
                // App.OnError.
                App.OnError(this, "pobierania danych", ex);
            }

            // Runs after either branch, so layout always resumes.
            dtg_lista.ResumeLayout();
        }

        /// <summary>
        /// On a single right-click over a row that is not already selected, the selection is
        /// reduced to that row. Clicking an already selected row keeps a multi-row selection. The
        /// context menu opens even when the click misses every row.
        /// </summary>
        void dtg_lista_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    if (dtg_lista.Rows[hit.RowIndex].Selected == false)
                    {
                        dtg_lista.ClearSelection();
                    }

                    dtg_lista.Rows[hit.RowIndex].Selected = true;
                }

                ShowContextMenu(dtg_lista, e.Location);
            }
        }

        /// <summary>
        /// With any mouse button, selects the row under the pointer, then tries the first action
        /// that applies.
        /// </summary>
        void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DataGridView.HitTestInfo hit = dtg_lista.HitTest(e.X, e.Y);
            if (hit.RowIndex >= 0)
            {
                dtg_lista.ClearSelection();
                dtg_lista.Rows[hit.RowIndex].Selected = true;

                // A double-click on the contractor column with a long contractor id opens the
                // contractor form in the MDI parent instead of the document.
                if (hit.ColumnIndex == dtg_lista_kontrahent.Index && dtg_lista[dtg_lista_kontrahent_id.Index, hit.RowIndex].Value is long)
                {
                    (this.MdiParent as frm__okno_glowne).Show_frm_kontrahent_edit(0, (long)dtg_lista[dtg_lista_kontrahent_id.Index, hit.RowIndex].Value);
                }
                else if (EditItemClick != null)
                {
                    // Each property getter is evaluated again here, so the handler is built from
                    // the row just selected.
                    EditItemClick.Invoke(sender, e);
                }
                else if (PreViewItemClick != null)
                {
                    PreViewItemClick.Invoke(sender, e);
                }
            }
        }

        #endregion

        #region Przygotowanie danych

        void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        void dtg_lista_CurrentCellChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }

        /// <summary>
        /// wyszukuje wiersz z podana nazwa
        /// </summary>
        private void txt_szukaj_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter in the search box runs the same search as the button.
            if (e.KeyCode == Keys.Return)
            {
                btn_szukaj.PerformClick();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Starts the search from the single selected row, otherwise from the current cell's row,
        /// clamped to 0 when there is none (CurrentCellAddress gives -1). An empty search text or
        /// an empty grid does nothing.
        /// </summary>
        private void btn_szukaj_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txt_szukaj.Text) || dtg_lista.RowCount < 1)
            {
                return;
            }

            int startindex = -1;
            if (dtg_lista.SelectedRows.Count == 1)
            {
                startindex = dtg_lista.SelectedRows[0].Index;
            }

            if (startindex == -1)
            {
                Point cellXY = dtg_lista.CurrentCellAddress;
                startindex = cellXY.Y;
            }

            if (startindex < 0)
            {
                startindex = 0;
            }

            ZenriBex.TreeGridNode n = selectNexNode(dtg_lista.Nodes, startindex); 
            if (n != null)
            {
                if (n.Parent != null)
                {
                    // Parents are pushed nearest-first, so popping yields the root first and
                    // expands each level top-down until the match's row is shown.
                    Stack<ZenriBex.TreeGridNode> collection = new Stack<ZenriBex.TreeGridNode>();
                    ZenriBex.TreeGridNode tn = n;
                    while (tn.Parent != null)
                    {
                        collection.Push(tn.Parent);
                        tn = tn.Parent;
                    }

                    tn = collection.Pop();
                    while (tn != null)
                    {
                        tn.Expand();
                        if (collection.Count > 0)
                        {
                            tn = collection.Pop();
                        }
                        else
                        {
                            tn = null;
                        }
                    }
                }

                dtg_lista.ClearSelection();
                n.Selected = true;
                // Keeps up to five rows above the match in view. With RowIndex 12 the first
                // displayed row is 7; with RowIndex 3 it is 3.
                if (n.RowIndex > 5)
                {
                    dtg_lista.FirstDisplayedScrollingRowIndex = n.RowIndex - 5;
                }
                else
                {
                    dtg_lista.FirstDisplayedScrollingRowIndex = n.RowIndex;
                }
            }
        }

        /// <summary>
        /// Scans the collection circularly from startindex and returns the first node, or
        /// descendant, whose nazwa contains the search text, ignoring case; returns null after a
        /// full lap. For example, with 4 nodes and start 2 it visits 2, 3, 0 and 1, then stops on
        /// reaching 2 again. A start beyond the end restarts the lap at 0.
        /// </summary>
        private ZenriBex.TreeGridNode selectNexNode(ZenriBex.TreeGridNodeCollection nodes, int startindex)
        {
            int pozycja = startindex;
            bool first = true;
            if (pozycja >= nodes.Count)
            {
                pozycja = 0;
                startindex = pozycja;
            }

            while (((pozycja != startindex) || first))
            {
                ZenriBex.TreeGridNode nr = nodes[pozycja];
                if (nr != null)
                {
                    // Skipped on the first pass so the currently selected node is not found again;
                    // in child calls the first child is therefore checked by the caller.
                    if (!first && nr.Cells[dtg_lista_nazwa.Index].Value.ToString().ToLower().Contains(txt_szukaj.Text.ToLower()))
                    {
                        return nr;
                    }

                    if (nr.HasChildren)
                    {
                        if (nr.Nodes[0] != null && nr.Nodes[0].Cells[dtg_lista_nazwa.Index].Value.ToString().ToLower().Contains(txt_szukaj.Text.ToLower()))
                        {
                            return nr.Nodes[0];
                        }
                        // The recursive call starts at child 0, so children are searched in order,
                        // nested to any depth.
                        nr = selectNexNode(nr.Nodes, 0);
                        if (nr != null)
                        {
                            return nr;
                        }
                    }
                }
                first = false;
                pozycja++;
                if (pozycja >= nodes.Count)
                {
                    pozycja = 0;
                }
            }

            return null;
        }

        #endregion

        #region Windows Form Designer generated code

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
        /// Builds the layout. The tree column takes its hierarchy from dane_id and dane_id_nad, and
        /// the hidden columns carry the ids and flags read by the action properties.
        /// EditProgrammatically keeps users from editing cells.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dtg_lista = new ZenriBex.TreeGridView();
            this.dtg_lista_nazwa = new ZenriBex.TreeGridColumn();
            this.dtg_lista_dane_id_nad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dane_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_edit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_typ = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_doknag_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_kontrahent_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_doktyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_rodzaj_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_korekta = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_faktura = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_paragon = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_bo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_czy_kp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_szukaj = new System.Windows.Forms.Button();
            this.txt_szukaj = new SytaVo.Controls.GlassTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
            this.groupBox1.SuspendLayout();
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
            this.dtg_lista_nazwa,
            this.dtg_lista_dane_id_nad,
            this.dtg_lista_dane_id,
            this.dtg_lista_aktywny,
            this.dtg_lista_czy_edit,
            this.dtg_lista_typ,
            this.dtg_lista_data,
            this.dtg_lista_kontrahent,
            this.dtg_lista_wartosc,
            this.dtg_lista_doknag_id,
            this.dtg_lista_kontrahent_id,
            this.dtg_lista_doktyp,
            this.dtg_lista_rodzaj_id,
            this.dtg_lista_czy_korekta,
            this.dtg_lista_czy_faktura,
            this.dtg_lista_czy_paragon,
            this.dtg_lista_czy_bo,
            this.dtg_lista_czy_kp});
            this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_lista.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dtg_lista.ImageList = null;
            this.dtg_lista.Location = new System.Drawing.Point(7, 15);
            this.dtg_lista.Name = "dtg_lista";
            this.dtg_lista.RowHeadersVisible = false;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dtg_lista.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_lista.ShowEditingIcon = false;
            this.dtg_lista.Size = new System.Drawing.Size(848, 299);
            this.dtg_lista.TabIndex = 45;
            this.dtg_lista.CurrentCellChanged += new System.EventHandler(this.dtg_lista_CurrentCellChanged);
            this.dtg_lista.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseClick);
            this.dtg_lista.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtg_lista_MouseDoubleClick);
            // 
            // dtg_lista_nazwa
            // 
            this.dtg_lista_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_nazwa.DataPropertyName = "nazwa";
            this.dtg_lista_nazwa.DataPropertyNameForAktywny = null;
            this.dtg_lista_nazwa.DataPropertyNameForId = "dane_id";
            this.dtg_lista_nazwa.DataPropertyNameForParentId = "dane_id_nad";
            this.dtg_lista_nazwa.HeaderText = "Nazwa";
            this.dtg_lista_nazwa.Name = "dtg_lista_nazwa";
            this.dtg_lista_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_lista_nazwa.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_nazwa.Width = 200;
            // 
            // dtg_lista_dane_id_nad
            // 
            this.dtg_lista_dane_id_nad.DataPropertyName = "dane_id_nad";
            this.dtg_lista_dane_id_nad.HeaderText = "dane_id_nad";
            this.dtg_lista_dane_id_nad.Name = "dtg_lista_dane_id_nad";
            this.dtg_lista_dane_id_nad.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_dane_id_nad.Visible = false;
            // 
            // dtg_lista_dane_id
            // 
            this.dtg_lista_dane_id.DataPropertyName = "dane_id";
            this.dtg_lista_dane_id.HeaderText = "dane_id";
            this.dtg_lista_dane_id.Name = "dtg_lista_dane_id";
            this.dtg_lista_dane_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_dane_id.Visible = false;
            // 
            // dtg_lista_aktywny
            // 
            this.dtg_lista_aktywny.DataPropertyName = "aktywny";
            this.dtg_lista_aktywny.HeaderText = "aktywny";
            this.dtg_lista_aktywny.Name = "dtg_lista_aktywny";
            this.dtg_lista_aktywny.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_aktywny.Visible = false;
            // 
            // dtg_lista_czy_edit
            // 
            this.dtg_lista_czy_edit.DataPropertyName = "czy_edit";
            this.dtg_lista_czy_edit.HeaderText = "czy_edit";
            this.dtg_lista_czy_edit.Name = "dtg_lista_czy_edit";
            this.dtg_lista_czy_edit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_edit.Visible = false;
            // 
            // dtg_lista_typ
            // 
            this.dtg_lista_typ.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_typ.DataPropertyName = "typ";
            this.dtg_lista_typ.HeaderText = "Typ";
            this.dtg_lista_typ.Name = "dtg_lista_typ";
            this.dtg_lista_typ.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_typ.Width = 130;
            // 
            // dtg_lista_data
            // 
            this.dtg_lista_data.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_data.DataPropertyName = "data";
            dataGridViewCellStyle3.Format = "d";
            this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_lista_data.HeaderText = "Data";
            this.dtg_lista_data.Name = "dtg_lista_data";
            this.dtg_lista_data.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_data.Width = 80;
            // 
            // dtg_lista_kontrahent
            // 
            this.dtg_lista_kontrahent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_kontrahent.DataPropertyName = "kontrahent";
            this.dtg_lista_kontrahent.HeaderText = "Kontrahent";
            this.dtg_lista_kontrahent.Name = "dtg_lista_kontrahent";
            this.dtg_lista_kontrahent.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_lista_wartosc
            // 
            this.dtg_lista_wartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_lista_wartosc.DataPropertyName = "wartosc";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            this.dtg_lista_wartosc.DefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_lista_wartosc.HeaderText = "Wartość";
            this.dtg_lista_wartosc.Name = "dtg_lista_wartosc";
            this.dtg_lista_wartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_lista_doknag_id
            // 
            this.dtg_lista_doknag_id.DataPropertyName = "doknag_id";
            this.dtg_lista_doknag_id.HeaderText = "doknag_id";
            this.dtg_lista_doknag_id.Name = "dtg_lista_doknag_id";
            this.dtg_lista_doknag_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_doknag_id.Visible = false;
            // 
            // dtg_lista_kontrahent_id
            // 
            this.dtg_lista_kontrahent_id.DataPropertyName = "kontrahent_id";
            this.dtg_lista_kontrahent_id.HeaderText = "kontrahent_id";
            this.dtg_lista_kontrahent_id.Name = "dtg_lista_kontrahent_id";
            this.dtg_lista_kontrahent_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_kontrahent_id.Visible = false;
            // 
            // dtg_lista_doktyp
            // 
            this.dtg_lista_doktyp.DataPropertyName = "doktyp";
            this.dtg_lista_doktyp.HeaderText = "doktyp";
            this.dtg_lista_doktyp.Name = "dtg_lista_doktyp";
            this.dtg_lista_doktyp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_doktyp.Visible = false;
            // 
            // dtg_lista_rodzaj_id
            // 
            this.dtg_lista_rodzaj_id.DataPropertyName = "rodzaj_id";
            this.dtg_lista_rodzaj_id.HeaderText = "rodzaj_id";
            this.dtg_lista_rodzaj_id.Name = "dtg_lista_rodzaj_id";
            this.dtg_lista_rodzaj_id.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_rodzaj_id.Visible = false;
            // 
            // dtg_lista_czy_korekta
            // 
            this.dtg_lista_czy_korekta.DataPropertyName = "czy_korekta";
            this.dtg_lista_czy_korekta.HeaderText = "czy_korekta";
            this.dtg_lista_czy_korekta.Name = "dtg_lista_czy_korekta";
            this.dtg_lista_czy_korekta.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_korekta.Visible = false;
            // 
            // dtg_lista_czy_faktura
            // 
            this.dtg_lista_czy_faktura.DataPropertyName = "czy_faktura";
            this.dtg_lista_czy_faktura.HeaderText = "czy_faktura";
            this.dtg_lista_czy_faktura.Name = "dtg_lista_czy_faktura";
            this.dtg_lista_czy_faktura.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_faktura.Visible = false;
            // 
            // dtg_lista_czy_paragon
            // 
            this.dtg_lista_czy_paragon.DataPropertyName = "czy_paragon";
            this.dtg_lista_czy_paragon.HeaderText = "czy_paragon";
            this.dtg_lista_czy_paragon.Name = "dtg_lista_czy_paragon";
            this.dtg_lista_czy_paragon.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_paragon.Visible = false;
            // 
            // dtg_lista_czy_bo
            // 
            this.dtg_lista_czy_bo.DataPropertyName = "czy_bo";
            this.dtg_lista_czy_bo.HeaderText = "czy_bo";
            this.dtg_lista_czy_bo.Name = "dtg_lista_czy_bo";
            this.dtg_lista_czy_bo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_bo.Visible = false;
            // 
            // dtg_lista_czy_kp
            // 
            this.dtg_lista_czy_kp.DataPropertyName = "czy_kp";
            this.dtg_lista_czy_kp.HeaderText = "czy_kp";
            this.dtg_lista_czy_kp.Name = "dtg_lista_czy_kp";
            this.dtg_lista_czy_kp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_lista_czy_kp.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btn_szukaj);
            this.groupBox1.Controls.Add(this.txt_szukaj);
            this.groupBox1.Controls.Add(this.dtg_lista);
            this.groupBox1.Location = new System.Drawing.Point(6, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(862, 321);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            // 
            // btn_szukaj
            // 
            this.btn_szukaj.Image = global::SytaVo.Properties.Resources.dok_lista;
            this.btn_szukaj.Location = new System.Drawing.Point(181, 16);
            this.btn_szukaj.Name = "btn_szukaj";
            this.btn_szukaj.Size = new System.Drawing.Size(28, 29);
            this.btn_szukaj.TabIndex = 47;
            this.btn_szukaj.UseVisualStyleBackColor = true;
            this.btn_szukaj.Click += new System.EventHandler(this.btn_szukaj_Click);
            // 
            // txt_szukaj
            // 
            this.txt_szukaj.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt_szukaj.Location = new System.Drawing.Point(8, 19);
            this.txt_szukaj.Name = "txt_szukaj";
            this.txt_szukaj.Size = new System.Drawing.Size(174, 23);
            this.txt_szukaj.TabIndex = 46;
            this.txt_szukaj.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_szukaj_KeyUp);
            // 
            // frm_alokacja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(874, 327);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_alokacja";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Alokacja";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Tree grid bound to the pDok_Alokacja table; every action and search reads its cells by
        /// column index.
        /// </summary>
        private ZenriBex.TreeGridView dtg_lista;
        private System.Windows.Forms.Button btn_szukaj;
        private SytaVo.Controls.GlassTextBox txt_szukaj;
        /// <summary>
        /// Tree column whose nazwa text is searched and used as the print symbol.
        /// </summary>
        private ZenriBex.TreeGridColumn dtg_lista_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dane_id_nad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_dane_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_edit;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_data;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_wartosc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_doknag_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kontrahent_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_doktyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_rodzaj_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_korekta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_faktura;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_paragon;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_bo;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_czy_kp;

        #endregion
    }
}
