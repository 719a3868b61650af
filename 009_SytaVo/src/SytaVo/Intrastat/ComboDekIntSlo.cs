/*
 * A combo box for picking DekIntSlo entries, which shows each entry's Kod as its text. Setting
 * SelectedKod loads the whole list from SQL and selects the entry whose code matches. The
 * selection form opens as an MDI child and disables the host form until it closes. An OK result
 * then becomes the selected item.
 */
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Intrastat
{
	public class ComboDekIntSlo : ComboFormSelectorClassBase<DekIntSlo>
	{
        [System.ComponentModel.DefaultValue(null)]
        public bool? CzyPrzyczepa { get; set; }
     
        [System.ComponentModel.DefaultValue("")]
        public string SelectedKod
        {
            get
            {
                // With nothing selected the getter returns an empty string, which matches the
                // DefaultValue.
                if(_selectedItem == null)
                    return "";
                return _selectedItem.Kod;
            }
            set
            {
				DekIntSlo slo = null;
				// A null value or a missing connection leaves slo null, so assigning it clears the
				// selection.
				if (value != null && App.SQLConnection != null)
				{
					// The loop never breaks, so when codes repeat, the last matching entry wins.
					foreach(DekIntSlo s in DekIntSlo.Parse(SQL.DekIntSlo.pDekIntSlo_lst(App.SQLConnection, null, 0)))
					{
                        if (s.Kod == value)
                            slo = s;
					}
				}
                SelectedItem = slo;
			}
		}

        protected override Form ShowWyborForm(string filtr)
        {
            frm_dekint_slownikCN_select okno_wybor = new frm_dekint_slownikCN_select();
            okno_wybor.SelectedItem = _selectedItem;
            // The reference is replaced by what ShowMdiChildForm returns, and the form is placed
            // at the control's top-left screen point.
            okno_wybor = App.OknoGlowne.ShowMdiChildForm(okno_wybor, PointToScreen(System.Drawing.Point.Empty));

            okno_wybor.FormClosed += (sender, e) =>
            {
                // Closing the form in any way re-enables the host form that was disabled after
                // Show below.
                DroppedDown = false;
                FindForm().Enabled = true;
                if (!IsDisposed && okno_wybor != null && okno_wybor.DialogResult == System.Windows.Forms.DialogResult.OK && okno_wybor.SelectedItem != null)
                {
                    SetItem(okno_wybor.SelectedItem);                   
                }
            };
            okno_wybor.Show();
            okno_wybor.Activate();
            // Disabling the host form stops it being used while the selector is open; the
            // FormClosed handler undoes this.
            FindForm().Enabled = false;
            return okno_wybor;
        }

        protected override string GetItemText(DekIntSlo obiekt)
        {
            return obiekt.Kod;
        }

        protected override DekIntSlo GetItemById(long id)
        {
            // Indexing [0] throws if the procedure returns no row for this id.
            return DekIntSlo.Parse(SQL.DekIntSlo.pDekIntSlo_lst(App.SQLConnection, null, id))[0];
        }
    }
}
