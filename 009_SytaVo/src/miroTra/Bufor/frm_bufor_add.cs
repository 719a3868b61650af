/*
 * Shows a dialog for one line item: once shown, it passes the item's Towar_id to
 * SQL.Bufor.pBuforZakup, shows the returned status and info texts and prefills the quantity. On OK
 * the edited quantity is written back to the item, which goes to frm_bufor.AddToBufor with the
 * buffer id that call returned. The dialog closes with OK only when AddToBufor returns a positive
 * value.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo;
using SytaVo.Classes;
using SytaVo.Controls;
using ZenriBex;

namespace miroTra.Bufor
{
	public class frm_bufor_add : FormList
	{
		private DokumentPoz _towar;

		private IContainer components;

		private GroupBox groupBox1;

		private RalberiaPanel glassPanel1;

		private RalberiaPanelButton btn_anuluj;

		private RalberiaPanelButton btn_ok;

		private Label lbl_status;

		private NumericUpDownWithoutLimit num_ilosc;

		private Label label11;

		private Label lbl_info;

		public long Bufor_id { get; private set; }

		public frm_bufor_add(DokumentPoz towar)
		{
			InitializeComponent();
			_towar = towar;
		}

		protected override void OnDataChangedChenged()
		{
			base.OnDataChangedChenged();
			// The flag is cleared right after the base handler runs, so edits here never leave the
			// form marked as changed.
			if (base.DataChenged)
			{
				base.DataChenged = false;
			}
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Enter on a non-button control moves focus forward, wrapping at the end, and is
			// consumed; on a button it reaches base handling.
			if (keyData == Keys.Return && !(ActiveControl is Button))
			{
				SelectNextControl(ActiveControl, true, true, true, true);
			}
			else
			{
				if (keyData == Keys.Escape)
				{
					Close();
					return true;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
			return true;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Lets the form paint before the blocking database call.
			Application.DoEvents();
			if (_towar != null)
			{
				data_load();
			}
		}

		private void data_load()
		{
			try
			{
				Cursor = Cursors.WaitCursor;
				long bufor_id = 0L;
				string status = "";
				string info = "";
				decimal ilosc = 0m;
				miroTra.SQL.Bufor.pBuforZakup(App.SQLConnection, null, _towar.Towar_id, ref bufor_id, ref status, ref info, ref ilosc);
				// If the call throws, Bufor_id keeps its previous value, 0 on a fresh form, and
				// the labels keep their designer text.
				Bufor_id = bufor_id;
				lbl_status.Text = status;
				lbl_info.Text = info;
				num_ilosc.Value = ilosc;
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych", ex);
			}
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			// The item is changed before AddToBufor runs, so it keeps the new quantity even if
			// that call fails.
			_towar.Ilosc = num_ilosc.Value;
			if (frm_bufor.AddToBufor(this, _towar, -1L, Bufor_id) > 0)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The quantity field accepts -9,999,999 to 9,999,999 with two decimals, so negative
		/// quantities pass.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_bufor_add));
			VisualSettings.VisualColors visualColors = new VisualSettings.VisualColors();
			glassPanel1 = new ZenriBex.RalberiaPanel();
			btn_anuluj = new ZenriBex.RalberiaPanelButton();
			btn_ok = new ZenriBex.RalberiaPanelButton();
			groupBox1 = new System.Windows.Forms.GroupBox();
			lbl_info = new System.Windows.Forms.Label();
			lbl_status = new System.Windows.Forms.Label();
			num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
			label11 = new System.Windows.Forms.Label();
			glassPanel1.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)num_ilosc).BeginInit();
			SuspendLayout();
			glassPanel1.Controls.Add(btn_anuluj);
			glassPanel1.Controls.Add(btn_ok);
			glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			glassPanel1.Location = new System.Drawing.Point(0, 122);
			glassPanel1.Name = "glassPanel1";
			glassPanel1.Size = new System.Drawing.Size(393, 38);
			glassPanel1.TabIndex = 1;
			btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
			btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
			btn_anuluj.Image = (System.Drawing.Image)resources.GetObject("btn_anuluj.Image");
			btn_anuluj.Location = new System.Drawing.Point(4, 4);
			btn_anuluj.Name = "btn_anuluj";
			btn_anuluj.Size = new System.Drawing.Size(120, 30);
			btn_anuluj.TabIndex = 1;
			btn_anuluj.Text = "Anuluj";
			btn_anuluj.TextDescription = null;
			btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
			btn_anuluj.Click += new System.EventHandler(btn_anuluj_Click);
			btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
			btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9f);
			btn_ok.Image = (System.Drawing.Image)resources.GetObject("btn_ok.Image");
			btn_ok.Location = new System.Drawing.Point(269, 4);
			btn_ok.Name = "btn_ok";
			btn_ok.Size = new System.Drawing.Size(120, 30);
			btn_ok.TabIndex = 0;
			btn_ok.Text = "OK";
			btn_ok.TextDescription = null;
			btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
			btn_ok.Click += new System.EventHandler(btn_ok_Click);
			groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			groupBox1.Controls.Add(lbl_info);
			groupBox1.Controls.Add(lbl_status);
			groupBox1.Controls.Add(num_ilosc);
			groupBox1.Controls.Add(label11);
			groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			groupBox1.Location = new System.Drawing.Point(4, -3);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(384, 125);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			lbl_info.AutoSize = true;
			lbl_info.Location = new System.Drawing.Point(9, 38);
			lbl_info.Name = "lbl_info";
			lbl_info.Size = new System.Drawing.Size(29, 16);
			lbl_info.TabIndex = 25;
			lbl_info.Text = "info";
			lbl_status.AutoSize = true;
			lbl_status.Location = new System.Drawing.Point(9, 18);
			lbl_status.Name = "lbl_status";
			lbl_status.Size = new System.Drawing.Size(42, 16);
			lbl_status.TabIndex = 2;
			lbl_status.Text = "status";
			num_ilosc.DecimalPlaces = 2;
			num_ilosc.Location = new System.Drawing.Point(85, 90);
			num_ilosc.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
			num_ilosc.Minimum = new decimal(new int[] { 9999999, 0, 0, -2147483648 });
			num_ilosc.Name = "num_ilosc";
			num_ilosc.Size = new System.Drawing.Size(118, 23);
			num_ilosc.TabIndex = 24;
			num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			num_ilosc.Value = new decimal(new int[] { 0, 0, 0, 0 });
			label11.AutoSize = true;
			label11.Location = new System.Drawing.Point(9, 92);
			label11.Name = "label11";
			label11.Size = new System.Drawing.Size(34, 16);
			label11.TabIndex = 23;
			label11.Text = "Ilość";
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			visualColors.AppColor = System.Drawing.SystemColors.Control;
			visualColors.GridFirstRow = System.Drawing.Color.Empty;
			visualColors.GridSecondRow = System.Drawing.Color.Beige;
			visualColors.Nie_aktywny_kolor = System.Drawing.Color.Black;
			base.BackColor = visualColors.AppColor;
			base.ClientSize = new System.Drawing.Size(393, 160);
			base.Controls.Add(glassPanel1);
			base.Controls.Add(groupBox1);
			base.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			DokTyp = SytaVo.SQL.Obiekt.BuforZakupow;
			base.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.KeyPreview = true;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "frm_bufor_add";
			Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
			base.ShowIcon = false;
			base.ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			base.Tag = "";
			Text = "Bufor zakupów";
			TopMost = true;
			glassPanel1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)num_ilosc).EndInit();
			ResumeLayout(false);
		}
	}
}
