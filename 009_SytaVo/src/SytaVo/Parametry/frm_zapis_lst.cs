/*
 * Read-only list of recorded operations with six text filters above the grid. dtg_lista_load
 * fetches the whole list through Zapis.pZapis_lst and wraps it in a new BindingSource. It then
 * re-runs FilterChanged so the current filter text applies to the fresh data. Loading runs once
 * the form is shown and again whenever the inherited refresh action fires. Each filter box's
 * FilterChange event rebuilds the BindingSource filter expression from all six boxes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZenriBex;
using SytaVo.Controls;
using SytaVo.SQL;

namespace SytaVo.Parametry
{
	public class frm_zapis_lst : FormList
	{
		private System.ComponentModel.IContainer components;

		private RalberiaGrid dtg_lista;
		private GridFiltrTextBox filtr_komputer;
		private GridFiltrTextBox filtr_usr;
		private GridFiltrTextBox filtr_data;
		private GridFiltrTextBox filtr_obszar;
		private GridFiltrTextBox filtr_symbol;
		private GridFiltrTextBox filtr_opis;
		private DataGridViewTextBoxColumn dtg_lista_dane_id;
		private DataGridViewTextBoxColumn dtg_lista_komputer;
		private DataGridViewTextBoxColumn dtg_lista_usr_nazwa;
		private DataGridViewTextBoxColumn dtg_lista_data;
		private DataGridViewTextBoxColumn dtg_lista_obszar;
		private DataGridViewTextBoxColumn dtg_lista_symbol;
		private DataGridViewTextBoxColumn dtg_lista_opis;
		private DataGridViewCheckBoxColumn dtg_lista_czy_wazny;
		private DataGridViewCheckBoxColumn dtg_lista_czy_info;
		private DataGridViewCheckBoxColumn dtg_lista_czy_close;
		private DataGridViewTextBoxColumn dtg_lista_usr_close;
		private DataGridViewTextBoxColumn dtg_lista_data_close;

		// Metoda potrzebna do odświezenia listy
		public override EventHandler RefreshItemClick
		{
			get { return (sender, e) => dtg_lista_load(); }
		}

		public frm_zapis_lst()
		{
			InitializeComponent();
			// Columns come only from the designer and bind by DataPropertyName, so extra columns
			// in the result table stay hidden.
			dtg_lista.AutoGenerateColumns = false;

		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);

			// To, żeby wyczyścic kolejkę innych zdarzeń, w tym FilterChanged
			Application.DoEvents();

			// Loading after base.OnShown means the form is already visible while the wait cursor
			// shows.
			dtg_lista_load();            
		}


		public void dtg_lista_load()
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				DataTable dt = SQL.Zapis.pZapis_lst(App.SQLConnection, null);
				dtg_lista.DataSource = new BindingSource(dt, null);
				// The new BindingSource starts unfiltered, so the filter text already typed is
				// applied again here.
				FilterChanged(null, null);
				this.Cursor = Cursors.Default;
			}
			catch (Exception err)
			{
				this.Cursor = Cursors.Default;
				MessageBox.Show(this, "Wystapił nieoczekiwany błąd podczas pobierania danych !\n[" + err.Message + "]", "Pobieranie danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}        

		private void FilterChanged(object sender, EventArgs e)
		{
			try
			{
				string filtr = GridFiltrTextBox.ComputeFilter(filtr_usr, filtr_symbol, filtr_data, filtr_opis, filtr_komputer, filtr_obszar);
				// When the combined expression starts with " AND", those four characters are cut.
				// This keeps the expression from opening with a dangling conjunction that the
				// BindingSource filter could not parse.
				if (filtr.StartsWith(" AND"))
				{
					filtr = filtr.Remove(0, 4);
				}
				
				((BindingSource)dtg_lista.DataSource).Filter = filtr;
			}
			catch
			{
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
			VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
			DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			VisualSettings.VisualColors visualColors3 = new VisualSettings.VisualColors();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_zapis_lst));
			this.dtg_lista = new ZenriBex.RalberiaGrid();
			this.dtg_lista_dane_id = new DataGridViewTextBoxColumn();
			this.dtg_lista_komputer = new DataGridViewTextBoxColumn();
			this.dtg_lista_usr_nazwa = new DataGridViewTextBoxColumn();
			this.dtg_lista_data = new DataGridViewTextBoxColumn();
			this.dtg_lista_obszar = new DataGridViewTextBoxColumn();
			this.dtg_lista_symbol = new DataGridViewTextBoxColumn();
			this.dtg_lista_opis = new DataGridViewTextBoxColumn();
			dtg_lista_czy_wazny = new DataGridViewCheckBoxColumn();
			dtg_lista_czy_info = new DataGridViewCheckBoxColumn();
			dtg_lista_czy_close = new DataGridViewCheckBoxColumn();
			dtg_lista_usr_close = new DataGridViewTextBoxColumn();
			dtg_lista_data_close = new DataGridViewTextBoxColumn();
			this.filtr_komputer = new SytaVo.Controls.GridFiltrTextBox();
			this.filtr_usr = new SytaVo.Controls.GridFiltrTextBox();
			this.filtr_data = new SytaVo.Controls.GridFiltrTextBox();
			this.filtr_obszar = new SytaVo.Controls.GridFiltrTextBox();
			this.filtr_symbol = new SytaVo.Controls.GridFiltrTextBox();
			this.filtr_opis = new SytaVo.Controls.GridFiltrTextBox();
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).BeginInit();
			this.SuspendLayout();
			// 
			// dtg_lista
			// 
			this.dtg_lista.AllowUserToAddRows = false;
			this.dtg_lista.AllowUserToDeleteRows = false;
			this.dtg_lista.AllowUserToResizeColumns = false;
			this.dtg_lista.AllowUserToResizeRows = false;
			this.dtg_lista.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			visualColors2.AppColor = System.Drawing.SystemColors.Control;
			visualColors2.GridFirstRow = System.Drawing.Color.Empty;
			visualColors2.GridSecondRow = System.Drawing.Color.Beige;
			visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.dtg_lista.BackgroundColor = visualColors2.AppColor;
			this.dtg_lista.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.dtg_lista.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.dtg_lista.ColumnHeadersHeight = 35;
			this.dtg_lista.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dtg_lista.Columns.AddRange(new DataGridViewColumn[] {
            this.dtg_lista_dane_id,
            this.dtg_lista_komputer,
            this.dtg_lista_usr_nazwa,
            this.dtg_lista_data,
            this.dtg_lista_obszar,
            this.dtg_lista_symbol,
            this.dtg_lista_opis,
            dtg_lista_czy_wazny,
            dtg_lista_czy_info,
            dtg_lista_czy_close,
            dtg_lista_usr_close,
            dtg_lista_data_close});
			this.dtg_lista.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors2, "AppColor", true, DataSourceUpdateMode.Never));
			this.dtg_lista.Location = new System.Drawing.Point(4, 27);
			this.dtg_lista.Name = "dtg_lista";
			this.dtg_lista.ReadOnly = true;
			this.dtg_lista.RowHeadersVisible = false;
			this.dtg_lista.RowHeadersWidth = 25;
			this.dtg_lista.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.dtg_lista.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.dtg_lista.Size = new System.Drawing.Size(985, 569);
			this.dtg_lista.TabIndex = 4;
			// 
			// dtg_lista_dane_id
			// 
			this.dtg_lista_dane_id.DataPropertyName = "dane_id";
			this.dtg_lista_dane_id.HeaderText = "dane_id";
			this.dtg_lista_dane_id.Name = "dtg_lista_dane_id";
			this.dtg_lista_dane_id.ReadOnly = true;
			this.dtg_lista_dane_id.Visible = false;
			// 
			// dtg_lista_komputer
			// 
			this.dtg_lista_komputer.DataPropertyName = "komputer";
			this.dtg_lista_komputer.HeaderText = "Komputer";
			this.dtg_lista_komputer.Name = "dtg_lista_komputer";
			this.dtg_lista_komputer.ReadOnly = true;
			this.dtg_lista_komputer.Width = 60;
			// 
			// dtg_lista_usr_nazwa
			// 
			this.dtg_lista_usr_nazwa.DataPropertyName = "usr_nazwa";
			this.dtg_lista_usr_nazwa.HeaderText = "Użytkownik";
			this.dtg_lista_usr_nazwa.Name = "dtg_lista_usr_nazwa";
			this.dtg_lista_usr_nazwa.ReadOnly = true;
			this.dtg_lista_usr_nazwa.Width = 120;
			// 
			// dtg_lista_data
			// 
			this.dtg_lista_data.DataPropertyName = "data";
			dataGridViewCellStyle5.NullValue = null;
			this.dtg_lista_data.DefaultCellStyle = dataGridViewCellStyle5;
			this.dtg_lista_data.HeaderText = "Data";
			this.dtg_lista_data.Name = "dtg_lista_data";
			this.dtg_lista_data.ReadOnly = true;
			// 
			// dtg_lista_obszar
			// 
			this.dtg_lista_obszar.DataPropertyName = "obszar";
			this.dtg_lista_obszar.HeaderText = "Obszar";
			this.dtg_lista_obszar.Name = "dtg_lista_obszar";
			this.dtg_lista_obszar.ReadOnly = true;
			this.dtg_lista_obszar.Width = 120;
			// 
			// dtg_lista_symbol
			// 
			this.dtg_lista_symbol.DataPropertyName = "symbol";
			this.dtg_lista_symbol.HeaderText = "Symbol";
			this.dtg_lista_symbol.Name = "dtg_lista_symbol";
			this.dtg_lista_symbol.ReadOnly = true;
			this.dtg_lista_symbol.Width = 340;
			// 
			// dtg_lista_opis
			// 
			this.dtg_lista_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dtg_lista_opis.DataPropertyName = "opis";
			this.dtg_lista_opis.HeaderText = "Opis";
			this.dtg_lista_opis.Name = "dtg_lista_opis";
			this.dtg_lista_opis.ReadOnly = true;
			// 
			// dtg_lista_czy_wazny
			// 
			dtg_lista_czy_wazny.DataPropertyName = "czy_wazny";
			dtg_lista_czy_wazny.HeaderText = "Ważny";
			dtg_lista_czy_wazny.Name = "dtg_lista_czy_wazny";
			dtg_lista_czy_wazny.ReadOnly = true;
			dtg_lista_czy_wazny.Visible = false;
			dtg_lista_czy_wazny.Width = 40;
			// 
			// dtg_lista_czy_info
			// 
			dtg_lista_czy_info.DataPropertyName = "czy_info";
			dtg_lista_czy_info.HeaderText = "Info";
			dtg_lista_czy_info.Name = "dtg_lista_czy_info";
			dtg_lista_czy_info.ReadOnly = true;
			dtg_lista_czy_info.Visible = false;
			dtg_lista_czy_info.Width = 40;
			// 
			// dtg_lista_czy_close
			// 
			dtg_lista_czy_close.DataPropertyName = "czy_close";
			dtg_lista_czy_close.HeaderText = "Zamknięte";
			dtg_lista_czy_close.Name = "dtg_lista_czy_close";
			dtg_lista_czy_close.ReadOnly = true;
			dtg_lista_czy_close.Visible = false;
			dtg_lista_czy_close.Width = 55;
			// 
			// dtg_lista_usr_close
			// 
			dtg_lista_usr_close.DataPropertyName = "usr_close";
			dtg_lista_usr_close.HeaderText = "Zamknął";
			dtg_lista_usr_close.Name = "dtg_lista_usr_close";
			dtg_lista_usr_close.ReadOnly = true;
			dtg_lista_usr_close.Visible = false;
			// 
			// dtg_lista_data_close
			// 
			dtg_lista_data_close.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dtg_lista_data_close.DataPropertyName = "data_close";
			dataGridViewCellStyle6.Format = "dd-MM-yyyy";
			dtg_lista_data_close.DefaultCellStyle = dataGridViewCellStyle6;
			dtg_lista_data_close.HeaderText = "Data zam.";
			dtg_lista_data_close.Name = "dtg_lista_data_close";
			dtg_lista_data_close.ReadOnly = true;
			dtg_lista_data_close.Visible = false;
			// 
			// filtr_komputer
			// 
			this.filtr_komputer.BackColor = System.Drawing.Color.White;
			this.filtr_komputer.DataColumn = "komputer";
			this.filtr_komputer.Location = new System.Drawing.Point(4, 7);
			this.filtr_komputer.Name = "filtr_komputer";
			this.filtr_komputer.Size = new System.Drawing.Size(62, 21);
			this.filtr_komputer.TabIndex = 67;
			this.filtr_komputer.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_komputer.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// filtr_usr
			// 
			this.filtr_usr.BackColor = System.Drawing.Color.White;
			this.filtr_usr.DataColumn = "usr_nazwa";
			this.filtr_usr.Location = new System.Drawing.Point(65, 7);
			this.filtr_usr.Name = "filtr_usr";
			this.filtr_usr.Size = new System.Drawing.Size(121, 21);
			this.filtr_usr.TabIndex = 71;
			this.filtr_usr.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_usr.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// filtr_data
			// 
			this.filtr_data.BackColor = System.Drawing.Color.White;
			this.filtr_data.DataColumn = "data";
			this.filtr_data.Location = new System.Drawing.Point(185, 7);
			this.filtr_data.Name = "filtr_data";
			this.filtr_data.Size = new System.Drawing.Size(101, 21);
			this.filtr_data.TabIndex = 72;
			this.filtr_data.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_data.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// filtr_obszar
			// 
			this.filtr_obszar.BackColor = System.Drawing.Color.White;
			this.filtr_obszar.DataColumn = "obszar";
			this.filtr_obszar.Location = new System.Drawing.Point(285, 7);
			this.filtr_obszar.Name = "filtr_obszar";
			this.filtr_obszar.Size = new System.Drawing.Size(121, 21);
			this.filtr_obszar.TabIndex = 73;
			this.filtr_obszar.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_obszar.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// filtr_symbol
			// 
			this.filtr_symbol.BackColor = System.Drawing.Color.White;
			this.filtr_symbol.DataColumn = "symbol";
			this.filtr_symbol.Location = new System.Drawing.Point(405, 7);
			this.filtr_symbol.Name = "filtr_symbol";
			this.filtr_symbol.Size = new System.Drawing.Size(341, 21);
			this.filtr_symbol.TabIndex = 74;
			this.filtr_symbol.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_symbol.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// filtr_opis
			// 
			this.filtr_opis.BackColor = System.Drawing.Color.White;
			this.filtr_opis.DataColumn = "opis";
			this.filtr_opis.Location = new System.Drawing.Point(745, 7);
			this.filtr_opis.Name = "filtr_opis";
			this.filtr_opis.Size = new System.Drawing.Size(244, 21);
			this.filtr_opis.TabIndex = 75;
			this.filtr_opis.Typ = SytaVo.Controls.GridFiltrTextBox.FiltrTyp.data;
			this.filtr_opis.FilterChange += new System.EventHandler(this.FilterChanged);
			// 
			// frm_zapis_lst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			visualColors3.AppColor = System.Drawing.SystemColors.Control;
			visualColors3.GridFirstRow = System.Drawing.Color.Empty;
			visualColors3.GridSecondRow = System.Drawing.Color.Beige;
			visualColors3.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.BackColor = visualColors3.AppColor;
			this.ClientSize = new System.Drawing.Size(994, 607);
			this.Controls.Add(this.dtg_lista);
			this.Controls.Add(this.filtr_opis);
			this.Controls.Add(this.filtr_symbol);
			this.Controls.Add(this.filtr_obszar);
			this.Controls.Add(this.filtr_data);
			this.Controls.Add(this.filtr_komputer);
			this.Controls.Add(this.filtr_usr);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors3, "AppColor", true, DataSourceUpdateMode.Never));
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_zapis_lst";
			this.Rodzaj = FormListRodzaj.Lista;
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0";
			this.Text = "Historia operacji";
			this.TopMost = true;
			((System.ComponentModel.ISupportInitialize)(this.dtg_lista)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
