/*
 * Shows a grid of goods with an editable quantity column and returns the list to the caller when
 * confirmed. The constructor copies the caller's entries into LTowar and binds the grid to it.
 * Changes of grid selection and the first showing of the form both refresh the top menu through
 * OnTopMenuItemsChanged. While a quantity cell is being edited, its editor gets a key filter. The
 * OK button raises OkClicked so that a subscriber can stop the form from closing.
 */
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.SQL;
using ZenriBex;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SytaVo.Towary
{
    public partial class frm_towar_ilosc : BaseForm
    {
        public class TowarIloscDane
        {
            public long Towar_id { get; set; }
            public string Nazwa { get; set; }
            public decimal Ilosc { get; set; }
        }

        /// <summary>
        /// This is a new list, but it holds the same TowarIloscDane objects the caller passed in,
        /// not copies of them.
        /// </summary>
        public List<TowarIloscDane> LTowar { get; private set; } = new List<TowarIloscDane>();
        public frm_towar_ilosc(List<TowarIloscDane> lTowar)
        {
            InitializeComponent();
            dtg_lista.AutoGenerateColumns = false;

            LTowar.AddRange(lTowar);
            dtg_lista.DataSource = LTowar;                        
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // Pending window messages are processed before the menu refresh runs.
            Application.DoEvents();
            OnTopMenuItemsChanged();
        }

        private void dtg_lista_SelectionChanged(object sender, EventArgs e)
        {
            OnTopMenuItemsChanged();
        }

        /// <summary>
        /// Odnotowuje, że dana kontrolka jest w trakcie edycji na siatce i przygotowuje ją do obsługi odpowiedniego zdarzenia.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dtg_lista_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses one editing control across cells. Detaching the handler first stops
            // duplicates from piling up, and it leaves every column other than quantity without
            // the key filter.
            e.Control.KeyPress -= new KeyPressEventHandler(Control_KeyPress);

            if (dtg_lista.CurrentCell.ColumnIndex == dtg_lista_ilosc.Index)        //Desired Column
            {
                e.Control.KeyPress += new KeyPressEventHandler(Control_KeyPress);
            }
        }

        /// <summary>
        /// Obsłużenie zdarzenia w kontrolce edycji ilości.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Control_KeyPress(object sender, KeyPressEventArgs e)
        {
            Kwota.key_press(sender, e, 3);
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // With no subscriber, the form closes with OK straight away. If a subscriber sets
            // Cancel, the form stays open and DialogResult is left unchanged.
            if (OkClicked != null)
            {
                var cc = new CancelEventArgs();
                OkClicked(this, cc);
                if (cc.Cancel)
                {
                    return;
                }
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        public event CancelEventHandler OkClicked;
    }
}
