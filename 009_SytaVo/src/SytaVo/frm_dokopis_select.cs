/*
 * Shows a picker of document descriptions for one document type, optionally limited to one
 * contractor, and hands back the chosen id and text. The constructor stores the type, the
 * preselected id and the contractor filter. After the form is first shown, dtg_lista_load fills
 * the grid, reselects the row matching the stored id and scrolls it into view. Each selection
 * change shows the full text below the grid and refreshes the menu. Enter, OK or a double-click on
 * a row run wybierz, which copies id and text from the single selected row, sets DialogResult to
 * OK and closes; Escape closes with Cancel.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Dok;
using ZenriBex;


namespace SytaVo
{
  public partial class frm_dokopis_select : SytaVo.Controls.FormList
  {
    Obiekt _doktyp;

    long _selectedOpis_id;
    string _selectedOpis;
    /// <summary>
    /// wybrany opis_id
    /// </summary>
    public long SelectedOpis_id
    {
      get { return _selectedOpis_id; }
    }
    /// <summary>
    /// wybrany opis
    /// </summary>
    public string SelectedOpis
    {
      get { return _selectedOpis; }
    }
    /// <summary>
    /// żądany opis kontrahenta; 0=wszyscy
    /// </summary>
    public long FiltrKontrahent_id { get; set; }


    public frm_dokopis_select(Obiekt doktyp, long kontrahent_id, long opis_id)
      : base()
    {
      InitializeComponent();

      dtg_lista.AutoGenerateColumns = false;
      _doktyp = doktyp;
      _selectedOpis_id = opis_id;
      FiltrKontrahent_id = kontrahent_id;
      // The contractor checkbox appears only when a contractor id above zero is given; while it is
      // hidden, loading passes 0 and lists every contractor.
      chb_czy_kontrahent.Visible = kontrahent_id > 0;
    }


    public override EventHandler SelectItemClick
    {
      get
      {
        // A handler is returned only for exactly one selected row, so the OK button and the Enter
        // key do nothing while the selection is empty.
        if (dtg_lista.SelectedRows.Count == 1)
        return new EventHandler(delegate(object sender, EventArgs e)
          {
            wybierz();
          });
        else
          return null;
      }
    }


    void wybierz()
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;
        dtg_lista.EndEdit();
        if (dtg_lista.SelectedRows.Count == 1)
        {
          // The cast expects the opis_id cell to hold a boxed long; any other value type throws
          // and ends in the catch below.
          _selectedOpis_id = (long)dtg_lista.SelectedRows[0].Cells[dtg_lista_opis_id.Index].Value;
          _selectedOpis = dtg_lista.SelectedRows[0].Cells[dtg_lista_opis.Index].Value.ToString();
          this.DialogResult = DialogResult.OK;
          this.Close();
        }
        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        App.OnError(this, "odczytu opisu", ex);
      }
    }


    protected override void OnShown(EventArgs e)
    {
      base.OnShown(e);
      // Letting pending messages run first lets the form paint before the load blocks the UI
      // thread.
      Application.DoEvents();

      dtg_lista_load();
    }


    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      base.OnKeyPress(e);

      if (e.KeyChar == (char)13 && this.SelectItemClick != null)
        this.SelectItemClick(this, e);
      else if (e.KeyChar == (char)27)
      {
        DialogResult = DialogResult.Cancel;
        this.Close();
      }
    }


    private void chb_czy_kontrahent_CheckedChanged(object sender, EventArgs e)
    {
      dtg_lista_load();
    }


    private void dtg_lista_load()
    {
      this.Cursor = Cursors.WaitCursor;
      try
      {
        // The contractor filter takes effect only while the checkbox is both visible and checked;
        // otherwise 0 is sent.
        DataTable lista = DokOpis.pDokOpis_lst(App.SQLConnection, null, 0, (short)_doktyp, chb_czy_kontrahent.Visible && chb_czy_kontrahent.Checked ? FiltrKontrahent_id : 0);
        dtg_lista.DataSource = new BindingSource(lista, null);

        dtg_lista.ClearSelection();
        foreach (DataGridViewRow row in dtg_lista.Rows)
          if ((long)row.Cells[dtg_lista_opis_id.Index].Value == _selectedOpis_id)
          {
            row.Selected = true;
            // The matched row is placed three rows below the top, e.g. row 10 makes row 7 the
            // first displayed, while rows 0 to 3 leave the grid at the top.
            if (row.Index > 3 )
              dtg_lista.FirstDisplayedScrollingRowIndex = row.Index - 3;
            else
              dtg_lista.FirstDisplayedScrollingRowIndex = 0;
          }

        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        App.OnError(this, "pobierania danych", ex);
      }
    }


    private void dtg_lista_SelectionChanged(object sender, EventArgs e)
    {
      this.OnTopMenuItemsChanged();

      if (dtg_lista.SelectedRows.Count == 1)
        txt_opis.Text = dtg_lista.SelectedRows[0].Cells[dtg_lista_opis.Index].Value.ToString();
      else
        txt_opis.Text = "";
    }


    private void dtg_lista_KeyDown(object sender, KeyEventArgs e)
    {
      if (e.KeyCode == Keys.Enter)
        e.Handled = true;
    }


    private void dtg_lista_MouseClick(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right && e.Clicks == 1)
      {
        var hti = dtg_lista.HitTest(e.X, e.Y);
        if (hti.RowIndex >= 0)
        {
          // Right-clicking an unselected row replaces the selection with it; right-clicking an
          // already selected row keeps the selection.
          if (!dtg_lista.Rows[hti.RowIndex].Selected)
            dtg_lista.ClearSelection();
          dtg_lista.Rows[hti.RowIndex].Selected = true;
        }
      }
    }


    private void dtg_lista_MouseDoubleClick(object sender, MouseEventArgs e)
    {
      // Double-clicks on the header or empty space give a row index of -1 and are ignored.
      if (dtg_lista.HitTest(e.X, e.Y).RowIndex < 0)
        return;
      wybierz();
    }


    private void dtg_lista_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      VisualSettings.ExtendedGridRowPrePaint(sender, e);
    }


    private void btn_anuluj_Click(object sender, EventArgs e)
    {
      this.Close();
    }


    private void btn_ok_Click(object sender, EventArgs e)
    {
      if (this.SelectItemClick != null)
        this.SelectItemClick(sender, e);
    }
  }

}
