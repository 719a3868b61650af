/*
 * Lets a user edit, for one base form, the layout of its data grid (column caption, visibility,
 * order, width and resize share) and the saved values of its filters, either privately for the
 * current user or generally under user id 0. The constructor takes the grid, form name and
 * controls from the BaseForm. Showing the form or switching tabs loads the selected tab through
 * dtg_lista_load or flp_filtry_load. Column rows live in _lista, which is bound to dtg_lista and
 * changed in place by the cell handlers. Filters become FiltrControl panels tagged with their
 * AppFormsFiltr record. btn_ok writes both in one lazily begun transaction, and btn_reset resets
 * only the current tab.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.ComponentModel;
using SytaVo.SQL;
using SytaVo.Classes;
using SytaVo.Controls;
using ZenriBex;
using SytaVo.Properties;

namespace SytaVo
{
    public partial class frm_appgrid : FormList
    {
        /// <summary>
        /// Source of everything configured here: its AppGrid, its Name used as the storage key, and
        /// its controls, which serve as templates for filter editors.
        /// </summary>
        BaseForm _baseForm;
        /// <summary>
        /// Grid whose columns are listed; when null the column tab is removed, so dtg_lista_load,
        /// which dereferences it, is never reached from the tab or radio handlers.
        /// </summary>
        DataGridView _grid;
        String _form_name;
        /// <summary>
        /// Row objects bound as dtg_lista's DataSource; the click and edit handlers change them in
        /// place, and btn_ok saves those with a positive Grid_id.
        /// </summary>
        List<AppGrid> _lista;

        public frm_appgrid(BaseForm baseForm)
        {
            // Designer setup must run first, because the lines below read dtg_lista's columns and
            // tab pages.
            InitializeComponent();

            // wyłączenie autogenerowania kolumn
            this.dtg_lista.AutoGenerateColumns = false;
            _baseForm = baseForm;
            // Read once here; later changes to the base form's grid reference are not seen by this
            // dialog.
            _grid = _baseForm.AppGrid;
            _form_name = _baseForm.Name;
            _lista = new List<AppGrid>();

            // Without a grid there is nothing to lay out, so only the filter tab stays and becomes
            // the selected one.
            if (_grid == null)
                this.tabControl1.TabPages.Remove(tabp_kolumny);

            // zamiana \\ na entery w nagłówkach
            foreach (DataGridViewColumn column in dtg_lista.Columns)
                column.HeaderText = column.HeaderText.Replace("\\", Environment.NewLine);
        }

        /// <summary>
        /// Loading waits for OnShown so the window appears before the database calls run.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Processes pending messages so the form finishes painting before the wait cursor and
            // the data queries.
            Application.DoEvents();

            // Reuses the tab handler to load whichever tab is selected, with the private or
            // general scope from the radio buttons.
            tabControl1_SelectedIndexChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Zmiana zakładki (kolumny/filtry)
        /// </summary>
        private void tabControl1_SelectedIndexChanged(Object sender, EventArgs e)
        {
            // Each switch reloads the tab from the database, so unsaved edits on it are replaced
            // by stored values.
            if (tabControl1.SelectedTab == tabp_kolumny)
            {
                // Zero selects the general settings; the private radio button, checked by default,
                // selects the current user's id.
                dtg_lista_load(rbt_prywatne.Checked ? PS_Usr.UsrId : 0);
            }
            else if (tabControl1.SelectedTab == tabp_filtry)
            {
                // Filter loading follows the radio button only here, since rbt_CheckedChanged
                // reloads just the column tab.
                flp_filtry_load(rbt_prywatne.Checked ? PS_Usr.UsrId : 0);
            }
        }

        /// <summary>
        /// Zmiana prywatne/ogólne
        /// </summary>
        private void rbt_CheckedChanged(Object sender, EventArgs e)
        {
            // Both radio buttons share this handler, so one switch raises it for the button that
            // is cleared and for the one that is checked.
            if (tabControl1.SelectedTab == tabp_kolumny)
            {
                if (rbt_ogolne.Checked)
                    dtg_lista_load(0);
                else
                    dtg_lista_load(PS_Usr.UsrId);
            }
        }

        // <summary>
        // Odświeżenie listy
        // </summary>
        private void dtg_lista_load(Int64 usr_id = -1)
        {
            // Wait cursor is reset on both the success and error paths below.
            Cursor = Cursors.WaitCursor;

            try
            {
                // The -1 default means the current user; callers that pass 0 ask for the general
                // layout. Rows come for this form name and grid name.
                List<AppGrid> lista = SytaVo.SQL.AppGrid.Parse(SytaVo.SQL.AppGrid.pAppGrid_lst(App.SQLConnection, null, (usr_id == -1 ? PS_Usr.UsrId : usr_id), _form_name, _grid.Name).CreateDataReader());

                // The same list instance stays bound, so it is emptied and refilled instead of
                // replaced.
                _lista.Clear();

                // Iterates the live grid's columns, so rows follow the columns the base form has
                // now rather than every stored record.
                foreach (DataGridViewColumn column in _grid.Columns)
                {
                    Boolean isExist = false;

                    foreach (AppGrid ag in lista)
                    {
                        // A stored record matches on the column's DataPropertyName; each matching
                        // record is kept, and its Sort is overwritten with the column's current
                        // DisplayIndex.
                        if (column.DataPropertyName.Equals(ag.Pole))
                        {
                            ag.Sort = (Int16)column.DisplayIndex;
                            _lista.Add(ag);
                            isExist = true;
                        }
                    }
                    // Visible columns with no stored record get a stand-alone row built from the
                    // column's own width, fill mode, fill weight and display index with a zero
                    // first argument; such rows show as read-only and btn_ok skips them. Hidden
                    // columns without a record are left out.
                    if (!isExist && column.Visible)
                        _lista.Add(new AppGrid(0, _form_name, _grid.Name, column.DataPropertyName, column.HeaderText, "", (Int16)column.Width, (column.AutoSizeMode == DataGridViewAutoSizeColumnMode.Fill), (Int16)column.FillWeight,
                            true,
                            (Int16)column.DisplayIndex));
                }

                // Bubble sort by Sort, ascending; strict > keeps equal Sort values in their order.
                // Example: Sorts [2,0,1] become [0,2,1] at i=1, then [0,1,2] at i=2.
                for (Int32 j = 0; j < _lista.Count; j++)
                    for (Int32 i = 1; i < _lista.Count; i++)
                        if (_lista[i - 1].Sort > _lista[i].Sort)
                        {
                            AppGrid item = _lista[i - 1];
                            _lista.RemoveAt(i - 1);
                            _lista.Insert(i, item);
                            // After moving the larger item one place right, i is stepped back so
                            // the loop compares the same pair position again before moving on.
                            i--;
                        }

                // Rebinding to the same reordered list makes the grid show the sorted rows.
                dtg_lista.DataSource = _lista;
                dtg_lista.Invalidate();

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                // Errors are reported through App.OnError with a label for the action, and the
                // grid keeps whatever rows were bound before.
                App.OnError(this, "pobierania danych", ex);
            }
        }

        private void dtg_lista_CurrentCellChanged(Object sender, EventArgs e)
        {
            // Only the caption cell is locked per row here; other editable columns rely on the
            // cell handlers below.
            if (dtg_lista.CurrentCell != null && dtg_lista.CurrentCell.ColumnIndex == dtg_lista_nazwa.Index)
                dtg_lista.CurrentCell.ReadOnly = dtg_lista_isRowReadOnly(dtg_lista.CurrentCell.RowIndex);
        }

        /// <summary>
        /// Wired to CellClick, so it fires on any click in a cell, not only on its content.
        /// </summary>
        private void dtg_lista_CellContentClick(Object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks (row -1) and read-only rows (grid_id 0) ignore the button columns.
            if (e.RowIndex >= 0)
                if (!dtg_lista_isRowReadOnly(e.RowIndex))
                {
                    AppGrid row = dtg_lista.Rows[e.RowIndex].DataBoundItem as AppGrid;
                    if (row == null) return;

                    // The eye column has no binding; it flips the row object's Visible, and the
                    // repaint reads it back through the hidden visible column.
                    if (e.ColumnIndex == dtg_lista_visible_.Index)
                    {
                        row.Visible = !row.Visible;
                        dtg_lista.InvalidateRow(e.RowIndex);
                    }
                    else if (e.ColumnIndex == dtg_lista_down.Index && e.RowIndex < dtg_lista.Rows.Count - 1)
                    {
                        // Drops any pending cell edit so an uncommitted value isn't written into
                        // the wrong row once rows move.
                        dtg_lista.CancelEdit();
                        Int16 tempY = row.Sort;

                        AppGrid rowY = dtg_lista.Rows[e.RowIndex + 1].DataBoundItem as AppGrid;
                        // Swaps Sort with the next row. Example: A at index 2 with Sort 3 and B at
                        // index 3 with Sort 4 become A=4, B=3.
                        row.Sort = rowY.Sort;
                        rowY.Sort = tempY;

                        // zmiana pozycji na liście
                        _lista.Remove(row);
                        // Moves the object itself to just after its neighbour in the bound list;
                        // the list raises no change notices, so the two rows are repainted
                        // instead.
                        _lista.Insert(_lista.IndexOf(rowY) + 1, row);

                        dtg_lista.InvalidateRow(e.RowIndex + 1);
                        dtg_lista.InvalidateRow(e.RowIndex);
                    }
                    else if (e.ColumnIndex == dtg_lista_up.Index && e.RowIndex > 0)
                    {
                        dtg_lista.CancelEdit();
                        Int16 tempY = row.Sort;

                        AppGrid rowY = dtg_lista.Rows[e.RowIndex - 1].DataBoundItem as AppGrid;
                        row.Sort = rowY.Sort;
                        rowY.Sort = tempY;

                        // zmiana pozycji na liście
                        _lista.Remove(row);
                        _lista.Insert(_lista.IndexOf(rowY), row);

                        dtg_lista.InvalidateRow(e.RowIndex - 1);
                        dtg_lista.InvalidateRow(e.RowIndex);
                    }
                }
        }

        private void dtg_lista_RowPrePaint(Object sender, DataGridViewRowPrePaintEventArgs e)
        {
            // Passes whether the row is editable and a colour to the shared row painter; read-only
            // rows get the false flag.
            VisualSettings.ExtendedGridRowPrePaint(sender, e, !dtg_lista_isRowReadOnly(e.RowIndex), Color.Blue);
        }

        private void dtg_lista_CellPainting(Object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Button images are drawn only on editable rows; read-only rows keep plain empty
            // cells.
            if (e.RowIndex >= 0 && !dtg_lista_isRowReadOnly(e.RowIndex))
            {
                Rectangle cellBounds = e.CellBounds;

                // Shrinking by one pixel keeps the drawn button off the grid lines.
                cellBounds.Width -= 1;
                cellBounds.Height -= 1;

                if (e.ColumnIndex == dtg_lista_visible_.Index)
                {
                    // Background and borders are painted first, then the image button on top.
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                    // Reads the hidden bound visible column; its cell must hold a Boolean, or the
                    // cast throws during painting.
                    if ((Boolean)dtg_lista[dtg_lista_visible.Index, e.RowIndex].Value)
                        VisualSettings.PaintButtonOnCell(e, cellBounds.Size, Images.OK, HorizontalAlignment.Center, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                    else
                        VisualSettings.PaintButtonOnCell(e, cellBounds.Size, Images.Del, HorizontalAlignment.Center, System.Windows.Forms.VisualStyles.PushButtonState.Normal);

                    // Handled stops the grid from painting the cell again over the button.
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dtg_lista_down.Index && e.RowIndex < dtg_lista.Rows.Count - 1)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    VisualSettings.PaintButtonOnCell(e, cellBounds.Size, Images.Down, HorizontalAlignment.Center, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                    e.Handled = true;
                }
                else if (e.ColumnIndex == dtg_lista_up.Index && e.RowIndex > 0)
                {
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    VisualSettings.PaintButtonOnCell(e, cellBounds.Size, Images.Up, HorizontalAlignment.Center, System.Windows.Forms.VisualStyles.PushButtonState.Normal);
                    e.Handled = true;
                }
            }
        }

        private Boolean dtg_lista_isRowReadOnly(Int32 row_index)
        {
            // A row counts as read-only unless its grid_id cell holds a non-zero Int64, so both
            // missing values and zero ids lock it.
            return (!(dtg_lista[dtg_lista_grid_id.Index, row_index].Value is Int64) || (Int64)dtg_lista[dtg_lista_grid_id.Index, row_index].Value == 0);
        }

        private void dtg_lista_CellBeginEdit(Object sender, DataGridViewCellCancelEventArgs e)
        {
            // The resize share can be edited only while the row's checkbox allows resizing;
            // otherwise the edit is cancelled.
            if (e.RowIndex >= 0)
                if (e.ColumnIndex == dtg_lista_resize.Index)
                    e.Cancel = !(Boolean)dtg_lista[dtg_lista_czy_resize.Index, e.RowIndex].Value;
        }

        /// <summary>
        /// The grid reuses one TextBox editing control across cells, so the key filter is detached
        /// first and attached again only for the width and resize columns; otherwise it would pile
        /// up or stay active in other columns.
        /// </summary>
        private void dtg_lista_EditingControlShowing(Object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox txt = e.Control as System.Windows.Forms.TextBox;
            if (txt == null)
                return;

            txt.KeyPress -= new KeyPressEventHandler(Txt_KeyPress);

            if (dtg_lista.CurrentCell != null)
                if (dtg_lista.CurrentCell.ColumnIndex == dtg_lista_width.Index || dtg_lista.CurrentCell.ColumnIndex == dtg_lista_resize.Index)
                    txt.KeyPress += new KeyPressEventHandler(Txt_KeyPress);
        }

        private void Txt_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Only digits and control keys such as Backspace get through, so a minus sign can't be
            // typed.
            e.Handled = (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar));
        }

        /// <summary>
        /// Turns typed text into an Int16 clamped to the column's range before it reaches the bound
        /// object.
        /// </summary>
        private void dtg_lista_CellParsing(Object sender, DataGridViewCellParsingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.ColumnIndex == dtg_lista_resize.Index || e.ColumnIndex == dtg_lista_width.Index)
                {
                    Int16 size = 0;

                    // Text that won't parse as Int16, such as a value over 32767, falls back to
                    // the cell's current value.
                    if (!Int16.TryParse(e.Value.ToString(), out size))
                        e.Value = dtg_lista[e.ColumnIndex, e.RowIndex].Value;
                    else
                    {
                        if (e.ColumnIndex == dtg_lista_resize.Index)
                        {
                            // Resize share is kept within 0..100. Example: 150 is stored as 100.
                            if (size < 0)
                                size = 0;

                            else if (size > 100)
                                size = 100;
                        }
                        else
                        {
                            // Width is kept within 20..400. Example: 5 is stored as 20 and 500 as
                            // 400.
                            if (size < 20)
                                size = 20;

                            else if (size > 400)
                                size = 400;
                        }

                        e.Value = size;
                    }

                    // Marks parsing as done so the grid uses e.Value as is instead of converting
                    // the text itself.
                    e.ParsingApplied = true;
                }
            }
        }

        /// <summary>
        /// Keeps the resize share in step with its checkbox: checked gives a positive share,
        /// cleared gives 0.
        /// </summary>
        private void dtg_lista_CellValueChanged(Object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == dtg_lista_czy_resize.Index)
            {
                // Turning resizing on with a share below 1 sets it to 100; turning it off with a
                // positive share sets it to 0.
                if ((Boolean)dtg_lista[e.ColumnIndex, e.RowIndex].Value && (Int16)dtg_lista[dtg_lista_resize.Index, e.RowIndex].Value < 1)
                    dtg_lista[dtg_lista_resize.Index, e.RowIndex].Value = 100;
                else if (!(Boolean)dtg_lista[e.ColumnIndex, e.RowIndex].Value && (Int16)dtg_lista[dtg_lista_resize.Index, e.RowIndex].Value > 0)
                    dtg_lista[dtg_lista_resize.Index, e.RowIndex].Value = 0;
            }
        }

        /// <summary>
        /// Any Int16 cell holding 0 is shown empty, so a resize share of 0 appears blank rather
        /// than "0".
        /// </summary>
        private void dtg_lista_CellFormatting(Object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.Value is Int16)
                {
                    if ((Int16)e.Value == 0)
                    {
                        e.Value = "";
                        e.FormattingApplied = true;
                    }
                }
            }
        }

        /// <summary>
        /// Odświeżenie listy
        /// </summary>
        private void flp_filtry_load(Int64 usr_id = -1)
        {
            // Rebuilds the filter panel from stored records for this form; the -1 default again
            // stands for the current user.
            Cursor = Cursors.WaitCursor;

            try
            {
                // Old editors are removed before new ones are added, so reloading never duplicates
                // them.
                flp_filtry.Controls.Clear();

                foreach (AppFormsFiltr af in AppFormsFiltr.Parse(AppFormsFiltr.pAppFormsFiltr_lst(App.SQLConnection, null, (usr_id == -1 ? PS_Usr.UsrId : usr_id), _form_name).CreateDataReader()))
                {
                    // A failure for one filter, such as a field no longer on the base form, is
                    // reported with the filter's name, and the loop goes on with the next.
                    try
                    {
                        // Finds the base form's control for the filtered field; the default branch
                        // copies its type, and list editors also copy its items.
                        Control control = _baseForm.GetControlByName(af.Pole, _baseForm.Controls);

                        FiltrControl filtrControl = null;

                        switch (af.Typ)
                        {
                            // Type 1 is a period picker with four fixed choices; the saved value
                            // is the selected index.
                            case 1:
                                ZenriBex.RalberiaCombo comboFiltr = new ZenriBex.RalberiaCombo();
                                comboFiltr.Items.AddRange(new object[] {
                                        "Dowolny",
                                        "Ostatni miesiąc",
                                        "Ostatni kwartał",
                                        "Ostatni rok"});

                                filtrControl = new FiltrControl
                                {
                                    Control = comboFiltr
                                };

                                break;

                            // Type 2 is a whole-number editor limited to 999, followed by a "dni
                            // przed" caption.
                            case 2:
                                Controls.NumericUpDownNullable numeric = new Controls.NumericUpDownNullable();
                                numeric.Maximum = 999;
                                numeric.DecimalPlaces = 0;
                                numeric.TextAlign = HorizontalAlignment.Right;
                                numeric.Width = 50;

                                filtrControl = new FiltrControl
                                {
                                    Control = numeric
                                };

                                filtrControl.SetOpis("dni przed");

                                break;
                            // Any other type gets a fresh instance of the base control's own type.
                            default:
                                filtrControl = FiltrControl.Create(control);
                                break;
                        }

                        // Anchoring on all sides makes the editor fill its cell in the
                        // FiltrControl table.
                        filtrControl.Control.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                        filtrControl.Nazwa = af.Nazwa;
                        // The Tag record is what btn_ok reads back to know the form, field and
                        // type to save.
                        filtrControl.Tag = af;
                        // Two editors share the panel's width, keeping 20 pixels for the
                        // scrollbar. Example: (661 - 20) / 2 - 6 = 314, so with top-down flow a
                        // second column starts when the first is full.
                        filtrControl.Size = new Size((flp_filtry.Width - 20) / 2 - 6, 30);
                        filtrControl.Margin = new Padding(0);

                        this.flp_filtry.Controls.Add(filtrControl);

                        // Saved values are set only after the editor is added to the panel; a
                        // data-bound list control gets its binding context from its parent.
                        switch (af.Typ)
                        {
                            case 1:

                                RalberiaCombo combo = filtrControl.Control as RalberiaCombo;

                                // A stored index picks the period, and an empty value defaults to
                                // the last item.
                                if (!string.IsNullOrEmpty(af.Filtr))
                                    combo.SelectedIndex = Convert.ToInt32(af.Filtr);
                                else
                                    combo.SelectedIndex = combo.Items.Count - 1;

                                break;

                            case 2:
                                Controls.NumericUpDownNullable numc = filtrControl.Control as Controls.NumericUpDownNullable;

                                // An empty stored value leaves the nullable editor empty rather
                                // than showing 0.
                                if (!string.IsNullOrEmpty(af.Filtr))
                                    numc.Value = Convert.ToInt32(af.Filtr);
                                else
                                    numc.Value = null;

                                break;

                            default:

                                // ComboIiD is tested before the general list case, so it uses its
                                // id-based selection.
                                if (filtrControl.Control is ComboIiD)
                                {
                                    if (!string.IsNullOrEmpty(af.Filtr))
                                        (filtrControl.Control as ComboIiD).SelectedItemID = Convert.ToInt64(af.Filtr);
                                }
                                else if (filtrControl.Control is ListControl)
                                {
                                    ListControl list = filtrControl.Control as ListControl;
                                    ComboBox combobox = filtrControl.Control as ComboBox;
                                    // Items come from the stored combo query for the base form and
                                    // control; an empty table falls back to copying the base
                                    // form's combo items.
                                    DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, _baseForm.Name, control.Name, PS_Usr.UsrId);
                                    Type type = null;

                                    if (dt.Columns.Count > 0)
                                        App.ComboLoad(list, dt);
                                    else if (combobox != null)
                                        foreach (var item in (control as ComboBox).Items)
                                            combobox.Items.Add(item);

                                    // The stored text must be converted to the type of the list's
                                    // values, taken from the current selection or, failing that,
                                    // from the first item after selecting it.
                                    if (!string.IsNullOrEmpty(af.Filtr))
                                    {
                                        if (list.SelectedValue != null)
                                        {
                                            type = list.SelectedValue.GetType();
                                        }
                                        else if (combobox != null && combobox.Items.Count > 0)
                                        {
                                            combobox.SelectedItem = combobox.Items[0];
                                            type = combobox.SelectedValue.GetType();
                                        }

                                        
                                        if (type != null)
                                        {
                                            if (filtrControl.Control is ZenriBex.CheckedComboBox)
                                            {
                                                List<object> valueList = new List<object>();

                                                // Multi-select values are stored ';'-separated, as
                                                // btn_ok writes them. Example: "3;7" becomes two
                                                // values, each converted to the value type.
                                                foreach (String str in af.Filtr.Split(new char[] { ';' }))
                                                    valueList.Add(Convert.ChangeType(str, type));

                                                (filtrControl.Control as ZenriBex.CheckedComboBox).SelectedValues = valueList.ToArray();
                                            }
                                            else
                                                list.SelectedValue = Convert.ChangeType(af.Filtr, type);
                                        }
                                    }
                                }
                                else if (filtrControl.Control is System.Windows.Forms.TextBox)
                                {
                                    filtrControl.Control.Text = af.Filtr;
                                }
                                else if (filtrControl.Control is System.Windows.Forms.CheckBox)
                                {
                                    // An empty stored value leaves the checkbox indeterminate,
                                    // meaning no filter.
                                    if (!string.IsNullOrEmpty(af.Filtr))
                                        (filtrControl.Control as CheckBox).Checked = Convert.ToBoolean(af.Filtr);
                                    else
                                        (filtrControl.Control as CheckBox).CheckState = CheckState.Indeterminate;
                                }
                                else if (filtrControl.Control is System.Windows.Forms.NumericUpDown)
                                {
                                    // A numeric editor treats 0 as no filter, both here and when
                                    // saving.
                                    if (!string.IsNullOrEmpty(af.Filtr))
                                        (filtrControl.Control as NumericUpDown).Value = Convert.ToDecimal(af.Filtr);
                                    else
                                        (filtrControl.Control as NumericUpDown).Value = 0;
                                }

                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        App.OnError(this, "tworzenia listy filtrów dla pola '" + af.Nazwa + "'", ex);
                    }
                }

                Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Cursor = Cursors.Default;
                App.OnError(this, "pobierania danych", ex);
            }
        }
        
        /// <summary>
        /// Reset do ustawień domyślnych
        /// </summary>
        private void btn_reset_Click(Object sender, EventArgs e)
        {
            // Declared outside the try so the catch can roll it back.
            SqlTransaction t = null;

            try
            {
                Cursor = Cursors.WaitCursor;

                Int16 kod = 0;
                String err = "";

                // The reset runs in its own transaction and is separate from any edits still
                // pending in the dialog.
                t = App.SQLConnection.BeginTransaction();

                // Only the visible tab is reset, for the scope chosen by the radio buttons.
                if (tabControl1.SelectedTab == tabp_kolumny)
                {
                    SytaVo.SQL.AppGrid.pAppGridReset(App.SQLConnection, t, rbt_prywatne.Checked ? PS_Usr.UsrId : 0, _form_name, _grid.Name, ref kod, ref err);
                }
                else if (tabControl1.SelectedTab == tabp_filtry)
                {
                    AppFormsFiltr.pAppFormsFiltrReset(App.SQLConnection, t, rbt_prywatne.Checked ? PS_Usr.UsrId : 0, _form_name, ref kod, ref err);
                }

                Cursor = Cursors.Default;

                // A return code of -100 or lower is treated as failure: the work is rolled back
                // and the message, or a default one, is shown.
                if (kod <= -100)
                {
                    t.Rollback();

                    if (String.IsNullOrEmpty(err))
                        err = "Wystąpił nieznany bład podczas zapisu danych !";

                    MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else
                {
                    // A message with a non-failure code is shown as information and doesn't stop
                    // the commit.
                    if (!String.IsNullOrEmpty(err))
                        MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                    t.Commit();

                    // Reloads the tab so it shows the settings now stored after the reset.
                    tabControl1_SelectedIndexChanged(this, EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                // The rollback has its own catch, including the case where no transaction was
                // begun, so the original error still reaches the user.
                try { t.Rollback(); }
                catch { }
                Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !" + "\n[" + ex.Message + "]", "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Anulowanie i wyjście bez zapisu
        /// </summary>
        private void btn_anuluj_Click(Object sender, EventArgs e)
        {
            // Closes without setting DialogResult; nothing held only in the dialog is written.
            Close();
        }

        /// <summary>
        /// Zatwierdzenie zmian i wyjście ze zpaisem do bazy
        /// </summary>
        private void btn_ok_Click(Object sender, EventArgs e)
        {
            // Commits the cell being edited into its bound AppGrid so that value is saved too.
            dtg_lista.EndEdit(DataGridViewDataErrorContexts.Commit);

            // One transaction, begun on the first write, covers every column and filter save, so
            // any failure rolls back everything written before it.
            SqlTransaction t = null;

            Cursor = Cursors.WaitCursor;

            foreach (AppGrid ag in _lista)
            {
                // Rows with Grid_id 0, created from columns without a stored record, are not
                // saved.
                if (ag.Grid_id > 0)
                {
                    try
                    {
                        if (t == null)
                            t = App.SQLConnection.BeginTransaction();

                        // Preset to a failure value, so if the call never sets the code the save
                        // is treated as failed.
                        Int16 kod = -255;
                        String err = "";

                        // Saves caption, width, resize flag and share, visibility and order for
                        // the chosen scope.
                        SytaVo.SQL.AppGrid.pAppGrid(App.SQLConnection, t, rbt_prywatne.Checked ? PS_Usr.UsrId : 0, ag.Grid_id, ag.Nazwa, ag.Width, ag.Czy_resize, ag.Resize, ag.Visible, ag.Sort, ref kod, ref err);

                        // Normal cursor while a possible message box is shown; the wait cursor
                        // comes back afterwards.
                        Cursor = Cursors.Default;

                        if (kod <= -100)
                        {
                            t.Rollback();

                            if (String.IsNullOrEmpty(err))
                                err = "Wystąpił nieznany bład podczas zapisu danych !";

                            MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            // Any failed save ends the whole OK action; the dialog stays open with
                            // nothing committed.
                            return;
                        }
                        else
                        {
                            if (!String.IsNullOrEmpty(err))
                                MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }

                        Cursor = Cursors.WaitCursor;
                    }
                    catch (Exception ex)
                    {
                        try { t.Rollback(); }
                        catch { }
                        Cursor = Cursors.Default;
                        App.OnError(this, "zapisu danych", ex);
                        return;
                    }
                }
            }

            // Filter editors exist only after the filter tab has been loaded, so only then are
            // filters written here.
            foreach (Control c in flp_filtry.Controls)
            {
                FiltrControl control = c as FiltrControl;

                if (control != null)
                {
                    // Every FiltrControl built by flp_filtry_load has an editor in column 1; a
                    // missing one raises NullReferenceException.
                    if (control.Control == null)
                        throw new NullReferenceException();

                    if (control.Tag is AppFormsFiltr)
                    {
                        AppFormsFiltr af = control.Tag as AppFormsFiltr;
                        String strFiltr = "";

                        switch (af.Typ)
                        {
                            case 1:

                                if (control.Control is RalberiaCombo && (control.Control as RalberiaCombo).SelectedIndex >= 0)
                                {
                                    // The period picker saves its selected index as text, the same
                                    // form the loader parses.
                                    int v = (control.Control as RalberiaCombo).SelectedIndex;
                                    strFiltr = v.ToString();
                                }
                                else
                                    strFiltr = "";

                                break;

                            case 2:

                                // Only a positive value is saved; empty or zero clears the filter.
                                if (control.Control is Controls.NumericUpDownNullable &&
                                    (control.Control as Controls.NumericUpDownNullable).Value != null &&
                                    (control.Control as Controls.NumericUpDownNullable).Value > 0)
                                {
                                    decimal v = (control.Control as Controls.NumericUpDownNullable).Value.Value;
                                    // N0 gives a whole number; with the 999 maximum no group
                                    // separator can appear.
                                    strFiltr = v.ToString("N0");
                                }
                                else
                                    strFiltr = "";

                                break;

                            default:
                                if (control.Control is ComboIiD)
                                {
                                    // A zero or negative id counts as no selection and clears the
                                    // filter.
                                    if ((control.Control as ComboIiD).SelectedItemID > 0)
                                    {
                                        strFiltr = (control.Control as ComboIiD).SelectedItemID.ToString();
                                    }
                                    else
                                        strFiltr = "";
                                }
                                else if (control.Control is ListControl)
                                {
                                    if (control.Control is ZenriBex.CheckedComboBox)
                                    {
                                        // Selected values are joined with ';', which the loader
                                        // splits back apart.
                                        if ((control.Control as CheckedComboBox).SelectedValues.Length > 0)
                                            strFiltr = string.Join(";", (control.Control as CheckedComboBox).SelectedValues);
                                    }
                                    else if ((control.Control as ListControl).SelectedValue != null && Convert.ToInt64((control.Control as ListControl).SelectedValue) != 0)
                                        strFiltr = (control.Control as ListControl).SelectedValue.ToString();
                                    else
                                        strFiltr = "";
                                }
                                else if (control.Control is System.Windows.Forms.TextBox)
                                {
                                    if (!string.IsNullOrEmpty((control.Control as System.Windows.Forms.TextBox).Text))
                                        strFiltr = (control.Control as TextBox).Text;
                                    else
                                        strFiltr = "";
                                }
                                else if (control.Control is System.Windows.Forms.CheckBox)
                                {
                                    // Indeterminate means no filter; otherwise Boolean.ToString
                                    // gives text that Convert.ToBoolean reads back when loading.
                                    if ((control.Control as CheckBox).CheckState != CheckState.Indeterminate)
                                        strFiltr = (control.Control as CheckBox).Checked.ToString();
                                    else
                                        strFiltr = "";
                                }
                                else if (control.Control is System.Windows.Forms.NumericUpDown)
                                {
                                    if ((control.Control as NumericUpDown).Value != 0)
                                    {
                                        decimal v = (control.Control as NumericUpDown).Value;
                                        strFiltr = v.ToString();
                                    }
                                    else
                                        strFiltr = "";
                                }
                                else
                                    throw new NotSupportedException("Typ '" + control.Control.GetType() + "' jest nieobsługiwany !");

                                break;
                        }

                        try
                        {
                            if (t == null)
                                t = App.SQLConnection.BeginTransaction();

                            Int16 kod = -255;
                            String err = "";

                            // An empty string is saved too, which stores the filter as cleared for
                            // this form and field.
                            AppFormsFiltr.pAppFormsFiltr(App.SQLConnection, t,
                                rbt_prywatne.Checked ? PS_Usr.UsrId : 0, af.Forms, af.Pole, strFiltr, ref kod, ref err);

                            Cursor = Cursors.Default;

                            if (kod <= -100)
                            {
                                t.Rollback();

                                if (String.IsNullOrEmpty(err))
                                    err = "Wystąpił nieznany bład podczas zapisu danych !";

                                MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                return;
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(err))
                                    MessageBox.Show(this, err, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            }

                            Cursor = Cursors.WaitCursor;
                        }
                        catch (Exception ex)
                        {
                            try { t.Rollback(); }
                            catch { }
                            Cursor = Cursors.Default;
                            App.OnError(this, "zapisu danych", ex);
                            return;
                        }
                    }
                }
            }

            Cursor = Cursors.Default;

            try
            {
                // Commits only if some save began the transaction; with nothing to save the dialog
                // still closes with OK.
                if (t != null)
                    t.Commit();
            }
            catch (Exception ex)
            {
                try { t.Rollback(); }
                catch { }
                App.OnError(this, "zapisu danych", ex);
                return;
            }

            // DialogResult OK tells the caller the settings were saved.
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Table row for one filter: caption label in column 0, editor in column 1, and an optional
        /// italic note in column 2.
        /// </summary>
        class FiltrControl : TableLayoutPanel
        {
            System.Windows.Forms.Label lbl_opis;

            public String Nazwa
            {
                get
                {
                    // The caption shown beside the editor comes from the filter's Nazwa.
                    return lbl_opis.Text;
                }
                set
                {
                    lbl_opis.Text = value;
                }
            }

            public Control Control
            {
                get
                {
                    // The editor is whatever sits in cell (1,0), so the getter depends on the
                    // setter having placed it there.
                    return GetControlFromPosition(1, 0);
                }
                set
                {
                    Controls.Add(value, 1, 0);
                }
            }

            /// <summary>
            /// An empty text goes back to two 50% columns; any other text gives 50/30/20% columns
            /// with the note in the third column.
            /// </summary>
            public void SetOpis(string opis)
            {
                if (string.IsNullOrEmpty(opis))
                {
                    if (this.ColumnCount > 2)
                    {
                        this.ColumnCount = 2;
                        this.ColumnStyles[1].Width = 50.0F;
                    }
                }
                else
                {
                    if (this.ColumnCount < 3)
                    {
                        // Column 1 shrinks to 30% and a 20% column is added, so the three
                        // percentages still add up to 100.
                        this.ColumnCount = 3;
                        this.ColumnStyles[1].Width = 30.0F;
                        this.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20.0F));

                        Label label = new System.Windows.Forms.Label();
                        label.Font = new Font(label.Font, FontStyle.Italic);
                        label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
                        label.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                        this.Controls.Add(label, 2, 0);
                    }
                    
                    // The label in column 2 is created only once; later calls just change its
                    // text.
                    this.GetControlFromPosition(2, 0).Text = opis;
                }
            }

            /// <summary>
            /// Tworzenie controlki, która będzie reprezentować filtr
            /// </summary>
            public static FiltrControl Create(Control baseControl)
            {
                // Makes a new instance of the base control's exact runtime type, which needs a
                // public parameterless constructor; only the listed settings are copied.
                Object o = Activator.CreateInstance(baseControl.GetType());

                if (o is CheckBox)
                    (o as CheckBox).ThreeState = (baseControl as CheckBox).ThreeState;
                else if (o is RalberiaTreeViewCombo)
                {
                    (o as RalberiaTreeViewCombo).DropDownHeight = (baseControl as RalberiaTreeViewCombo).DropDownHeight;
                    (o as RalberiaTreeViewCombo).DropDownWidth = (baseControl as RalberiaTreeViewCombo).DropDownWidth;
                }
                else if (o is NumericUpDown)
                {
                    (o as NumericUpDown).Maximum = 99999999.99m;
                    (o as NumericUpDown).Minimum = -99999999.99m;
                }
                else if (o is TextBoxKonto)
                    o = new GlassTextBox();

                return new FiltrControl()
                {
                    Control = o as Control
                };
            }

            public FiltrControl()
            {
                #region Control layout

                // Two 50% columns in one 100% row is the layout SetOpis later widens or narrows.
                this.ColumnCount = 2;
                // Styles are added only as far as needed, so the count matches ColumnCount before
                // widths are set.
                while (this.ColumnStyles.Count < 2)
                    this.ColumnStyles.Add(new ColumnStyle());

                foreach (ColumnStyle cs in this.ColumnStyles)
                {
                    cs.SizeType = SizeType.Percent;
                    cs.Width = 50.0F;
                }

                this.RowCount = 1;
                while (this.RowStyles.Count < 1)
                    this.RowStyles.Add(new RowStyle());
                this.RowStyles[0].SizeType = SizeType.Percent;
                this.RowStyles[0].Height = 100.0F;

                #endregion

                // The caption label fills cell (0,0), right-aligned toward the editor.
                this.lbl_opis = new Label();
                this.lbl_opis.Text = "";
                this.lbl_opis.AutoSize = false;
                this.lbl_opis.TextAlign = ContentAlignment.MiddleRight;
                lbl_opis.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                this.Controls.Add(lbl_opis, 0, 0);
            }
        }
    }
}
