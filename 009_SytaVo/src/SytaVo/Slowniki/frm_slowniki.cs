/*
 * Routes the list form's add, add-child and edit commands to whichever grid, tree or tab currently
 * has focus. Each of the three overridden properties is a getter that checks focus, selection and
 * the selected tab each time it is read. It returns a delegate bound to one per-grid edit method,
 * or null when no branch matches. Branches are tested top to bottom and the first match wins, so
 * their order decides which grid gets the command. Most edit methods take null to start a new
 * record or a grid row to edit that record, and a few also take an owning or parent id.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Slowniki
{
    public partial class frm_slowniki : Controls.FormList
    {
        /// <summary>
        /// Component container field declared alongside the controls; none of the getters here use
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZenriBex.RalberiaPanel glassPanel1;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private System.Windows.Forms.ColorDialog color_wybor;
        private ZenriBex.RalberiaPanelButton btn_pobierz;
        /// <summary>
        /// Tree grid paired with dtg_usrgrp_uprawnieni; neither is read by the command getters
        /// here, so add and edit never reach them.
        /// </summary>
        private ZenriBex.TreeGridView dtg_usrgrp_bez_uprawnien;
        private ZenriBex.TreeGridView dtg_usrgrp_uprawnieni;
        private ZenriBex.TreeGridColumn dtg_usrgrp_uprawnieni_nazwa;
        private ZenriBex.TreeGridColumn dtg_usrgrp_bez_uprawnien_nazwa;
        private System.Windows.Forms.TabPage tab_mskl;
        /// <summary>
        /// Tree that the command getters treat as a child of dtg_mskl. SelectedValue is a long when
        /// a node is selected, and GetItemMember reads ValueMember, "poziom" and "poziom_max" from
        /// node tags.
        /// </summary>
        private ZenriBex.RalberiaTreeView trv_mskl;
        /// <summary>
        /// The cell in the dtg_mskl_miejsce_def_id column of this grid's single selected row
        /// becomes the first argument of every trv_mskl_edit call, so the tree can only be changed
        /// while exactly one row here is selected.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_mskl;
        private Controls.GridFiltrTextBox filtr_mskl_nazwa;
        private System.Windows.Forms.TabPage tab_magazyn;
        private ZenriBex.RalberiaGrid dtg_magazyn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_magazyn_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_msklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_konto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_magazyn_czy_magmat;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_magazyn_czy_magprd;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_magazyn_czy_magwyr;
        private Controls.GridFiltrTextBox filtr_magazyn_konto;
        private Controls.GridFiltrTextBox filtr_magazyn_nazwa;
        private Controls.GridFiltrTextBox filtr_magazyn_symbol;
        private System.Windows.Forms.TabPage tabp_obiektatr;
        private Controls.GridFiltrPanel dtg_obiektatr_filtr;
        private System.Windows.Forms.DataGridView dtg_obiektatr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_obiektatr_obiektatr_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_obiektatr_czy_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_obiektatr_obiekt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_obiektatr_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_obiektatr_czy_powielac;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_obiektatr_sort;
        private System.Windows.Forms.TabPage tab_dokopis;
        private System.Windows.Forms.DataGridView dtg_dok_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dok_opis_opis_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dok_opis_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dok_opis_kontrahent;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_dok_opis_czy_dokspr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_dok_opis_czy_dokzao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_dok_opis_czy_zaowyc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_dok_opis_czy_dokmag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_dok_opis_czy_dokwyd;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_dok_opis_opis;
        private System.Windows.Forms.TabPage tabp_sysrun;
        private System.Windows.Forms.DataGridView dtg_sysrun;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_sysrun_run_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_sysrun_czy_blad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_sysrun_okno;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_sysrun_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_sysrun_procedura;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_sysrun_czy_doknag;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_sysrun_czy_dokpoz;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_sysrun_czy_plik;
        private Controls.GridFiltrTextBox filtr_sysrun_procedura;
        private Controls.GridFiltrTextBox filtr_sysrun_nazwa;
        private Controls.GridFiltrTextBox filtr_sysrun_okno;
        private System.Windows.Forms.TabPage tabp_slownik;
        /// <summary>
        /// Rows here belong to the row selected in dtg_slownik. Add and edit reach them only when
        /// that row's dtg_slownik_czy_sql cell is false.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_slownik_poz;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_poz_slownik_poz_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_poz_slownik_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_poz_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_poz_konto;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_slownik_poz_czy_aktywny;
        private ZenriBex.RalberiaGrid dtg_slownik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_slownik_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_obiekt;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_nazwa;
        /// <summary>
        /// The getters unbox this cell straight to bool, so they need it to hold a bool on the
        /// selected dtg_slownik row whenever dtg_slownik_poz has focus.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_slownik_czy_sql;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_slownik_sqlexe;
        public Controls.GridFiltrTextBox filtr_slownik__;
        private Controls.GridFiltrTextBox filtr_slownik_;
        private System.Windows.Forms.TabPage tab_waluta;
        private System.Windows.Forms.Button btn_waluta_kursy;
        private System.Windows.Forms.DataGridView dtg_waluta;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_waluta_waluta_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_waluta_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_waluta_kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_waluta_nazwa;
        private System.Windows.Forms.TabPage tab_vat;
        private ZenriBex.RalberiaGrid dtg_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_vat_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_kod;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_procent;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_kod_df;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_vat_konto;
        private Controls.GridFiltrTextBox filtr_vat_konto;
        private Controls.GridFiltrTextBox filtr_vat_kod_df;
        private Controls.GridFiltrTextBox filtr_vat_procent;
        private Controls.GridFiltrTextBox filtr_vat_nazwa;
        private Controls.GridFiltrTextBox filtr_vat_kod;
        private System.Windows.Forms.TabPage tab_uSkarbowe;
        private System.Windows.Forms.Label lbl_uskarbowe_konto_pod;
        private System.Windows.Forms.Label lbl_uskarbowe_konto_vat;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ZenriBex.RalberiaGrid dtg_uskarbowe;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_uskarbowy_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_adres;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_konto_vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_uskarbowe_konto_pod;
        private Controls.GridFiltrTextBox filtr_uskarbowe_adres;
        private Controls.GridFiltrTextBox filtr_uskarbowe_nazwa;
        private Controls.GridFiltrTextBox filtr_uskarbowe_symbol;
        private System.Windows.Forms.TabPage tab_opis_ksi_spr;
        private ZenriBex.RalberiaGrid dtg_opis_ksi_spr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_spr_opis_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_spr_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_spr_konto;
        private Controls.GlassTextBox filtr_opis_ksi_spr;
        private System.Windows.Forms.TabPage tab_opis_ksi_zak;
        private ZenriBex.RalberiaGrid dtg_opis_ksi_zak;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_zak_opis_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_zak_opis;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_opis_ksi_zak_konto;
        private Controls.GlassTextBox filtr_opis_ksi_zak;
        private System.Windows.Forms.TabPage tab_platnosctyp;
        private Controls.BiznesCheckBox chb_czy_dokzao;
        private Controls.BiznesCheckBox chb_czy_dokzak;
        private Controls.BiznesCheckBox chb_czy_dokspr;
        private System.Windows.Forms.CheckBox filtr_chb_platnosc_typ_aktywny;
        private ZenriBex.RalberiaGrid dtg_lista_platnosctyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosc_typ_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosctyp_czy_dokspr;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosctyp_czy_dokzak;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_platnosctyp_czy_dokzao;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_platnosc_typ_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_typ_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_platnosc_typ_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_il_dni;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_gotowka;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_karta;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_przelew;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_inne;
        private Controls.GridFiltrTextBox filtr_platnosctyp_iledni;
        private Controls.GridFiltrTextBox filtr_platnosctyp_nazwa;
        private Controls.GridFiltrTextBox filtr_platnosctyp_symbol;
        private System.Windows.Forms.CheckBox filtr_chb_czy_gotowka;
        private System.Windows.Forms.CheckBox filtr_chb_czy_inne;
        private System.Windows.Forms.CheckBox filtr_chb_czy_przelew;
        private System.Windows.Forms.CheckBox filtr_chb_czy_karta;
        private System.Windows.Forms.TabPage tab_kraj;
        private ZenriBex.RalberiaGrid dtg_lista_kraj;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kraj_id;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_aktywny;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kraj_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kraj_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_lista_czy_ue;
        private Controls.GridFiltrTextBox filtr_kraj_nazwa;
        private Controls.GridFiltrTextBox filtr_kraj_symbol;
        private System.Windows.Forms.CheckBox filtr_chb_czy_ue;
        private System.Windows.Forms.CheckBox filtr_chb_aktywny;
        private System.Windows.Forms.TabPage tab_kasa;
        private ZenriBex.RalberiaGrid dtg_lista_kasa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_kasa_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kasa_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_kasa_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_konto;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_lista_waluta;
        private Controls.GridFiltrTextBox filtr_kasa_konto;
        private Controls.GridFiltrTextBox filtr_kasa_nazwa;
        private Controls.GridFiltrTextBox filtr_kasa_symbol;
        /// <summary>
        /// Tab holding the dtg_jm grid and its dependent dtg_przelicznik grid.
        /// </summary>
        private System.Windows.Forms.TabPage tab_jm;
        /// <summary>
        /// Depends on the dtg_jm grid: a new row here is created for the jm id in the single
        /// selected dtg_jm row.
        /// </summary>
        private ZenriBex.RalberiaGrid dtg_przelicznik;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_przelicznik_przelicznik_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_przelicznik_jm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_przelicznik_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_przelicznik_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_przelicznik_mnoznik;
        private ZenriBex.RalberiaGrid dtg_jm;
        /// <summary>
        /// The getters unbox this column's cell straight to long when adding a dtg_przelicznik row,
        /// so it needs to hold a long.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_jm_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_precyzja;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_symbol;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_jm_nazwa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_czy_ilosc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_czy_masa;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_czy_dlugosc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_czy_pole;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_objetosc;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dtg_jm_czy_czas;
        public Controls.GridFiltrTextBox filtr_jm_nazwa;
        private Controls.GridFiltrTextBox filtr_jm_symbol;
        /// <summary>
        /// The last three branches of the add and edit getters test this control's SelectedTab
        /// instead of grid focus. Those tabs therefore respond to the command whichever control on
        /// them has focus.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// The index of this column locates the id that is passed as the first argument to
        /// trv_mskl_edit.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_mskl_miejsce_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_mskl_msklad;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_mskl_nazwa;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView dtg_magazyn_wybrane;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView dtg_magazyn_dowyboru;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_dowyboru_miejsce_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_dowyboru_nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_wybrane_miejsce_def_id;
        private System.Windows.Forms.DataGridViewTextBoxColumn dtg_magazyn_wybrane_nazwa;

        /// <summary>
        /// Picks the "add" action for the focused grid. The returned delegate ignores its sender
        /// and event arguments and starts a new record, passing null as the row.
        /// </summary>
        public override EventHandler AddItemClick
        {
            // Evaluated on every read, so the handler reflects focus at that moment. A handler
            // read earlier and invoked later still calls the method chosen when it was read.
            get
            {
                // dtg_jm is tested first. If it and another grid both reported focus, the unit
                // list would win.
                if (dtg_jm.Focused)
                {
                    return delegate
                    {
                        // Null row asks Edytuj_jm for a blank record rather than an edit of an
                        // existing one.
                        Edytuj_jm(null);
                    };
                }
                else if (dtg_przelicznik.Focused && dtg_jm.SelectedRows.Count == 1)
                {
                    // Reached only when dtg_przelicznik has focus and exactly one dtg_jm row is
                    // selected. With zero or several jm rows this branch is skipped, and no later
                    // branch matches a focused dtg_przelicznik, so the getter ends up returning
                    // null.
                    return delegate
                    {
                        // The jm id is read when the delegate runs, not when the getter is read,
                        // so a selection change in between changes the owner of the new row.
                        dtg_przelicznik_edit(null, (long)dtg_jm.SelectedRows[0].Cells[dtg_jm_jm_id.Index].Value);
                    };
                }
                else if (dtg_lista_kasa.Focused)
                {
                    return delegate
                    {
                        Edytuj_kasa(null);
                    };
                }
                else if (dtg_lista_kraj.Focused)
                {
                    return delegate
                    {
                        Edytuj_kraj(null);
                    };
                }
                else if (dtg_magazyn.Focused)
                {
                    return delegate
                    {
                        dtg_magazyn_edit(null);
                    };
                }
                else if (dtg_mskl.Focused)
                {
                    return delegate
                    {
                        dtg_mskl_edit(null);
                    };
                }
                else if (trv_mskl.Focused && dtg_mskl.SelectedRows.Count == 1)
                {
                    // Adds a sibling of the selected tree node. The new node gets the same parent
                    // as the selected node.
                    return delegate
                    {
                        // Zero stays as the parent id when no node is selected or the selected
                        // node is a root, so the new node goes in at the top level.
                        long rodzic = 0;
                        // Example: a node whose parent tag yields 7 through ValueMember gives
                        // rodzic = 7, so trv_mskl_edit receives 7 as the parent of the new node.
                        if (trv_mskl.SelectedNode != null && trv_mskl.SelectedNode.Parent != null)
                            rodzic = (long)trv_mskl.GetItemMember(trv_mskl.SelectedNode.Parent.Tag, trv_mskl.ValueMember);
                        // Argument order is owner id from dtg_mskl, node id 0 for a new node, then
                        // parent id. The edit branch below passes the selected node id in the
                        // middle slot and 0 as the parent instead.
                        trv_mskl_edit((long)dtg_mskl.SelectedRows[0].Cells[dtg_mskl_miejsce_def_id.Index].Value, 0, rodzic);
                    };
                }
                else if (dtg_lista_platnosctyp.Focused)
                {
                    // Each branch like this one maps a focused grid to its own Edytuj_ method,
                    // with null meaning a new record.
                    return delegate
                    {
                        Edytuj_platnosctyp(null);
                    };

                }
                else if (dtg_opis_ksi_zak.Focused)
                {
                    return delegate
                    {
                        Edytuj_opis_ksi_zak(null);
                    };
                }
                else if (dtg_opis_ksi_spr.Focused)
                {
                    return delegate
                    {
                        Edytuj_opis_ksi_spr(null);
                    };
                }
                else if (dtg_uskarbowe.Focused)
                {
                    return delegate
                    {
                        Edytuj_uSkarbowy(null);
                    };
                }
                else if (dtg_vat.Focused)
                {
                    return delegate
                    {
                        Edytuj_vat(null);
                    };
                }
                else if (dtg_waluta.ContainsFocus)
                {
                    // Uses ContainsFocus rather than Focused, so the command still matches while a
                    // cell editor or another child control inside dtg_waluta has focus.
                    return delegate
                    {
                        // The unsuffixed Edytuj method serves the dtg_waluta grid.
                        Edytuj(null);
                    };
                }
                else if (dtg_slownik.ContainsFocus)
                {
                    // Also uses ContainsFocus, so an active cell editor inside dtg_slownik still
                    // routes here.
                    return delegate
                    {
                        dtg_slownik_edit(null);
                    };
                }
                else if (dtg_slownik_poz.ContainsFocus && dtg_slownik.SelectedRows.Count == 1 && !(bool)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_czy_sql.Index].Value)
                {
                    // Only dictionaries whose czy_sql cell is false accept new items here. The
                    // selected dtg_slownik row's id is passed as the owner of the new
                    // dtg_slownik_poz row.
                    return delegate
                    {
                        // Like the jm case, the owner id is read when the delegate runs.
                        dtg_slownik_poz_edit(null, (long)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_slownik_id.Index].Value);
                    };
                }
                else if (tabControl1.SelectedTab == tab_dokopis)
                {
                    // This branch and the next two are tab checks placed after every focus check,
                    // so a focused grid matched earlier always takes precedence.
                    return delegate
                    {
                        dtg_dok_opis_edit(null);
                    };
                }
                else if (tabControl1.SelectedTab == tabp_sysrun)
                {
                    return delegate
                    {
                        dtg_sysrun_edit(null);
                    };
                }
                else if (tabControl1.SelectedTab == tabp_obiektatr)
                {
                    return delegate
                    {
                        dtg_obiektatr_edit(null);
                    };
                }
                // No branch matched: no add handler is offered for the current focus.
                return null;
            }
        }
        /// <summary>
        /// Adds a child under the selected trv_mskl node. It is the only command that creates a
        /// deeper level, and it is bounded by the node's own maximum depth.
        /// </summary>
        public override EventHandler AddPodItemClick
        {
            get
            {
                // Requires tree focus, one dtg_mskl row and a long SelectedValue. The node's
                // "poziom" must also be below "poziom_max", and both are unboxed as short.
                // Example: poziom 2 with poziom_max 3 passes; poziom 3 with poziom_max 3 returns
                // null.
                if (trv_mskl.Focused && dtg_mskl.SelectedRows.Count == 1 && trv_mskl.SelectedValue is long && (short)trv_mskl.GetItemMember(trv_mskl.SelectedNode.Tag, "poziom_max") > (short)trv_mskl.GetItemMember(trv_mskl.SelectedNode.Tag, "poziom"))
                {
                    return delegate
                    {
                        // Node id 0 marks a new node, and the selected node's own value becomes
                        // its parent, one level below the selected node.
                        trv_mskl_edit((long)dtg_mskl.SelectedRows[0].Cells[dtg_mskl_miejsce_def_id.Index].Value, 0, (long)trv_mskl.SelectedValue);
                    };
                }
                // Null when the tree lacks focus or selection, or when the node is already at its
                // maximum level.
                return null;
            }
        }
        /// <summary>
        /// Picks the "edit" action. Each branch requires exactly one selected row, or node for the
        /// tree, and hands that row to the matching edit method.
        /// </summary>
        public override EventHandler EditItemClick
        {
            // The branch order matches the add getter, so a grid gets the same priority for add
            // and edit.
            get
            {
                // Row count is tested before focus; several selected rows fall through to later
                // branches and usually end at null.
                if (dtg_jm.SelectedRows.Count == 1 && dtg_jm.Focused)
                {
                    return delegate
                    {
                        Edytuj_jm(dtg_jm.SelectedRows[0]);
                    };
                }
                else if (dtg_przelicznik.SelectedRows.Count == 1 && dtg_przelicznik.Focused)
                {
                    return delegate
                    {
                        // Passes the selected row and 0 as the second argument, where the add path
                        // passes the selected jm id instead.
                        dtg_przelicznik_edit(dtg_przelicznik.SelectedRows[0], 0);
                    };
                }
                else if (dtg_lista_kasa.SelectedRows.Count == 1 && dtg_lista_kasa.Focused)
                {
                    return delegate
                    {
                        Edytuj_kasa(dtg_lista_kasa.SelectedRows[0]);
                    };
                }
                else if (dtg_lista_kraj.SelectedRows.Count == 1 && dtg_lista_kraj.Focused)
                {
                    return delegate
                    {
                        Edytuj_kraj(dtg_lista_kraj.SelectedRows[0]);
                    };
                }
                else if (dtg_magazyn.SelectedRows.Count == 1 && dtg_magazyn.Focused)
                {
                    return delegate
                    {
                        dtg_magazyn_edit(dtg_magazyn.SelectedRows[0]);
                    };
                }
                else if (dtg_mskl.SelectedRows.Count == 1 && dtg_mskl.Focused)
                {
                    return delegate
                    {
                        dtg_mskl_edit(dtg_mskl.SelectedRows[0]);
                    };
                }
                else if (trv_mskl.SelectedValue is long && trv_mskl.Focused && dtg_mskl.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        // Edits the selected node: its id goes in the middle slot, 0 in the parent
                        // slot, and the dtg_mskl row id first as in the add path.
                        trv_mskl_edit((long)dtg_mskl.SelectedRows[0].Cells[dtg_mskl_miejsce_def_id.Index].Value, (long)trv_mskl.SelectedValue, 0);
                    };
                }
                else if (dtg_lista_platnosctyp.SelectedRows.Count == 1 && dtg_lista_platnosctyp.Focused)
                {
                    return delegate
                    {
                        Edytuj_platnosctyp(dtg_lista_platnosctyp.SelectedRows[0]);

                    };
                }
                else if (dtg_opis_ksi_zak.SelectedRows.Count == 1 && dtg_opis_ksi_zak.Focused)
                {
                    return delegate
                    {
                        Edytuj_opis_ksi_zak(dtg_opis_ksi_zak.SelectedRows[0]);
                    };
                }
                else if (dtg_opis_ksi_spr.SelectedRows.Count == 1 && dtg_opis_ksi_spr.Focused)
                {
                    return delegate
                    {
                        Edytuj_opis_ksi_spr(dtg_opis_ksi_spr.SelectedRows[0]);
                    };
                }
                else if (dtg_uskarbowe.SelectedRows.Count == 1 && dtg_uskarbowe.Focused)
                {
                    return delegate
                    {
                        Edytuj_uSkarbowy(dtg_uskarbowe.SelectedRows[0]);
                    };
                }
                else if (dtg_vat.SelectedRows.Count == 1 && dtg_vat.Focused)
                {
                    return delegate
                    {
                        Edytuj_vat(dtg_vat.SelectedRows[0]);
                    };
                }
                else if (dtg_waluta.ContainsFocus && dtg_waluta.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        // Like the add path, matching relies on ContainsFocus, so editing starts
                        // even while a cell editor in dtg_waluta holds focus.
                        Edytuj(dtg_waluta.SelectedRows[0]);
                    };
                }
                else if (dtg_slownik.ContainsFocus && dtg_slownik.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        dtg_slownik_edit(dtg_slownik.SelectedRows[0]);
                    };
                }
                else if (dtg_slownik_poz.ContainsFocus && dtg_slownik_poz.SelectedRows.Count == 1 && dtg_slownik.SelectedRows.Count == 1 && !(bool)dtg_slownik.SelectedRows[0].Cells[dtg_slownik_czy_sql.Index].Value)
                {
                    return delegate
                    {
                        // Passes 0 as the second argument; the dictionary id appears only on the
                        // add path.
                        dtg_slownik_poz_edit(dtg_slownik_poz.SelectedRows[0], 0);
                    };
                }
                else if (tabControl1.SelectedTab == tab_dokopis && dtg_dok_opis.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        dtg_dok_opis_edit(dtg_dok_opis.SelectedRows[0]);
                    };
                }
                else if (tabControl1.SelectedTab == tabp_sysrun && dtg_sysrun.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        dtg_sysrun_edit(dtg_sysrun.SelectedRows[0]);
                    };
                }
                else if (tabControl1.SelectedTab == tabp_obiektatr && dtg_obiektatr.SelectedRows.Count == 1)
                {
                    return delegate
                    {
                        dtg_obiektatr_edit(dtg_obiektatr.SelectedRows[0]);
                    };
                }
                // Null when no grid has focus with exactly one selected row and no matching tab
                // has one selected row.
                return null;
            }
        }
    }
}
