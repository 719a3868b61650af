using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Kontrahenci
{
    /// <summary>
    /// List form built on SytaVo.Controls.FormList. It overrides the base menu properties, so what
    /// the toolbar and context menus offer always depends on the current tab, focus and selection,
    /// and must be re-queried through OnTopMenuItemsChanged whenever any of these change.
    /// </summary>
    public class frm_kontrahent_rodzaj_lista : SytaVo.Controls.FormList
    {
        #region Pola
        /// <summary>
        /// Picker mode, set once in the constructor. When true, SelectItemClick returns a handler
        /// and a double-click on a tree node selects the node instead of editing it.
        /// </summary>
        private bool _wybor = false;
        /// <summary>
        /// Stays 0 until wybierz stores the chosen kind just before the form closes with
        /// DialogResult.OK.
        /// </summary>
        private Int64 _selected_rodzaj_id = 0;
        /// <summary>
        /// Stays 0 until wybierz_grupa stores the chosen group definition just before the form
        /// closes with DialogResult.OK.
        /// </summary>
        private Int64 _selected_def_id = 0;
        #endregion

        #region Kontrolki
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Tree of contractor kinds, bound to a DataTable whose rows link to their parent through
        /// rodzaj_id_nad. SelectedValue is an Int64 only when a node is selected.
        /// </summary>
        private ZenriBex.RalberiaTreeView trv_lista;
        private SytaVo.Controls.GlassTextBox txt_rodzaj_konto;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabControl tab_glowny;
        private System.Windows.Forms.TabPage tab_pRodzaje;
        private System.Windows.Forms.TabPage tab_pCRM_typ;
        private ZenriBex.RalberiaGrid dtg_crm_typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_crm_typ_typ_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_crm_typ_nazwa;
        private SytaVo.Controls.GlassTextBox filtr_crm_typ;
        private System.Windows.Forms.TabPage tab_pCRM_rodzaj;
        private ZenriBex.RalberiaGrid dtg_crm_rodz;
        private SytaVo.Controls.GlassTextBox filtr_crm_rodzaj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_crm_rodz_rodzaj_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_crm_rodz_opis;
        private System.Windows.Forms.TabPage tab_pDef;
        /// <summary>
        /// Tree of group definitions, bound the same way as trv_lista but linked through
        /// grupa_id_nad and keyed by grupa_id.
        /// </summary>
        private ZenriBex.RalberiaTreeView trv_grupa;
        private System.Windows.Forms.TabPage tab_atrybuty;
        private System.Windows.Forms.GroupBox groupBox2;
        private ZenriBex.RalberiaGrid dtg_atrybut_2;
        private System.Windows.Forms.GroupBox groupBox1;
        private ZenriBex.RalberiaGrid dtg_atrybut_1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_2_numer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_2_atrybut_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_2_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_2_waga;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_1_numer;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_1_atrybut_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_1_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_atrybut_1_waga;
        private System.Windows.Forms.TabPage tab_atrybuty_kontrahenta;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Positions of the selected contractor attribute. The grid is enabled and brought to the
        /// front only when the selected attribute is a dictionary; otherwise
        /// lbl_kontrahent_poz_opis covers it.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_kontrahent_atrybut_poz;
        private System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// Master grid for dtg_kontrahent_atrybut_poz. Its single selected row supplies the
        /// atrybut_id that the position list, the position editor and new positions all use.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_kontrahent_atrybut;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_poz_atrybut_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_poz_atrybut_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_poz_sort;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kontrahent_atrybut_poz_czy_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_poz_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_atrybut_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kontrahent_atrybut_czy_add_auto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kontrahent_atrybut_czy_powielac;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kontrahent_atrybut_czy_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kontrahent_atrybut_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_kontrahent_atrybut_czy_slownik;
        private System.Windows.Forms.Label lbl_kontrahent_poz_opis;
        private System.Windows.Forms.TabPage tab_typ_korespondencji;
        private ZenriBex.RalberiaGrid dtg_typ_kor;
        /// <summary>
        /// Shows the number length and number sign of the selected correspondence kind. These
        /// columns are hidden in the grid, so this label is where the user sees them.
        /// </summary>
        private System.Windows.Forms.Label lbl_korespondencja;
        private System.Windows.Forms.TabPage tabPage1;
        private SytaVo.WdrDok.WdrDokObiektSelectButton btn_wdr_finanse_potwierdzenie_sald;
        private SytaVo.Controls.GlassTextBox txt_rodzaj_konto_anl_do;
        private SytaVo.Controls.GlassTextBox txt_rodzaj_konto_anl_od;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_rodzaj_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_aktywny;
        /// <summary>
        /// Hidden column with a colour string. dtg_typ_kor_CellFormatting uses it to paint the name
        /// cell of the same row.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_kolor;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_sort;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_maska;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_typ_kor_czy_in;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_typ_kor_czy_out;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_tresc;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_numer_dl;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_typ_kor_numer_zn;
        #endregion

        #region Wlasciwosci
        /// <summary>
        /// Read by the caller after the form closes with OK in picker mode.
        /// </summary>
        public Int64 Selected_rodzaj_id
        {
            get { return _selected_rodzaj_id; }
        }
        /// <summary>
        /// Read by the caller after a group definition is picked with OK in picker mode.
        /// </summary>
        public Int64 Selected_def_id
        {
            get { return _selected_def_id; }
        }
        /// <summary>
        /// The branches are tested in order and the first match wins. The tree branches need both
        /// focus and the matching tab. When the tree has focus but no node is selected, the handler
        /// adds a top-level item by passing 0 as the reference node. The grid branches test focus
        /// only, which is why the MouseClick handlers focus their grid first. Returning null hides
        /// "Dodaj" from the menus.
        /// </summary>
        public override EventHandler AddItemClick
        {
            get
            {
                if (trv_lista.SelectedValue is Int64 && trv_lista.Focused == true && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    // The first argument 0 makes the editor create a new kind. The selected node
                    // id goes along as the reference item, and false means a sibling rather than a
                    // child.
                    return (object sender, EventArgs e) => { Edytuj(0, (Int64)trv_lista.SelectedValue, false); };
                }
                else if (trv_lista.Focused == true && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    // With no node selected the editor gets 0 as both id and reference, so the new
                    // kind has no position relative to an existing node.
                    return (object sender, EventArgs e) => { Edytuj(0, 0, false); };
                }
                else if (trv_grupa.SelectedValue is Int64 && trv_grupa.Focused == true && tab_glowny.SelectedTab == tab_pDef)
                {
                    // Same pattern as the kinds tree: a new group definition next to the selected
                    // node.
                    return (object sender, EventArgs e) => { Edytuj_grupa(0, (Int64)trv_grupa.SelectedValue, false); };
                }
                else if (trv_grupa.Focused == true && tab_glowny.SelectedTab == tab_pDef)
                {
                    return (object sender, EventArgs e) => { Edytuj_grupa(0, 0, false); };
                }

                else if (dtg_crm_typ.Focused == true)
                {
                    // A null row tells Edytuj_crm_typ to open the editor for a new record with id
                    // 0.
                    return (object sender, EventArgs e) => { Edytuj_crm_typ(null); };
                }

                else if (dtg_crm_rodz.Focused == true)
                {
                    return (object sender, EventArgs e) => { Edytuj_crm_rodzaj(null); };
                }

                else if (dtg_atrybut_1.Focused == true)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybut(null, 1); };
                }
                else if (dtg_atrybut_2.Focused == true)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybut(null, 2); };
                }
                else if (dtg_kontrahent_atrybut.Focused == true)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybuty_kontrahenta(null); };
                }
                else if (dtg_kontrahent_atrybut_poz.Focused == true && dtg_kontrahent_atrybut.SelectedRows.Count == 1)
                {
                    // The attribute id is read when the menu item is clicked, not when the handler
                    // is built. For example, with the master row of atrybut_id 12 selected, this
                    // calls Edytuj_kontrahent_atrybut_poz(null, 12) and creates a new position
                    // under attribute 12.
                    return (object sender, EventArgs e) => { Edytuj_kontrahent_atrybut_poz(null, (Int64)dtg_kontrahent_atrybut.SelectedRows[0].Cells[dtg_kontrahent_atrybut_atrybut_id.Index].Value); };
                }
                else if (dtg_typ_kor.Focused == true)
                {
                    return (object sender, EventArgs e) => { Edytuj_typ_kor(null); };
                }
                else { return null; }
            }
        }
        /// <summary>
        /// Only the two trees support adding a child item. Unlike AddItemClick, focus is not
        /// checked, only a selected node and the matching tab.
        /// </summary>
        public override EventHandler AddPodItemClick
        {
            get
            {
                if (trv_lista.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    // true asks the editor to create the new kind as a child of the selected node.
                    return (object sender, EventArgs e) => { Edytuj(0, (Int64)trv_lista.SelectedValue, true); };
                }
                else if (trv_grupa.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pDef)
                {
                    return (object sender, EventArgs e) => { Edytuj_grupa(0, (Int64)trv_grupa.SelectedValue, true); };
                }
                else { return null; }

            }
        }
        /// <summary>
        /// The trees come first and do not need focus, so on the Rodzaje or Grupy tab a selected
        /// node is enough. Every grid branch needs focus and exactly one selected row, because its
        /// handler reads SelectedRows[0].
        /// </summary>
        public override EventHandler EditItemClick
        {
            get
            {
                if (trv_lista.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    // Passing the selected id as the first argument and 0 as the reference means
                    // an existing kind is edited rather than a new one created.
                    return (object sender, EventArgs e) => { Edytuj((Int64)trv_lista.SelectedValue, 0, false); };
                }
                else if (trv_grupa.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pDef)
                {
                    return (object sender, EventArgs e) => { Edytuj_grupa((Int64)trv_grupa.SelectedValue, 0, false); };
                }

                else if (dtg_crm_typ.Focused == true && dtg_crm_typ.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_crm_typ(dtg_crm_typ.SelectedRows[0]); };
                }

                else if (dtg_crm_rodz.Focused == true && dtg_crm_rodz.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_crm_rodzaj(dtg_crm_rodz.SelectedRows[0]); };
                }

                else if (dtg_atrybut_1.Focused == true && dtg_atrybut_1.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybut(dtg_atrybut_1.SelectedRows[0], 1); };
                }
                else if (dtg_atrybut_2.Focused == true && dtg_atrybut_2.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybut(dtg_atrybut_2.SelectedRows[0], 2); };
                }
                else if (dtg_kontrahent_atrybut.Focused == true && dtg_kontrahent_atrybut.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_atrybuty_kontrahenta(dtg_kontrahent_atrybut.SelectedRows[0]); };
                }
                else if (dtg_kontrahent_atrybut_poz.Focused == true && dtg_kontrahent_atrybut_poz.SelectedRows.Count == 1)
                {
                    // The owning attribute id comes from the selected row of
                    // dtg_kontrahent_atrybut. The position grid is enabled only while one
                    // dictionary attribute is selected, as atrybuty_kontrahenta_SelectionChanged
                    // sets it.
                    return (object sender, EventArgs e) => { Edytuj_kontrahent_atrybut_poz(dtg_kontrahent_atrybut_poz.SelectedRows[0], (Int64)dtg_kontrahent_atrybut.SelectedRows[0].Cells[dtg_kontrahent_atrybut_atrybut_id.Index].Value); };
                }
                else if (dtg_typ_kor.Focused == true && dtg_typ_kor.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Edytuj_typ_kor(dtg_typ_kor.SelectedRows[0]); };
                }
                else { return null; }
            }
        }
        /// <summary>
        /// Each handler passes along whatever the matching delete method needs: an id or a row,
        /// plus the display text used in the confirmation prompt.
        /// </summary>
        public override EventHandler DellItemClick
        {
            get
            {
                if (trv_lista.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    // The node text is used both in the confirmation message and as the name
                    // argument of the SQL delete call.
                    return (object sender, EventArgs e) => { usun((Int64)trv_lista.SelectedValue, trv_lista.SelectedNode.Text); };
                }
                else if (trv_grupa.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pDef)
                {
                    return (object sender, EventArgs e) => { usun_grupa((Int64)trv_grupa.SelectedValue, trv_grupa.SelectedNode.Text); };
                }
                else if (dtg_crm_typ.Focused == true && dtg_crm_typ.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_crm_typ(dtg_crm_typ.SelectedRows[0]); };
                }

                else if (dtg_crm_rodz.Focused == true && dtg_crm_rodz.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_crm_rodzaj(dtg_crm_rodz.SelectedRows[0]); };
                }

                else if (dtg_atrybut_1.Focused == true && dtg_atrybut_1.SelectedRows.Count == 1)
                {
                    // These two branches check SelectedRows.Count, so the handler reads
                    // SelectedRows[0] only when a row is selected.
                    return (object sender, EventArgs e) => { Usun_atrybut(dtg_atrybut_1.SelectedRows[0], dtg_atrybut_1.SelectedRows[0].Cells[dtg_atrybut_1_nazwa.Index].Value.ToString(), 1); };
                }
                else if (dtg_atrybut_2.Focused == true && dtg_atrybut_2.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_atrybut(dtg_atrybut_2.SelectedRows[0], dtg_atrybut_2.SelectedRows[0].Cells[dtg_atrybut_2_nazwa.Index].Value.ToString(), 2); };
                }
                else if (dtg_kontrahent_atrybut.Focused == true && dtg_kontrahent_atrybut.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_atrybuty_kontrahenta(dtg_kontrahent_atrybut.SelectedRows[0]); };
                }
                else if (dtg_kontrahent_atrybut_poz.Focused == true && dtg_kontrahent_atrybut_poz.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_kontrahent_atrybut_poz(dtg_kontrahent_atrybut_poz.SelectedRows[0]); };
                }
                else if (dtg_typ_kor.Focused == true && dtg_typ_kor.SelectedRows.Count == 1)
                {
                    return (object sender, EventArgs e) => { Usun_typ_kor(dtg_typ_kor.SelectedRows[0]); };
                }
                else { return null; }
            }
        }

        /// <summary>
        /// Returns a handler only in picker mode, so "Wybierz" never appears when the form is
        /// opened for plain maintenance.
        /// </summary>
        public override EventHandler SelectItemClick
        {
            get
            {
                if (_wybor && trv_lista.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pRodzaje)
                {
                    return (object sender, EventArgs e) => { wybierz((Int64)trv_lista.SelectedValue); };
                }
                else if (_wybor && trv_grupa.SelectedValue is Int64 && tab_glowny.SelectedTab == tab_pDef)
                {
                    return (object sender, EventArgs e) => { wybierz_grupa((Int64)trv_grupa.SelectedValue); };
                }
                else { return null; }
            }
        }
        #endregion

        /// <summary>
        /// wybor turns on picker mode; see _wybor.
        /// </summary>
        public frm_kontrahent_rodzaj_lista(bool wybor)
        {
            // InitializeComponent must run first, because the statements below change grids that
            // it creates.
            InitializeComponent();
            // Turning off automatic columns keeps only the designer columns, which are matched to
            // the data by DataPropertyName. Without this, binding a DataTable would also add a
            // column for every field the query returns.
            this.dtg_crm_typ.AutoGenerateColumns = false;
            this.dtg_crm_rodz.AutoGenerateColumns = false;
            this.dtg_atrybut_1.AutoGenerateColumns = false;
            this.dtg_atrybut_2.AutoGenerateColumns = false;
            this.dtg_kontrahent_atrybut.AutoGenerateColumns = false;
            this.dtg_kontrahent_atrybut_poz.AutoGenerateColumns = false;
            this.dtg_typ_kor.AutoGenerateColumns = false;

            _wybor = wybor;
        }


        #region Zdarzenia Okna
        /// <summary>
        /// Loading waits for OnShown so the window is already visible. Application.DoEvents lets it
        /// paint before the synchronous queries block the UI thread.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            // An id of 0 makes every loader below fetch its full list and rebind, rather than
            // patch one row.
            trv_lista_load(0);
            trv_grupa_load(0);
            dtg_crm_typ_load(0);
            dtg_crm_rodz_load(0);

            dtg_atrybuty_load(0, 0);
            // Loading the contractor attributes also runs atrybuty_kontrahenta_SelectionChanged,
            // which loads the positions when one dictionary attribute is selected.
            atrybuty_kontrahenta_load(0);
            dtg_typ_kor_load(0);
        }
        #endregion

        #region Metody Okna
        /// <summary>
        /// Stores the pick and closes with OK. The caller reads Selected_rodzaj_id afterwards.
        /// </summary>
        private void wybierz(Int64 rodzaj_id)
        {
            _selected_rodzaj_id = rodzaj_id;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// rodzaj_id is the kind to edit (0 means new), rodzaj_id_tmp is the reference node for a
        /// new kind, and podrzedny says whether the new kind is a child of that node. The editor
        /// comes from the main window, reached through MdiParent, so this form must be an MDI child
        /// of frm__okno_glowne.
        /// </summary>
        private void Edytuj(Int64 rodzaj_id, Int64 rodzaj_id_tmp, Boolean podrzedny)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
                {
                    // The form is re-enabled on every close, including cancel, before anything
                    // else. Otherwise the window would stay disabled after the editor closes.
                    this.Enabled = true;
                    // The list may have been closed while the editor was open. In that case
                    // nothing is reloaded into disposed controls.
                    if (!this.IsDisposed)
                    {
                        frm_kontrahent_rodzaj_edit frm = ss as frm_kontrahent_rodzaj_edit;
                        if (frm != null && frm.DialogResult == DialogResult.OK)
                        {
                            // Only the saved kind is re-queried and patched into the tree, and
                            // then it is selected, so the user sees the result without a full
                            // reload.
                            trv_lista_load(frm.Rodzaj_id);
                            trv_lista.SelectedValue = frm.Rodzaj_id;
                        }
                    }
                });

            // The editor is opened non-modally as an MDI child. Modal behaviour comes from
            // disabling this form at the end of the method.
            Kontrahenci.frm_kontrahent_rodzaj_edit ret = (MdiParent as SytaVo.frm__okno_glowne).Show_frm_kontrahent_rodzaj_edit(rodzaj_id, rodzaj_id_tmp, podrzedny);
            ret.FormClosed -= onclose.Invoke;
            ret.FormClosed += onclose.Invoke;

            // Disabled until onclose runs. This blocks a second editor or a delete from being
            // started in the meantime.
            Enabled = false;
        }
        /// <summary>
        /// Asks for confirmation, then deletes inside a transaction. The SQL call reports back
        /// through Blad (a code) and Blad_opis (a message).
        /// </summary>
        private void usun(Int64 rodzaj_id, String nazwa)
        {
            if (MessageBox.Show("Czy usunąć rodzaj kontrahenta " + nazwa + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    // Besides the id it sends the kind's display name and PS_Usr.Nazwa, the
                    // current user name.
                    SQL.KontrahentRodzaj.pKontrahentRodzaj_del(App.SQLConnection, sqlTran, rodzaj_id, nazwa, PS_Usr.Nazwa, ref Blad, ref Blad_opis);
                    // Any message is shown, with an error icon only when the code is below -100.
                    // For example, Blad -150 with a message shows an error and rolls back; Blad
                    // -50 with a message shows information and commits; Blad 0 with no message
                    // commits silently.
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    // Only codes below -100 count as failure. Every other code, including other
                    // negative ones, commits.
                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    // sqlTran is null when BeginTransaction itself threw. The rollback is wrapped
                    // so that a failing rollback cannot hide the original error message.
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // The tree is refreshed whatever the outcome. If the query no longer returns the
                // kind, trv_lista_load removes its node; if it still exists, the node is rewritten
                // with current data.
                trv_lista_load(rodzaj_id);
            }
        }
        /// <summary>
        /// With 0 it binds the full list to the tree. With an id it patches just that row in the
        /// DataTable already bound. This needs an earlier full load, because the patch branch casts
        /// the current DataSource to DataTable.
        /// </summary>
        private void trv_lista_load(Int64 rodzaj_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The same list call serves both modes. Given an id, it is expected to return at
                // most that one row, and the code below uses only dtb.Rows[0].
                DataTable dtb = SQL.KontrahentRodzaj.pKontrahentRodzaj_lst(App.SQLConnection, rodzaj_id);
                if (rodzaj_id == 0)
                {
                    this.trv_lista.DataSource = dtb;
                    this.trv_lista.ParentMember = "rodzaj_id_nad";
                    this.trv_lista.ValueMember = "rodzaj_id";
                    this.trv_lista.DisplayMember = "nazwa";
                }
                else
                {
                    DataRow Existing_Row = null;
                    DataTable MainWithNoChange = this.trv_lista.DataSource as DataTable;
                    // A linear scan by the value column. The cast to Int64 requires rodzaj_id to
                    // come back as a bigint column.
                    foreach (DataRow row in MainWithNoChange.Rows)
                        if ((Int64)row.ItemArray[row.Table.Columns[this.trv_lista.ValueMember].Ordinal] == rodzaj_id)
                        {
                            Existing_Row = row;
                            break;
                        }
                    if (Existing_Row != null)
                    {
                        // Three outcomes: found and returned, so its values are overwritten in
                        // place; found but not returned, so it is removed, as after a delete of
                        // kind 7 when the query for 7 returns no rows; not found but returned, so
                        // it is appended as new.
                        if (dtb.Rows.Count > 0)
                            Existing_Row.ItemArray = dtb.Rows[0].ItemArray;
                        else
                            MainWithNoChange.Rows.Remove(Existing_Row);
                    }
                    else if (Existing_Row == null && dtb.Rows.Count > 0)
                    {
                        // Appended rows take the column order of the query result, so the list
                        // query and the single-row query must return the same columns.
                        MainWithNoChange.Rows.Add(dtb.Rows[0].ItemArray);
                        trv_lista.SelectedValue = rodzaj_id;
                    }
                    // The handler is called directly so the account boxes and the menu show the
                    // patched row's values even when the selected node did not change.
                    trv_lista_AfterSelect(this.trv_lista, new TreeViewEventArgs(this.trv_lista.SelectedNode));
                }
                SetNodesFont(this.trv_lista.Nodes);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                // The cursor is reset here too; otherwise a failed load would leave the wait
                // cursor showing.
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetNodesFont(System.Windows.Forms.TreeNodeCollection nodes)
        {
        }
        /// <summary>
        /// The tree keeps a DataRowView in each node's Tag, and this method reads the account
        /// columns from it. When there is no node, or its Tag is of another type, the three boxes
        /// are cleared.
        /// </summary>
        private void trv_lista_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is DataRowView)
            {
                DataRowView drv = e.Node.Tag as DataRowView;
                this.txt_rodzaj_konto.Text = drv.Row["konto"].ToString();
                this.txt_rodzaj_konto_anl_od.Text = drv.Row["konto_anl_od"].ToString();
                this.txt_rodzaj_konto_anl_do.Text = drv.Row["konto_anl_do"].ToString();
            }
            else
            {
                this.txt_rodzaj_konto.Text = "";
                this.txt_rodzaj_konto_anl_od.Text = "";
                this.txt_rodzaj_konto_anl_do.Text = "";
            }
            // Tells the base class to re-read the menu properties, since what can be added, edited
            // or deleted depends on the selected node.
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// A new menu is built on each right-click. It lists only the actions whose property
        /// currently returns a handler, which in turn depends on tab, focus and selection.
        /// </summary>
        private void trv_lista_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                ContextMenuStrip cs = new ContextMenuStrip();
                if (AddItemClick != null) cs.Items.Add("Dodaj", SytaVo.Controls.Images.Create, AddItemClick);
                if (AddPodItemClick != null) cs.Items.Add("Dodaj podrzędny", SytaVo.Controls.Images.Create, AddPodItemClick);
                if (EditItemClick != null) cs.Items.Add("Edytuj", SytaVo.Controls.Images.Edit, EditItemClick);
                if (DellItemClick != null) cs.Items.Add("Usuń", SytaVo.Controls.Images.Del, DellItemClick);
                if (SelectItemClick != null) cs.Items.Add("Wybierz", SytaVo.Controls.Images.Select, SelectItemClick);
                cs.Show(trv_lista, e.Location);
            }
        }
        /// <summary>
        /// In picker mode a double-click picks the node. Otherwise it edits the node when
        /// EditItemClick applies.
        /// </summary>
        private void trv_lista_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_wybor && SelectItemClick != null)
                    SelectItemClick.Invoke(this, e);
                else if (EditItemClick != null)
                    EditItemClick.Invoke(this, e);
            }
        }
        /// <summary>
        /// A right-click on the tree surface offers only "Dodaj", and only when AddItemClick
        /// returns a handler for the current focus and tab.
        /// </summary>
        private void trv_lista_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1 && AddItemClick != null)
            {
                new ContextMenuStrip { Items = { { "Dodaj", SytaVo.Controls.Images.Create, AddItemClick } } }.Show(trv_lista, e.Location);
            }
        }
        /// <summary>
        /// A null row means a new CRM type with id 0. Otherwise the id is taken from the hidden
        /// typ_id column of that row.
        /// </summary>
        private void Edytuj_crm_typ(DataGridViewRow row)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_crm_typ_edit frm = ss as frm_crm_typ_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        // Patches only the saved type back into the grid by its id.
                        dtg_crm_typ_load(frm.Typ_id);
                    }
                }
            });
            Int64 typ = 0;
            if (row != null)
            { typ = (Int64)row.Cells[dtg_crm_typ_typ_id.Index].Value; }

            // Opened through App.OknoGlowne, not through MdiParent as Edytuj does.
            frm_crm_typ_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_crm_typ_edit>(new frm_crm_typ_edit(typ));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            // Kept disabled until the editor's FormClosed runs onclose.
            this.Enabled = false;
        }
        /// <summary>
        /// Same confirm, transaction and code handling as usun, using the CRM type delete call.
        /// </summary>
        private void Usun_crm_typ(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć typ CRM" + (row.Cells[dtg_crm_typ_nazwa.Index].Value) + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.CRM_typ.pKontrahentCRMTyp_del(App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_crm_typ_typ_id.Index].Value, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania typu CRM !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania typu CRM !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                // The id is read from the same grid row after the delete and used to patch or
                // remove that row.
                dtg_crm_typ_load((Int64)row.Cells[dtg_crm_typ_typ_id.Index].Value);
            }
        }
        /// <summary>
        /// Builds the BindingSource filter from the text. Each space-separated word becomes a LIKE
        /// '%word%' test on the name column, and the tests are joined with AND. For example, "ab
        /// c'd" gives "nazwa LIKE '%ab%' AND nazwa LIKE '%c''d%'". Apostrophes are doubled so they
        /// stay inside the literal.
        /// </summary>
        private void dtg_crm_typ_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filtr = "";
                if (string.IsNullOrEmpty(this.filtr_crm_typ.Text) == false)
                {
                    foreach (String filtr_split in this.filtr_crm_typ.Text.Split(' '))
                    { filtr += " AND " + this.dtg_crm_typ_nazwa.DataPropertyName + " LIKE '%" + filtr_split.Replace("'", "''") + "%'"; }
                    // Removes the leading " AND " (5 characters) left by the first word.
                    filtr = filtr.Remove(0, 5);
                }
                (this.dtg_crm_typ.DataSource as BindingSource).Filter = filtr;
            }
            catch { }
        }
        /// <summary>
        /// With 0 it binds the full list in a new BindingSource, which the filter handler depends
        /// on. With an id, the single-row result is handed to AppUtils.AddDellDataRowToDataGridView
        /// together with the id column, to bring that one row of the grid up to date.
        /// </summary>
        private void dtg_crm_typ_load(Int64 typ_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.CRM_typ.pKontrahentCRMTyp_lst(App.SQLConnection, null, typ_id);
                if (typ_id == 0)
                {
                    this.dtg_crm_typ.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_crm_typ, this.dtg_crm_typ_typ_id, typ_id, dtb, true);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_crm_typ_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// A right-click first selects the row under the pointer, because EditItemClick and
        /// DellItemClick need exactly one selected row. A click below the last row keeps the
        /// current selection.
        /// </summary>
        private void dtg_crm_typ_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_crm_typ.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_crm_typ.ClearSelection();
                    dtg_crm_typ.Rows[hit.RowIndex].Selected = true;
                }
                // The base class builds the context menu from the same menu properties.
                base.ShowContextMenu(dtg_crm_typ, e.Location);
            }
        }
        /// <summary>
        /// Row painting is left to VisualSettings, as in every grid on this form.
        /// </summary>
        private void dtg_crm_typ_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Same pattern as Edytuj_crm_typ, for CRM kinds keyed by rodzaj_id.
        /// </summary>
        private void Edytuj_crm_rodzaj(DataGridViewRow row)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_crm_rodzaj_edit frm = ss as frm_crm_rodzaj_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        dtg_crm_rodz_load(frm.Rodzaj_id);
                    }
                }
            });
            Int64 rodzaj = 0;
            if (row != null)
            { rodzaj = (Int64)row.Cells[dtg_crm_rodz_rodzaj_id.Index].Value; }

            frm_crm_rodzaj_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_crm_rodzaj_edit>(new frm_crm_rodzaj_edit(rodzaj));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            this.Enabled = false;
        }
        /// <summary>
        /// Same confirm, transaction and code handling as usun, for CRM kinds.
        /// </summary>
        private void Usun_crm_rodzaj(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć rodzaj CRM" + (row.Cells[dtg_crm_rodz_opis.Index].Value) + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.CRM_rodzaj.pKontrahentCRMRodz_del(App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_crm_rodz_rodzaj_id.Index].Value, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania rodzaju CRM !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania rodzaju CRM !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                dtg_crm_rodz_load((Int64)row.Cells[dtg_crm_rodz_rodzaj_id.Index].Value);
            }
        }
        /// <summary>
        /// Same word-by-word LIKE filter as the CRM type grid, applied to the opis column.
        /// </summary>
        private void dtg_crm_rodz_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filtr = "";
                if (string.IsNullOrEmpty(this.filtr_crm_rodzaj.Text) == false)
                {
                    foreach (String filtr_split in this.filtr_crm_rodzaj.Text.Split(' '))
                    { filtr += " AND " + this.dtg_crm_rodz_opis.DataPropertyName + " LIKE '%" + filtr_split.Replace("'", "''") + "%'"; }
                    filtr = filtr.Remove(0, 5);
                }
                (this.dtg_crm_rodz.DataSource as BindingSource).Filter = filtr;
            }
            catch { }
        }
        /// <summary>
        /// Full bind for 0, single-row patch for an id, as in dtg_crm_typ_load.
        /// </summary>
        private void dtg_crm_rodz_load(Int64 rodzaj_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.CRM_rodzaj.pKontrahentCRMRodz_lst(App.SQLConnection, null, rodzaj_id);
                if (rodzaj_id == 0)
                {
                    this.dtg_crm_rodz.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_crm_rodz, this.dtg_crm_rodz_rodzaj_id, rodzaj_id, dtb, true);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_crm_rodz_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_crm_rodz_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_crm_rodz.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_crm_rodz.ClearSelection();
                    dtg_crm_rodz.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_crm_rodz, e.Location);
            }
        }
        private void dtg_crm_rodz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Stores the chosen group definition and closes with OK for the caller to read
        /// Selected_def_id.
        /// </summary>
        private void wybierz_grupa(Int64 def_id)
        {
            _selected_def_id = def_id;
            DialogResult = DialogResult.OK;
            Close();
        }
        /// <summary>
        /// Parameters mean the same as in Edytuj: the id to edit (0 means new), the reference node,
        /// and whether the new node is a child.
        /// </summary>
        private void Edytuj_grupa(Int64 def_id, Int64 def_id_tmp, Boolean podrzedny)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_kontrahent_grp_def_edit frm = ss as frm_kontrahent_grp_def_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        // The saved group is patched into the tree and then selected.
                        trv_grupa_load(frm.Grupa_id);
                        trv_grupa.SelectedValue = frm.Grupa_id;
                    }
                }
            });

            frm_kontrahent_grp_def_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_grp_def_edit>(
                new frm_kontrahent_grp_def_edit(def_id, def_id_tmp, podrzedny));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            Enabled = false;
        }
        /// <summary>
        /// Deleting may take several rounds with the user. The loop repeats until ret is set to 0,
        /// and ret is passed by ref each round, so each call also receives the previous result.
        /// </summary>
        private void usun_grupa(Int64 grupa_id, String nazwa)
        {
            if (MessageBox.Show("Czy usunąć rodzaj definicję grupy " + nazwa + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    String opis = "";
                    // The first call is sent -255.
                    Int16 ret = -255;
                    do
                    {
                        this.Cursor = Cursors.WaitCursor;
                        sqlTran = App.SQLConnection.BeginTransaction();
                        SQL.KontrahentGrupaDef.pKontrahentGrupaDef_del(App.SQLConnection, sqlTran, grupa_id, ref ret, ref opis);
                        this.Cursor = Cursors.Default;
                        // -255 or lower counts as an unexpected failure: roll back, show a generic
                        // error and stop.
                        if (ret <= -255)
                        {
                            sqlTran.Rollback();
                            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ret = 0;
                        }
                        else if (ret <= -200)
                        {
                            sqlTran.Rollback();
                            DialogResult r = MessageBox.Show(this, opis, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            if (r == System.Windows.Forms.DialogResult.No) ret *= -1;
                            else if (r != System.Windows.Forms.DialogResult.Yes) ret = 0;
                        }
                        else if (ret <= -100)
                        {
                            sqlTran.Rollback();
                            if (string.IsNullOrEmpty(opis)) MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else MessageBox.Show(this, opis, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            ret = 0;
                        }
                        else
                        {
                            sqlTran.Commit();
                            if (!string.IsNullOrEmpty(opis)) MessageBox.Show(this, opis, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            ret = 0;
                        }
                    } while (ret != 0);
                }
                catch (Exception e)
                {
                    this.Cursor = Cursors.Default;
                    // The inner try also absorbs the case where no transaction was ever started.
                    try { sqlTran.Rollback(); }
                    catch { }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas usuwania grupy !\n[" + e.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                // Refreshes the deleted group's row whatever the outcome, removing it when it is
                // gone.
                trv_grupa_load(grupa_id);
            }
        }
        /// <summary>
        /// Same two modes as trv_lista_load, with the columns grupa_id_nad, grupa_id and nazwa.
        /// </summary>
        private void trv_grupa_load(Int64 grupa_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.KontrahentGrupaDef.pKontrahentGrupaDef_lst(App.SQLConnection, null, grupa_id);
                if (grupa_id == 0)
                {
                    this.trv_grupa.DataSource = dtb;
                    this.trv_grupa.ParentMember = "grupa_id_nad";
                    this.trv_grupa.ValueMember = "grupa_id";
                    this.trv_grupa.DisplayMember = "nazwa";
                }
                else
                {
                    DataRow Existing_Row = null;
                    DataTable MainWithNoChange = this.trv_grupa.DataSource as DataTable;
                    foreach (DataRow row in MainWithNoChange.Rows)
                        if ((Int64)row.ItemArray[row.Table.Columns[this.trv_grupa.ValueMember].Ordinal] == grupa_id)
                        {
                            Existing_Row = row;
                            break;
                        }
                    if (Existing_Row != null)
                    {
                        if (dtb.Rows.Count > 0)
                            Existing_Row.ItemArray = dtb.Rows[0].ItemArray;
                        else
                            MainWithNoChange.Rows.Remove(Existing_Row);
                    }
                    else if (Existing_Row == null && dtb.Rows.Count > 0)
                    {
                        MainWithNoChange.Rows.Add(dtb.Rows[0].ItemArray);
                        trv_grupa.SelectedValue = grupa_id;
                    }
                    // trv_grupa_AfterSelect ignores its arguments and only refreshes the menu
                    // state after the patch.
                    trv_grupa_AfterSelect(this.trv_lista, new TreeViewEventArgs(this.trv_grupa.SelectedNode));
                }
                SetNodesFont_grupa(this.trv_grupa.Nodes);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void SetNodesFont_grupa(System.Windows.Forms.TreeNodeCollection nodes)
        {
        }
        /// <summary>
        /// The group tree has no detail fields, so selecting a node only changes which menu actions
        /// apply.
        /// </summary>
        private void trv_grupa_AfterSelect(object sender, TreeViewEventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// Same context menu construction as trv_lista_NodeMouseClick, shown over the group tree.
        /// </summary>
        private void trv_grupa_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                ContextMenuStrip cs = new ContextMenuStrip();
                if (AddItemClick != null) cs.Items.Add("Dodaj", SytaVo.Controls.Images.Create, AddItemClick);
                if (AddPodItemClick != null) cs.Items.Add("Dodaj podrzędny", SytaVo.Controls.Images.Create, AddPodItemClick);
                if (EditItemClick != null) cs.Items.Add("Edytuj", SytaVo.Controls.Images.Edit, EditItemClick);
                if (DellItemClick != null) cs.Items.Add("Usuń", SytaVo.Controls.Images.Del, DellItemClick);
                if (SelectItemClick != null) cs.Items.Add("Wybierz", SytaVo.Controls.Images.Select, SelectItemClick);
                cs.Show(trv_grupa, e.Location);
            }
        }
        /// <summary>
        /// Picks in picker mode, otherwise edits, as for the kinds tree.
        /// </summary>
        private void trv_grupa_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (_wybor && SelectItemClick != null)
                    SelectItemClick.Invoke(this, e);
                else if (EditItemClick != null)
                    EditItemClick.Invoke(this, e);
            }
        }
        /// <summary>
        /// A right-click on empty tree space offers only "Dodaj" when AddItemClick applies.
        /// </summary>
        private void trv_grupa_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1 && AddItemClick != null)
            {
                new ContextMenuStrip { Items = { { "Dodaj", SytaVo.Controls.Images.Create, AddItemClick } } }.Show(trv_grupa, e.Location);
            }
        }
        /// <summary>
        /// numer 1 or 2 chooses which grid the row came from, which id column to read, which set
        /// the editor works on, and which grid is reloaded on OK.
        /// </summary>
        private void Edytuj_atrybut(DataGridViewRow row, Int16 numer)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_kontrahent_grp_atr_edit frm = ss as frm_kontrahent_grp_atr_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        dtg_atrybuty_load(frm.Atrybut_id, numer);
                    }
                }
            });
            // With a null row, or a numer other than 1 or 2, the id stays 0 and the editor creates
            // a new attribute.
            Int64 atrybut = 0;
            if (row != null)
            {
                if (numer == 1) atrybut = (Int64)row.Cells[dtg_atrybut_1_atrybut_id.Index].Value;
                else if (numer == 2) atrybut = (Int64)row.Cells[dtg_atrybut_2_atrybut_id.Index].Value;
            }

            frm_kontrahent_grp_atr_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_grp_atr_edit>
                (new frm_kontrahent_grp_atr_edit(atrybut, numer));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            Enabled = false;
        }
        /// <summary>
        /// nazwa is used only in the prompt. The id column is chosen by numer, and both sets use
        /// the same delete call.
        /// </summary>
        private void Usun_atrybut(DataGridViewRow row, String nazwa, Int16 numer)
        {
            if (MessageBox.Show("Czy usunąć atrybut " + nazwa + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    if (numer == 1) SQL.KontrahentGrupaAtrybut.pKontrahentGrupaAtr_del(
                        App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_atrybut_1_atrybut_id.Index].Value, ref Blad, ref Blad_opis);
                    else if (numer == 2) SQL.KontrahentGrupaAtrybut.pKontrahentGrupaAtr_del(
                        App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_atrybut_2_atrybut_id.Index].Value, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania atrybutu !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania atrybutu !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                if (numer == 1) dtg_atrybuty_load((Int64)row.Cells[dtg_atrybut_1_atrybut_id.Index].Value, numer);
                else if (numer == 2) dtg_atrybuty_load((Int64)row.Cells[dtg_atrybut_2_atrybut_id.Index].Value, numer);
            }
        }
        /// <summary>
        /// Dispatcher: numer 0 fully reloads both grids, 1 or 2 patches one row in that grid, and
        /// any other value does nothing.
        /// </summary>
        private void dtg_atrybuty_load(Int64 atrybut_id, Int16 numer)
        { if (numer == 0) { load_atrybut_1(0); load_atrybut_2(0); } else if (numer == 1) load_atrybut_1(atrybut_id); else if (numer == 2) load_atrybut_2(atrybut_id); }
        private void dtg_atrybuty_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        /// <summary>
        /// The grid is focused first because the menu properties choose their target by Focused.
        /// Without this, a right-click could act on another control.
        /// </summary>
        private void dtg_atrybut1_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_atrybut_1.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_atrybut_1.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_atrybut_1.ClearSelection();
                    dtg_atrybut_1.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_atrybut_1, e.Location);
            }
        }
        private void dtg_atrybut_2_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_atrybut_2.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_atrybut_2.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_atrybut_2.ClearSelection();
                    dtg_atrybut_2.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_atrybut_2, e.Location);
            }
        }
        private void dtg_atrybuty_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Lists attribute set 1. An id of 0 rebinds the grid; any other id patches that row
        /// through AppUtils.AddDellDataRowToDataGridView.
        /// </summary>
        public void load_atrybut_1(Int64 atrybut_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.KontrahentGrupaAtrybut.pKontrahentGrupaAtr_lst(App.SQLConnection, null, 1, atrybut_id);
                if (atrybut_id == 0)
                {
                    dtg_atrybut_1.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_atrybut_1, this.dtg_atrybut_1_atrybut_id, atrybut_id, dtb, true);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same as load_atrybut_1 for attribute set 2 and its grid.
        /// </summary>
        public void load_atrybut_2(Int64 atrybut_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.KontrahentGrupaAtrybut.pKontrahentGrupaAtr_lst(App.SQLConnection, null, 2, atrybut_id);
                if (atrybut_id == 0)
                {
                    dtg_atrybut_2.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_atrybut_2, this.dtg_atrybut_2_atrybut_id, atrybut_id, dtb, true);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Same editor pattern, for contractor attribute definitions keyed by atrybut_id.
        /// </summary>
        private void Edytuj_atrybuty_kontrahenta(DataGridViewRow row)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_kontrahent_atrybut_def_edit frm = ss as frm_kontrahent_atrybut_def_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        atrybuty_kontrahenta_load(frm.Atrybut_id);
                    }
                }
                // Runs on every close, not only on OK, so the position panel and the menu are
                // re-synced with the current selection.
                atrybuty_kontrahenta_SelectionChanged(null, null);
            });
            Int64 atrybut = 0;
            if (row != null)
            { atrybut = (Int64)row.Cells[dtg_kontrahent_atrybut_atrybut_id.Index].Value; }

            frm_kontrahent_atrybut_def_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_atrybut_def_edit>
                (new frm_kontrahent_atrybut_def_edit(atrybut));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            Enabled = false;
        }
        /// <summary>
        /// Same confirm, transaction and code handling as usun, for contractor attribute
        /// definitions.
        /// </summary>
        private void Usun_atrybuty_kontrahenta(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć atrybut kontrahenta" + (row.Cells[dtg_kontrahent_atrybut_nazwa.Index].Value) + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.Kontrahenci.AtrybutDef.pKontrahentAtrybutDef_del(App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_kontrahent_atrybut_atrybut_id.Index].Value, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania atrybutu kontrahenta !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania argumentu kontrahenta !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                atrybuty_kontrahenta_load((Int64)row.Cells[dtg_kontrahent_atrybut_atrybut_id.Index].Value);
            }
        }
        /// <summary>
        /// Full bind for 0, single-row patch for an id. The selection handler runs afterwards so
        /// the position panel matches the now-selected attribute.
        /// </summary>
        private void atrybuty_kontrahenta_load(Int64 atrybut_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.Kontrahenci.AtrybutDef.pKontrahentAtrybutDef_lst(App.SQLConnection, null, atrybut_id);
                if (atrybut_id == 0)
                {
                    this.dtg_kontrahent_atrybut.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_kontrahent_atrybut, this.dtg_kontrahent_atrybut_atrybut_id, atrybut_id, dtb, true);
                }
                atrybuty_kontrahenta_SelectionChanged(null, null);
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Called by the grid and directly by this form's code. With exactly one selected attribute
        /// whose czy_slownik is true, the position grid is enabled, shown and fully reloaded for
        /// that attribute. Otherwise it is disabled and the "not a dictionary" label covers it.
        /// </summary>
        private void atrybuty_kontrahenta_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            if (this.dtg_kontrahent_atrybut.SelectedRows.Count == 1)
            {
                // The cast needs czy_slownik to hold a bool. A DBNull value here would throw.
                if ((Boolean)this.dtg_kontrahent_atrybut.SelectedRows[0].Cells[this.dtg_kontrahent_atrybut_czy_slownik.Index].Value)
                {
                    this.dtg_kontrahent_atrybut_poz.Enabled = true;
                    this.dtg_kontrahent_atrybut_poz.BringToFront();
                    dtg_kontrahent_atrybut_poz_load(0);
                }
                else
                {
                    this.dtg_kontrahent_atrybut_poz.Enabled = false;
                    this.lbl_kontrahent_poz_opis.BringToFront();
                }
            }
            else
            {
                this.dtg_kontrahent_atrybut_poz.Enabled = false;
                this.lbl_kontrahent_poz_opis.BringToFront();
            }
        }
        /// <summary>
        /// Focuses the grid first for the focus-based menu properties, then selects the clicked row
        /// before showing the menu.
        /// </summary>
        private void atrybuty_kontrahenta_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_kontrahent_atrybut.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_kontrahent_atrybut.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_kontrahent_atrybut.ClearSelection();
                    dtg_kontrahent_atrybut.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_kontrahent_atrybut, e.Location);
            }
        }
        private void atrybuty_kontrahenta_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// atrybut_id is the owning attribute, passed to the editor for both new and existing
        /// positions. After OK only the saved position is patched, by Atrybut_poz_id.
        /// </summary>
        private void Edytuj_kontrahent_atrybut_poz(DataGridViewRow row, Int64 atrybut_id)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_kontrahent_atrybut_def_poz_edit frm = ss as frm_kontrahent_atrybut_def_poz_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        dtg_kontrahent_atrybut_poz_load(frm.Atrybut_poz_id);
                    }
                }
            });
            Int64 typ = 0;
            if (row != null)
            { typ = (Int64)row.Cells[dtg_crm_typ_typ_id.Index].Value; }

            frm_kontrahent_atrybut_def_poz_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_kontrahent_atrybut_def_poz_edit>
                (new frm_kontrahent_atrybut_def_poz_edit(typ, atrybut_id));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            Enabled = false;
        }
        /// <summary>
        /// Same confirm, transaction and code handling as usun, for one dictionary position.
        /// </summary>
        private void Usun_kontrahent_atrybut_poz(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć pozycje argumentu kontrahenta" + (row.Cells[dtg_kontrahent_atrybut_poz_nazwa.Index].Value) + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.Kontrahenci.AtrybutDefPoz.pKontrahentAtrybutDefPoz_del(App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_kontrahent_atrybut_poz_atrybut_poz_id.Index].Value, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas pozycji argumentu kontrahenta !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania pozycji argumentu kontrahenta !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                dtg_kontrahent_atrybut_poz_load((Int64)row.Cells[dtg_kontrahent_atrybut_poz_atrybut_poz_id.Index].Value);
            }
        }
        /// <summary>
        /// The list is filtered by the attribute selected in dtg_kontrahent_atrybut, so a row must
        /// be selected there. If none is, the index throws and the catch shows the load-error
        /// message.
        /// </summary>
        private void dtg_kontrahent_atrybut_poz_load(Int64 atrybut_poz_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.Kontrahenci.AtrybutDefPoz.pKontrahentAtrybutDefPoz_lst(App.SQLConnection, null,
                    (Int64)this.dtg_kontrahent_atrybut.SelectedRows[0].Cells[this.dtg_kontrahent_atrybut_atrybut_id.Index].Value, atrybut_poz_id);
                if (atrybut_poz_id == 0)
                {
                    this.dtg_kontrahent_atrybut_poz.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_kontrahent_atrybut_poz, this.dtg_kontrahent_atrybut_poz_atrybut_poz_id, atrybut_poz_id, dtb, true);
                }
                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void dtg_kontrahent_atrybut_poz_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }
        private void dtg_kontrahent_atrybut_poz_MouseClick(object sender, MouseEventArgs e)
        {
            dtg_kontrahent_atrybut_poz.Focus();
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_kontrahent_atrybut_poz.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_kontrahent_atrybut_poz.ClearSelection();
                    dtg_kontrahent_atrybut_poz.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_kontrahent_atrybut_poz, e.Location);
            }
        }
        private void dtg_kontrahent_atrybut_poz_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Same editor pattern, for correspondence kinds keyed by rodzaj_id.
        /// </summary>
        private void Edytuj_typ_kor(DataGridViewRow row)
        {
            FormClosedEventHandler onclose = new FormClosedEventHandler((ss, ee) =>
            {
                this.Enabled = true;
                if (!this.IsDisposed)
                {
                    frm_kores_rodz_edit frm = ss as frm_kores_rodz_edit;
                    if (frm != null && frm.DialogResult == DialogResult.OK)
                    {
                        dtg_typ_kor_load(frm.Rodzaj_id);
                    }
                }
            });
            Int64 typ = 0;
            if (row != null)
            { typ = (Int64)row.Cells[dtg_typ_kor_rodzaj_id.Index].Value; }

            frm_kores_rodz_edit frmx = App.OknoGlowne.ShowMdiChildForm<frm_kores_rodz_edit>(new frm_kores_rodz_edit(typ));
            frmx.FormClosed -= onclose.Invoke;
            frmx.FormClosed += onclose.Invoke;

            this.Enabled = false;
        }
        /// <summary>
        /// Same confirm, transaction and code handling as usun. Like kinds, it also sends the name
        /// and PS_Usr.Nazwa.
        /// </summary>
        private void Usun_typ_kor(DataGridViewRow row)
        {
            if (MessageBox.Show("Czy usunąć rodzaj korespondencji" + (row.Cells[dtg_typ_kor_nazwa.Index].Value) + " ? ", "Usuń", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                System.Data.SqlClient.SqlTransaction sqlTran = null;
                try
                {
                    Int16 Blad = 0;
                    String Blad_opis = "";

                    sqlTran = App.SQLConnection.BeginTransaction();
                    SQL.KorespondencjaRodzaj.pKorespondencjaRodzaj_del(App.SQLConnection, sqlTran, (Int64)row.Cells[dtg_typ_kor_rodzaj_id.Index].Value, row.Cells[dtg_typ_kor_nazwa.Index].Value.ToString(), PS_Usr.Nazwa, ref Blad, ref Blad_opis);
                    if (!string.IsNullOrEmpty(Blad_opis))
                    {
                        MessageBox.Show(this, Blad_opis, this.Text, MessageBoxButtons.OK, Blad < -100 ? MessageBoxIcon.Error : MessageBoxIcon.Information);
                    }
                    else if (Blad < -100) MessageBox.Show(this, "Wystąpił nieznany bład podczas usuwania rodzaju korespondencji !", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);

                    if (Blad < -100) sqlTran.Rollback(); //wycofujemy transakcje w przypadku blędu
                    else sqlTran.Commit();
                }
                catch (Exception e)
                {
                    if (sqlTran != null) { try { sqlTran.Rollback(); } catch { }; }
                    MessageBox.Show(this, "Wystąpił nieoczekiwany błąd usuwania rodzaju korespondencji !\n[" + e.Message + "]", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                dtg_typ_kor_load((Int64)row.Cells[dtg_typ_kor_rodzaj_id.Index].Value);
            }
        }
        private void dtg_typ_kor_TextChanged(object sender, EventArgs e)
        {
            try
            {
                String filtr = "";
                if (string.IsNullOrEmpty(this.filtr_crm_typ.Text) == false)
                {
                    foreach (String filtr_split in this.filtr_crm_typ.Text.Split(' '))
                    { filtr += " AND " + this.dtg_crm_typ_nazwa.DataPropertyName + " LIKE '%" + filtr_split.Replace("'", "''") + "%'"; }
                    filtr = filtr.Remove(0, 5);
                }
                (this.dtg_crm_typ.DataSource as BindingSource).Filter = filtr;
            }
            catch { }
        }
        /// <summary>
        /// Full bind for 0, single-row patch for an id, as in the other grid loaders.
        /// </summary>
        private void dtg_typ_kor_load(Int64 rodzaj_id)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                DataTable dtb = SQL.KorespondencjaRodzaj.pKorespondencjaRodzaj_lst(App.SQLConnection, null, rodzaj_id);
                if (rodzaj_id == 0)
                {
                    this.dtg_typ_kor.DataSource = new BindingSource(dtb, null);
                }
                else
                {
                    AppUtils.AddDellDataRowToDataGridView(this.dtg_typ_kor, this.dtg_typ_kor_rodzaj_id, rodzaj_id, dtb, true);
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception e)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + e.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The label is updated only when exactly one row is selected. With no selection it keeps
        /// its last text.
        /// </summary>
        private void dtg_typ_kor_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
            if (this.dtg_typ_kor.SelectedRows.Count == 1)
            {
                this.lbl_korespondencja.Text = "Długość numeru " + this.dtg_typ_kor.SelectedRows[0].Cells[this.dtg_typ_kor_numer_dl.Index].Value.ToString() +
                    "   Znak numeru " + (this.dtg_typ_kor.SelectedRows[0].Cells[this.dtg_typ_kor_numer_zn.Index].Value.ToString());
            }
        }
        private void dtg_typ_kor_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                DataGridView.HitTestInfo hit = dtg_typ_kor.HitTest(e.X, e.Y);
                if (hit.RowIndex >= 0)
                {
                    dtg_typ_kor.ClearSelection();
                    dtg_typ_kor.Rows[hit.RowIndex].Selected = true;
                }
                base.ShowContextMenu(dtg_typ_kor, e.Location);
            }
        }
        private void dtg_typ_kor_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            VisualSettings.ExtendedGridRowPrePaint(sender, e);
        }
        /// <summary>
        /// Colours only the name cell, using the row's hidden kolor value. ColorTranslator.FromHtml
        /// accepts strings such as "#FF0000" or a colour name. Setting SelectionForeColor as well
        /// keeps the colour on a highlighted row. An empty string leaves the default style.
        /// </summary>
        private void dtg_typ_kor_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == this.dtg_typ_kor_nazwa.Index)
            {
                String temp = this.dtg_typ_kor[this.dtg_typ_kor_kolor.Index, e.RowIndex].Value.ToString();
                if (!String.IsNullOrEmpty(temp))
                {
                    Color kol = System.Drawing.ColorTranslator.FromHtml(temp);                    
                    this.dtg_typ_kor[e.ColumnIndex, e.RowIndex].Style.ForeColor = kol;
                    this.dtg_typ_kor[e.ColumnIndex, e.RowIndex].Style.SelectionForeColor = kol;
                }
            }
        }
        /// <summary>
        /// Focuses the main control of three tabs. Without this, the focus-based branches of
        /// AddItemClick would return null until the user clicks the control. Other tabs only get
        /// focus through clicks.
        /// </summary>
        private void tab_glowny_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tab_glowny.SelectedTab == this.tab_pCRM_typ)
            {
                this.dtg_crm_typ.Focus();
                OnTopMenuItemsChanged();
            }
            else if (tab_glowny.SelectedTab == this.tab_pCRM_rodzaj)
            {
                this.dtg_crm_rodz.Focus();
                OnTopMenuItemsChanged();
            }
            else if (tab_glowny.SelectedTab == this.tab_pRodzaje)
            {
                this.trv_lista.Focus();
                OnTopMenuItemsChanged();
            }
        }

        #endregion        

        #region Projektant
        /// <summary>
        /// Releases the designer container when present, then lets the base form dispose the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: creates every control and grid column, sets their properties and wires
        /// their events. The constructor relies on this having run before it changes the grids.
        /// </summary>
        private void InitializeComponent()
        {
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors3 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors4 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors5 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors6 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            VisualSettings.VisualColors visualColors7 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_kontrahent_rodzaj_lista));
            VisualSettings.VisualColors visualColors8 = new VisualSettings.VisualColors();
            this.txt_rodzaj_konto = new SytaVo.Controls.GlassTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.trv_lista = new ZenriBex.RalberiaTreeView();
            this.tab_glowny = new System.Windows.Forms.TabControl();
            this.tab_pRodzaje = new System.Windows.Forms.TabPage();
            this.txt_rodzaj_konto_anl_do = new SytaVo.Controls.GlassTextBox();
            this.txt_rodzaj_konto_anl_od = new SytaVo.Controls.GlassTextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tab_atrybuty_kontrahenta = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lbl_kontrahent_poz_opis = new System.Windows.Forms.Label();
            this.dtg_kontrahent_atrybut_poz = new ZenriBex.RalberiaGrid();
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kontrahent_atrybut_poz_atrybut_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kontrahent_atrybut_poz_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kontrahent_atrybut_poz_czy_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kontrahent_atrybut_poz_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.dtg_kontrahent_atrybut = new ZenriBex.RalberiaGrid();
            this.dtg_kontrahent_atrybut_atrybut_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kontrahent_atrybut_czy_add_auto = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kontrahent_atrybut_czy_powielac = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kontrahent_atrybut_czy_aktywny = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_kontrahent_atrybut_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_kontrahent_atrybut_czy_slownik = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tab_pCRM_typ = new System.Windows.Forms.TabPage();
            this.dtg_crm_typ = new ZenriBex.RalberiaGrid();
            this.dtg_crm_typ_typ_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_crm_typ_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_crm_typ = new SytaVo.Controls.GlassTextBox();
            this.tab_pCRM_rodzaj = new System.Windows.Forms.TabPage();
            this.dtg_crm_rodz = new ZenriBex.RalberiaGrid();
            this.dtg_crm_rodz_rodzaj_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_crm_rodz_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_crm_rodzaj = new SytaVo.Controls.GlassTextBox();
            this.tab_pDef = new System.Windows.Forms.TabPage();
            this.trv_grupa = new ZenriBex.RalberiaTreeView();
            this.tab_atrybuty = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.dtg_atrybut_2 = new ZenriBex.RalberiaGrid();
            this.dtg_atrybut_2_numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_2_atrybut_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_2_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_2_waga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dtg_atrybut_1 = new ZenriBex.RalberiaGrid();
            this.dtg_atrybut_1_numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_1_atrybut_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_1_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_atrybut_1_waga = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_typ_korespondencji = new System.Windows.Forms.TabPage();
            this.lbl_korespondencja = new System.Windows.Forms.Label();
            this.dtg_typ_kor = new ZenriBex.RalberiaGrid();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_wdr_finanse_potwierdzenie_sald = new SytaVo.WdrDok.WdrDokObiektSelectButton();
            this.dtg_typ_kor_rodzaj_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_aktywny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_kolor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_nazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_maska = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_czy_in = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_typ_kor_czy_out = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dtg_typ_kor_tresc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_numer_dl = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_typ_kor_numer_zn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_glowny.SuspendLayout();
            this.tab_pRodzaje.SuspendLayout();
            this.tab_atrybuty_kontrahenta.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kontrahent_atrybut_poz)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kontrahent_atrybut)).BeginInit();
            this.tab_pCRM_typ.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_crm_typ)).BeginInit();
            this.tab_pCRM_rodzaj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_crm_rodz)).BeginInit();
            this.tab_pDef.SuspendLayout();
            this.tab_atrybuty.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_atrybut_2)).BeginInit();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_atrybut_1)).BeginInit();
            this.tab_typ_korespondencji.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_kor)).BeginInit();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_rodzaj_konto
            // 
            this.txt_rodzaj_konto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_rodzaj_konto.Enabled = false;
            this.txt_rodzaj_konto.Location = new System.Drawing.Point(43, 251);
            this.txt_rodzaj_konto.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_rodzaj_konto.MaxLength = 20;
            this.txt_rodzaj_konto.Name = "txt_rodzaj_konto";
            this.txt_rodzaj_konto.ReadOnly = true;
            this.txt_rodzaj_konto.Size = new System.Drawing.Size(93, 21);
            this.txt_rodzaj_konto.TabIndex = 32;
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(7, 255);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 13);
            this.label11.TabIndex = 31;
            this.label11.Text = "Konto";
            // 
            // trv_lista
            // 
            this.trv_lista.ActivMember = null;
            this.trv_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trv_lista.DisabledColor = System.Drawing.Color.Gray;
            this.trv_lista.DisabledFont = System.Drawing.FontStyle.Regular;
            this.trv_lista.DisplayMember = null;
            this.trv_lista.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trv_lista.Location = new System.Drawing.Point(6, 4);
            this.trv_lista.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trv_lista.Name = "trv_lista";
            this.trv_lista.ParentMember = null;
            this.trv_lista.Size = new System.Drawing.Size(382, 239);
            this.trv_lista.TabIndex = 0;
            this.trv_lista.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_lista_AfterSelect);
            this.trv_lista.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_lista_NodeMouseClick);
            this.trv_lista.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_lista_NodeMouseDoubleClick);
            this.trv_lista.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trv_lista_MouseDown);
            // 
            // tab_glowny
            // 
            this.tab_glowny.Controls.Add(this.tab_pRodzaje);
            this.tab_glowny.Controls.Add(this.tab_atrybuty_kontrahenta);
            this.tab_glowny.Controls.Add(this.tab_pCRM_typ);
            this.tab_glowny.Controls.Add(this.tab_pCRM_rodzaj);
            this.tab_glowny.Controls.Add(this.tab_pDef);
            this.tab_glowny.Controls.Add(this.tab_atrybuty);
            this.tab_glowny.Controls.Add(this.tab_typ_korespondencji);
            this.tab_glowny.Controls.Add(this.tabPage1);
            this.tab_glowny.Location = new System.Drawing.Point(3, 5);
            this.tab_glowny.Multiline = true;
            this.tab_glowny.Name = "tab_glowny";
            this.tab_glowny.SelectedIndex = 0;
            this.tab_glowny.Size = new System.Drawing.Size(399, 330);
            this.tab_glowny.TabIndex = 6;
            this.tab_glowny.SelectedIndexChanged += new System.EventHandler(this.tab_glowny_SelectedIndexChanged);
            // 
            // tab_pRodzaje
            // 
            this.tab_pRodzaje.BackColor = System.Drawing.SystemColors.Control;
            this.tab_pRodzaje.Controls.Add(this.txt_rodzaj_konto_anl_do);
            this.tab_pRodzaje.Controls.Add(this.txt_rodzaj_konto_anl_od);
            this.tab_pRodzaje.Controls.Add(this.label1);
            this.tab_pRodzaje.Controls.Add(this.txt_rodzaj_konto);
            this.tab_pRodzaje.Controls.Add(this.label11);
            this.tab_pRodzaje.Controls.Add(this.trv_lista);
            this.tab_pRodzaje.Location = new System.Drawing.Point(4, 40);
            this.tab_pRodzaje.Name = "tab_pRodzaje";
            this.tab_pRodzaje.Padding = new System.Windows.Forms.Padding(3);
            this.tab_pRodzaje.Size = new System.Drawing.Size(391, 286);
            this.tab_pRodzaje.TabIndex = 0;
            this.tab_pRodzaje.Text = "Rodzaje";
            // 
            // txt_rodzaj_konto_anl_do
            // 
            this.txt_rodzaj_konto_anl_do.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_rodzaj_konto_anl_do.Enabled = false;
            this.txt_rodzaj_konto_anl_do.Location = new System.Drawing.Point(311, 252);
            this.txt_rodzaj_konto_anl_do.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_rodzaj_konto_anl_do.MaxLength = 20;
            this.txt_rodzaj_konto_anl_do.Name = "txt_rodzaj_konto_anl_do";
            this.txt_rodzaj_konto_anl_do.ReadOnly = true;
            this.txt_rodzaj_konto_anl_do.Size = new System.Drawing.Size(77, 21);
            this.txt_rodzaj_konto_anl_do.TabIndex = 35;
            this.txt_rodzaj_konto_anl_do.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_rodzaj_konto_anl_od
            // 
            this.txt_rodzaj_konto_anl_od.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_rodzaj_konto_anl_od.Enabled = false;
            this.txt_rodzaj_konto_anl_od.Location = new System.Drawing.Point(227, 251);
            this.txt_rodzaj_konto_anl_od.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txt_rodzaj_konto_anl_od.MaxLength = 20;
            this.txt_rodzaj_konto_anl_od.Name = "txt_rodzaj_konto_anl_od";
            this.txt_rodzaj_konto_anl_od.ReadOnly = true;
            this.txt_rodzaj_konto_anl_od.Size = new System.Drawing.Size(77, 21);
            this.txt_rodzaj_konto_anl_od.TabIndex = 34;
            this.txt_rodzaj_konto_anl_od.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(161, 255);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(63, 13);
            this.label1.TabIndex = 33;
            this.label1.Text = "Zakres kont";
            // 
            // tab_atrybuty_kontrahenta
            // 
            this.tab_atrybuty_kontrahenta.BackColor = System.Drawing.SystemColors.Control;
            this.tab_atrybuty_kontrahenta.Controls.Add(this.groupBox3);
            this.tab_atrybuty_kontrahenta.Controls.Add(this.groupBox4);
            this.tab_atrybuty_kontrahenta.Location = new System.Drawing.Point(4, 40);
            this.tab_atrybuty_kontrahenta.Name = "tab_atrybuty_kontrahenta";
            this.tab_atrybuty_kontrahenta.Padding = new System.Windows.Forms.Padding(3);
            this.tab_atrybuty_kontrahenta.Size = new System.Drawing.Size(391, 286);
            this.tab_atrybuty_kontrahenta.TabIndex = 5;
            this.tab_atrybuty_kontrahenta.Text = "Atrybuty kontrahenta";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.lbl_kontrahent_poz_opis);
            this.groupBox3.Controls.Add(this.dtg_kontrahent_atrybut_poz);
            this.groupBox3.Location = new System.Drawing.Point(3, 145);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(385, 138);
            this.groupBox3.TabIndex = 13;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Pozycje";
            // 
            // lbl_kontrahent_poz_opis
            // 
            this.lbl_kontrahent_poz_opis.Enabled = false;
            this.lbl_kontrahent_poz_opis.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_kontrahent_poz_opis.Location = new System.Drawing.Point(6, 15);
            this.lbl_kontrahent_poz_opis.Name = "lbl_kontrahent_poz_opis";
            this.lbl_kontrahent_poz_opis.Size = new System.Drawing.Size(376, 120);
            this.lbl_kontrahent_poz_opis.TabIndex = 10;
            this.lbl_kontrahent_poz_opis.Text = "Atrybut nie jest słownikiem ...";
            this.lbl_kontrahent_poz_opis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dtg_kontrahent_atrybut_poz
            // 
            this.dtg_kontrahent_atrybut_poz.AllowUserToAddRows = false;
            this.dtg_kontrahent_atrybut_poz.AllowUserToDeleteRows = false;
            this.dtg_kontrahent_atrybut_poz.AllowUserToResizeColumns = false;
            this.dtg_kontrahent_atrybut_poz.AllowUserToResizeRows = false;
            this.dtg_kontrahent_atrybut_poz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_kontrahent_atrybut_poz.BackgroundColor = visualColors1.AppColor;
            this.dtg_kontrahent_atrybut_poz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut_poz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_kontrahent_atrybut_poz.ColumnHeadersHeight = 25;
            this.dtg_kontrahent_atrybut_poz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_kontrahent_atrybut_poz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id,
            this.dtg_kontrahent_atrybut_poz_atrybut_id,
            this.dtg_kontrahent_atrybut_poz_sort,
            this.dtg_kontrahent_atrybut_poz_czy_aktywny,
            this.dtg_kontrahent_atrybut_poz_nazwa});
            this.dtg_kontrahent_atrybut_poz.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_kontrahent_atrybut_poz.Location = new System.Drawing.Point(6, 16);
            this.dtg_kontrahent_atrybut_poz.Name = "dtg_kontrahent_atrybut_poz";
            this.dtg_kontrahent_atrybut_poz.ReadOnly = true;
            this.dtg_kontrahent_atrybut_poz.RowHeadersVisible = false;
            this.dtg_kontrahent_atrybut_poz.RowHeadersWidth = 25;
            this.dtg_kontrahent_atrybut_poz.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_kontrahent_atrybut_poz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_kontrahent_atrybut_poz.Size = new System.Drawing.Size(376, 116);
            this.dtg_kontrahent_atrybut_poz.TabIndex = 9;
            this.dtg_kontrahent_atrybut_poz.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_kontrahent_atrybut_poz_RowPrePaint);
            this.dtg_kontrahent_atrybut_poz.SelectionChanged += new System.EventHandler(this.dtg_kontrahent_atrybut_poz_SelectionChanged);
            this.dtg_kontrahent_atrybut_poz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_kontrahent_atrybut_poz_MouseClick);
            // 
            // dtg_kontrahent_atrybut_poz_atrybut_poz_id
            // 
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id.DataPropertyName = "atrybut_poz_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id.HeaderText = "atrybut_poz_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id.Name = "dtg_kontrahent_atrybut_poz_atrybut_poz_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id.ReadOnly = true;
            this.dtg_kontrahent_atrybut_poz_atrybut_poz_id.Visible = false;
            // 
            // dtg_kontrahent_atrybut_poz_atrybut_id
            // 
            this.dtg_kontrahent_atrybut_poz_atrybut_id.DataPropertyName = "atrybut_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_id.HeaderText = "atrybut_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_id.Name = "dtg_kontrahent_atrybut_poz_atrybut_id";
            this.dtg_kontrahent_atrybut_poz_atrybut_id.ReadOnly = true;
            this.dtg_kontrahent_atrybut_poz_atrybut_id.Visible = false;
            // 
            // dtg_kontrahent_atrybut_poz_sort
            // 
            this.dtg_kontrahent_atrybut_poz_sort.DataPropertyName = "sort";
            this.dtg_kontrahent_atrybut_poz_sort.HeaderText = "sort";
            this.dtg_kontrahent_atrybut_poz_sort.Name = "dtg_kontrahent_atrybut_poz_sort";
            this.dtg_kontrahent_atrybut_poz_sort.ReadOnly = true;
            this.dtg_kontrahent_atrybut_poz_sort.Visible = false;
            // 
            // dtg_kontrahent_atrybut_poz_czy_aktywny
            // 
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.DataPropertyName = "czy_aktywny";
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.HeaderText = "czy_aktywny";
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.Name = "dtg_kontrahent_atrybut_poz_czy_aktywny";
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.ReadOnly = true;
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_kontrahent_atrybut_poz_czy_aktywny.Visible = false;
            // 
            // dtg_kontrahent_atrybut_poz_nazwa
            // 
            this.dtg_kontrahent_atrybut_poz_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_kontrahent_atrybut_poz_nazwa.DataPropertyName = "nazwa";
            this.dtg_kontrahent_atrybut_poz_nazwa.HeaderText = "Nazwa";
            this.dtg_kontrahent_atrybut_poz_nazwa.Name = "dtg_kontrahent_atrybut_poz_nazwa";
            this.dtg_kontrahent_atrybut_poz_nazwa.ReadOnly = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.dtg_kontrahent_atrybut);
            this.groupBox4.Location = new System.Drawing.Point(3, 5);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(385, 137);
            this.groupBox4.TabIndex = 12;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Atrybut";
            // 
            // dtg_kontrahent_atrybut
            // 
            this.dtg_kontrahent_atrybut.AllowUserToAddRows = false;
            this.dtg_kontrahent_atrybut.AllowUserToDeleteRows = false;
            this.dtg_kontrahent_atrybut.AllowUserToResizeColumns = false;
            this.dtg_kontrahent_atrybut.AllowUserToResizeRows = false;
            this.dtg_kontrahent_atrybut.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_kontrahent_atrybut.BackgroundColor = visualColors2.AppColor;
            this.dtg_kontrahent_atrybut.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dtg_kontrahent_atrybut.ColumnHeadersHeight = 25;
            this.dtg_kontrahent_atrybut.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_kontrahent_atrybut.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_kontrahent_atrybut_atrybut_id,
            this.dtg_kontrahent_atrybut_czy_add_auto,
            this.dtg_kontrahent_atrybut_czy_powielac,
            this.dtg_kontrahent_atrybut_czy_aktywny,
            this.dtg_kontrahent_atrybut_nazwa,
            this.dtg_kontrahent_atrybut_czy_slownik});
            this.dtg_kontrahent_atrybut.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_kontrahent_atrybut.Location = new System.Drawing.Point(6, 16);
            this.dtg_kontrahent_atrybut.Name = "dtg_kontrahent_atrybut";
            this.dtg_kontrahent_atrybut.ReadOnly = true;
            this.dtg_kontrahent_atrybut.RowHeadersVisible = false;
            this.dtg_kontrahent_atrybut.RowHeadersWidth = 25;
            this.dtg_kontrahent_atrybut.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_kontrahent_atrybut.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_kontrahent_atrybut.Size = new System.Drawing.Size(376, 115);
            this.dtg_kontrahent_atrybut.TabIndex = 9;
            this.dtg_kontrahent_atrybut.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.atrybuty_kontrahenta_RowPrePaint);
            this.dtg_kontrahent_atrybut.SelectionChanged += new System.EventHandler(this.atrybuty_kontrahenta_SelectionChanged);
            this.dtg_kontrahent_atrybut.MouseClick += new System.Windows.Forms.MouseEventHandler(this.atrybuty_kontrahenta_MouseClick);
            // 
            // dtg_kontrahent_atrybut_atrybut_id
            // 
            this.dtg_kontrahent_atrybut_atrybut_id.DataPropertyName = "atrybut_id";
            this.dtg_kontrahent_atrybut_atrybut_id.HeaderText = "atrybut_id";
            this.dtg_kontrahent_atrybut_atrybut_id.Name = "dtg_kontrahent_atrybut_atrybut_id";
            this.dtg_kontrahent_atrybut_atrybut_id.ReadOnly = true;
            this.dtg_kontrahent_atrybut_atrybut_id.Visible = false;
            // 
            // dtg_kontrahent_atrybut_czy_add_auto
            // 
            this.dtg_kontrahent_atrybut_czy_add_auto.DataPropertyName = "czy_add_auto";
            this.dtg_kontrahent_atrybut_czy_add_auto.HeaderText = "czy_add_auto";
            this.dtg_kontrahent_atrybut_czy_add_auto.Name = "dtg_kontrahent_atrybut_czy_add_auto";
            this.dtg_kontrahent_atrybut_czy_add_auto.ReadOnly = true;
            this.dtg_kontrahent_atrybut_czy_add_auto.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut_czy_add_auto.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_kontrahent_atrybut_czy_add_auto.Visible = false;
            // 
            // dtg_kontrahent_atrybut_czy_powielac
            // 
            this.dtg_kontrahent_atrybut_czy_powielac.DataPropertyName = "czy_powielac";
            this.dtg_kontrahent_atrybut_czy_powielac.HeaderText = "czy_powielac";
            this.dtg_kontrahent_atrybut_czy_powielac.Name = "dtg_kontrahent_atrybut_czy_powielac";
            this.dtg_kontrahent_atrybut_czy_powielac.ReadOnly = true;
            this.dtg_kontrahent_atrybut_czy_powielac.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut_czy_powielac.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_kontrahent_atrybut_czy_powielac.Visible = false;
            // 
            // dtg_kontrahent_atrybut_czy_aktywny
            // 
            this.dtg_kontrahent_atrybut_czy_aktywny.DataPropertyName = "czy_aktywny";
            this.dtg_kontrahent_atrybut_czy_aktywny.HeaderText = "czy_aktywny";
            this.dtg_kontrahent_atrybut_czy_aktywny.Name = "dtg_kontrahent_atrybut_czy_aktywny";
            this.dtg_kontrahent_atrybut_czy_aktywny.ReadOnly = true;
            this.dtg_kontrahent_atrybut_czy_aktywny.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_kontrahent_atrybut_czy_aktywny.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dtg_kontrahent_atrybut_czy_aktywny.Visible = false;
            // 
            // dtg_kontrahent_atrybut_nazwa
            // 
            this.dtg_kontrahent_atrybut_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_kontrahent_atrybut_nazwa.DataPropertyName = "nazwa";
            this.dtg_kontrahent_atrybut_nazwa.HeaderText = "Nazwa";
            this.dtg_kontrahent_atrybut_nazwa.Name = "dtg_kontrahent_atrybut_nazwa";
            this.dtg_kontrahent_atrybut_nazwa.ReadOnly = true;
            // 
            // dtg_kontrahent_atrybut_czy_slownik
            // 
            this.dtg_kontrahent_atrybut_czy_slownik.DataPropertyName = "czy_slownik";
            this.dtg_kontrahent_atrybut_czy_slownik.HeaderText = "czy_slownik";
            this.dtg_kontrahent_atrybut_czy_slownik.Name = "dtg_kontrahent_atrybut_czy_slownik";
            this.dtg_kontrahent_atrybut_czy_slownik.ReadOnly = true;
            this.dtg_kontrahent_atrybut_czy_slownik.Visible = false;
            // 
            // tab_pCRM_typ
            // 
            this.tab_pCRM_typ.BackColor = System.Drawing.SystemColors.Control;
            this.tab_pCRM_typ.Controls.Add(this.dtg_crm_typ);
            this.tab_pCRM_typ.Controls.Add(this.filtr_crm_typ);
            this.tab_pCRM_typ.Location = new System.Drawing.Point(4, 40);
            this.tab_pCRM_typ.Name = "tab_pCRM_typ";
            this.tab_pCRM_typ.Padding = new System.Windows.Forms.Padding(3);
            this.tab_pCRM_typ.Size = new System.Drawing.Size(391, 286);
            this.tab_pCRM_typ.TabIndex = 1;
            this.tab_pCRM_typ.Text = "Typ CRM";
            // 
            // dtg_crm_typ
            // 
            this.dtg_crm_typ.AllowUserToAddRows = false;
            this.dtg_crm_typ.AllowUserToDeleteRows = false;
            this.dtg_crm_typ.AllowUserToResizeColumns = false;
            this.dtg_crm_typ.AllowUserToResizeRows = false;
            this.dtg_crm_typ.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors3.AppColor = System.Drawing.SystemColors.Control;
            visualColors3.GridFirstRow = System.Drawing.Color.Empty;
            visualColors3.GridSecondRow = System.Drawing.Color.Beige;
            visualColors3.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_crm_typ.BackgroundColor = visualColors3.AppColor;
            this.dtg_crm_typ.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_crm_typ.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dtg_crm_typ.ColumnHeadersHeight = 25;
            this.dtg_crm_typ.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_crm_typ.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_crm_typ_typ_id,
            this.dtg_crm_typ_nazwa});
            this.dtg_crm_typ.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors3, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_crm_typ.Location = new System.Drawing.Point(6, 24);
            this.dtg_crm_typ.Name = "dtg_crm_typ";
            this.dtg_crm_typ.ReadOnly = true;
            this.dtg_crm_typ.RowHeadersVisible = false;
            this.dtg_crm_typ.RowHeadersWidth = 25;
            this.dtg_crm_typ.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_crm_typ.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_crm_typ.Size = new System.Drawing.Size(379, 249);
            this.dtg_crm_typ.TabIndex = 8;
            this.dtg_crm_typ.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_crm_typ_RowPrePaint);
            this.dtg_crm_typ.SelectionChanged += new System.EventHandler(this.dtg_crm_typ_SelectionChanged);
            this.dtg_crm_typ.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_crm_typ_MouseClick);
            // 
            // dtg_crm_typ_typ_id
            // 
            this.dtg_crm_typ_typ_id.DataPropertyName = "typ_id";
            this.dtg_crm_typ_typ_id.HeaderText = "typ_id";
            this.dtg_crm_typ_typ_id.MaxInputLength = 10;
            this.dtg_crm_typ_typ_id.Name = "dtg_crm_typ_typ_id";
            this.dtg_crm_typ_typ_id.ReadOnly = true;
            this.dtg_crm_typ_typ_id.Visible = false;
            this.dtg_crm_typ_typ_id.Width = 40;
            // 
            // dtg_crm_typ_nazwa
            // 
            this.dtg_crm_typ_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_crm_typ_nazwa.DataPropertyName = "nazwa";
            this.dtg_crm_typ_nazwa.HeaderText = "Nazwa";
            this.dtg_crm_typ_nazwa.MaxInputLength = 40;
            this.dtg_crm_typ_nazwa.Name = "dtg_crm_typ_nazwa";
            this.dtg_crm_typ_nazwa.ReadOnly = true;
            this.dtg_crm_typ_nazwa.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // filtr_crm_typ
            // 
            this.filtr_crm_typ.Location = new System.Drawing.Point(6, 4);
            this.filtr_crm_typ.Name = "filtr_crm_typ";
            this.filtr_crm_typ.Size = new System.Drawing.Size(378, 21);
            this.filtr_crm_typ.TabIndex = 9;
            this.filtr_crm_typ.TextChanged += new System.EventHandler(this.dtg_crm_typ_TextChanged);
            // 
            // tab_pCRM_rodzaj
            // 
            this.tab_pCRM_rodzaj.BackColor = System.Drawing.SystemColors.Control;
            this.tab_pCRM_rodzaj.Controls.Add(this.dtg_crm_rodz);
            this.tab_pCRM_rodzaj.Controls.Add(this.filtr_crm_rodzaj);
            this.tab_pCRM_rodzaj.Location = new System.Drawing.Point(4, 40);
            this.tab_pCRM_rodzaj.Name = "tab_pCRM_rodzaj";
            this.tab_pCRM_rodzaj.Padding = new System.Windows.Forms.Padding(3);
            this.tab_pCRM_rodzaj.Size = new System.Drawing.Size(391, 286);
            this.tab_pCRM_rodzaj.TabIndex = 2;
            this.tab_pCRM_rodzaj.Text = "Rodzaj CRM";
            // 
            // dtg_crm_rodz
            // 
            this.dtg_crm_rodz.AllowUserToAddRows = false;
            this.dtg_crm_rodz.AllowUserToDeleteRows = false;
            this.dtg_crm_rodz.AllowUserToResizeColumns = false;
            this.dtg_crm_rodz.AllowUserToResizeRows = false;
            this.dtg_crm_rodz.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors4.AppColor = System.Drawing.SystemColors.Control;
            visualColors4.GridFirstRow = System.Drawing.Color.Empty;
            visualColors4.GridSecondRow = System.Drawing.Color.Beige;
            visualColors4.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_crm_rodz.BackgroundColor = visualColors4.AppColor;
            this.dtg_crm_rodz.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_crm_rodz.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dtg_crm_rodz.ColumnHeadersHeight = 25;
            this.dtg_crm_rodz.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_crm_rodz.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_crm_rodz_rodzaj_id,
            this.dtg_crm_rodz_opis});
            this.dtg_crm_rodz.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors4, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_crm_rodz.Location = new System.Drawing.Point(6, 25);
            this.dtg_crm_rodz.Name = "dtg_crm_rodz";
            this.dtg_crm_rodz.ReadOnly = true;
            this.dtg_crm_rodz.RowHeadersVisible = false;
            this.dtg_crm_rodz.RowHeadersWidth = 25;
            this.dtg_crm_rodz.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_crm_rodz.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_crm_rodz.Size = new System.Drawing.Size(379, 249);
            this.dtg_crm_rodz.TabIndex = 10;
            this.dtg_crm_rodz.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_crm_rodz_RowPrePaint);
            this.dtg_crm_rodz.SelectionChanged += new System.EventHandler(this.dtg_crm_rodz_SelectionChanged);
            this.dtg_crm_rodz.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_crm_rodz_MouseClick);
            // 
            // dtg_crm_rodz_rodzaj_id
            // 
            this.dtg_crm_rodz_rodzaj_id.DataPropertyName = "rodzaj_id";
            this.dtg_crm_rodz_rodzaj_id.HeaderText = "rodzaj_id";
            this.dtg_crm_rodz_rodzaj_id.MaxInputLength = 10;
            this.dtg_crm_rodz_rodzaj_id.Name = "dtg_crm_rodz_rodzaj_id";
            this.dtg_crm_rodz_rodzaj_id.ReadOnly = true;
            this.dtg_crm_rodz_rodzaj_id.Visible = false;
            this.dtg_crm_rodz_rodzaj_id.Width = 40;
            // 
            // dtg_crm_rodz_opis
            // 
            this.dtg_crm_rodz_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_crm_rodz_opis.DataPropertyName = "opis";
            this.dtg_crm_rodz_opis.HeaderText = "Opis";
            this.dtg_crm_rodz_opis.MaxInputLength = 40;
            this.dtg_crm_rodz_opis.Name = "dtg_crm_rodz_opis";
            this.dtg_crm_rodz_opis.ReadOnly = true;
            this.dtg_crm_rodz_opis.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // filtr_crm_rodzaj
            // 
            this.filtr_crm_rodzaj.Location = new System.Drawing.Point(6, 5);
            this.filtr_crm_rodzaj.Name = "filtr_crm_rodzaj";
            this.filtr_crm_rodzaj.Size = new System.Drawing.Size(378, 21);
            this.filtr_crm_rodzaj.TabIndex = 11;
            this.filtr_crm_rodzaj.TextChanged += new System.EventHandler(this.dtg_crm_rodz_TextChanged);
            // 
            // tab_pDef
            // 
            this.tab_pDef.BackColor = System.Drawing.SystemColors.Control;
            this.tab_pDef.Controls.Add(this.trv_grupa);
            this.tab_pDef.Location = new System.Drawing.Point(4, 40);
            this.tab_pDef.Name = "tab_pDef";
            this.tab_pDef.Padding = new System.Windows.Forms.Padding(3);
            this.tab_pDef.Size = new System.Drawing.Size(391, 286);
            this.tab_pDef.TabIndex = 3;
            this.tab_pDef.Text = "Grupy kontrahentów";
            // 
            // trv_grupa
            // 
            this.trv_grupa.ActivMember = null;
            this.trv_grupa.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.trv_grupa.DisabledColor = System.Drawing.Color.Gray;
            this.trv_grupa.DisabledFont = System.Drawing.FontStyle.Regular;
            this.trv_grupa.DisplayMember = null;
            this.trv_grupa.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.trv_grupa.Location = new System.Drawing.Point(6, 4);
            this.trv_grupa.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.trv_grupa.Name = "trv_grupa";
            this.trv_grupa.ParentMember = null;
            this.trv_grupa.Size = new System.Drawing.Size(379, 268);
            this.trv_grupa.TabIndex = 1;
            this.trv_grupa.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.trv_grupa_AfterSelect);
            this.trv_grupa.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_grupa_NodeMouseClick);
            this.trv_grupa.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.trv_grupa_NodeMouseDoubleClick);
            this.trv_grupa.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trv_grupa_MouseDown);
            // 
            // tab_atrybuty
            // 
            this.tab_atrybuty.BackColor = System.Drawing.SystemColors.Control;
            this.tab_atrybuty.Controls.Add(this.groupBox2);
            this.tab_atrybuty.Controls.Add(this.groupBox1);
            this.tab_atrybuty.Location = new System.Drawing.Point(4, 40);
            this.tab_atrybuty.Name = "tab_atrybuty";
            this.tab_atrybuty.Padding = new System.Windows.Forms.Padding(3);
            this.tab_atrybuty.Size = new System.Drawing.Size(391, 286);
            this.tab_atrybuty.TabIndex = 4;
            this.tab_atrybuty.Text = "Atrybut grupy";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dtg_atrybut_2);
            this.groupBox2.Location = new System.Drawing.Point(3, 143);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(381, 137);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Atrybut II";
            // 
            // dtg_atrybut_2
            // 
            this.dtg_atrybut_2.AllowUserToAddRows = false;
            this.dtg_atrybut_2.AllowUserToDeleteRows = false;
            this.dtg_atrybut_2.AllowUserToResizeColumns = false;
            this.dtg_atrybut_2.AllowUserToResizeRows = false;
            this.dtg_atrybut_2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors5.AppColor = System.Drawing.SystemColors.Control;
            visualColors5.GridFirstRow = System.Drawing.Color.Empty;
            visualColors5.GridSecondRow = System.Drawing.Color.Beige;
            visualColors5.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_atrybut_2.BackgroundColor = visualColors5.AppColor;
            this.dtg_atrybut_2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_atrybut_2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dtg_atrybut_2.ColumnHeadersHeight = 25;
            this.dtg_atrybut_2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_atrybut_2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_atrybut_2_numer,
            this.dtg_atrybut_2_atrybut_id,
            this.dtg_atrybut_2_nazwa,
            this.dtg_atrybut_2_waga});
            this.dtg_atrybut_2.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors5, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_atrybut_2.Location = new System.Drawing.Point(6, 16);
            this.dtg_atrybut_2.Name = "dtg_atrybut_2";
            this.dtg_atrybut_2.ReadOnly = true;
            this.dtg_atrybut_2.RowHeadersVisible = false;
            this.dtg_atrybut_2.RowHeadersWidth = 25;
            this.dtg_atrybut_2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_atrybut_2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_atrybut_2.Size = new System.Drawing.Size(372, 115);
            this.dtg_atrybut_2.TabIndex = 9;
            this.dtg_atrybut_2.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_atrybuty_RowPrePaint);
            this.dtg_atrybut_2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_atrybut_2_MouseClick);
            // 
            // dtg_atrybut_2_numer
            // 
            this.dtg_atrybut_2_numer.DataPropertyName = "numer";
            this.dtg_atrybut_2_numer.HeaderText = "numer";
            this.dtg_atrybut_2_numer.Name = "dtg_atrybut_2_numer";
            this.dtg_atrybut_2_numer.ReadOnly = true;
            this.dtg_atrybut_2_numer.Visible = false;
            // 
            // dtg_atrybut_2_atrybut_id
            // 
            this.dtg_atrybut_2_atrybut_id.DataPropertyName = "atrybut_id";
            this.dtg_atrybut_2_atrybut_id.HeaderText = "atrybut_id";
            this.dtg_atrybut_2_atrybut_id.Name = "dtg_atrybut_2_atrybut_id";
            this.dtg_atrybut_2_atrybut_id.ReadOnly = true;
            this.dtg_atrybut_2_atrybut_id.Visible = false;
            // 
            // dtg_atrybut_2_nazwa
            // 
            this.dtg_atrybut_2_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_atrybut_2_nazwa.DataPropertyName = "nazwa";
            this.dtg_atrybut_2_nazwa.HeaderText = "Nazwa";
            this.dtg_atrybut_2_nazwa.Name = "dtg_atrybut_2_nazwa";
            this.dtg_atrybut_2_nazwa.ReadOnly = true;
            // 
            // dtg_atrybut_2_waga
            // 
            this.dtg_atrybut_2_waga.DataPropertyName = "waga";
            this.dtg_atrybut_2_waga.HeaderText = "Waga";
            this.dtg_atrybut_2_waga.Name = "dtg_atrybut_2_waga";
            this.dtg_atrybut_2_waga.ReadOnly = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.dtg_atrybut_1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(385, 137);
            this.groupBox1.TabIndex = 10;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Atrybut I";
            // 
            // dtg_atrybut_1
            // 
            this.dtg_atrybut_1.AllowUserToAddRows = false;
            this.dtg_atrybut_1.AllowUserToDeleteRows = false;
            this.dtg_atrybut_1.AllowUserToResizeColumns = false;
            this.dtg_atrybut_1.AllowUserToResizeRows = false;
            this.dtg_atrybut_1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors6.AppColor = System.Drawing.SystemColors.Control;
            visualColors6.GridFirstRow = System.Drawing.Color.Empty;
            visualColors6.GridSecondRow = System.Drawing.Color.Beige;
            visualColors6.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_atrybut_1.BackgroundColor = visualColors6.AppColor;
            this.dtg_atrybut_1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_atrybut_1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dtg_atrybut_1.ColumnHeadersHeight = 25;
            this.dtg_atrybut_1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_atrybut_1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_atrybut_1_numer,
            this.dtg_atrybut_1_atrybut_id,
            this.dtg_atrybut_1_nazwa,
            this.dtg_atrybut_1_waga});
            this.dtg_atrybut_1.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors6, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_atrybut_1.Location = new System.Drawing.Point(6, 16);
            this.dtg_atrybut_1.Name = "dtg_atrybut_1";
            this.dtg_atrybut_1.ReadOnly = true;
            this.dtg_atrybut_1.RowHeadersVisible = false;
            this.dtg_atrybut_1.RowHeadersWidth = 25;
            this.dtg_atrybut_1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_atrybut_1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_atrybut_1.Size = new System.Drawing.Size(376, 115);
            this.dtg_atrybut_1.TabIndex = 9;
            this.dtg_atrybut_1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_atrybuty_RowPrePaint);
            this.dtg_atrybut_1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_atrybut1_MouseClick);
            // 
            // dtg_atrybut_1_numer
            // 
            this.dtg_atrybut_1_numer.DataPropertyName = "numer";
            this.dtg_atrybut_1_numer.HeaderText = "numer";
            this.dtg_atrybut_1_numer.Name = "dtg_atrybut_1_numer";
            this.dtg_atrybut_1_numer.ReadOnly = true;
            this.dtg_atrybut_1_numer.Visible = false;
            // 
            // dtg_atrybut_1_atrybut_id
            // 
            this.dtg_atrybut_1_atrybut_id.DataPropertyName = "atrybut_id";
            this.dtg_atrybut_1_atrybut_id.HeaderText = "atrybut_id";
            this.dtg_atrybut_1_atrybut_id.Name = "dtg_atrybut_1_atrybut_id";
            this.dtg_atrybut_1_atrybut_id.ReadOnly = true;
            this.dtg_atrybut_1_atrybut_id.Visible = false;
            // 
            // dtg_atrybut_1_nazwa
            // 
            this.dtg_atrybut_1_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_atrybut_1_nazwa.DataPropertyName = "nazwa";
            this.dtg_atrybut_1_nazwa.HeaderText = "Nazwa";
            this.dtg_atrybut_1_nazwa.Name = "dtg_atrybut_1_nazwa";
            this.dtg_atrybut_1_nazwa.ReadOnly = true;
            // 
            // dtg_atrybut_1_waga
            // 
            this.dtg_atrybut_1_waga.DataPropertyName = "waga";
            this.dtg_atrybut_1_waga.HeaderText = "Waga";
            this.dtg_atrybut_1_waga.Name = "dtg_atrybut_1_waga";
            this.dtg_atrybut_1_waga.ReadOnly = true;
            // 
            // tab_typ_korespondencji
            // 
            this.tab_typ_korespondencji.BackColor = System.Drawing.SystemColors.Control;
            this.tab_typ_korespondencji.Controls.Add(this.lbl_korespondencja);
            this.tab_typ_korespondencji.Controls.Add(this.dtg_typ_kor);
            this.tab_typ_korespondencji.Location = new System.Drawing.Point(4, 40);
            this.tab_typ_korespondencji.Name = "tab_typ_korespondencji";
            this.tab_typ_korespondencji.Padding = new System.Windows.Forms.Padding(3);
            this.tab_typ_korespondencji.Size = new System.Drawing.Size(391, 286);
            this.tab_typ_korespondencji.TabIndex = 6;
            this.tab_typ_korespondencji.Text = "Typ korespondencji";
            // 
            // lbl_korespondencja
            // 
            this.lbl_korespondencja.Location = new System.Drawing.Point(6, 270);
            this.lbl_korespondencja.Name = "lbl_korespondencja";
            this.lbl_korespondencja.Size = new System.Drawing.Size(382, 13);
            this.lbl_korespondencja.TabIndex = 11;
            // 
            // dtg_typ_kor
            // 
            this.dtg_typ_kor.AllowUserToAddRows = false;
            this.dtg_typ_kor.AllowUserToDeleteRows = false;
            this.dtg_typ_kor.AllowUserToResizeColumns = false;
            this.dtg_typ_kor.AllowUserToResizeRows = false;
            this.dtg_typ_kor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            visualColors7.AppColor = System.Drawing.SystemColors.Control;
            visualColors7.GridFirstRow = System.Drawing.Color.Empty;
            visualColors7.GridSecondRow = System.Drawing.Color.Beige;
            visualColors7.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_typ_kor.BackgroundColor = visualColors7.AppColor;
            this.dtg_typ_kor.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_typ_kor.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dtg_typ_kor.ColumnHeadersHeight = 25;
            this.dtg_typ_kor.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_typ_kor.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_typ_kor_rodzaj_id,
            this.dtg_typ_kor_aktywny,
            this.dtg_typ_kor_kolor,
            this.dtg_typ_kor_sort,
            this.dtg_typ_kor_nazwa,
            this.dtg_typ_kor_maska,
            this.dtg_typ_kor_czy_in,
            this.dtg_typ_kor_czy_out,
            this.dtg_typ_kor_tresc,
            this.dtg_typ_kor_numer_dl,
            this.dtg_typ_kor_numer_zn});
            this.dtg_typ_kor.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors7, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_typ_kor.Location = new System.Drawing.Point(3, 3);
            this.dtg_typ_kor.Name = "dtg_typ_kor";
            this.dtg_typ_kor.ReadOnly = true;
            this.dtg_typ_kor.RowHeadersVisible = false;
            this.dtg_typ_kor.RowHeadersWidth = 25;
            this.dtg_typ_kor.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_typ_kor.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_typ_kor.Size = new System.Drawing.Size(385, 265);
            this.dtg_typ_kor.TabIndex = 10;
            this.dtg_typ_kor.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dtg_typ_kor_CellFormatting);
            this.dtg_typ_kor.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_typ_kor_RowPrePaint);
            this.dtg_typ_kor.SelectionChanged += new System.EventHandler(this.dtg_typ_kor_SelectionChanged);
            this.dtg_typ_kor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_typ_kor_MouseClick);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btn_wdr_finanse_potwierdzenie_sald);
            this.tabPage1.Location = new System.Drawing.Point(4, 40);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(391, 286);
            this.tabPage1.TabIndex = 7;
            this.tabPage1.Text = "Wydruki";
            // 
            // btn_wdr_finanse_potwierdzenie_sald
            // 
            this.btn_wdr_finanse_potwierdzenie_sald.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_wdr_finanse_potwierdzenie_sald.Image = ((System.Drawing.Image)(resources.GetObject("btn_wdr_finanse_potwierdzenie_sald.Image")));
            this.btn_wdr_finanse_potwierdzenie_sald.Location = new System.Drawing.Point(104, 6);
            this.btn_wdr_finanse_potwierdzenie_sald.Name = "btn_wdr_finanse_potwierdzenie_sald";
            this.btn_wdr_finanse_potwierdzenie_sald.Obiekt = ((SytaVo.SQL.Obiekt)(1020));
            this.btn_wdr_finanse_potwierdzenie_sald.ReportType = eBiznesRaport.TypEnum.KontrahentKoperta;
            this.btn_wdr_finanse_potwierdzenie_sald.Size = new System.Drawing.Size(150, 30);
            this.btn_wdr_finanse_potwierdzenie_sald.TabIndex = 71;
            this.btn_wdr_finanse_potwierdzenie_sald.Text = "Kontrahent - wydruki";
            this.btn_wdr_finanse_potwierdzenie_sald.TextDescription = "";
            // 
            // dtg_typ_kor_rodzaj_id
            // 
            this.dtg_typ_kor_rodzaj_id.DataPropertyName = "rodzaj_id";
            this.dtg_typ_kor_rodzaj_id.HeaderText = "rodzaj_id";
            this.dtg_typ_kor_rodzaj_id.Name = "dtg_typ_kor_rodzaj_id";
            this.dtg_typ_kor_rodzaj_id.ReadOnly = true;
            this.dtg_typ_kor_rodzaj_id.Visible = false;
            // 
            // dtg_typ_kor_aktywny
            // 
            this.dtg_typ_kor_aktywny.DataPropertyName = "aktywny";
            this.dtg_typ_kor_aktywny.HeaderText = "aktywny";
            this.dtg_typ_kor_aktywny.Name = "dtg_typ_kor_aktywny";
            this.dtg_typ_kor_aktywny.ReadOnly = true;
            this.dtg_typ_kor_aktywny.Visible = false;
            // 
            // dtg_typ_kor_kolor
            // 
            this.dtg_typ_kor_kolor.DataPropertyName = "kolor";
            this.dtg_typ_kor_kolor.HeaderText = "kolor";
            this.dtg_typ_kor_kolor.Name = "dtg_typ_kor_kolor";
            this.dtg_typ_kor_kolor.ReadOnly = true;
            this.dtg_typ_kor_kolor.Visible = false;
            // 
            // dtg_typ_kor_sort
            // 
            this.dtg_typ_kor_sort.DataPropertyName = "sort";
            this.dtg_typ_kor_sort.HeaderText = "sort";
            this.dtg_typ_kor_sort.Name = "dtg_typ_kor_sort";
            this.dtg_typ_kor_sort.ReadOnly = true;
            this.dtg_typ_kor_sort.Visible = false;
            // 
            // dtg_typ_kor_nazwa
            // 
            this.dtg_typ_kor_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_typ_kor_nazwa.DataPropertyName = "nazwa";
            this.dtg_typ_kor_nazwa.HeaderText = "Nazwa";
            this.dtg_typ_kor_nazwa.Name = "dtg_typ_kor_nazwa";
            this.dtg_typ_kor_nazwa.ReadOnly = true;
            // 
            // dtg_typ_kor_maska
            // 
            this.dtg_typ_kor_maska.DataPropertyName = "maska";
            this.dtg_typ_kor_maska.HeaderText = "Maska";
            this.dtg_typ_kor_maska.Name = "dtg_typ_kor_maska";
            this.dtg_typ_kor_maska.ReadOnly = true;
            this.dtg_typ_kor_maska.Width = 90;
            // 
            // dtg_typ_kor_czy_in
            // 
            this.dtg_typ_kor_czy_in.DataPropertyName = "czy_in";
            this.dtg_typ_kor_czy_in.HeaderText = "Rej.IN";
            this.dtg_typ_kor_czy_in.Name = "dtg_typ_kor_czy_in";
            this.dtg_typ_kor_czy_in.ReadOnly = true;
            this.dtg_typ_kor_czy_in.Width = 47;
            // 
            // dtg_typ_kor_czy_out
            // 
            this.dtg_typ_kor_czy_out.DataPropertyName = "czy_out";
            this.dtg_typ_kor_czy_out.HeaderText = "Rej.OUT";
            this.dtg_typ_kor_czy_out.Name = "dtg_typ_kor_czy_out";
            this.dtg_typ_kor_czy_out.ReadOnly = true;
            this.dtg_typ_kor_czy_out.Width = 50;
            // 
            // dtg_typ_kor_tresc
            // 
            this.dtg_typ_kor_tresc.DataPropertyName = "tresc";
            this.dtg_typ_kor_tresc.HeaderText = "Treść";
            this.dtg_typ_kor_tresc.Name = "dtg_typ_kor_tresc";
            this.dtg_typ_kor_tresc.ReadOnly = true;
            this.dtg_typ_kor_tresc.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_typ_kor_tresc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // dtg_typ_kor_numer_dl
            // 
            this.dtg_typ_kor_numer_dl.DataPropertyName = "numer_dl";
            this.dtg_typ_kor_numer_dl.HeaderText = "Długośc numeru";
            this.dtg_typ_kor_numer_dl.Name = "dtg_typ_kor_numer_dl";
            this.dtg_typ_kor_numer_dl.ReadOnly = true;
            this.dtg_typ_kor_numer_dl.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_typ_kor_numer_dl.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_typ_kor_numer_dl.Visible = false;
            // 
            // dtg_typ_kor_numer_zn
            // 
            this.dtg_typ_kor_numer_zn.DataPropertyName = "numer_zn";
            this.dtg_typ_kor_numer_zn.HeaderText = "Znak numeru";
            this.dtg_typ_kor_numer_zn.Name = "dtg_typ_kor_numer_zn";
            this.dtg_typ_kor_numer_zn.ReadOnly = true;
            this.dtg_typ_kor_numer_zn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_typ_kor_numer_zn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dtg_typ_kor_numer_zn.Visible = false;
            // 
            // frm_kontrahent_rodzaj_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors8.AppColor = System.Drawing.SystemColors.Control;
            visualColors8.GridFirstRow = System.Drawing.Color.Empty;
            visualColors8.GridSecondRow = System.Drawing.Color.Beige;
            visualColors8.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors8.AppColor;
            this.ClientSize = new System.Drawing.Size(403, 337);
            this.Controls.Add(this.tab_glowny);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors8, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_kontrahent_rodzaj_lista";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kontrahenci - definicje i słowniki";
            this.tab_glowny.ResumeLayout(false);
            this.tab_pRodzaje.ResumeLayout(false);
            this.tab_pRodzaje.PerformLayout();
            this.tab_atrybuty_kontrahenta.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kontrahent_atrybut_poz)).EndInit();
            this.groupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_kontrahent_atrybut)).EndInit();
            this.tab_pCRM_typ.ResumeLayout(false);
            this.tab_pCRM_typ.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_crm_typ)).EndInit();
            this.tab_pCRM_rodzaj.ResumeLayout(false);
            this.tab_pCRM_rodzaj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_crm_rodz)).EndInit();
            this.tab_pDef.ResumeLayout(false);
            this.tab_atrybuty.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_atrybut_2)).EndInit();
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_atrybut_1)).EndInit();
            this.tab_typ_korespondencji.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_typ_kor)).EndInit();
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
