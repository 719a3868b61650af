/*
 * Creates or edits one currency record that belongs to either a bank or a cash desk, holding a
 * date, an exchange rate, a quantity and a blocked quantity. When the form is shown it either
 * loads the record through data_load or selects the first source type, which fills cmb_bank
 * through cmb_bank_load. Choosing an entry there sets _waluta_id, and getKurs then fetches the
 * rate for the chosen date. Opening the rate-table combo opens a picker form instead of a list,
 * and the picked row is written back into _kurs_id and the rate controls. OK saves everything in
 * one transaction and returns the stored id through Partia_id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Forms;
using SytaVo.SQL;
namespace SytaVo.Slowniki
{
    public class frm_waluta_partia_edit : FormList
    {
        /// <summary>
        /// Zero or less means a new record. It is replaced by the id returned from the save
        /// procedure only after that transaction commits.
        /// </summary>
        long _partia_id;                                                                   
        public long Partia_id
        {
            get
            {
                return _partia_id;
            }
        }

		/// <summary>
		/// Set from the waluta_id of the selected cmb_bank row or from the loaded record. Rate
		/// lookups and the picker run only while it is positive.
		/// </summary>
		long _waluta_id;
		public long Waluta_id
		{
			get
			{
				return _waluta_id;
			}
		}

		/// <summary>
		/// Id of the rate row behind the shown rate, or 0 when none is chosen. It is reset to 0
		/// whenever cmb_bank is reloaded and is sent with the save.
		/// </summary>
		long _kurs_id;

		String _waluta = "";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox groupBox1;
		private ZenriBex.RalberiaPanel glassPanel1;
		private ZenriBex.RalberiaPanelButton btn_anuluj;
		private ZenriBex.RalberiaPanelButton btn_ok;
		private System.Windows.Forms.Label label2;
		private SytaVo.Controls.DateTimePicker dtp_data_pub;
		private ZenriBex.RalberiaCombo cmb_waluta_kurs_data;
		private System.Windows.Forms.Label label40;
		private SytaVo.Controls.NumericUpDownWithoutLimit num_waluta_kurs;
		private System.Windows.Forms.Label label20;
		private ZenriBex.RalberiaCombo cmb_kasa_bank;
		private ZenriBex.RalberiaCombo cmb_bank;
		private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc;
		private System.Windows.Forms.Label label1;
		private SytaVo.Controls.NumericUpDownWithoutLimit num_ilosc_blk;
		private System.Windows.Forms.Label label3;

        /// <summary>
        /// The title depends only on the sign of the id. The data itself is loaded later, in
        /// OnShown.
        /// </summary>
        public frm_waluta_partia_edit(long partia_id)
        {
            InitializeComponent();
			_partia_id = partia_id;
            if (_partia_id > 0)
            { this.Text = "Kurs - edycja"; }
            else
            { this.Text = "Kurs - nowy"; }
        }

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Lets the form paint before the blocking database calls below.
			Application.DoEvents();

			if (_partia_id > 0)
			{
				data_load(_partia_id);
			}
			else
			{
				// The index starts unselected, so setting it to 0 raises SelectedIndexChanged, and
				// that loads the bank list.
				cmb_kasa_bank.SelectedIndex = 0;
			}
		}

		#region cmb_kasa_bank

		private void cmb_kasa_bank_SelectedIndexChanged(object sender, EventArgs e)
		{
			cmb_bank_load();
		}

		private void cmb_bank_load()
		{
			// The handler is detached so that rebinding and the default selection do not start a
			// rate lookup. It is reattached after the try block, so it comes back even when
			// loading fails.
			cmb_bank.SelectedValueChanged -= new System.EventHandler(this.cmb_bank_SelectedValueChanged);
			try
			{
				Cursor = Cursors.WaitCursor;

				if (cmb_kasa_bank.SelectedIndex == 0)
				{
					// App.ComboLoad receives the combo itself, so its Name is the only thing that
					// differs between the bank (index 0) and cash desk (index 1) cases.
					cmb_bank.Name = "cmb_bank";
				}
				else if (cmb_kasa_bank.SelectedIndex == 1)
				{
					cmb_bank.Name = "cmb_kasa";
				}

				cmb_bank.DataSource = null;
				App.ComboLoad(App.SQLConnection, null, cmb_bank);

				//domyslnie PLN
				cmb_bank.SelectedValue = 1;
				// Resets the rate and its id so a rate from the previous source is not saved with
				// the new one.
				num_waluta_kurs.Value = 1;
				_kurs_id = 0;
				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania walut", ex);
			}

			cmb_bank.SelectedValueChanged += new System.EventHandler(this.cmb_bank_SelectedValueChanged);
		}

		private void cmb_bank_SelectedValueChanged(object sender, EventArgs e)
		{
			// Items that are not DataRowView, for example while unbound, are ignored.
			if (cmb_bank.SelectedItem is DataRowView)
			{
				DataRowView d = cmb_bank.SelectedItem as DataRowView;
				setWaluta((long)d["waluta_id"]);
			}
		}

		private void setWaluta(long waluta_id)
		{
			_waluta_id = waluta_id;
			// A zero currency id leaves the rate controls as they are.
			if (_waluta_id > 0)
			{
				getKurs(true);
			}
		}

		#endregion

		#region cmb_waluta_kurs_data

		private void cmb_waluta_kurs_data_DropDown(object sender, EventArgs e)
		{
			// The native list is closed asynchronously, so the combo only acts as a button that
			// opens the picker.
			BeginInvoke((MethodInvoker)(() =>
			{
				cmb_waluta_kurs_data.DroppedDown = false;
			}));
			if (_waluta_id > 0)
			{
				// The lookup writes the current table rate into the controls; the shown values are
				// kept until the picker confirms a choice.
				decimal _kurs_old = num_waluta_kurs.Value;
				long _kurs_id_old = _kurs_id;
				string _kurs_tabela_old = cmb_waluta_kurs_data.Text;
				DataTable dt = getKurs(false);
				num_waluta_kurs.Value = _kurs_old;
				_kurs_id = _kurs_id_old;
				cmb_waluta_kurs_data.Text = _kurs_tabela_old;
				// A null table means getKurs has already reported the error.
				if (dt == null)
				{
					return;
				}
				// Deferred so the picker opens after the DropDown event has finished.
				this.BeginInvoke((System.Windows.Forms.MethodInvoker)(() =>
				{
				try
				{

					frm_waluta_kurs_select f = App.OknoGlowne.ShowMdiChildForm<frm_waluta_kurs_select>(new frm_waluta_kurs_select(DokTyp, _waluta_id, _waluta, _kurs_id, new BindingSource(dt, null), dtp_data_pub.Value.Date), cmb_waluta_kurs_data.PointToScreen(Point.Empty), OknoGlowneForm.ShowMdiChildFormTryb.CloseOld);
					f.FormClosed += new FormClosedEventHandler((ss, ee) =>
					{
						// The form stays disabled while the picker is open and is enabled again
						// however the picker closes. Values change only when the result is OK and
						// a row was selected.
						Enabled = true;
						frm_waluta_kurs_select q = ss as frm_waluta_kurs_select;
						if (null != q && !this.IsDisposed && q.DialogResult == DialogResult.OK)
						{
							if (q.SelectedKurs is DataRowView)
							{
								DataRow _dr = (q.SelectedKurs as DataRowView).Row;
								_kurs_id = (long)_dr["kurs_id"];
								num_waluta_kurs.Value = (decimal)_dr["kurssr"];
								cmb_waluta_kurs_data.Text = _dr["kurs_tabela"].ToString();
							}
						}
					});
					f.Show();
					Enabled = false;
				}
				catch (Exception ex1)
				{
					App.OnError(this, "zapisu kursu waluty", ex1);
				}
				}));
			}
		}

		/// <summary>
		/// With czy_new true it asks for the rate without a current rate id; otherwise it passes
		/// _kurs_id. A ret of -100 or lower rolls back, shows the error and returns null. Otherwise
		/// it commits, shows any pError as information, and returns the table of rates for the
		/// picker.
		/// </summary>
		private DataTable getKurs(bool czy_new)
		{
			DataTable _dt = null;
			long _tmp_kurs_id = 0;
			string _tmp_kurs_tabela = "";
			decimal _tmp_kurs = 0;
			int _tmp_kurs_przelicznik = 1;
			DateTime _data_pub = dtp_data_pub.Value;
			DateTime _data_pub_fix = _data_pub.Date;

			if (!czy_new)
			{
				_tmp_kurs_id = _kurs_id;
			}

			SqlTransaction T = null;
			try
			{
				Cursor = Cursors.WaitCursor;
				T = App.SQLConnection.BeginTransaction();
				string pError = "";
				short ret = -255;

				_dt = WalutaKurs.pWalutaKursGet(App.SQLConnection, T, _waluta_id, ref _data_pub_fix,
								  ref _tmp_kurs_id, ref _tmp_kurs_tabela,
								   ref _tmp_kurs,
								  ref _tmp_kurs_przelicznik,
								  ref ret, ref pError);

				if (ret <= -100)
				{
					T.Rollback();
					Cursor = Cursors.Default;
					if (string.IsNullOrEmpty(pError))
					{
						MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas pobierania kursów !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					else
					{
						MessageBox.Show(this, pError, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return null;
				}
				else
				{
					T.Commit();
					Cursor = Cursors.Default;
					if (!string.IsNullOrEmpty(pError))
					{
						MessageBox.Show(this, pError, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					if (_tmp_kurs_id > 0)
					{
						// The stored rate is divided by its przelicznik. For example, 25.00 with
						// 100 gives 0.25 in the control.
						num_waluta_kurs.Value = _tmp_kurs / _tmp_kurs_przelicznik;
						_kurs_id = _tmp_kurs_id;
						cmb_waluta_kurs_data.Text = _tmp_kurs_tabela;
					}
				}
				return _dt;
			}
			catch (Exception ex)
			{
				// T is null when BeginTransaction itself throws. The empty catch also hides
				// rollback failures, so the original error is the one reported.
				try
				{
					T.Rollback();
				}
				catch
				{
				}
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania kursów waluty", ex);
				return null;
			}
		}
		#endregion

		#region data_load

		private void data_load(long partia_id)
		{
			try
			{
				Cursor = Cursors.WaitCursor;

				DataSet _ds = WalutaPartia.pWalutaPartia_lst(App.SQLConnection, null, PS_Usr.UsrId, partia_id, 0, true, true, null, 0, 0, null, null, null, null);

				// Exactly one row is required; any other count is reported through App.OnError.
				if (_ds.Tables[0].Rows.Count != 1)
				{
					throw new ArgumentOutOfRangeException("Procedura pWalutaPartia_lst zwróciła nieprawidłową liczbę wierszy (" +
									  Convert.ToString(_ds.Tables[0].Rows.Count) +
									  ")");
				}
				DataRow _rowData = _ds.Tables[0].Rows[0];
				if ((bool)_rowData["czy_bank"])
				{
					// Changing the source type reloads cmb_bank. Setting SelectedValue then raises
					// setWaluta, which calls getKurs(true) and overwrites _kurs_id.
					cmb_kasa_bank.SelectedIndex = 0;
					cmb_bank.SelectedValue = _rowData["bank_id"];
				}
				else if ((bool)_rowData["czy_kasa"])
				{
					cmb_kasa_bank.SelectedIndex = 1;
					cmb_bank.SelectedValue = _rowData["kasa_id"];
				}
				// These assignments run after the combo selection so they replace the values it
				// produced. getKurs(false) fills the table text, and only then is the stored rate
				// put back; the reverse order would leave the looked-up rate showing.
				_waluta_id = (long)_rowData["Waluta_id"];
				_kurs_id = (long)_rowData["kurs_id"];
				dtp_data_pub.Value = (DateTime)_rowData["data"];
				getKurs(false);
				num_waluta_kurs.Value = (decimal)_rowData["kurs"];
				num_ilosc.Value = (decimal)_rowData["ilosc"];
				num_ilosc_blk.Value = (decimal)_rowData["ilosc_blk"];

				Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych", ex);
			}
		}

		#endregion

		#region btn_ok_Click
		private void btn_ok_Click(object sender, EventArgs e)
		{
			long bank_id = 0;

			// A non-long value means nothing from the bound list is selected.
			if (cmb_bank.SelectedValue is long)
			{
				bank_id = (long)cmb_bank.SelectedValue;
			}
			else
			{
				MessageBox.Show(this, "Brak wymaganego pola", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				cmb_bank.Select();
				return;
			}


			SqlTransaction tran = null;
			try
			{
				Cursor = Cursors.WaitCursor;

				long _partia_id_tmp = _partia_id;
				short ret = 0;
				string pError = "";

				tran = App.SQLConnection.BeginTransaction();

				// The one selected id is sent as the bank id or the cash-desk id, depending on the
				// source type, and the other is sent as 0.
				WalutaPartia.pWalutaPartia(App.SQLConnection, tran, ref _partia_id_tmp,
									  (cmb_kasa_bank.SelectedIndex == 0), (cmb_kasa_bank.SelectedIndex == 1), 
									  dtp_data_pub.Value,
									  (cmb_kasa_bank.SelectedIndex == 0) ? bank_id : 0, 
									  (cmb_kasa_bank.SelectedIndex == 1) ? bank_id : 0,
									  _waluta_id, num_waluta_kurs.Value, _kurs_id,
									  num_ilosc.Value, num_ilosc_blk.Value, 
									  ref ret, ref pError);

				Cursor = Cursors.Default;

				if (ret <= -100)
				{
					tran.Rollback();
					if (string.IsNullOrEmpty(pError))
					{
						pError = "Wystąpił nieznany bład podczas zapisu danych !";
					}
					MessageBox.Show(this, pError, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				// A non-empty pError on success is only informational and is shown before the
				// commit.
				if (!string.IsNullOrEmpty(pError))
				{
					MessageBox.Show(this, pError, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}

				tran.Commit();
				// The new id is kept only after a successful commit, so a failed save leaves
				// Partia_id unchanged.
				_partia_id = _partia_id_tmp;
				DialogResult = DialogResult.OK;
				Close();
				return;
			}
			catch (Exception ex)
			{
				try
				{
					tran.Rollback();
				}
				catch { }
				Cursor = Cursors.Default;
				App.OnError(this, "zapisu danych", ex);
			}
		}

		#endregion

		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			Close();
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
		/// Designer layout. cmb_kasa_bank lists BANK at index 0 and KASA at index 1, the indexes
		/// that cmb_bank_load and btn_ok_Click test. The rate-table combo has a 1-pixel drop-down
		/// so that only the picker appears. The rate control allows 4 decimals with a maximum of
		/// 20.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_waluta_partia_edit));
			VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
			this.glassPanel1 = new ZenriBex.RalberiaPanel();
			this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
			this.btn_ok = new ZenriBex.RalberiaPanelButton();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.num_ilosc_blk = new SytaVo.Controls.NumericUpDownWithoutLimit();
			this.label3 = new System.Windows.Forms.Label();
			this.num_ilosc = new SytaVo.Controls.NumericUpDownWithoutLimit();
			this.label1 = new System.Windows.Forms.Label();
			this.cmb_bank = new ZenriBex.RalberiaCombo();
			this.cmb_kasa_bank = new ZenriBex.RalberiaCombo();
			this.cmb_waluta_kurs_data = new ZenriBex.RalberiaCombo();
			this.label40 = new System.Windows.Forms.Label();
			this.num_waluta_kurs = new SytaVo.Controls.NumericUpDownWithoutLimit();
			this.label20 = new System.Windows.Forms.Label();
			this.dtp_data_pub = new SytaVo.Controls.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.glassPanel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_ilosc_blk)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.num_waluta_kurs)).BeginInit();
			this.SuspendLayout();
			// 
			// glassPanel1
			// 
			this.glassPanel1.Controls.Add(this.btn_anuluj);
			this.glassPanel1.Controls.Add(this.btn_ok);
			this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.glassPanel1.Location = new System.Drawing.Point(0, 149);
			this.glassPanel1.Name = "glassPanel1";
			this.glassPanel1.Size = new System.Drawing.Size(334, 38);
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
			this.btn_ok.Location = new System.Drawing.Point(209, 4);
			this.btn_ok.Name = "btn_ok";
			this.btn_ok.Size = new System.Drawing.Size(120, 30);
			this.btn_ok.TabIndex = 0;
			this.btn_ok.Text = "OK";
			this.btn_ok.TextDescription = null;
			this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
			this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.num_ilosc_blk);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.num_ilosc);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.cmb_bank);
			this.groupBox1.Controls.Add(this.cmb_kasa_bank);
			this.groupBox1.Controls.Add(this.cmb_waluta_kurs_data);
			this.groupBox1.Controls.Add(this.label40);
			this.groupBox1.Controls.Add(this.num_waluta_kurs);
			this.groupBox1.Controls.Add(this.label20);
			this.groupBox1.Controls.Add(this.dtp_data_pub);
			this.groupBox1.Controls.Add(this.label2);
			this.groupBox1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.groupBox1.Location = new System.Drawing.Point(4, -2);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(325, 149);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// num_ilosc_blk
			// 
			this.num_ilosc_blk.DecimalPlaces = 2;
			this.num_ilosc_blk.Location = new System.Drawing.Point(231, 118);
			this.num_ilosc_blk.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.num_ilosc_blk.Name = "num_ilosc_blk";
			this.num_ilosc_blk.Size = new System.Drawing.Size(87, 23);
			this.num_ilosc_blk.TabIndex = 63;
			this.num_ilosc_blk.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_ilosc_blk.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(116, 120);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(112, 16);
			this.label3.TabIndex = 62;
			this.label3.Text = "Ilość zablokowana";
			// 
			// num_ilosc
			// 
			this.num_ilosc.DecimalPlaces = 2;
			this.num_ilosc.Location = new System.Drawing.Point(231, 93);
			this.num_ilosc.Maximum = new decimal(new int[] {
            9999999,
            0,
            0,
            0});
			this.num_ilosc.Name = "num_ilosc";
			this.num_ilosc.Size = new System.Drawing.Size(87, 23);
			this.num_ilosc.TabIndex = 61;
			this.num_ilosc.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_ilosc.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(194, 95);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(34, 16);
			this.label1.TabIndex = 60;
			this.label1.Text = "Ilość";
			// 
			// cmb_bank
			// 
			this.cmb_bank.AktywnyMember = "";
			this.cmb_bank.CanWrite = false;
			this.cmb_bank.DisabledColor = System.Drawing.Color.Gray;
			this.cmb_bank.DisabledFont = System.Drawing.FontStyle.Regular;
			this.cmb_bank.DropDownWidth = 300;
			this.cmb_bank.FormattingEnabled = true;
			this.cmb_bank.IntegralHeight = false;
			this.cmb_bank.Location = new System.Drawing.Point(64, 16);
			this.cmb_bank.Name = "cmb_bank";
			this.cmb_bank.Size = new System.Drawing.Size(254, 24);
			this.cmb_bank.TabIndex = 59;
			this.cmb_bank.WymaganyValue = null;
			// 
			// cmb_kasa_bank
			// 
			this.cmb_kasa_bank.AktywnyMember = "";
			this.cmb_kasa_bank.CanWrite = false;
			this.cmb_kasa_bank.DisabledColor = System.Drawing.Color.Gray;
			this.cmb_kasa_bank.DisabledFont = System.Drawing.FontStyle.Regular;
			this.cmb_kasa_bank.FormattingEnabled = true;
			this.cmb_kasa_bank.IntegralHeight = false;
			this.cmb_kasa_bank.Items.AddRange(new object[] {
            "BANK",
            "KASA"});
			this.cmb_kasa_bank.Location = new System.Drawing.Point(12, 16);
			this.cmb_kasa_bank.Name = "cmb_kasa_bank";
			this.cmb_kasa_bank.Size = new System.Drawing.Size(53, 24);
			this.cmb_kasa_bank.TabIndex = 57;
			this.cmb_kasa_bank.WymaganyValue = null;
			this.cmb_kasa_bank.SelectedIndexChanged += new System.EventHandler(this.cmb_kasa_bank_SelectedIndexChanged);
			// 
			// cmb_waluta_kurs_data
			// 
			this.cmb_waluta_kurs_data.AktywnyMember = "";
			this.cmb_waluta_kurs_data.CanWrite = false;
			this.cmb_waluta_kurs_data.DisabledColor = System.Drawing.Color.Gray;
			this.cmb_waluta_kurs_data.DisabledFont = System.Drawing.FontStyle.Regular;
			this.cmb_waluta_kurs_data.DropDownHeight = 1;
			this.cmb_waluta_kurs_data.DropDownWidth = 1;
			this.cmb_waluta_kurs_data.FormattingEnabled = true;
			this.cmb_waluta_kurs_data.IntegralHeight = false;
			this.cmb_waluta_kurs_data.Location = new System.Drawing.Point(64, 67);
			this.cmb_waluta_kurs_data.Name = "cmb_waluta_kurs_data";
			this.cmb_waluta_kurs_data.Size = new System.Drawing.Size(254, 24);
			this.cmb_waluta_kurs_data.TabIndex = 55;
			this.cmb_waluta_kurs_data.WymaganyValue = null;
			this.cmb_waluta_kurs_data.DropDown += new System.EventHandler(this.cmb_waluta_kurs_data_DropDown);
			// 
			// label40
			// 
			this.label40.AutoSize = true;
			this.label40.Location = new System.Drawing.Point(14, 70);
			this.label40.Name = "label40";
			this.label40.Size = new System.Drawing.Size(47, 16);
			this.label40.TabIndex = 54;
			this.label40.Text = "Tabela";
			// 
			// num_waluta_kurs
			// 
			this.num_waluta_kurs.DecimalPlaces = 4;
			this.num_waluta_kurs.Location = new System.Drawing.Point(64, 93);
			this.num_waluta_kurs.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
			this.num_waluta_kurs.Name = "num_waluta_kurs";
			this.num_waluta_kurs.Size = new System.Drawing.Size(104, 23);
			this.num_waluta_kurs.TabIndex = 53;
			this.num_waluta_kurs.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.num_waluta_kurs.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(14, 95);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(33, 16);
			this.label20.TabIndex = 52;
			this.label20.Text = "Kurs";
			// 
			// dtp_data_pub
			// 
			this.dtp_data_pub.CustomFormat = "";
			this.dtp_data_pub.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dtp_data_pub.Location = new System.Drawing.Point(64, 42);
			this.dtp_data_pub.Name = "dtp_data_pub";
			this.dtp_data_pub.Size = new System.Drawing.Size(104, 23);
			this.dtp_data_pub.TabIndex = 31;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(14, 45);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 16);
			this.label2.TabIndex = 27;
			this.label2.Text = "Data";
			// 
			// frm_waluta_partia_edit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			visualColors1.AppColor = System.Drawing.SystemColors.Control;
			visualColors1.GridFirstRow = System.Drawing.Color.Empty;
			visualColors1.GridSecondRow = System.Drawing.Color.Beige;
			visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
			this.BackColor = visualColors1.AppColor;
			this.ClientSize = new System.Drawing.Size(334, 187);
			this.Controls.Add(this.glassPanel1);
			this.Controls.Add(this.groupBox1);
			this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frm_waluta_partia_edit";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Tag = "0";
			this.Text = "Partia waluty";
			this.TopMost = true;
			this.glassPanel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.num_ilosc_blk)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_ilosc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.num_waluta_kurs)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
    }
}
