/*
 * A modal dialog that copies data from a source plan, fixed when the dialog is built, into a
 * target plan the user picks from a combo. When the form is first shown, the combo is loaded from
 * the shared App.SQLConnection and the source plan is removed from it, so source and target always
 * differ. OK runs a single server call inside a transaction on that same connection. The call's
 * return code decides between commit and rollback, and DialogResult is set to OK only after a
 * commit.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static VisualSettings;

using System.Data.SqlClient;
using System.Data.SqlTypes;

using SytaVo.Controls;

namespace SytaVo.Finanse
{
    public class frm_fin_dekret_def_copy_plan : SytaVo.Controls.FormList
    {
        private ZenriBex.RalberiaPanel glassPanel1;
        private System.ComponentModel.IContainer components;
        private ZenriBex.RalberiaPanelButton btn_anuluj;
        private ZenriBex.RalberiaPanelButton btn_ok;
        private Label label1;

        /// <summary>
        /// Id of the source plan, set once in the constructor. It is used both to filter the combo
        /// and as the source argument of the copy call.
        /// </summary>
        private long _plan_id_zrodlo;
        private Label label2;
        private Label label3;
        private Label lbl_plan;
        private ZenriBex.RalberiaCombo cmb_plan_get;

        /// <summary>
        /// The plan text is only displayed in lbl_plan; the copy itself works from the id alone.
        /// </summary>
        public frm_fin_dekret_def_copy_plan(long plan_id_zrodlo, string plan)
        {
            InitializeComponent();

            _plan_id_zrodlo = plan_id_zrodlo;
            lbl_plan.Text = plan;
        }

        /// <summary>
        /// Loading waits until the form is on screen; DoEvents lets it paint before the query runs.
        /// DataChenged is cleared after loading so the dialog starts with no pending change.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();

            cmb_plan_load();

            DataChenged = false;
        }

        /// <summary>
        /// Both the success and failure paths restore the cursor. A load error is shown to the user
        /// and leaves the combo as it was.
        /// </summary>
        private void cmb_plan_load()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //wypelnienie comb-refferences
                App.ComboLoad(App.SQLConnection, null, cmb_plan_get);

                //plan źródłowy nie może być planem docelowym - usuwam go z listy
                if (cmb_plan_get.DataSource is DataTable)
                {
                    DataTable _dt = cmb_plan_get.DataSource as DataTable;   //odczytanie DataTable o nazwie przypisanej do DataSource  

                    //usuwanie zbędnych wierszy z DataTable wyświetlanego w cmb_plany
                    int i = 0;
                    while (i < _dt.Rows.Count)
                    {
                        // Equals on the boxed cell matches only an Int64 cell holding the same
                        // value, since a boxed long is compared.
                        if (_dt.Rows[i][cmb_plan_get.ValueMember].Equals(_plan_id_zrodlo))
                        {
                            _dt.Rows.RemoveAt(i);
                        }
                        else
                        {
                            i++;
                        }
                    }
                }

                this.Cursor = Cursors.Default;
            }
            catch (Exception wyjatek)
            {
                this.Cursor = Cursors.Default;

                MessageBox.Show(this,
                                "Wystąpił nieoczekiwany błąd podczas pobierania źródłowych planów kont !\n[" + wyjatek.Message + "]",
                                this.Text,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
            }
        }

        #region " Obsluga Controli "

        /// <summary>
        /// Cancel closes without setting DialogResult.
        /// </summary>
        private void btn_anuluj_Click(object sender, System.EventArgs e)
        {
            DataChenged = false;
            Close();
        }

        private void btn_ok_Click(object sender, System.EventArgs e)
        {
            long _plan_id_cel = 0;

            // SelectedValue is null when nothing is chosen, and then the user is asked to pick a
            // plan before any database work starts.
            if (cmb_plan_get.SelectedValue is Int64)
            {
                _plan_id_cel = (Int64)cmb_plan_get.SelectedValue;
            }
            else
            {

                MessageBox.Show(this,
                                "Proszę wybrac plan kont",
                                "",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Stop);
                cmb_plan_get.Select();
                return;
            }

            SqlTransaction _dbTran = null;
            try
            {
                this.Cursor = Cursors.WaitCursor;

                // BeginTransaction needs App.SQLConnection to be open already.
                _dbTran = App.SQLConnection.BeginTransaction();

                string _infokomunikat = "";
                // Both values are passed by ref and filled by the call. -255 is at or below -100,
                // so if the call leaves the code unchanged it is handled as an error.
                Int16 _iKomunikat = -255;

                SQL.Finanse.FinDekretDef.pFinDekretDefCopyPlan(App.SQLConnection, _dbTran,
                                                                _plan_id_cel, _plan_id_zrodlo,
                                                                PS_Usr.Nazwa,
                                                                ref _iKomunikat, ref _infokomunikat);

                // Codes of -100 and below roll back; any higher code, e.g. -99 or 0, commits.
                if (_iKomunikat <= -100) //komunikaty na poziomie błędu
                {
                    _dbTran.Rollback();

                    this.Cursor = Cursors.Default;

                    if (string.IsNullOrEmpty(_infokomunikat))
                    {

                        MessageBox.Show(this,
                                        "Wystąpił nieoczekiwany błąd podczas kopiowania !",
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                    else
                    {

                        MessageBox.Show(this,
                                        _infokomunikat,
                                        "Błąd",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }
                }
                else //komunikaty na poziomie informacji
                {
                    _dbTran.Commit();

                    this.Cursor = Cursors.Default;

                    // After a commit, a message is shown only if the call returned text.
                    if (!string.IsNullOrEmpty(_infokomunikat))
                    {
                        MessageBox.Show(this,
                                        _infokomunikat,
                                        "Info",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                    }

                    DataChenged = false;

                    // DialogResult becomes OK only on this commit path, so the caller can tell a
                    // completed copy from a cancel or an error.
                    this.DialogResult = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (Exception e2)
            {
                // If BeginTransaction itself threw, _dbTran is still null; the empty catch absorbs
                // that second exception so the original error is still reported.
                try
                {
                    _dbTran.Rollback();
                }
                catch
                {
                }

                this.Cursor = Cursors.Default;
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas kopiowania !\n[" + e2.Message + "]", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }


        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary> 
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_fin_dekret_def_copy_plan));
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_anuluj = new ZenriBex.RalberiaPanelButton();
            this.btn_ok = new ZenriBex.RalberiaPanelButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbl_plan = new System.Windows.Forms.Label();
            this.cmb_plan_get = new ZenriBex.RalberiaCombo();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_anuluj);
            this.glassPanel1.Controls.Add(this.btn_ok);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 181);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(507, 38);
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
            this.btn_ok.BackColor = System.Drawing.Color.White;
            this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
            this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_ok.ForeColor = System.Drawing.Color.Black;
            this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
            this.btn_ok.InnerBorderColor = System.Drawing.Color.Silver;
            this.btn_ok.Location = new System.Drawing.Point(382, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(120, 30);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.Text = "OK";
            this.btn_ok.TextDescription = null;
            this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label1.Location = new System.Drawing.Point(10, 79);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(486, 84);
            this.label1.TabIndex = 4;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(9, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(114, 14);
            this.label2.TabIndex = 5;
            this.label2.Text = "Plan kont docelowy";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 42);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 14);
            this.label3.TabIndex = 6;
            this.label3.Text = "Plan kont źródłowy";
            // 
            // lbl_plan
            // 
            this.lbl_plan.AutoSize = true;
            this.lbl_plan.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_plan.Location = new System.Drawing.Point(129, 11);
            this.lbl_plan.Name = "lbl_plan";
            this.lbl_plan.Size = new System.Drawing.Size(45, 19);
            this.lbl_plan.TabIndex = 7;
            this.lbl_plan.Text = "Plan";
            // 
            // cmb_plan_get
            // 
            this.cmb_plan_get.AktywnyMember = "";
            this.cmb_plan_get.CanWrite = false;
            this.cmb_plan_get.DisabledColor = System.Drawing.Color.Gray;
            this.cmb_plan_get.DisabledFont = System.Drawing.FontStyle.Regular;
            this.cmb_plan_get.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cmb_plan_get.FormattingEnabled = true;
            this.cmb_plan_get.Location = new System.Drawing.Point(125, 37);
            this.cmb_plan_get.Name = "cmb_plan_get";
            this.cmb_plan_get.Size = new System.Drawing.Size(377, 24);
            this.cmb_plan_get.TabIndex = 56;
            this.cmb_plan_get.WymaganyValue = null;
            // 
            // frm_fin_dekret_def_copy_plan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors1.AppColor;
            this.ClientSize = new System.Drawing.Size(507, 219);
            this.Controls.Add(this.cmb_plan_get);
            this.Controls.Add(this.lbl_plan);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.glassPanel1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_fin_dekret_def_copy_plan";
            this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Lista;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kopiowanie definicji dekretacji pomiędzy planami kont";
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
