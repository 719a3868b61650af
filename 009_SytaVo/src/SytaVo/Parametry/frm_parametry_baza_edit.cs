/*
 * Dialog that either creates a new base or renames an existing one, chosen by whether the base id
 * passed to the constructor is zero. The constructor sets the title and layout for that mode. The
 * OK handler then calls the matching SysBaza procedure and reads its result code and message
 * through ref parameters. Any result code of -100 or lower is treated as a failure and keeps the
 * dialog open. Otherwise the form closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;

namespace SytaVo.Parametry
{
	public class frm_parametry_baza_edit : FormList
	{
		/// <summary>
		/// Zero means create mode; any other value is the id of the base being renamed and is
		/// passed on to pSysBaza_edit.
		/// </summary>
		private long _baza_id;
		private System.ComponentModel.IContainer components;
		private SytaVo.Controls.GlassTextBox txt_nazwa;
		private System.Windows.Forms.Label label1;
		private ZenriBex.RalberiaPanel glassPanel1;
		private ZenriBex.RalberiaPanelButton btn_anuluj;
		private ZenriBex.RalberiaPanelButton btn_ok;
		private BiznesCheckBox chb_czy_definicje;
		/// <summary>
		/// Passed unchanged to pSysBaza_edit; create mode does not use it.
		/// </summary>
		private string _symbol="";
		private Label label2;

		public frm_parametry_baza_edit(long baza_id, string symbol, string nazwa)
		{
			InitializeComponent();

			_baza_id = baza_id;
			_symbol = symbol;

			if (_baza_id == 0)
			{
				this.Text = "Dodawanie nowej bazy";
			}
			else
			{
				this.Text = "Zmiana nazwy bazy";
				txt_nazwa.Text = nazwa;
				chb_czy_definicje.Visible = false;
				label2.Visible = false;
				// Removes the vertical gap taken by the hidden checkbox and hint label. With
				// designer positions that is 98 - 37 = 61 pixels, so the bottom button panel moves
				// up under the name box.
				this.Height -= (glassPanel1.Top - chb_czy_definicje.Top);
			}
		}

		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			System.Data.SqlClient.SqlTransaction scope = null;
			// Starts at -255 so that, unless the procedure overwrites it, the result still counts
			// as a failure under the -100 check.
			short res = -255;
			string komunikat = "";
			if (_baza_id == 0)
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					#region Dodawanie nowej bazy
					// Dodaj bazę
					SysBaza.pSysBaza_create(App.SQLConnection, scope, txt_nazwa.Text, chb_czy_definicje.Checked, PS_Usr.Nazwa, ref res, ref komunikat);
					
					// Errors return before DialogResult is set, so the dialog stays open and the
					// user can correct the name.
					if (res <= -100)
					{
						this.Cursor = Cursors.Default;
						if (string.IsNullOrEmpty(komunikat))
						{
							komunikat = "Wystąpił nieznany bład podczas zapisu danych !";
						}
						MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					// A message that comes back with a success code is shown as information, and
					// the dialog still closes.
					if (!string.IsNullOrEmpty(komunikat))
					{
						MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					this.Cursor = Cursors.Default;
					this.DialogResult = DialogResult.OK;
					this.Close();
					#endregion
				}
				catch (Exception err)
				{
					this.Cursor = Cursors.Default;
					App.OnError(this, "tworzenia bazy", err);
				}
			}
			else
			{
				this.Cursor = Cursors.WaitCursor;
				try
				{
					#region Zmiana nazwy bazy
					// Create mode passes a null transaction, but renaming runs inside one so a
					// failed edit can be rolled back.
					scope = App.SQLConnection.BeginTransaction();

					// Zmień nazwę bazy
					SysBaza.pSysBaza_edit(App.SQLConnection, scope,
						_baza_id, _symbol, txt_nazwa.Text, PS_Usr.Nazwa, ref res, ref komunikat);

					if (res <= -100)
					{
						scope.Rollback();
						this.Cursor = Cursors.Default;
						if (string.IsNullOrEmpty(komunikat))
						{
							komunikat = "Wystąpił nieznany bład podczas zapisu danych !";
						}
						MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}

					if (!string.IsNullOrEmpty(komunikat))
					{
						MessageBox.Show(this, komunikat, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}

					// Commit happens only after any information message has been dismissed, so the
					// transaction stays open while that box is shown.
					scope.Commit();

					this.Cursor = Cursors.Default;
					this.DialogResult = DialogResult.OK;
					this.Close();
					#endregion
				}
				catch (Exception err)
				{
					try
					{
						// If BeginTransaction itself threw, scope is still null and this call
						// throws too; the empty catch swallows that so the original error is still
						// reported.
						scope.Rollback();
					}
					catch { }

					this.Cursor = Cursors.Default;
					App.OnError(this, "edycji bazy", err);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_parametry_baza_edit));
			this.label1 = new System.Windows.Forms.Label();
			this.txt_nazwa = new SytaVo.Controls.GlassTextBox();
			this.glassPanel1 = new ZenriBex.RalberiaPanel();
			this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
			this.btn_ok = new ZenriBex.RalberiaPanelButton();
			this.chb_czy_definicje = new SytaVo.Controls.BiznesCheckBox();
			this.label2 = new System.Windows.Forms.Label();
			this.glassPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(6, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(42, 14);
			this.label1.TabIndex = 0;
			this.label1.Text = "Nazwa";
			// 
			// txt_nazwa
			// 
			this.txt_nazwa.Location = new System.Drawing.Point(54, 9);
			this.txt_nazwa.MaxLength = 150;
			this.txt_nazwa.Name = "txt_nazwa";
			this.txt_nazwa.Size = new System.Drawing.Size(245, 22);
			this.txt_nazwa.TabIndex = 1;
			// 
			// glassPanel1
			// 
			this.glassPanel1.Controls.Add(this.btn_anuluj);
			this.glassPanel1.Controls.Add(this.btn_ok);
			this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.glassPanel1.Location = new System.Drawing.Point(0, 98);
			this.glassPanel1.Name = "glassPanel1";
			this.glassPanel1.Size = new System.Drawing.Size(306, 39);
			this.glassPanel1.TabIndex = 3;
			// 
			// btn_anuluj
			// 
			this.btn_anuluj.BackColor = System.Drawing.Color.White;
			this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
			this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btn_anuluj.ForeColor = System.Drawing.Color.Black;
			this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
			this.btn_anuluj.InnerBorderColor = System.Drawing.Color.Silver;
			this.btn_anuluj.Location = new System.Drawing.Point(6, 4);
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
			this.btn_ok.BackColor = System.Drawing.Color.White;
			this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
			this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
			this.btn_ok.ForeColor = System.Drawing.Color.Black;
			this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
			this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
			this.btn_ok.Location = new System.Drawing.Point(179, 4);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(120, 30);
			this.btn_ok.TabIndex = 0;
			this.btn_ok.Text = "OK";
			this.btn_ok.TextDescription = null;
			this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// chb_czy_definicje
			// 
			this.chb_czy_definicje.BackColor = System.Drawing.SystemColors.Control;
			this.chb_czy_definicje.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.chb_czy_definicje.Location = new System.Drawing.Point(6, 37);
			this.chb_czy_definicje.Name = "chb_czy_definicje";
			this.chb_czy_definicje.Size = new System.Drawing.Size(293, 20);
			this.chb_czy_definicje.TabIndex = 4;
			this.chb_czy_definicje.Text = "Czy pozostawić podstawowe definicje obiektów";
			this.chb_czy_definicje.UseVisualStyleBackColor = true;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.Location = new System.Drawing.Point(6, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(265, 33);
			this.label2.TabIndex = 5;
			this.label2.Text = "Jeśli TAK, wówczas np. definicje rodzajów, typów sprzedaży, \r\nzakupów, ostatni p" +
				"lan kont pozostaną w nowej bazie.\r\nJeżli NIE, baza inicjowana jest domyślnymi de" +
				"finicjami";
			// 
			// frm_parametry_baza_edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(306, 137);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.chb_czy_definicje);
			this.Controls.Add(this.glassPanel1);
			this.Controls.Add(this.txt_nazwa);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_parametry_baza_edit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Text = "Baza";
			this.glassPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
