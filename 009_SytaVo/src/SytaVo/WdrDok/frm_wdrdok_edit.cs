/*
 * Edits one document-print definition: a name, a bar-printer flag and a report definition held as
 * XML text in _report_xml. When the form is shown, it loads a record by the first id, or by the
 * second id when the first is not positive. The edit button writes the XML to an .rdl file in the
 * temp folder and, if Report Builder is found, a background worker runs it and waits for it to
 * exit; the user can then reload the file into the XML. OK saves all values through one
 * stored-procedure call and keeps the returned id.
 */
using System;
using System.ComponentModel;
using SytaVo.Controls;
using SytaVo.SQL;
using System.Diagnostics;
using System.Windows.Forms;
using System.IO;

namespace SytaVo.WdrDok
{
	public partial class frm_wdrdok_edit : FormList
	{
		public long Wdrdok_id
		{
			get
			{
				return _wdrdok_id;
			}
		}

		private long _wdrdok_id;
		private long _wdrdok_id_nad;
		
		private string _report_path = "";
		private string _report_xml = "";

		public frm_wdrdok_edit(long wdrdok_id, long wdrdok_id_nad)
		{
			InitializeComponent();

			_wdrdok_id = wdrdok_id;
			_wdrdok_id_nad = wdrdok_id_nad;
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			Application.DoEvents();

			// With no positive first id, the fields are filled from the second id's record; saving
			// still passes the unchanged first id.
			if (_wdrdok_id > 0)
			{
				loadData(_wdrdok_id);
			}
			else if (_wdrdok_id_nad > 0)
			{
				loadData(_wdrdok_id_nad);
			}

			// Cleared after loading, so the loaded values count as unchanged.
			DataChenged = false;
		}

		private void loadData(long wdrdok_id)
		{
			this.Cursor = Cursors.WaitCursor;
			try
			{
				var w = SQL.WdrDok.Parse(SQL.WdrDok.pWdrDok_lst(App.SQLConnection, wdrdok_id, true).CreateDataReader());
				// Zero or several rows throw here, so App.OnError reports it and the fields keep
				// their old values.
				if (w.Count != 1)
					throw new ArgumentOutOfRangeException("Procedura zwróciła nieprawidłową liczbę danych -" + w.Count);
				_report_xml = w[0].Raport;
				txt_nazwa.Text = w[0].Nazwa;
				chb_czy_printer_bilet.Checked = w[0].Czy_printer_bilet;
				this.Cursor = Cursors.Default;
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "pobierania danych !", ex);
			}
		}

		private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
		{
			string reportApp = e.Argument.ToString();
			var pr = new Process();
			pr.StartInfo.FileName = reportApp;
			pr.StartInfo.Arguments = "\"" + _report_path + "\"";
			pr.EnableRaisingEvents = true;
			pr.Start();
			pr.Exited += _processEdit_Exited;

			// Waits in 100 ms steps so a cancellation request can end the loop; breaking out does
			// not stop the external program.
			while (!pr.HasExited)
			{
				if (backgroundWorker1.CancellationPending)
					break;
				pr.WaitForExit(100);
			}
		}

		private void _processEdit_Exited(object sender, EventArgs e)
		{
			// Runs on a non-UI thread, so the prompt is sent to the UI thread with BeginInvoke;
			// the check and the catch cover a form that has already been closed.
			if (IsDisposed || !IsHandleCreated)
				return;
			try
			{
				BeginInvoke(new MethodInvoker(() =>
				{
					if (MessageBox.Show(this, "Czy chcesz zapisać zmiany dokonane w programie zewnętrznym ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
					{
						// Reads back the same temp .rdl file that btn_edit_Click wrote.
						_report_xml = System.IO.File.ReadAllText(_report_path);
						DataChenged = true;
					}
				}));
			}
			catch (InvalidOperationException)
			{
			}
		}

		private void btn_edit_Click(object sender, EventArgs e)
		{
			// Only one external edit can run at a time.
			if (backgroundWorker1.IsBusy)
				return;
			string arch = Environment.ExpandEnvironmentVariables("%PROCESSOR_ARCHITECTURE%");
			string progRootPath = "";
			// When the architecture is x86, the 32-bit Program Files folder is %ProgramFiles%; on
			// other architectures it is %ProgramFiles(x86)%.
			if (arch == "x86")
				progRootPath = Environment.ExpandEnvironmentVariables("%ProgramFiles%");
			else
				progRootPath = Environment.ExpandEnvironmentVariables("%ProgramFiles(x86)%");
			string path = Path.Combine(progRootPath, @"Microsoft SQL Server\Report Builder 2.0\MSReportBuilder.exe");
			string path2 = Path.Combine(progRootPath, @"Microsoft SQL Server\Report Builder 3.0\MSReportBuilder.exe");
			string reportApp = "";
			// Characters invalid in file names become underscores, so a name "A/B" gives "A_B.rdl"
			// in the temp folder.
			_report_path = Path.Combine(Path.GetTempPath(), string.Join("_", txt_nazwa.Text.Split(Path.GetInvalidFileNameChars())) + ".rdl");

			if (File.Exists(path))
			{
				reportApp = path;
			}
			else if (File.Exists(path2))
			{
				reportApp = path2;
			}
			// The file is written even when neither Report Builder path exists; in that case
			// nothing is started.
			File.WriteAllText(_report_path, _report_xml);
			if (!string.IsNullOrEmpty(reportApp))
				backgroundWorker1.RunWorkerAsync(reportApp);
		}

		private void btn_anuluj_Click(object sender, EventArgs e)
		{
			if (backgroundWorker1.IsBusy)
			{
				if (MessageBox.Show(this, "Uruchomiono edycję w programie zewnętrznym !\r\nCzy porzucić zmiany dokonane w programie zewnętrznym ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
					return;
			}

			this.Close();
		}

		private void btn_ok_Click(object sender, EventArgs e)
		{
			if (backgroundWorker1.IsBusy)
			{
				MessageBox.Show(this, "Uruchomiono edycję w programie zewnętrznym !\r\nZamknij zewnętrzny program i spróbuj ponownie !", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			this.Cursor = Cursors.WaitCursor;
			try
			{
				long id = _wdrdok_id;
				// The id is passed by ref, and the procedure's returned id is exposed through
				// Wdrdok_id after the form closes.
				SQL.WdrDok.pWdrDok(App.SQLConnection, null, ref id, _wdrdok_id_nad, txt_nazwa.Text, chb_czy_printer_bilet.Checked, _report_xml);
				_wdrdok_id = id;
				DialogResult = DialogResult.OK;
				this.Close();
			}
			catch (Exception ex)
			{
				this.Cursor = Cursors.Default;
				App.OnError(this, "zapisu danych", ex);
			}
			this.Cursor = Cursors.Default;

		}
	}
}
