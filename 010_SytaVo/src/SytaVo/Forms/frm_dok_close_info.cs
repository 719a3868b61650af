/*
 * Shows a modal dialog listing elements as rows of symbol and description, and can run a
 * per-element background task while the dialog is open. The static Show builds the form from a
 * list, sizes its columns and height, and attaches the task and a completion handler before
 * calling ShowDialog. When the form is first shown, OnShown walks the elements in order. For each
 * one it highlights the row, lays a marquee progress bar over its description cell and waits for
 * the task while pumping messages. Task errors are written into the element itself, and the
 * completion handler is raised last.
 */
using SytaVo.Controls;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    /// <summary>
    /// Generic over the row type so the task and its results work on the caller's own element
    /// objects; T must be a class implementing DokCloseInfoElement, whose CzyBlad and Opis are
    /// written during the run.
    /// </summary>
    public class frm_dok_close_info_ <T> : BaseForm
        where T : class, DokCloseInfoElement
    {
        private System.ComponentModel.IContainer components;
        private RalberiaGrid dtg_info;
        private GroupBox groupBox1;
        private DataGridViewTextBoxColumn dtg_info_czy_blad;
        private DataGridViewTextBoxColumn dtg_info_symbol;
        private DataGridViewTextBoxColumn dtg_info_opis;
        private Label label1;
        private RalberiaPanelButton btn_close;
        private ZenriBex.RalberiaPanel glassPanel1;

        /// <summary>
        /// Exports the grid, named after the window title, only when it is bound to a DataTable; a
        /// grid bound to a list falls back to the base export handler.
        /// </summary>
        public override EventHandler TopMenuExportItemClick
        {
            get
            {
                if (dtg_info.DataSource is DataTable)
                {
                    return (sender, e) => base.ExportGridToFile(this.dtg_info, this.Text);
                }

                return base.TopMenuExportItemClick;
            }
        }

        /// <summary>
        /// Exposes the bound source, so after the run a caller can read the elements with their
        /// updated error flags and descriptions.
        /// </summary>
        public object DataSource
        {
            get
            {
                return dtg_info.DataSource;
            }
        }

        public string SymbolColumnText
        {
            set
            {
                dtg_info_symbol.HeaderText = value;
            }
        }
        /// <summary>
        /// The form grows or shrinks by the change so the other columns keep their width: going
        /// from 120 to 200 widens the form by 80.
        /// </summary>
        public int SymbolColumnWidth
        {
            set
            {
                this.Width += value - dtg_info_symbol.Width;
                dtg_info_symbol.Width = value;
            }
        }
        public string OpisColumnText
        {
            set
            {
                dtg_info_opis.HeaderText = value;
            }
        }
        /// <summary>
        /// Same form adjustment as SymbolColumnWidth, applied to the description column.
        /// </summary>
        public int OpisColumnWidth
        {
            set
            {
                this.Width += value - dtg_info_opis.Width;
                dtg_info_opis.Width = value;
            }
        }

        public string Info
        {
            get
            {
                return label1.Text;
            }

            set
            {
                label1.Text = value;
            }
        }

        /// <summary>
        /// Delegate invoked once per element in OnShown; when null, no work is run and the rows are
        /// only shown.
        /// </summary>
        public frm_dok_close_info_backgound<T> BackgroundTask { get; set; }
        /// <summary>
        /// Raised at the end of OnShown, after every element's task has finished, or at once if
        /// there is no task.
        /// </summary>
        public EventHandler AllTaskCompleeted { get; set; }

        #region Constructor
        /// <summary>
        /// With AutoGenerateColumns off, only the three designer columns appear, each bound by its
        /// DataPropertyName. A null or empty info hides the label and gives its height to the grid
        /// by moving the grid up and lengthening it by the same amount.
        /// </summary>
        public frm_dok_close_info_(string text, object dt, string info)
        {
            InitializeComponent();
            this.dtg_info.AutoGenerateColumns = false;
            this.Text = text;
            this.dtg_info.DataSource = dt;
            if (string.IsNullOrEmpty(info))
            {
                dtg_info.Top -= label1.Height;
                dtg_info.Height += label1.Height;
                this.Height -= 10;
                label1.Visible = false;
            }
            else
            {
                label1.Text = info;
            }
        }
        #endregion

        /// <summary>
        /// Application.DoEvents lets the form finish painting before it is disabled. The form stays
        /// disabled during the run so clicks cannot reach it while the loop pumps messages, and the
        /// cursor shows waiting until the end.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            if (BackgroundTask != null)
            {
                this.Enabled = false;
                ProgressBar pb = new ProgressBar();
                pb.Visible = false;
                pb.MarqueeAnimationSpeed = 50;
                // Added to the grid's own controls so the cell rectangle, which is relative to the
                // grid, can be used directly as its location.
                this.dtg_info.Controls.Add(pb);
                Cursor = Cursors.WaitCursor;

                List<T> it = dtg_info.DataSource as List<T>;
                // Accepts a List<T>, a BindingSource wrapping one or a table of T rows; for any other source
                // it stays null and the foreach throws.
                if (it == null && dtg_info.DataSource is BindingSource)
                {
                    it = (dtg_info.DataSource as BindingSource).DataSource as List<T>;
                }
                // A table's rows (frm_dok_close_info.DokCloseInfoTable) are run in their order.
                if (it == null && dtg_info.DataSource is DataTable)
                {
                    it = (dtg_info.DataSource as DataTable).Rows.OfType<T>().ToList();
                }

                foreach (var item in it)
                {
                    var idx = it.IndexOf(item);
                    this.dtg_info.ClearSelection();
                    dtg_info.Rows[idx].Selected = true;
                    // Keeps the current row four rows from the top: for index 7 the first visible
                    // row becomes 4, and indexes 0 to 3 scroll to the top.
                    if (idx > 3)
                    {
                        this.dtg_info.FirstDisplayedScrollingRowIndex = idx - 3;
                    }
                    else
                    {
                        this.dtg_info.FirstDisplayedScrollingRowIndex = 0;
                    }
                    // Rectangle of the current row's description cell in grid coordinates; with
                    // cutOverflow true, only its visible part is returned.
                    var rct = this.dtg_info.GetCellDisplayRectangle(dtg_info_opis.Index, idx, true);
                    // Switching to Continuous and zeroing the value resets the bar before it goes
                    // back into marquee mode over the new cell.
                    pb.Style = ProgressBarStyle.Continuous;
                    pb.Value = 0;

                    pb.Style = ProgressBarStyle.Marquee;
                    pb.Location = rct.Location;
                    pb.Size = rct.Size;
                    pb.Visible = true;
                    Application.DoEvents();
                    try
                    {
                        // The task runs on a thread-pool thread via the delegate's BeginInvoke
                        // while this loop pumps messages so the marquee animates; EndInvoke
                        // rethrows any exception thrown by the task so the catch records it.
                        var ar = this.BackgroundTask.BeginInvoke(item, null, null);
                        while (!ar.IsCompleted)
                        {
                            Application.DoEvents();
                        }
                        this.BackgroundTask.EndInvoke(ar);
                    }
                    catch (Exception ex)
                    {
                        // A failing task does not stop the loop; the element is flagged as an
                        // error and its description is replaced with the message, prefixed by
                        // "Błąd: ".
                        item.CzyBlad = true;
                        item.Opis = "Błąd: " + ex.Message;
                    }
                    pb.Visible = false;
                    // Newlines become two spaces so the description fits on one grid line; an
                    // element with a null or empty Opis is left as it is.
                    if (!string.IsNullOrEmpty(item.Opis))
                    {
                        item.Opis = item.Opis.Replace(Environment.NewLine, "  ");
                    }
                }
                // The bar is created for each run and disposed here, and then the form is enabled
                // again.
                pb.Dispose();
                this.Enabled = true;
                Cursor = Cursors.Default;
            }

            if (AllTaskCompleeted != null)
            {
                AllTaskCompleeted(this, EventArgs.Empty);
            }
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// dt must not be null, since its Count is read. A width of -1 or 0, or a null text, keeps
        /// the designer's setting. The description column fills the remaining space, so for it only
        /// the form is widened. ShowDialog blocks until the user closes the dialog, and then the
        /// using block disposes the form.
        /// </summary>
        public static void Show(
            Form parent,
            string text,
            List<T> dt,
            string info,
            int col_symbol_width = -1,
            string col_symbol_text = null,
            int col_opis_width = -1,
            string col_opis_text = null,
            frm_dok_close_info_backgound<T> backgroundTask = null,
            EventHandler allTaskCompleeted = null
            )
        {
            using (frm_dok_close_info_<T> frm = new frm_dok_close_info_<T>(text, dt, info))
            {
                if (col_symbol_width != -1 || col_opis_width != -1)
                {
                    if (col_symbol_width > 0)
                    {
                        frm.Width += col_symbol_width - frm.dtg_info_symbol.Width;
                        frm.dtg_info_symbol.Width = col_symbol_width;
                    }
                    if (col_opis_width > 0)
                    {
                        frm.Width += col_opis_width - frm.dtg_info_opis.Width;
                    }
                }
                if (col_symbol_text != null)
                    frm.dtg_info_symbol.HeaderText = col_symbol_text;
                if (col_opis_text != null)
                    frm.dtg_info_opis.HeaderText = col_opis_text;

                // Fits up to 20 rows: the form grows by their total height minus the grid's
                // current height, so 15 rows of 20 px with a 173-px grid add 300 - 173 = 127 px.
                // Ten rows or fewer keep the designer size.
                if (dt.Count > 10)
                {
                    frm.Height += Math.Min(dt.Count, 20) * frm.dtg_info.RowTemplate.Height - frm.dtg_info.Height;
                }

                frm.BackgroundTask = backgroundTask;
                frm.AllTaskCompleeted = allTaskCompleeted;

                frm.ShowDialog(parent);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            VisualSettings.VisualColors visualColors1 = new VisualSettings.VisualColors();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dok_close_info));
            VisualSettings.VisualColors visualColors2 = new VisualSettings.VisualColors();
            this.dtg_info = new ZenriBex.RalberiaGrid();
            this.dtg_info_czy_blad = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_info_symbol = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_info_opis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.glassPanel1 = new ZenriBex.RalberiaPanel();
            this.btn_close = new ZenriBex.RalberiaPanelButton();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_info)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.glassPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtg_info
            // 
            this.dtg_info.AllowUserToAddRows = false;
            this.dtg_info.AllowUserToDeleteRows = false;
            this.dtg_info.AllowUserToResizeColumns = false;
            this.dtg_info.AllowUserToResizeRows = false;
            this.dtg_info.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            visualColors1.AppColor = System.Drawing.SystemColors.Control;
            visualColors1.GridFirstRow = System.Drawing.Color.Empty;
            visualColors1.GridSecondRow = System.Drawing.Color.Beige;
            visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.dtg_info.BackgroundColor = visualColors1.AppColor;
            this.dtg_info.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dtg_info.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dtg_info.ColumnHeadersHeight = 25;
            this.dtg_info.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dtg_info.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dtg_info_czy_blad,
            this.dtg_info_symbol,
            this.dtg_info_opis});
            this.dtg_info.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.dtg_info.Location = new System.Drawing.Point(5, 51);
            this.dtg_info.Name = "dtg_info";
            this.dtg_info.ReadOnly = true;
            this.dtg_info.RowHeadersVisible = false;
            this.dtg_info.RowHeadersWidth = 25;
            this.dtg_info.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dtg_info.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dtg_info.Size = new System.Drawing.Size(387, 173);
            this.dtg_info.TabIndex = 1;
            // 
            // dtg_info_czy_blad
            // 
            this.dtg_info_czy_blad.DataPropertyName = "czy_blad";
            this.dtg_info_czy_blad.HeaderText = "czy_blad";
            this.dtg_info_czy_blad.Name = "dtg_info_czy_blad";
            this.dtg_info_czy_blad.ReadOnly = true;
            this.dtg_info_czy_blad.Visible = false;
            // 
            // dtg_info_symbol
            // 
            this.dtg_info_symbol.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dtg_info_symbol.DataPropertyName = "symbol";
            this.dtg_info_symbol.HeaderText = "Symbol";
            this.dtg_info_symbol.Name = "dtg_info_symbol";
            this.dtg_info_symbol.ReadOnly = true;
            this.dtg_info_symbol.Width = 120;
            // 
            // dtg_info_opis
            // 
            this.dtg_info_opis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_info_opis.DataPropertyName = "opis";
            this.dtg_info_opis.HeaderText = "Opis";
            this.dtg_info_opis.Name = "dtg_info_opis";
            this.dtg_info_opis.ReadOnly = true;
            this.dtg_info_opis.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.dtg_info);
            this.groupBox1.Location = new System.Drawing.Point(4, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(5, 3, 5, 5);
            this.groupBox1.Size = new System.Drawing.Size(397, 229);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.Location = new System.Drawing.Point(8, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(384, 32);
            this.label1.TabIndex = 0;
            this.label1.Text = "info";
            // 
            // glassPanel1
            // 
            this.glassPanel1.Controls.Add(this.btn_close);
            this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.glassPanel1.Location = new System.Drawing.Point(0, 229);
            this.glassPanel1.Name = "glassPanel1";
            this.glassPanel1.Size = new System.Drawing.Size(406, 38);
            this.glassPanel1.TabIndex = 0;
            // 
            // btn_close
            // 
            this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_close.BackImageColor = System.Drawing.Color.LightGray;
            this.btn_close.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            this.btn_close.Image = ((System.Drawing.Image)(resources.GetObject("btn_close.Image")));
            this.btn_close.Location = new System.Drawing.Point(282, 4);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(120, 30);
            this.btn_close.TabIndex = 0;
            this.btn_close.Text = "Zamknij";
            this.btn_close.TextDescription = null;
            this.btn_close.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.CLOSE;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // frm_dok_close_info
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            visualColors2.AppColor = System.Drawing.SystemColors.Control;
            visualColors2.GridFirstRow = System.Drawing.Color.Empty;
            visualColors2.GridSecondRow = System.Drawing.Color.Beige;
            visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
            this.BackColor = visualColors2.AppColor;
            this.ClientSize = new System.Drawing.Size(406, 267);
            this.Controls.Add(this.glassPanel1);
            this.Controls.Add(this.groupBox1);
            this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_dok_close_info_";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "0";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.dtg_info)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.glassPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

    /// <summary>
    /// Plain element implementation whose Symbol and Opis start as empty strings, not null; the
    /// dialog's catch writes only CzyBlad and Opis, never Exception.
    /// </summary>
    public class DokCloseInfoElementBase : DokCloseInfoElement, Classes.IiD
    {
        public long ID { get; set; }
        public bool CzyBlad { get; set; }
        public string Symbol { get; set; } = "";
        public string Opis { get; set; } = "";
        public Exception Exception { get; set; }

        public DokCloseInfoElementBase() { }
    }
}
