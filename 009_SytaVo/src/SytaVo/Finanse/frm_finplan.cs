/*
 * Lists financial plans, each plan's positions as a tree, its indexes with their items, and three
 * account grids, and routes the shared toolbar commands to whichever grid has focus. The command
 * properties (add, edit, delete, print) are getters that build a fresh delegate each time they are
 * read, so what a button does depends on focus and selection at that moment. Plans are loaded once
 * the form is shown, reloaded in full on refresh, and reloaded one row at a time after an edit or
 * a delete. Editing opens a separate window from the MDI main window and disables this form until
 * that window closes. Deleting runs a stored procedure on a worker thread inside a transaction and
 * may repeat it in a different mode when the user accepts a warning.
 */
using IReports;
using SytaVo.Controls;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
 

namespace SytaVo.Finanse
{
    public partial class frm_finplan : FormList, IRaportForm
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tree grid of the selected plan's positions; printing walks its nodes recursively, and
        /// the edit and delete commands read its single selected row.
        /// </summary>
        private TreeGridView dtg_plan_fin_poz;
        /// <summary>
        /// Plan list; many commands read the plan id and name from its first selected row, so they
        /// assume a plan is selected.
        /// </summary>
        private DataGridView dtg_plan_fin;
        private BiznesCheckBox chb_analityka;
        private BiznesCheckBox chb_walutowe;
        private Label lbl_waluta;
        private Label label2;
        private Label lbl_format;
        private Label label7;
        private Label lbl_skor_nazwa;
        private BiznesCheckBox chb_symbol;
        private BiznesCheckBox chb_rozrachunek;
        private Label lbl_usr;
        /// <summary>
        /// Page 0 holds the position tree and page 1 the indexes; PrintItemClick picks its report
        /// from this index.
        /// </summary>
        private TabControl tabControl1;
        private TabPage tabp_poz;
        private TabPage tabp_skor;
        private DataGridView dtg_poz;
        private DataGridView dtg_skorowidz_lst;
        private BiznesCheckBox chb_plan_poz_czy_platnosc;
        private BiznesCheckBox chb_plan_poz_czy_wieloletnie;
        private BiznesCheckBox chb_plan_poz_czy_wynikowe;
        private BiznesCheckBox chb_plan_poz_czy_ilosciowe;
        private BiznesCheckBox chb_plan_poz_czy_pozabilans;
        private TabPage tabp_krgkos;
        private DataGridView dtg_krgkos3;
        private DataGridView dtg_krgkos2;
        private DataGridView dtg_krgkos1;
        private TableLayoutPanel tableLayoutPanel1;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_skor_id;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_plan_id;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_czy_system;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_symbol;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_nazwa;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_format;
        private DataGridViewCheckBoxColumn dtg_skorowidz_lst_czy_sql;
        private DataGridViewCheckBoxColumn dtg_skorowidz_lst_czy_archiwum;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_sqlexe;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_usr_ins;
        private DataGridViewTextBoxColumn dtg_skorowidz_lst_data_ins;
        private DataGridViewTextBoxColumn dtg_krgkos1_ring_id;
        private DataGridViewTextBoxColumn dtg_krgkos1_plan_id;
        private DataGridViewTextBoxColumn dtg_krgkos1_plan_poz_id;
        private DataGridViewTextBoxColumn dtg_krgkos1_konto;
        private DataGridViewTextBoxColumn dtg_krgkos1_nazwa;
        private DataGridViewTextBoxColumn dtg_krgkos3_ring_id;
        private DataGridViewTextBoxColumn dtg_krgkos3_plan_id;
        private DataGridViewTextBoxColumn dtg_krgkos3_plan_poz_id;
        private DataGridViewTextBoxColumn dtg_krgkos3_konto;
        private DataGridViewTextBoxColumn dtg_krgkos3_nazwa;
        private DataGridViewTextBoxColumn dtg_krgkos2_ring_id;
        private DataGridViewTextBoxColumn dtg_krgkos2_plan_id;
        private DataGridViewTextBoxColumn dtg_krgkos2_plan_poz_id;
        private DataGridViewTextBoxColumn dtg_krgkos2_konto;
        private DataGridViewTextBoxColumn dtg_krgkos2_nazwa;
        private DataGridViewTextBoxColumn dtg_plan_fin_plan_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_nazwa;
        private DataGridViewTextBoxColumn dtg_plan_fin_okres_od;
        private DataGridViewTextBoxColumn dtg_plan_fin_okres_do;
        private DataGridViewTextBoxColumn dtg_plan_fin_ks_od;
        private DataGridViewTextBoxColumn dtg_plan_fin_ks_do;
        private DataGridViewCheckBoxColumn dtg_plan_fin_podstawowy;
        private DataGridViewTextBoxColumn dtg_poz_skor_poz_id;
        private DataGridViewTextBoxColumn dtg_poz_plan_id;
        private DataGridViewTextBoxColumn dtg_poz_skor_id;
        private DataGridViewTextBoxColumn dtg_poz_symbol;
        private DataGridViewTextBoxColumn dtg_poz_konto;
        private DataGridViewTextBoxColumn dtg_poz_nazwa;
        private DataGridViewTextBoxColumn dtg_poz_opis;
        private DataGridViewCheckBoxColumn dtg_poz_czy_aktywny;
        private Label lbl_plan_poz_kr_pd_poz1_nazwa;
        private Label label1;
        private TreeGridColumn dtg_plan_fin_poz_nazwa_tree;
        private DataGridViewTextBoxColumn dtg_kls_poz_format;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_nazwa;
        private DataGridViewImageColumn dtg_plan_fin_poz_krgkos_;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz1_symbol;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz2_symbol;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz3_symbol;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_symbol;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz1_nazwa;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz2_nazwa;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_poz3_nazwa;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_krgkos;
        /// <summary>
        /// Parent position id; EditItemClick treats any value that is not a long, such as DBNull
        /// for a root position, as "no parent".
        /// </summary>
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_poz_id_nad;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_plan_poz_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_aktywny;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_plan_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_typ_poz1_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_typ_poz2_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_kr_pd_typ_poz3_id;
        private DataGridViewCheckBoxColumn dtg_plan_fin_poz_czy_analityka;
        private DataGridViewCheckBoxColumn dtg_plan_fin_poz_czy_waluta;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_waluta_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_waluta;
        private DataGridViewCheckBoxColumn dtg_plan_fin_poz_czy_rozrach;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_czy_pozabilans;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_czy_wynikowe;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_czy_wieloletnie;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_czy_ilosciowe;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_czy_platnosc;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_formatAdd;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_konto;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_numer;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_nrmax;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_skor_id;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_skorowidz;
        private DataGridViewCheckBoxColumn dtg_plan_fin_poz_czy_symbol;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_data_ins;
        private DataGridViewTextBoxColumn dtg_plan_fin_poz_usr_ins;

