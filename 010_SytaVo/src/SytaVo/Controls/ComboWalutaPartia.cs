/*
 * Drop-down of WalutaPartiaItem records: each opening builds a new selection form filtered by the
 * DokBan_id, Bank_id, Waluta_id and Data properties, shows it at the control's top-left screen
 * point and disables the owning form. The close handler re-enables the owner and, on OK with a row
 * picked, stores it through SetItem; lookups by ID query the database with the same four filters.
 */
using SytaVo.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace SytaVo.Controls
{
    public class ComboWalutaPartia : ComboFormSelectorClassBase<WalutaPartiaItem>
    {
        /// <summary>
        /// These four values filter both the selection form and GetItemById, so they must be set
        /// before a value is chosen or looked up.
        /// </summary>
        [DefaultValue(0L)]
        public Int64 DokBan_id
        {
            get;
            set;
        }

        [DefaultValue(0L)]
        public Int64 Bank_id
        {
            get;
            set;
        }

        [DefaultValue(0L)]
        public Int64 Waluta_id
        {
            get;
            set;
        }

        [DefaultValue("01/01/2000")]
        public DateTime Data
        {
            get;
            set;
        }
        
        protected override Form ShowWyborForm(string filtr)
        {
            frm_waluta_partia_select okno_wybor = new frm_waluta_partia_select();
            okno_wybor.DokBan_id = DokBan_id;
            okno_wybor.Bank_id = Bank_id;
            okno_wybor.Waluta_id = Waluta_id;
            okno_wybor.Data = Data;
            okno_wybor.SelectedItem = _selectedItem;
            okno_wybor = App.OknoGlowne.ShowMdiChildForm(okno_wybor, PointToScreen(new Point()));
            okno_wybor.FormClosed += (sender, e) =>
                {
                    DroppedDown = false;
                    FindForm().Enabled = true;
                    // Only OK with a row selected changes the value; any other close leaves the
                    // current item as it was.
                    if (!IsDisposed && okno_wybor != null && okno_wybor.DialogResult == DialogResult.OK)
                    {
                        if (okno_wybor.SelectedItem != null)
                            SetItem(okno_wybor.SelectedItem);
                    }
                };
            okno_wybor.Show();
            okno_wybor.Activate();
            FindForm().Enabled = false;
            return okno_wybor;
        }

        override protected string GetItemText(WalutaPartiaItem obiekt)
        {
            // The item's Nazwa is what the box displays.
            return obiekt.Nazwa;
        }

        override protected WalutaPartiaItem GetItemById(Int64 id)
        {
            // Each lookup runs the query again with the current filters and scans for a matching
            // Partia_id; no match yields null, so an ID outside the filtered set selects nothing.
            IEnumerable<WalutaPartiaItem> lista = WalutaPartiaItem.Parse(SytaVo.SQL.WalutaPartia.pWalutaPartiaGetBlk(App.SQLConnection, null, DokBan_id, Bank_id, Waluta_id, Data));
            foreach (var item in lista)
            {
                if (item.Partia_id == id)
                    return item;
                
            }

            return null;
        }
    }
}
