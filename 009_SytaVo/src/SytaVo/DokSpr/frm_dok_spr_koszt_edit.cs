/*
 * Dialog for editing one DokSprKoszt: the constructor either loads an existing object's values
 * into the controls or creates a blank object. Clicking OK checks that a document name is given,
 * copies every control value back into that object, sets DialogResult to OK and closes. The caller
 * then reads the result through Koszt. Enter moves focus like Tab, and Escape closes without
 * saving.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.SQL;
using ZenriBex;
using SytaVo.Controls;


namespace SytaVo.DokSpr
{
  public class frm_dok_spr_koszt_edit : FormList
  {
    /// <summary>
    /// Never null after construction; an existing object is edited in place, so the caller's
    /// instance changes only when OK succeeds.
    /// </summary>
    private DokSprKoszt _koszt;
    public DokSprKoszt Koszt { get { return _koszt; } }

    private System.ComponentModel.IContainer components = null;
    private GroupBox groupBox1;
    private Label label3;
    private RalberiaPanel glassPanel1;
    private RalberiaPanelButton btn_anuluj;
    private RalberiaPanelButton btn_ok;
    private Label label2;
    private GlassTextBox txt_opis;
    private Label label5;
    private NumericUpDownWithoutLimit num_sort;
    private NumericUpDownWithoutLimit num_procent;
    private Label label4;
    private ComboDokument cmb_dokument;

    /// <summary>Konstruktor</summary>
    /// <param name="koszt">Edytowany koszt lub null dla nowego</param>
    public frm_dok_spr_koszt_edit( DokSprKoszt koszt)
    {
      InitializeComponent();
      if(koszt != null)
      {
        _koszt = koszt;
        this.Text = "Typ sprzedaży - edycja";
        cmb_dokument.Text = _koszt.Dokument.ToString();
        cmb_dokument.SelectedItemID = _koszt.Dokzak_id;
        // num_sort holds the amount shown as "Kwota", not a sort order.
        num_sort.Value = _koszt.Kwota;
        num_procent.Value = _koszt.Procent;
        txt_opis.Text = _koszt.Opis;

      }
      else
      {
        _koszt = new DokSprKoszt();
        this.Text = "Typ sprzedaży - nowy";        
      }
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
      // Enter is passed on when a button has focus, so Enter on OK still saves.
      if( keyData == Keys.Return && !(this.ActiveControl is Button))
      {
        this.SelectNextControl( this.ActiveControl, true, true, true, true);
        return true;
      }
      // Closing a modal dialog this way leaves DialogResult as Cancel, so callers ignore Koszt.
      if ( keyData == Keys.Escape)
      {
        this.Close();
        return true;
      }

      return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>Zapisanie zmian w obiekcie.</summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void btn_ok_Click( object sender, EventArgs e)
    {
      // Only the document text is required; zero amount, zero percent and an empty description are
      // accepted.
      if(string.IsNullOrEmpty( cmb_dokument.Text))
      {
        MessageBox.Show( this, "Proszę podać nazwę.","Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Error);
        cmb_dokument.Select();
        return;
      }
      // Fields are written only after validation, so a rejected save leaves the object untouched.
      _koszt.Dokument = cmb_dokument.Text;
        _koszt.Dokzak_id = cmb_dokument.SelectedItemID;
        _koszt.Kwota = num_sort.Value;
        _koszt.Procent = num_procent.Value;
        _koszt.Opis = txt_opis.Text;

      this.DialogResult = DialogResult.OK;
      this.Close();
    }

    private void btn_anuluj_Click( object sender, EventArgs e)
    {
      this.Close();
    }

        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

    /// <summary>
    /// Both numeric fields range from -9999999 to 9999999; the sign bit in the last int makes the
    /// minimum negative.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( frm_dok_spr_koszt_edit));
      VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
      this.groupBox1 = new GroupBox();
      this.num_procent = new NumericUpDownWithoutLimit();
      this.label4 = new Label();
      this.num_sort = new NumericUpDownWithoutLimit();
      this.txt_opis = new GlassTextBox();
      this.label5 = new Label();
      this.label2 = new Label();
      this.label3 = new Label();
      this.glassPanel1 = new RalberiaPanel();
      this.btn_anuluj = new RalberiaPanelButton();
      this.btn_ok = new RalberiaPanelButton();
      this.cmb_dokument = new ComboDokument();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_procent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.num_sort)).BeginInit();
      this.glassPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
      this.groupBox1.Controls.Add( this.cmb_dokument);
      this.groupBox1.Controls.Add( this.num_procent);
      this.groupBox1.Controls.Add( this.label4);
      this.groupBox1.Controls.Add( this.num_sort);
      this.groupBox1.Controls.Add( this.txt_opis);
      this.groupBox1.Controls.Add( this.label5);
      this.groupBox1.Controls.Add( this.label2);
      this.groupBox1.Controls.Add( this.label3);
      this.groupBox1.Font = new System.Drawing.Font( "Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.groupBox1.Location = new System.Drawing.Point( 4, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size( 419, 98);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // num_procent
      // 
      this.num_procent.Location = new System.Drawing.Point( 252, 43);
      this.num_procent.Maximum = new decimal( new int[] { 9999999, 0, 0, 0});
      this.num_procent.Minimum = new decimal( new int[] { 9999999, 0, 0, -2147483648});
      this.num_procent.Name = "num_procent";
      this.num_procent.Size = new System.Drawing.Size( 59, 23);
      this.num_procent.TabIndex = 24;
      this.num_procent.TextAlign = HorizontalAlignment.Right;
      this.num_procent.Value = new decimal( new int[] { 0, 0, 0, 0});
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Location = new System.Drawing.Point( 229, 46);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size( 20, 16);
      this.label4.TabIndex = 23;
      this.label4.Text = "%";
      // 
      // num_sort
      // 
      this.num_sort.Location = new System.Drawing.Point( 73, 43);
      this.num_sort.Maximum = new decimal( new int[] { 9999999, 0, 0, 0});
      this.num_sort.Minimum = new decimal( new int[] { 9999999, 0, 0, -2147483648});
      this.num_sort.Name = "num_sort";
      this.num_sort.Size = new System.Drawing.Size( 59, 23);
      this.num_sort.TabIndex = 22;
      this.num_sort.TextAlign = HorizontalAlignment.Right;
      this.num_sort.Value = new decimal( new int[] { 0, 0, 0, 0});
      // 
      // txt_opis
      // 
      this.txt_opis.Location = new System.Drawing.Point( 73, 68);
      this.txt_opis.MaxLength = 150;
      this.txt_opis.Name = "txt_opis";
      this.txt_opis.Size = new System.Drawing.Size( 340, 23);
      this.txt_opis.TabIndex = 12;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point( 5, 71);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size( 33, 16);
      this.label5.TabIndex = 11;
      this.label5.Text = "Opis";
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Location = new System.Drawing.Point( 5, 46);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size( 43, 16);
      this.label2.TabIndex = 9;
      this.label2.Text = "Kwota";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point( 5, 20);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size( 65, 16);
      this.label3.TabIndex = 0;
      this.label3.Text = "Dokument";
      // 
      // glassPanel1
      // 
      this.glassPanel1.Controls.Add( this.btn_anuluj);
      this.glassPanel1.Controls.Add( this.btn_ok);
      this.glassPanel1.Dock = DockStyle.Bottom;
      this.glassPanel1.Location = new System.Drawing.Point( 0, 100);
      this.glassPanel1.Name = "glassPanel1";
      this.glassPanel1.Size = new System.Drawing.Size( 428, 38);
      this.glassPanel1.TabIndex = 1;
      // 
      // btn_anuluj
      // 
      this.btn_anuluj.BackColor = System.Drawing.Color.White;
      this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
      this.btn_anuluj.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F);
      this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
      this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject( "btn_anuluj.Image")));
      this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
      this.btn_anuluj.Location = new System.Drawing.Point( 4, 4);
      this.btn_anuluj.Name = "btn_anuluj";
      this.btn_anuluj.Size = new System.Drawing.Size( 120, 30);
      this.btn_anuluj.TabIndex = 1;
      this.btn_anuluj.Text = "Anuluj";
      this.btn_anuluj.TextDescription = null;
      this.btn_anuluj.Typ = RalberiaPanelButton.PanelButtonType.Anuluj;
      this.btn_anuluj.Click += new EventHandler( this.btn_anuluj_Click);
      // 
      // btn_ok
      // 
      this.btn_ok.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
      this.btn_ok.BackColor = System.Drawing.Color.White;
      this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
      this.btn_ok.Font = new System.Drawing.Font( "Microsoft Sans Serif", 9F);
      this.btn_ok.ForeColor = System.Drawing.Color.Black;
      this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject( "btn_ok.Image")));
      this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
      this.btn_ok.Location = new System.Drawing.Point( 304, 4);
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Size = new System.Drawing.Size( 120, 30);
      this.btn_ok.TabIndex = 0;
      this.btn_ok.Text = "OK";
      this.btn_ok.TextDescription = null;
      this.btn_ok.Typ = RalberiaPanelButton.PanelButtonType.OK;
      this.btn_ok.Click += new EventHandler( this.btn_ok_Click);
      // 
      // cmb_dokument
      // 
      this.cmb_dokument.CanWrite = true;
      this.cmb_dokument.FormattingEnabled = true;
      this.cmb_dokument.IntegralHeight = false;
      this.cmb_dokument.Location = new System.Drawing.Point( 73, 17);
      this.cmb_dokument.Name = "cmb_dokument";
      this.cmb_dokument.Obiekt = Obiekt.DokZak;
      this.cmb_dokument.Size = new System.Drawing.Size( 238, 24);
      this.cmb_dokument.TabIndex = 25;
      // 
      // frm_dok_spr_koszt_edit
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      visualColors1.AppColor = System.Drawing.SystemColors.Control;
      visualColors1.GridFirstRow = System.Drawing.Color.Empty;
      visualColors1.GridSecondRow = System.Drawing.Color.Beige;
      visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
      this.BackColor = visualColors1.AppColor;
      this.ClientSize = new System.Drawing.Size( 428, 138);
      this.Controls.Add( this.glassPanel1);
      this.Controls.Add( this.groupBox1);
      this.DataBindings.Add( new Binding( "BackColor", visualColors1, "AppColor", true, DataSourceUpdateMode.Never));
      this.Font = new System.Drawing.Font( "Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.FormBorderStyle = FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_dok_spr_koszt_edit";
      this.Rodzaj = BaseForm.FormListRodzaj.Edycja;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterScreen;
      this.Tag = "0";
      this.Text = "Typ sprzedaży";
      this.TopMost = true;
      this.groupBox1.ResumeLayout( false);
      this.groupBox1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_procent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.num_sort)).EndInit();
      this.glassPanel1.ResumeLayout( false);
      this.ResumeLayout( false);
    }
        
    }
}