        public frm_finplan()
        {
            // The grids exist only after InitializeComponent, so column generation can be switched
            // off only after this call.
            InitializeComponent();
            // With generation off, only the designer columns are shown, and every lookup by a
            // column's Index (for example dtg_plan_fin_plan_id.Index) depends on those columns.
            dtg_plan_fin.AutoGenerateColumns = false;
            dtg_plan_fin_poz.AutoGenerateColumns = false;
            dtg_skorowidz_lst.AutoGenerateColumns = false;
            dtg_poz.AutoGenerateColumns = false;

            dtg_krgkos1.AutoGenerateColumns = false;
            dtg_krgkos2.AutoGenerateColumns = false;
            dtg_krgkos3.AutoGenerateColumns = false;
        }
         
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Lets the form paint before the blocking database query.
            Application.DoEvents();
            // Zero means "load every plan" instead of refreshing a single row.
            dtg_plan_fin_load(0);
            // Called after the load so the menu and report updates run once the plan grid has
            // data.
            OnTopMenuItemsChanged();
            OnReportsChanged();
        }

        public override EventHandler RefreshItemClick
        {
            get
            {
                return delegate(object sender, EventArgs e)
                {
                    // Refresh always rebinds the whole plan list, dropping any single-row updates
                    // made since.
                    dtg_plan_fin_load(0);
                };
            }
        }

        public override EventHandler AddItemClick
        {
            get
            {
                // Focus on the plan grid keeps the base add behaviour; new plans are created
                // through AddPodItemClick.
                if (dtg_plan_fin.Focused)
                    return base.AddItemClick;
                else if (dtg_skorowidz_lst.Focused && dtg_plan_fin.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        // A second argument of 0 asks for a new index under the selected plan,
                        // while EditItemClick passes an existing index id here.
                        dtg_skorowidz_lst_edit((long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value, 0);
                    };
                else if (dtg_poz.Focused &&
                         dtg_skorowidz_lst.SelectedRows.Count == 1 &&
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value &&
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_system.Index].Value)
                    return delegate(object sender, EventArgs e)
                    {
                        // Items can be added only to an index that is neither SQL-based nor marked
                        // system; the two bool casts assume those cells are never null. The 0
                        // marks a new item, and the index id, format and plan come from the
                        // selected index row.
                        dtg_poz_edit(0,
                                     (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                                     dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_format.Index].Value.ToString(),
                                     (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_plan_id.Index].Value);
                    };
                else
                    return base.AddItemClick;
            }
        }
        /// <summary>
        /// When the plan grid has focus, passing a null row leaves plan_id at 0, so the edit window
        /// opens for a new plan.
        /// </summary>
        public override EventHandler AddPodItemClick
        {
            get
            { 
                if (dtg_plan_fin.Focused)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_plan_fin_edit(null);
                    };
                else
                    return base.AddPodItemClick;
            }
        }
        /// <summary>
        /// Menu caption that goes with the AddPodItemClick override above and switches on the same
        /// focus test.
        /// </summary>
        public override string AddPodItemText
        {
            get
            {
                if (dtg_plan_fin.Focused)
                    return "Dodaj nowy niepowiązany";
                else
                    return base.AddPodItemText;
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // Each branch requires exactly one selected row in the focused grid, so
                // multi-selection falls back to the base behaviour.
                if (dtg_plan_fin.Focused && dtg_plan_fin.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_plan_fin_edit(dtg_plan_fin.SelectedRows[0]);
                    };
                else if (dtg_plan_fin_poz.Focused && dtg_plan_fin_poz.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        // Both ids stay null for a position with no long parent id, and both get
                        // the same parent id when one exists.
                        long? skor_poz_id = null;
                        long? skor_poz_id_nad = null;

                        if (dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_poz_id_nad.Index].Value is long)
                        {
                            skor_poz_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_poz_id_nad.Index].Value;
                            skor_poz_id_nad = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_poz_id_nad.Index].Value;
                        }

                        // These casts expect the plan and position id cells to hold long values;
                        // any other value makes the delegate throw when clicked.
                        long plan_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_id.Index].Value;
                        long plan_pozw_id = (long)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_plan_poz_id.Index].Value;


                        // The analytics flag of the selected position is passed on as the last
                        // argument.
                        dtg_plan_fin_poz_edit(
                            plan_pozw_id,
                            skor_poz_id, skor_poz_id_nad,
                             plan_id, (bool)dtg_plan_fin_poz.SelectedRows[0].Cells[dtg_plan_fin_poz_czy_analityka.Index].Value);
                    };
                else if (dtg_skorowidz_lst.Focused &&
                         dtg_skorowidz_lst.SelectedRows.Count == 1 &&
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_system.Index].Value)
                    return delegate(object sender, EventArgs e)
                    {
                        // System indexes cannot be edited; the plan id is passed before the index
                        // id.
                        dtg_skorowidz_lst_edit((long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_plan_id.Index].Value,
                            (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value);
                    };
                else if (dtg_poz.Focused && 
                         dtg_poz.SelectedRows.Count == 1 && 
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value &&
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_system.Index].Value)
                    return delegate(object sender, EventArgs e)
                    {
                        // Only the item id comes from the item row; the index id, format and plan
                        // id come from the selected index row, so editing needs a selected index
                        // as well.
                        dtg_poz_edit((long)dtg_poz.SelectedRows[0].Cells[dtg_poz_skor_poz_id.Index].Value,
                                (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_skor_id.Index].Value,
                                dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_format.Index].Value.ToString(),
                                (long)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_plan_id.Index].Value);
                    };
                else
                    return base.EditItemClick;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                // Delete targets depend on focus: plan, position, index, item or one of the three
                // account grids.
                if (dtg_plan_fin.Focused && dtg_plan_fin.SelectedRows.Count==1)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_plan_fin_del(dtg_plan_fin.SelectedRows[0]);
                    };
                else if (dtg_plan_fin_poz.Focused && dtg_plan_fin_poz.SelectedRows.Count == 1 && dtg_plan_fin.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        // Deleting a position additionally requires exactly one selected plan.
                        dtg_plan_fin_poz_del(dtg_plan_fin_poz.SelectedRows[0]);
                    };
                else if (dtg_skorowidz_lst.Focused && dtg_skorowidz_lst.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_skorowidz_lst_del(dtg_skorowidz_lst.SelectedRows[0]);
                    };
                else if (dtg_poz.Focused && dtg_poz.SelectedRows.Count == 1 &&
                        !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_sql.Index].Value &&
                         !(bool)dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_czy_system.Index].Value)
                    return delegate(object sender, EventArgs e)
                    {
                        // Items of SQL-based or system indexes cannot be deleted, as with add and
                        // edit.
                        dtg_poz_del(dtg_poz.SelectedRows[0]);
                    };
                else if (dtg_krgkos1.Focused && dtg_krgkos1.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        // The three account grids share one delete method and differ only in which
                        // grid's row is passed.
                        dtg_krgkos_del(dtg_krgkos1.SelectedRows[0]);
                    };
                else if (dtg_krgkos2.Focused && dtg_krgkos2.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_krgkos_del(dtg_krgkos2.SelectedRows[0]);
                    };
                else if (dtg_krgkos3.Focused && dtg_krgkos3.SelectedRows.Count == 1)
                    return delegate(object sender, EventArgs e)
                    {
                        dtg_krgkos_del(dtg_krgkos3.SelectedRows[0]);
                    };
                else
                    return base.DellItemClick;
            }
        }
        public override EventHandler PrintItemClick
        {
            get
            {
                // On the position tab the reports are built when this getter is read, not when the
                // button is clicked, so they capture the tree as it is at that moment.
                if (dtg_plan_fin_poz.Nodes.Count > 0 && tabControl1.SelectedIndex == 0)
                {
                    List<eBiznesRaport> l_wdr = new List<eBiznesRaport>();

                    // Two position reports are built from the same tree, one with false and one
                    // with true as the second argument; each receives its own copy of the rows.
                    WdrPlanFin_poz wdr1 = new WdrPlanFin_poz(this, false);
                    dodaj(wdr1, dtg_plan_fin_poz.Nodes);
                    wdr1.Plan = dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_nazwa.Index].Value.ToString();
                    l_wdr.Add(wdr1);

                    WdrPlanFin_poz wdr = new WdrPlanFin_poz(this, true);
                    dodaj(wdr, dtg_plan_fin_poz.Nodes);
                    wdr.Plan = dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_nazwa.Index].Value.ToString();
                    l_wdr.Add(wdr);

                    // The third report is built from the plan id alone rather than from the tree's
                    // rows.
                    WdrPlanFin_poz_znk wdr0 = new WdrPlanFin_poz_znk(this, (long)dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_plan_id.Index].Value);
                    wdr0.Plan = dtg_plan_fin.SelectedRows[0].Cells[dtg_plan_fin_nazwa.Index].Value.ToString();
                    l_wdr.Add(wdr0);

                    return delegate (Object sender, EventArgs e)
                    {
                        Drukuj(sender, e, l_wdr.ToArray());
                    };
                }
                else if (tabControl1.SelectedIndex == 1)
                    return delegate(Object o, EventArgs e)
                    {
                        // On the index tab the report is built at click time from the rows then in
                        // the item grid.
                        WdrFinPlan_skorowidz wdr = new WdrFinPlan_skorowidz(this);

                        foreach (DataGridViewRow r in dtg_poz.Rows)
                        {
                            // Rows without a DataRowView behind them are skipped, so only rows
                            // bound to data reach the report.
                            DataRowView dr = r.DataBoundItem as DataRowView;
                            if (dr != null)
                                wdr.AddDane(dr.Row);
                        }
                        // The index name comes from the selected index row, so printing this tab
                        // expects one to be selected.
                        wdr.Skorowidz = dtg_skorowidz_lst.SelectedRows[0].Cells[dtg_skorowidz_lst_nazwa.Index].Value.ToString();

                        Drukuj(o, e, wdr, false);
                    };
                else
                    return base.PrintItemClick;
            }
        }

        /// <summary>
        /// Copies the tree rows into the report's first table depth-first, each parent before its
        /// children. For example, root A with children A1 and A2 followed by root B gives A, A1,
        /// A2, B, matching the order shown in the tree.
        /// </summary>
        private void dodaj(WdrPlanFin_poz wdr, TreeGridNodeCollection rows)
        {
            foreach (TreeGridNode r in rows)
            {
                wdr.DataSet.Tables[0].ImportRow(r.DataBoundItem as DataRow);
                if (r.Nodes.Count > 0)
                    dodaj(wdr, r.Nodes);
            }
        }

        private HashSet<RaportFormPoz> _reports = new HashSet<RaportFormPoz>();

        private void dtg_plan_fin_edit(DataGridViewRow row)
        {
            // Plan id 0 tells the edit window to create a new plan.
            long plan_id = 0;
            if (row != null)
                plan_id = (long)row.Cells[dtg_plan_fin_plan_id.Index].Value;

            // The edit window is opened by the main window, which this form expects to be its MDI
            // parent.
            frm_finplan_edit oknoEditPlan = (this.MdiParent as frm__okno_glowne).Show_frm_finplan_edit(plan_id);
            // Removing before adding keeps the handler from being attached twice to the same
            // window.
            oknoEditPlan.FormClosed -= new System.Windows.Forms.FormClosedEventHandler(oknoEditPlan_FormClosed);
            oknoEditPlan.FormClosed += new System.Windows.Forms.FormClosedEventHandler(oknoEditPlan_FormClosed);
            // This form stays disabled until oknoEditPlan_FormClosed re-enables it.
            Enabled = false;
        }

        private void oknoEditPlan_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Re-enabled on every close, including cancel, so the list is never left locked.
            Enabled = true;
            frm_finplan_edit frm = sender as frm_finplan_edit;
            // Reloads only after an OK result and only while this form still exists; frm.Plan_id
            // limits the reload to the one edited plan.
            if (!IsDisposed && frm != null && frm.DialogResult == DialogResult.OK)
                dtg_plan_fin_load(frm.Plan_id);
        }
        private void dtg_plan_fin_del(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć plan " + row.Cells[dtg_plan_fin_nazwa.Index].Value.ToString() +
                " wraz z wszystkimi jego pozycjami ?", "Usuwanie", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction transakcja = null;
                frm_wait fw = null;
                try
                {

                    String info = "";
                    // Starts at -255, so a call that leaves it unchanged counts as an unexpected
                    // error.
                    Int16 blad = -255;
                    // The first pass runs in mode 0; after an accepted warning the loop repeats
                    // with the mode taken from the warning code.
                    Int16 tryb = 0;

                    do
                    {
                        // The main window is disabled for the whole call so nothing else can use
                        // the shared connection meanwhile.
                        Cursor = Cursors.WaitCursor;
                        App.OknoGlowne.Enabled = false;

                        fw = null;
                        // The handle was just set to null, so a new wait window is created on
                        // every pass.
                        if (fw == null || fw.IsDisposed)
                        {
                            fw = new frm_wait("Czekaj ... Kasowanie planu kont i reindeksacja struktury kont");
                            fw.Show();
                        }

                        // The transaction is started on the UI thread over the shared connection,
                        // and the worker thread runs the procedure inside it.
                        transakcja = App.SQLConnection.BeginTransaction();

                        Exception bladWatku = null;
                        // The procedure runs on a separate thread while the UI thread keeps
                        // processing messages every 500 ms, so the wait window stays responsive
                        // until the thread ends.
                        System.Threading.Thread nThread = new System.Threading.Thread(delegate ()
                        {
                            try
                            {
                                SQL.Finanse.FinPlan.pFinPlan_del(App.SQLConnection, transakcja, tryb,
                                    (long)row.Cells[dtg_plan_fin_plan_id.Index].Value,
                                    row.Cells[dtg_plan_fin_nazwa.Index].Value.ToString(), PS_Usr.UsrId, PS_Usr.Nazwa, ref blad, ref info);
                            }
                            catch (Exception exWatku)
                            {
                                // An exception cannot cross threads by itself, so it is stored
                                // here and rethrown on the UI thread below, where the outer catch
                                // rolls back.
                                bladWatku = exWatku;
                            }
                        });
                        nThread.Start();
                        while (nThread.IsAlive)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(500);
                        }
                        if (bladWatku != null)
                            throw bladWatku;
                        fw.Dispose();
                        fw = null;

                        App.OknoGlowne.Enabled = true;
                        Cursor = Cursors.Default;

                        // Results map by range: -255 or lower is an unexpected error, -254 to -200
                        // a warning the user may accept, -199 to -100 an error with a message, and
                        // anything higher is success.
                        if (blad <= -255)
                        {
                            transakcja.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania planu !", "Błąd",
                                   MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tryb = 0;
                        }
                        else if (blad <= -200)
                        {
                            transakcja.Rollback();
                            if (MessageBox.Show(this, info, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
                                break;
                            // The warning code selects the retry mode; for example, blad -210
                            // gives tryb 210, and the procedure runs again in a new transaction.
                            tryb = (short)(-blad);
                        }
                        else if (blad <= -100)
                        {
                            transakcja.Rollback();
                            // An empty message from the procedure is replaced by a generic error
                            // text.
                            if (string.IsNullOrEmpty(info))
                                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania planu !", "Błąd",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else
                                MessageBox.Show(this, info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            tryb = 0;
                        }
                        else
                        {
                            // Only this branch commits; every other branch rolls back before
                            // showing its message.
                            transakcja.Commit();
                            if (!string.IsNullOrEmpty(info))
                                MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            tryb = 0;
                            // Reloading by the deleted id passes the query result for just that
                            // plan to the grid helper, instead of reloading the whole list.
                            dtg_plan_fin_load((long)row.Cells[dtg_plan_fin_plan_id.Index].Value);
                        }
                    } while (tryb != 0);
                }
                catch (Exception ex)
                {
                    // Rollback is wrapped because the transaction may be null or already finished,
                    // and a second error here must not hide the original one.
                    try { transakcja.Rollback(); }
                    catch { }
                    if (fw != null && !fw.IsDisposed)
                        fw.Dispose();
                    // The main window and cursor are restored before the error is reported, so the
                    // application is not left disabled.
                    App.OknoGlowne.Enabled = true;
                    Cursor = Cursors.Default;
                    App.OnError(this, "usuwania planu kont", ex);
                }
            }
        }
        private void dtg_plan_fin_load(long plan_id)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                // Zero rebinds the grid to the full list; any other id updates just that plan's
                // row in the current binding.
                if (plan_id==0)
                    dtg_plan_fin.DataSource = new BindingSource (SQL.Finanse.FinPlan.pFinPlan_lst(App.SQLConnection, plan_id), null);
                else
                {
                    // The helper matches rows by the plan id column and gets the query result for
                    // that one id.
                    AppUtils.AddDellDataRowToDataGridView(dtg_plan_fin, dtg_plan_fin_plan_id, plan_id, SQL.Finanse.FinPlan.pFinPlan_lst(App.SQLConnection, plan_id), false);
                    // Called directly so the reports and the open tab follow the updated row.
                    dtg_plan_fin_SelectionChanged(dtg_plan_fin, null);
                }
                
                this.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                // The cursor is reset on the error path as well, since the normal reset above is
                // skipped.
                this.Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_plan_fin_SelectionChanged(object sender, EventArgs e)
        {
            // A new plan selection changes what can be printed, so the report list is updated
            // first.
            OnReportsChanged();
            // Runs the tab-change handler so the open tab is updated for the newly selected plan.
            tabControl1_SelectedIndexChanged(sender, e);
        }
    }
}
