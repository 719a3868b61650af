/*
 * Form listing the files attached to one record, given by document type and record id, in an
 * ObiektPlikList control. Refresh, add, edit and delete actions are overridden event-handler
 * properties that delegate to the list; edit and delete fall back to the base handlers when
 * nothing is selected. Selection changes update the name and description labels and notify the top
 * menu. A right-click on a file builds a context menu with open, save-as and copy actions.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.Controls;
using SytaVo.Pliki;
using miroTra.Classes;

namespace SytaVo.Pliki
{
    public class frm_plik_lista : SytaVo.Controls.BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lbl_nazwa;
        private System.Windows.Forms.Label lbl_opis;
        private SytaVo.Controls.ObiektPlikList flp_pliki;

        public override EventHandler RefreshItemClick
        {
            get
            {
                return (new System.EventHandler(delegate(object sender, EventArgs e)
                {
                    flp_pliki.LoadData();
                }));
            }
        }

        public override EventHandler AddItemClick
        {
            get
            {
                return (new System.EventHandler(delegate(object sender, EventArgs e)
                {
                    // Passes id 0, the value frm_plik_edit uses for a new file.
                    flp_pliki.EditPlik(0);
                }));
            }
        }

        public override EventHandler EditItemClick
        {
            get
            {
                // Evaluated on every read, so the handler returned depends on the selection at
                // that moment; the selected id is read again when the handler runs.
                if (flp_pliki.SelectedObiektPlik != null)
                {
                    return (new System.EventHandler(delegate(object sender, EventArgs e)
                    {
                        flp_pliki.EditPlik(this.flp_pliki.SelectedObiektPlik.ObiektPlik.Plik_id);
                    }));
                }
                return base.EditItemClick;
            }
        }

        public override EventHandler DellItemClick
        {
            get
            {
                if (flp_pliki.SelectedObiektPlik != null)
                {
                    return (new System.EventHandler(delegate(object sender, EventArgs e)
                    {
                        flp_pliki.DellPlik(this.flp_pliki.SelectedObiektPlik.ObiektPlik);
                    }));
                }
                return base.DellItemClick;
            }
        }

        /// <summary>
        /// The list needs both values before OnShown calls LoadData.
        /// </summary>
        public frm_plik_lista(Obiekt doktyp, long dane_id)
        {
            InitializeComponent();
            flp_pliki.Dane_id = dane_id;
            flp_pliki.Doktyp = doktyp;
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Application.DoEvents();
            flp_pliki.LoadData();
        }    

        /// <summary>
        /// Handles right-clicks on the list's own area with the form's standard menu; clicks on a
        /// file go to flp_pliki_ButtonMouseUp.
        /// </summary>
        private void flp_pliki_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                this.ShowContextMenu(this.flp_pliki, e.Location);
            }
        }

        private void flp_pliki_SelectionChanged(object sender, EventArgs e)
        {
            if (this.flp_pliki.SelectedObiektPlik != null)
            {
                this.lbl_nazwa.Text = this.flp_pliki.SelectedObiektPlik.ObiektPlik.Nazwa;
                this.lbl_opis.Text = this.flp_pliki.SelectedObiektPlik.ObiektPlik.Opis;

            }
            else
            {
                this.lbl_nazwa.Text = "";
                this.lbl_opis.Text = "";
            }

            // Raised on every change because EditItemClick and DellItemClick return different
            // handlers with and without a selection.
            this.OnTopMenuItemsChanged();
        }

        private void flp_pliki_ButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && e.Clicks == 1)
            {
                // Starts from the form's standard menu; a separator is added only if it already
                // has items, and the file actions act on whatever is selected when clicked.
                ContextMenuStrip c = this.PrepareContextMenu();
                if (this.flp_pliki.SelectedObiektPlik != null)
                {
                    if (c.Items.Count > 0)
                    {
                        c.Items.Add(new ToolStripSeparator());
                    }
                    c.Items.Add("Otwórz", null, new EventHandler(delegate(object ss, EventArgs ee)
                    {
                        this.flp_pliki.SelectedObiektPlik.Open();
                    }));
                    c.Items.Add("Zapisz jako", null, new EventHandler(delegate(object ss, EventArgs ee)
                    {
                        this.flp_pliki.SelectedObiektPlik.SaveAs();
                    }));
                    c.Items.Add("Kopuj do schowka", null, new EventHandler(delegate(object ss, EventArgs ee)
                    {
                        this.flp_pliki.SelectedObiektPlik.CopyToClipboard();
                    }));

                }

                c.Show(this.flp_pliki, e.Location);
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

        /// <summary>
        /// The labels under the list start empty and are filled by flp_pliki_SelectionChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_nazwa = new System.Windows.Forms.Label();
            this.lbl_opis = new System.Windows.Forms.Label();
            this.flp_pliki = new SytaVo.Controls.ObiektPlikList();
            this.SuspendLayout();
            // 
            // lbl_nazwa
            // 
            this.lbl_nazwa.AutoSize = true;
            this.lbl_nazwa.Location = new System.Drawing.Point(12, 217);
            this.lbl_nazwa.Name = "lbl_nazwa";
            this.lbl_nazwa.Size = new System.Drawing.Size(0, 13);
            this.lbl_nazwa.TabIndex = 1;
            // 
            // lbl_opis
            // 
            this.lbl_opis.AutoSize = true;
            this.lbl_opis.Location = new System.Drawing.Point(12, 231);
            this.lbl_opis.Name = "lbl_opis";
            this.lbl_opis.Size = new System.Drawing.Size(0, 13);
            this.lbl_opis.TabIndex = 2;
            // 
            // flp_pliki
            // 
            this.flp_pliki.AutoScroll = true;
            this.flp_pliki.Dane_id = 0;
            this.flp_pliki.Doktyp = default(SytaVo.SQL.Obiekt);
            this.flp_pliki.Location = new System.Drawing.Point(3, 3);
            this.flp_pliki.Name = "flp_pliki";
            this.flp_pliki.SelectedObiektPlik = null;
            this.flp_pliki.Size = new System.Drawing.Size(336, 211);
            this.flp_pliki.TabIndex = 0;
            this.flp_pliki.SelectionChanged += new System.EventHandler(this.flp_pliki_SelectionChanged);
            this.flp_pliki.ButtonMouseUp += new System.Windows.Forms.MouseEventHandler(this.flp_pliki_ButtonMouseUp);
            this.flp_pliki.MouseClick += new System.Windows.Forms.MouseEventHandler(this.flp_pliki_MouseClick);
            // 
            // frm_plik_lista
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 253);
            this.Controls.Add(this.lbl_opis);
            this.Controls.Add(this.lbl_nazwa);
            this.Controls.Add(this.flp_pliki);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_plik_lista";
            this.ShowIcon = false;
            this.Text = "Lista plików";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
