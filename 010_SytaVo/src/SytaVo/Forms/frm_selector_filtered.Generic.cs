/*
 * Adds a filter panel above the selector's grid and fills its first text filter with a default
 * value when the form loads. After each data binding it clears the grid's selection, and on load
 * it leaves an existing selection alone. The panel is bound to the base grid in
 * InitializeComponent, and the constructor moves the grid down beneath it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.Classes;
using System.ComponentModel;

namespace SytaVo.Forms
{
    public class frm_selector_filtered<T> : frm_selector<T> where T : IiD
    {
        protected GridFiltrPanel dtg_lista_filtr;

        /// <summary>
        /// Reading returns the live text of the first text-box filter, or an empty string if there
        /// is none; writing only stores the value, which OnLoad then puts into that filter.
        /// </summary>
        public string DefaultFilterText
        {
            get
            {
                foreach (IGridFiltrControl filtr in dtg_lista_filtr.Filters)
                {
                    if (filtr is GridFiltrTextBox)
                    {
                        var txt = (GridFiltrTextBox)filtr;
                        return txt.Text;
                    }
                }
                return "";
            }
            set
            {
                _default_ = value;
            }
        }
        private string _default_ = "";

        /// <summary>
        /// The attribute only tells the designer which value is the default; it does not set the
        /// height.
        /// </summary>
        [DefaultValue(22)]
        public int ItemsHeight
        {
            get { return dtg_lista.RowTemplate.Height; }
            set { dtg_lista.RowTemplate.Height = value; }
        }

        public frm_selector_filtered()
        {
            InitializeComponent();

            dtg_lista.ColumnHeadersVisible = true;
            // The grid moves down by the filter height less 3 px and loses the same height, so its
            // bottom stays put; with the 21-px panel that is 18 px.
            dtg_lista.Top += dtg_lista_filtr.Height-3;
            dtg_lista.Height -= dtg_lista_filtr.Height-3;
            dtg_lista.DataBindingComplete += dtg_lista_DataBindingComplete;

            this.Width = 600;
        }

        void dtg_lista_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            dtg_lista.ClearSelection();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // The first filter gets focus, with the caret at the end when it is a text box; the
            // default text then replaces the contents of the first text-box filter.
            if (dtg_lista_filtr.Filters.Count > 0)
            {
                (dtg_lista_filtr.Filters[0] as Control).Select();
                if (dtg_lista_filtr.Filters[0] is GridFiltrTextBox) (dtg_lista_filtr.Filters[0] as GridFiltrTextBox).SelectionStart = (dtg_lista_filtr.Filters[0] as GridFiltrTextBox).TextLength;

                foreach (IGridFiltrControl filtr in dtg_lista_filtr.Filters)
                {
                    if (filtr is GridFiltrTextBox)
                    {
                        var txt = (GridFiltrTextBox)filtr;
                        txt.Clear();
                        txt.AppendText(_default_);
                        break;
                    }
                }
            }

            // The selection is cleared only when the base's _selectedItems is empty, so it is left
            // alone when items are already selected.
            if (_selectedItems.Count < 1) dtg_lista.ClearSelection();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dtg_lista_filtr = new SytaVo.Controls.GridFiltrPanel();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dtg_lista_filtr);
            this.panel1.Size = new System.Drawing.Size(227, 204);
            this.panel1.Controls.SetChildIndex(this.panel_btn, 0);
            this.panel1.Controls.SetChildIndex(this.dtg_lista_filtr, 0);
            // 
            // panel_btn
            // 
            this.panel_btn.Location = new System.Drawing.Point(0, 165);
            // 
            // dtg_lista_filtr
            // 
            this.dtg_lista_filtr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dtg_lista_filtr.CustomFilterString = null;
            this.dtg_lista_filtr.DataGridView = this.dtg_lista;
            this.dtg_lista_filtr.Location = new System.Drawing.Point(3, 4);
            this.dtg_lista_filtr.Name = "dtg_lista_filtr";
            this.dtg_lista_filtr.Size = new System.Drawing.Size(219, 21);
            this.dtg_lista_filtr.TabIndex = 54;
            // 
            // frm_AppCombo_select
            // 
            this.AutoHeight = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(227, 204);
            this.Name = "frm_AppCombo_select";
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
