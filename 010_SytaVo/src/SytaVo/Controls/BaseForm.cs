using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    /// <summary>
    /// Base of the program's windows. The main window reads the handlers below to fill its top
    /// menu for the active window; a null handler leaves that button disabled.
    /// </summary>
    public partial class BaseForm : Form
    {
        public enum FormListRodzaj
        {
            Lista,
            Edycja,
            Podglad
        }

        public BaseForm()
        {
            ControlsExcludedFromDataChanged = new List<Control>();
        }

        /// <summary>
        /// Lista, Edycja or Podglad (read-only preview); set by the window itself.
        /// </summary>
        public FormListRodzaj Rodzaj { get; set; } = FormListRodzaj.Lista;

        /// <summary>
        /// The kind of record the window shows; reports, attributes, files and notes are chosen by it.
        /// </summary>
        public SytaVo.SQL.Obiekt DokTyp { get; set; } = SytaVo.SQL.Obiekt.Unknown;

        /// <summary>Whether the licence lets the window add a record of its DokTyp.</summary>
        public bool AllowAddNew { get { return App.AllowAddNew(App.SQLConnection, DokTyp); } }

        /// <summary>Row height factor that list windows set in their designer.</summary>
        public int HightFactor { get; set; }

        #region DataChenged

        private bool _dataChenged;

        /// <summary>
        /// Set by an edit window when its data changes and cleared after loading or saving;
        /// OnDataChangedChenged runs on each change of the flag.
        /// </summary>
        public bool DataChenged
        {
            get { return _dataChenged; }
            set
            {
                _dataChenged = value;
                OnDataChangedChenged();
            }
        }

        /// <summary>
        /// Controls whose changes must not mark the data as changed.
        /// </summary>
        public List<Control> ControlsExcludedFromDataChanged { get; private set; }

        protected virtual void OnDataChangedChenged()
        {
        }

        #endregion

        #region top menu

        public event EventHandler TopMenuItemsChanged;

        public virtual EventHandler RefreshItemClick { get { return null; } }
        public virtual EventHandler AddItemClick { get { return null; } }
        public virtual EventHandler EditItemClick { get { return null; } }
        public virtual EventHandler DellItemClick { get { return null; } }
        public virtual EventHandler PreViewItemClick { get { return null; } }
        public virtual EventHandler SelectItemClick { get { return null; } }
        public virtual EventHandler PrintItemClick { get { return null; } }
        public virtual EventHandler CloseItemClick { get { return null; } }
        public virtual EventHandler CloseUndoItemClick { get { return null; } }
        public virtual EventHandler KsiItemClick { get { return null; } }
        public virtual EventHandler KsiUndoItemClick { get { return null; } }
        public virtual EventHandler TopMenuAllokacjaItemClick { get { return null; } }
        public virtual EventHandler TopMenuDekretItemClick { get { return null; } }
        public virtual EventHandler TopMenuSkorowidzItemClick { get { return null; } }
        public virtual EventHandler TopMenuMetrykaItemClick { get { return null; } }
        public virtual EventHandler TopMenuExportItemClick { get { return null; } }
        public virtual EventHandler TopMenuFilesItemClik { get { return null; } }
        public virtual EventHandler TopMenuNotesItemClik { get { return null; } }
        public virtual EventHandler AddPodItemClick { get { return null; } }
        public virtual string AddPodItemText { get { return "Dodaj podrzędny"; } }

        public virtual bool CanClose { get { return false; } }
        public virtual bool CanKsi { get { return false; } }
        public virtual bool CanAlokacja { get { return false; } }
        public virtual bool TopMenuCanDekret { get { return false; } }
        public virtual bool TopMenuCanSkorowidz { get { return false; } }
        public virtual bool TopMenuCanMetryka { get { return false; } }

        /// <summary>
        /// Tells the main window to read the top menu handlers again.
        /// </summary>
        public void OnTopMenuItemsChanged()
        {
            if (TopMenuItemsChanged != null)
                TopMenuItemsChanged(this, EventArgs.Empty);
        }

        protected override void OnActivated(EventArgs e)
        {
            base.OnActivated(e);
            OnTopMenuItemsChanged();
        }

        #endregion

        #region context menu

        /// <summary>
        /// The context menu holds the same commands as the top menu for this window.
        /// </summary>
        public virtual ContextMenuStrip PrepareContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            AddContextMenuItem(menu, "Odśwież", RefreshItemClick);
            AddContextMenuItem(menu, "Dodaj", AddItemClick);
            AddContextMenuItem(menu, AddPodItemText, AddPodItemClick);
            AddContextMenuItem(menu, "Popraw", EditItemClick);
            AddContextMenuItem(menu, "Usuń", DellItemClick);
            AddContextMenuItem(menu, "Podgląd", PreViewItemClick);
            AddContextMenuItem(menu, "Wybierz", SelectItemClick);
            AddContextMenuItem(menu, "Drukuj", PrintItemClick);
            if (CanClose)
            {
                AddContextMenuItem(menu, "Zamknij", CloseItemClick);
                AddContextMenuItem(menu, "Otwórz", CloseUndoItemClick);
            }
            if (CanKsi)
            {
                AddContextMenuItem(menu, "Księguj", KsiItemClick);
                AddContextMenuItem(menu, "Usuń z księgi", KsiUndoItemClick);
            }
            if (CanAlokacja)
                AddContextMenuItem(menu, "Alokacja", TopMenuAllokacjaItemClick);
            AddContextMenuItem(menu, "Eksport", TopMenuExportItemClick);
            AddContextMenuItem(menu, "Pliki", TopMenuFilesItemClik);
            AddContextMenuItem(menu, "Notatki", TopMenuNotesItemClik);
            return menu;
        }

        private static void AddContextMenuItem(ContextMenuStrip menu, string text, EventHandler click)
        {
            if (click != null)
                menu.Items.Add(text, null, click);
        }

        public void ShowContextMenu(Control control, Point location)
        {
            ContextMenuStrip menu = PrepareContextMenu();
            if (menu != null && menu.Items.Count > 0)
                menu.Show(control, location);
        }

        /// <summary>
        /// Under the clicked control when there is one, otherwise at the mouse.
        /// </summary>
        public static Point GetPrintContextMenuShowPoint(Form form, object sender, ContextMenuStrip contextMenu)
        {
            Control c = sender as Control;
            if (c != null && !c.IsDisposed)
                return c.PointToScreen(new Point(0, c.Height));
            return Cursor.Position;
        }

        #endregion

        /// <summary>
        /// The control that has the focus, looked for through nested containers.
        /// </summary>
        public Control GetActiveControl()
        {
            Control c = ActiveControl;
            while (c is ContainerControl && ((ContainerControl)c).ActiveControl != null)
                c = ((ContainerControl)c).ActiveControl;
            return c;
        }

        public Control GetControlByName(string name, Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                if (c.Name == name)
                    return c;
                Control found = GetControlByName(name, c.Controls);
                if (found != null)
                    return found;
            }
            return null;
        }

        /// <summary>
        /// Keeps the label showing the number of rows of the grid, e.g. "12 dokumentów".
        /// </summary>
        public void LinkLabelToDatagridview(DataGridView grid, Label label, string opis)
        {
            EventHandler update = (s, e) => label.Text = grid.Rows.Count.ToString() + " " + opis;
            grid.RowsAdded += (s, e) => update(s, e);
            grid.RowsRemoved += (s, e) => update(s, e);
            grid.DataSourceChanged += update;
            update(grid, EventArgs.Empty);
        }

        #region ustawienia siatki

        /// <summary>
        /// The main grid of the window, whose columns the user can arrange (frm_appgrid).
        /// </summary>
        public DataGridView AppGrid { get; set; }

        /// <summary>
        /// The window's filter fields whose values the user can save (frm_appgrid); the main
        /// window shows the grid settings button when there are any.
        /// </summary>
        public List<Control> AppFormsFilters { get; set; }

        /// <summary>
        /// Applies the user's saved column settings (name, width, fill, visibility, order) to AppGrid.
        /// </summary>
        public void AppGridSetColumns()
        {
            if (AppGrid == null || App.SQLConnection == null)
                return;
            try
            {
                var ustawienia = SytaVo.SQL.AppGrid.Parse(SytaVo.SQL.AppGrid.pAppGrid_lst(App.SQLConnection, null, PS_Usr.UsrId, Name, AppGrid.Name).CreateDataReader());
                foreach (SytaVo.SQL.AppGrid ag in ustawienia)
                    foreach (DataGridViewColumn c in AppGrid.Columns)
                        if (c.DataPropertyName == ag.Pole)
                        {
                            if (!string.IsNullOrEmpty(ag.Nazwa))
                                c.HeaderText = ag.Nazwa;
                            c.Visible = ag.Visible;
                            if (ag.Czy_resize)
                            {
                                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                                if (ag.Resize > 0)
                                    c.FillWeight = ag.Resize;
                            }
                            else
                            {
                                c.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                                if (ag.Width > 0)
                                    c.Width = ag.Width;
                            }
                            if (ag.Sort >= 0 && ag.Sort < AppGrid.Columns.Count)
                                c.DisplayIndex = ag.Sort;
                        }
            }
            catch (Exception ex)
            {
                App.Debug("Ustawienia kolumn " + Name, ex, DebugLevel.Debug);
            }
        }

        /// <summary>
        /// Applies the user's saved filters (pAppFormsFiltr_lst, kept by frm_appgrid) to the window's
        /// controls of the same name, and lists those controls in AppFormsFilters.
        /// </summary>
        public void AppFormsFiltrSet()
        {
            AppFormsFilters = new List<Control>();
            if (App.SQLConnection == null)
                return;
            try
            {
                foreach (SytaVo.SQL.AppFormsFiltr af in SytaVo.SQL.AppFormsFiltr.Parse(SytaVo.SQL.AppFormsFiltr.pAppFormsFiltr_lst(App.SQLConnection, null, PS_Usr.UsrId, Name).CreateDataReader()))
                {
                    Control c = GetControlByName(af.Pole, Controls);
                    if (c == null)
                        continue;
                    AppFormsFilters.Add(c);
                    if (string.IsNullOrEmpty(af.Filtr))
                        continue;
                    // Typ 1: a period (1 month, 3 months, a year back), typ 2: a number of days back.
                    if (af.Typ == 1 || af.Typ == 2)
                    {
                        int n = Convert.ToInt32(af.Filtr);
                        if (c is DateTimePicker && (af.Typ == 2 || n > 0))
                            (c as DateTimePicker).Value = af.Typ == 2 ? DateTime.Today.AddDays(-n) : DateTime.Today.AddMonths(n == 1 ? -1 : n == 2 ? -3 : -12);
                    }
                    else if (c is SytaVo.Classes.ComboIiD)
                        (c as SytaVo.Classes.ComboIiD).SelectedItemID = Convert.ToInt64(af.Filtr);
                    else if (c is ZenriBex.CheckedComboBox)
                    {
                        object v = (c as ListControl).SelectedValue;
                        (c as ZenriBex.CheckedComboBox).SelectedValues = Array.ConvertAll(af.Filtr.Split(';'), s => v == null ? (object)s : Convert.ChangeType(s, v.GetType()));
                    }
                    else if (c is ListControl)
                    {
                        object v = (c as ListControl).SelectedValue;
                        (c as ListControl).SelectedValue = v == null ? (object)af.Filtr : Convert.ChangeType(af.Filtr, v.GetType());
                    }
                    else if (c is TextBox)
                        c.Text = af.Filtr;
                    else if (c is CheckBox)
                        (c as CheckBox).Checked = Convert.ToBoolean(af.Filtr);
                    else if (c is NumericUpDown)
                        (c as NumericUpDown).Value = Convert.ToDecimal(af.Filtr);
                }
            }
            catch (Exception ex)
            {
                App.Debug("Filtry " + Name, ex, DebugLevel.Debug);
            }
        }

        #endregion

        #region KSeF

        /// <summary>
        /// The selected record's KSeF number changed; a window with a KSeF preview shows it.
        /// </summary>
        protected virtual void OnKsefNumberForPreviewChanged(string ksefNumber, bool force)
        {
        }

        /// <summary>
        /// True when this window shows the invoice preview itself, so no PDF is asked for.
        /// </summary>
        public virtual bool OnKsefNumberForPreviewChanged(string ksefNumber, DateTime? acquisitionDate, byte[] xml, string qrCode, string qrCodeOffline)
        {
            return false;
        }

        #endregion
    }
}
