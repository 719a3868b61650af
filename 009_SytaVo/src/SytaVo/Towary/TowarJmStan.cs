/*
 * Shows a read-only grid of the rows that a database query returns for one item id and quantity.
 * The constructor stores both values, GetData loads the rows, and Show must come after GetData
 * because it sizes the control to the loaded rows. Decimal cells take their decimal places from a
 * hidden per-row precision column.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Towary
{
  public partial class TowarJmStan : UserControl
  {

    private Int64 _towar_id;

    /// <summary>
    /// towar
    /// </summary>
    public Int64 Towar_id
    {
      get { return _towar_id; }
      set { _towar_id = value; }
    }

    private decimal _ilosc;
    
    public decimal Ilosc
    {
      get { return _ilosc; }
      // A new quantity takes effect only at the next GetData call.
      set { _ilosc = value; }
    }

    public TowarJmStan(Int64 towar_id, decimal ilosc)
    {
      InitializeComponent();
      dtg_jm.AutoGenerateColumns = false;
      _towar_id = towar_id;
      _ilosc = ilosc;
    }

    public void GetData()
    {
      this.Cursor = Cursors.WaitCursor;
      try
      {
        DataTable dt = SQL.TowarJm.pTowarJmPrzelicz(App.SQLConnection, null, _towar_id, _ilosc);
        dtg_jm.DataSource = dt;
        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        App.OnError(this.FindForm(), "pobierania przeliczników", ex);       
      }
    }

    public new void Show()
    {
      // With no rows the control stays hidden instead of showing an empty grid.
      if (dtg_jm.RowCount < 1)
      {
        this.Hide();
        return;
      }

      // Makes the grid exactly tall enough for its rows; e.g. header 30, two 22-pixel rows:
      // 30+44+3=77, so a 164-pixel grid shrinks the control by 87.
      this.Height += dtg_jm.ColumnHeadersHeight + (dtg_jm.RowCount * dtg_jm.RowTemplate.Height) + 3 - dtg_jm.Height;

      base.Show();
    }

    private void dtg_jm_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
    {
      if (e.RowIndex >= 0)
      {
        if ((e.ColumnIndex == dtg_jm_mnoznik.Index) || (e.ColumnIndex == dtg_jm_ilosc.Index))
        {
          // A precision of 2 gives format "N2", so 1234.5 shows as 1,234.50 under the current
          // culture.
          if (e.Value is decimal)
            e.Value = ((decimal)e.Value).ToString("N" + dtg_jm[dtg_jm_precyzja.Index, e.RowIndex].Value);
        }

      }
    }

    private void dtg_jm_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
      VisualSettings.ExtendedGridRowPrePaint(sender, e);
    }

    private void btn_zamknij_Click(object sender, EventArgs e)
    {
      this.Visible = false;
    }
  }
}
