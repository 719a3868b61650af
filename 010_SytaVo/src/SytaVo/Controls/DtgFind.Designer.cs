using System;
using System.Windows.Forms;

namespace SytaVo.Controls
{
  public class DtgFind : System.Windows.Forms.UserControl
  {
    private System.Windows.Forms.TextBox txt_szukaj;

    private System.Windows.Forms.Label label1;

    private System.Windows.Forms.PictureBox pcb_close;

    private System.Windows.Forms.DataGridView _dtg;
    /// <summary>
    /// Datagrid powiązany z szukaniem
    /// </summary>
    public System.Windows.Forms.DataGridView Dtg
    {
      get { return _dtg; }
      set { _dtg = value; }
    }

    public DtgFind()
    {
      this.InitializeComponent();
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
      this.label1 = new System.Windows.Forms.Label();
      this.txt_szukaj = new System.Windows.Forms.TextBox();
      this.pcb_close = new System.Windows.Forms.PictureBox();
      ((System.ComponentModel.ISupportInitialize)(this.pcb_close)).BeginInit();
      this.SuspendLayout();
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Tahoma", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.label1.ForeColor = System.Drawing.Color.Brown;
      this.label1.Location = new System.Drawing.Point(0, 13);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(47, 14);
      this.label1.TabIndex = 0;
      this.label1.Text = "Szukaj";
      // 
      // txt_szukaj
      // 
      this.txt_szukaj.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.txt_szukaj.Location = new System.Drawing.Point(53, 6);
      this.txt_szukaj.Name = "txt_szukaj";
      this.txt_szukaj.Size = new System.Drawing.Size(171, 27);
      this.txt_szukaj.TabIndex = 1;
      this.txt_szukaj.TextChanged += new System.EventHandler(this.txt_szukaj_TextChanged);
      this.txt_szukaj.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_szukaj_KeyPress);
      // 
      // pcb_close
      // 
      this.pcb_close.Image = global::SytaVo.Items.Properties.Resources._Close16x16;
      this.pcb_close.Location = new System.Drawing.Point(227, 8);
      this.pcb_close.Name = "pcb_close";
      this.pcb_close.Size = new System.Drawing.Size(24, 24);
      this.pcb_close.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
      this.pcb_close.TabIndex = 3;
      this.pcb_close.TabStop = false;
      this.pcb_close.Click += new System.EventHandler(this.pcb_close_Click);
      // 
      // DtgFind
      // 
      this.BackColor = System.Drawing.Color.DarkGray;
      this.Controls.Add(this.pcb_close);
      this.Controls.Add(this.txt_szukaj);
      this.Controls.Add(this.label1);
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.Name = "DtgFind";
      this.Size = new System.Drawing.Size(257, 39);
      ((System.ComponentModel.ISupportInitialize)(this.pcb_close)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    private void txt_szukaj_TextChanged(object sender, EventArgs e)
    {
      dtg_szukaj_(false);
    }


    private void txt_szukaj_KeyPress(object sender, KeyPressEventArgs e)
    {

      if (e.KeyChar == (char)Keys.Enter)
      {
        dtg_szukaj_(true);
      }

    }

    private void dtg_szukaj_(bool next)
    {
      int x = 0;
      int y = 0;

      if (_dtg.CurrentCell != null)
      {
        x = _dtg.CurrentCell.ColumnIndex;
        y = _dtg.CurrentCell.RowIndex;
      }

      if (next)
        x++;

      for (; y < _dtg.RowCount; y++, x = 0)
        for (; x < _dtg.ColumnCount; x++)
        {
          if (
              _dtg[x, y].Visible &&
              _dtg[x, y].Value != null &&
              _dtg[x, y].Value.ToString().ToUpper().Contains(txt_szukaj.Text.ToUpper())
          )
          {
            _dtg.CurrentCell = _dtg[x, y];
            return;
          }
        }

      if (next)
      {
        x = 0;
        y = 0;

        for (; y < _dtg.RowCount; y++, x = 0)
          for (; x < _dtg.ColumnCount; x++)
          {
            if (
                _dtg[x, y].Visible &&
                _dtg[x, y].Value != null &&
                _dtg[x, y].Value.ToString().ToUpper().Contains(txt_szukaj.Text.ToUpper())
            )
            {
              _dtg.CurrentCell = _dtg[x, y];
              return;
            }
          }
      }

    }

    private void pcb_close_Click(object sender, EventArgs e)
    {
      Visible = false;
    }

  }
}
