/*
 * Collects the options for correcting a sales document: a correction kind from three radio
 * buttons, a correction type from a combo filled once the form is shown, and a required reason. On
 * OK the choices are written into the caller-supplied Opcje, which must be assigned beforehand,
 * and that object is passed to a new frm_dok_spr_edit opened as an MDI child before this dialog
 * closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;

namespace SytaVo.DokSpr {
  public class frm_dok_spr_kor_opcje : FormList {

    private System.ComponentModel.IContainer components;
    private GroupBox groupBox1;
    private Label label3;
    private ZenriBex.RalberiaPanel glassPanel1;
    private ZenriBex.RalberiaPanelButton btn_anuluj;
    private ZenriBex.RalberiaPanelButton btn_ok;
    private GlassTextBox txt_przyczyna;
    private Label label5;
    private ZenriBex.RalberiaCombo cmb_typ_korekty;
    private RadioButton rbt_rodzaj_zer;
    private RadioButton rbt_rodzaj_nag;
    private RadioButton rbt_rodzaj_poz;

    /// <summary>
    /// Shared with the edit form opened on OK; this dialog only fills its fields and never creates
    /// it.
    /// </summary>
    public frm_dok_spr_edit.KorektaOpcje Opcje { get; set; }

    public frm_dok_spr_kor_opcje() {
      InitializeComponent();
    }

    /// <summary>
    /// Enter on any control except a button moves focus to the next control and is swallowed;
    /// Escape closes the dialog; every other key goes to the base handling.
    /// </summary>
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
      if (keyData == Keys.Return && !(ActiveControl is Button)) {
        SelectNextControl(ActiveControl, true, true, true, true);
      } else if (keyData == Keys.Escape) {
        Close();
        return true;
      } else {
        return base.ProcessCmdKey(ref msg, keyData);
      }
      return true;
    }

    protected override void OnShown(EventArgs e) {
      base.OnShown(e);
      // Lets pending messages such as painting run, so the dialog is visible before the combo
      // query blocks the thread.
      Application.DoEvents();

      // ładujemy combo
      cmb_typ_korekty_load();
    }

    private void cmb_typ_korekty_load() {
      try {
        this.Cursor = Cursors.WaitCursor;
        App.ComboLoad(App.SQLConnection, null, cmb_typ_korekty);
        this.Cursor = Cursors.Default;
      } catch (Exception x) {
        // The cursor is reset on this path too; the error is reported, not rethrown.
        this.Cursor = Cursors.Default;
        App.OnError(this, "pobierania typów korekty", x);
      }
    }

    #region Zdarzenia

    private void btn_ok_Click(object sender, EventArgs e) {
      // przyczyna
      if (string.IsNullOrEmpty(txt_przyczyna.Text)) {
        // A whitespace-only reason passes this check; an empty one returns before Opcje is
        // changed.
        MessageBox.Show(this, "Proszę podać przyczynę korekty.",
          "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        txt_przyczyna.Select();
        return;
      }

      // Sprawdzamy rodzaj
      if (rbt_rodzaj_poz.Checked) {
        Opcje.KorektaRodzaj = frm_dok_spr_edit.KorektaRodzaj.Pozycji;
      } else if (rbt_rodzaj_nag.Checked) {
        Opcje.KorektaRodzaj = frm_dok_spr_edit.KorektaRodzaj.Naglowka;
      } else if (rbt_rodzaj_zer.Checked) {
        Opcje.KorektaRodzaj = frm_dok_spr_edit.KorektaRodzaj.Zerujaca;
      } else {
        MessageBox.Show(this, "Proszę wybrać rodzaj korekty.", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        rbt_rodzaj_poz.Select();
        return;
      }

      // Typ korekty
      if (cmb_typ_korekty.SelectedValue is long) {
        // Only a boxed long selection is applied; otherwise Opcje.KorektaTyp keeps the value the
        // caller left in it.
        Opcje.KorektaTyp = (frm_dok_spr_edit.KorektaTyp)cmb_typ_korekty.SelectedValue;
      }

      // Przyczyna
      Opcje.Przyczyna = txt_przyczyna.Text;

      // Otwieramy fakturę korygującą
      App.OknoGlowne.ShowMdiChildForm(new frm_dok_spr_edit(Opcje), null);

      // Set before Close so a caller reading DialogResult sees OK; Cancel and Escape close without
      // setting it.
      DialogResult = DialogResult.OK;
      Close();
    }

    private void btn_anuluj_Click(object sender, EventArgs e) {
      Close();
    }

    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_spr_kor_opcje));
      VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.rbt_rodzaj_zer = new System.Windows.Forms.RadioButton();
      this.rbt_rodzaj_nag = new System.Windows.Forms.RadioButton();
      this.rbt_rodzaj_poz = new System.Windows.Forms.RadioButton();
      this.cmb_typ_korekty = new ZenriBex.RalberiaCombo();
      this.txt_przyczyna = new SytaVo.Controls.GlassTextBox();
      this.label5 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.glassPanel1 = new ZenriBex.RalberiaPanel();
      this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
      this.btn_ok = new ZenriBex.RalberiaPanelButton();
      this.groupBox1.SuspendLayout();
      this.glassPanel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.groupBox1.Controls.Add(this.rbt_rodzaj_zer);
      this.groupBox1.Controls.Add(this.rbt_rodzaj_nag);
      this.groupBox1.Controls.Add(this.rbt_rodzaj_poz);
      this.groupBox1.Controls.Add(this.cmb_typ_korekty);
      this.groupBox1.Controls.Add(this.txt_przyczyna);
      this.groupBox1.Controls.Add(this.label5);
      this.groupBox1.Controls.Add(this.label3);
      this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.groupBox1.Location = new System.Drawing.Point(4, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(419, 98);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      // 
      // rbt_rodzaj_zer
      // 
      this.rbt_rodzaj_zer.AutoSize = true;
      this.rbt_rodzaj_zer.Location = new System.Drawing.Point(286, 12);
      this.rbt_rodzaj_zer.Name = "rbt_rodzaj_zer";
      this.rbt_rodzaj_zer.Size = new System.Drawing.Size(109, 20);
      this.rbt_rodzaj_zer.TabIndex = 28;
      this.rbt_rodzaj_zer.TabStop = true;
      this.rbt_rodzaj_zer.Text = "Zerująca KSeF";
      this.rbt_rodzaj_zer.UseVisualStyleBackColor = true;
      // 
      // rbt_rodzaj_nag
      // 
      this.rbt_rodzaj_nag.AutoSize = true;
      this.rbt_rodzaj_nag.Location = new System.Drawing.Point(159, 12);
      this.rbt_rodzaj_nag.Name = "rbt_rodzaj_nag";
      this.rbt_rodzaj_nag.Size = new System.Drawing.Size(82, 20);
      this.rbt_rodzaj_nag.TabIndex = 27;
      this.rbt_rodzaj_nag.TabStop = true;
      this.rbt_rodzaj_nag.Text = "Nagłówka";
      this.rbt_rodzaj_nag.UseVisualStyleBackColor = true;
      // 
      // rbt_rodzaj_poz
      // 
      this.rbt_rodzaj_poz.AutoSize = true;
      this.rbt_rodzaj_poz.Location = new System.Drawing.Point(57, 12);
      this.rbt_rodzaj_poz.Name = "rbt_rodzaj_poz";
      this.rbt_rodzaj_poz.Size = new System.Drawing.Size(65, 20);
      this.rbt_rodzaj_poz.TabIndex = 26;
      this.rbt_rodzaj_poz.TabStop = true;
      this.rbt_rodzaj_poz.Text = "Pozycji";
      this.rbt_rodzaj_poz.UseVisualStyleBackColor = true;
      // 
      // cmb_typ_korekty
      // 
      this.cmb_typ_korekty.CanWrite = true;
      this.cmb_typ_korekty.DisabledColor = System.Drawing.Color.Gray;
      this.cmb_typ_korekty.DisabledFont = System.Drawing.FontStyle.Regular;
      this.cmb_typ_korekty.IntegralHeight = false;
      this.cmb_typ_korekty.Location = new System.Drawing.Point(86, 41);
      this.cmb_typ_korekty.Name = "cmb_typ_korekty";
      this.cmb_typ_korekty.Size = new System.Drawing.Size(327, 24);
      this.cmb_typ_korekty.TabIndex = 25;
      // 
      // txt_przyczyna
      // 
      this.txt_przyczyna.Location = new System.Drawing.Point(86, 68);
      this.txt_przyczyna.MaxLength = 250;
      this.txt_przyczyna.Name = "txt_przyczyna";
      this.txt_przyczyna.Size = new System.Drawing.Size(327, 23);
      this.txt_przyczyna.TabIndex = 12;
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.Location = new System.Drawing.Point(19, 71);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(64, 16);
      this.label5.TabIndex = 11;
      this.label5.Text = "Przyczyna";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Location = new System.Drawing.Point(9, 44);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(74, 16);
      this.label3.TabIndex = 0;
      this.label3.Text = "Typ korekty";
      // 
      // glassPanel1
      // 
      this.glassPanel1.Controls.Add(this.btn_anuluj);
      this.glassPanel1.Controls.Add(this.btn_ok);
      this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.glassPanel1.Location = new System.Drawing.Point(0, 100);
      this.glassPanel1.Name = "glassPanel1";
      this.glassPanel1.Size = new System.Drawing.Size(428, 38);
      this.glassPanel1.TabIndex = 1;
      // 
      // btn_anuluj
      // 
      this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
      this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
      this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
      this.btn_anuluj.Name = "btn_anuluj";
      this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
      this.btn_anuluj.TabIndex = 1;
      this.btn_anuluj.Text = "Anuluj";
      this.btn_anuluj.TextDescription = null;
      this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
      this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
      // 
      // btn_ok
      // 
      this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
      this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
      this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
      this.btn_ok.Location = new System.Drawing.Point(304, 4);
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Size = new System.Drawing.Size(120, 30);
      this.btn_ok.TabIndex = 0;
      this.btn_ok.Text = "OK";
      this.btn_ok.TextDescription = null;
      this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
      this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
      // 
      // frm_dok_spr_kor_opcje
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      visualColors1.AppColor = System.Drawing.SystemColors.Control;
      visualColors1.GridFirstRow = System.Drawing.Color.Empty;
      visualColors1.GridSecondRow = System.Drawing.Color.Beige;
      visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
      this.BackColor = visualColors1.AppColor;
      this.ClientSize = new System.Drawing.Size(428, 138);
      this.Controls.Add(this.glassPanel1);
      this.Controls.Add(this.groupBox1);
      this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
      this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frm_dok_spr_kor_opcje";
      this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Tag = "0";
      this.Text = "Korekta dokumentu sprzedaży";
      this.TopMost = true;
      this.groupBox1.ResumeLayout(false);
      this.groupBox1.PerformLayout();
      this.glassPanel1.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    #endregion
  }
}
