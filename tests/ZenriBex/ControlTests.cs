/*
 * Exercises ZenriBex controls built in code, with no message loop: the panel button's caption by
 * type, a menu group's drop-down, the combo's inactive items and required-value colour, the filter
 * panel on a bound grid, and the checked combo's selection. Each test reads properties right after
 * setting others, so each setter must apply its effect at once.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using ZenriBex.GridFiltr;
using Xunit;

namespace Tests.ZenriBex
{
    public class ControlTests
    {
        [Fact]
        public void PanelButton_TypeGivesCaption()
        {
            // Zapisz and akceptuj overwrite whatever Text holds; switching to Undefinied keeps the
            // Text that was set last.
            var b = new RalberiaPanelButton { Text = "x", Typ = RalberiaPanelButton.PanelButtonType.Zapisz };
            Assert.Equal("Zapisz", b.Text);
            b.Typ = RalberiaPanelButton.PanelButtonType.akceptuj;
            Assert.Equal("OK", b.Text);
            b.Text = "Pobierz";
            b.Typ = RalberiaPanelButton.PanelButtonType.Undefinied;
            Assert.Equal("Pobierz", b.Text);
        }

        [Fact]
        public void Menu_DroppingGroupDownFoldsTheOthers()
        {
            var menu = new RalberiaMenu();
            var a = new RalberiaMenuItem { Size = new System.Drawing.Size(200, 40) };
            var b = new RalberiaMenuItem { Size = new System.Drawing.Size(200, 40) };
            a.MenuItems.Add(new RalberiaMenuItemI { Height = 20, Margin = new Padding(40, 1, 1, 1) });
            menu.MenuItems.Add(a);
            menu.MenuItems.Add(b);
            MenuItemDropDownEventArgs raised = null;
            menu.ItemDropDown += (s, e) => raised = e;

            a.Selected = true;
            Assert.True(menu.Rozwiniety(a));
            // 62 matches 40 for the item, 20 for its one child and 1 + 1 for the child's top and
            // bottom margins.
            Assert.Equal(62, a.Height);
            Assert.Same(a, raised.Item);
            // Selecting the second group folds the first back to its own 40 px and makes
            // Rozwiniety false for it.
            b.Selected = true;
            Assert.False(menu.Rozwiniety(a));
            Assert.Equal(40, a.Height);
        }

        [Fact]
        public void Combo_ItemsInactiveByAktywnyMember_AndRequiredValueColour()
        {
            var t = new DataTable();
            t.Columns.Add("id", typeof(long));
            t.Columns.Add("aktywny", typeof(bool));
            t.Rows.Add(0L, true);
            t.Rows.Add(1L, false);
            // With id 0 chosen, the base ComboBox colour becomes WymaganyColor. Any other value
            // shows the combo's BackColor, and ReadOnly shows SystemColors.Control instead.
            var cmb = new RalberiaCombo { AktywnyMember = "aktywny", ValueMember = "id", WymaganyValue = 0L };
            var form = new Form();
            form.Controls.Add(cmb);
            // The combo sits on a created form before binding, so it has a binding context and
            // Items is filled as soon as DataSource is set.
            form.CreateControl();
            cmb.DataSource = t;

            Assert.True(cmb.IsItemActive(cmb.Items[0]));
            Assert.False(cmb.IsItemActive(cmb.Items[1]));
            cmb.SelectedValue = 0L;
            Assert.Equal(cmb.WymaganyColor, ((ComboBox)cmb).BackColor);
            cmb.SelectedValue = 1L;
            Assert.Equal(cmb.BackColor, ((ComboBox)cmb).BackColor);
            cmb.ReadOnly = true;
            Assert.Equal(System.Drawing.SystemColors.Control, ((ComboBox)cmb).BackColor);
        }

        [Fact]
        public void FiltrPanel_FiltersGridByColumnFilters()
        {
            var t = new DataTable();
            t.Columns.Add("nazwa", typeof(string));
            t.Columns.Add("czy", typeof(bool));
            t.Rows.Add("ala ma", true);
            t.Rows.Add("kot", false);
            var grid = new DataGridView { AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "nazwa", DataPropertyName = "nazwa" });
            grid.Columns.Add(new DataGridViewCheckBoxColumn { Name = "czy", DataPropertyName = "czy" });
            var bs = new BindingSource(t, null);
            grid.DataSource = bs;
            var panel = new GridFiltrPanel();
            var form = new Form();
            form.Controls.Add(grid);
            form.Controls.Add(panel);
            panel.DataGridView = grid;
            panel.GenerateFilters(true);

            ((GridFiltrTextBox)panel.GetFilterForColumn(grid.Columns[0])).Text = "ma a";
            Assert.Equal(1, bs.Count);
            var chb = (GridFiltrCheckBox)panel.GetFilterForColumn(grid.Columns[1]);
            chb.CheckState = CheckState.Unchecked;
            // Unchecked keeps only rows with czy false, and "kot" is already removed by the text
            // filter, so none remain; Indeterminate drops the check condition again.
            Assert.Equal(0, bs.Count);
            chb.CheckState = CheckState.Indeterminate;
            Assert.Equal(1, bs.Count);
        }

        [Fact]
        public void CheckedComboBox_SelectedValuesAreTheCheckedItems()
        {
            var cmb = new CheckedComboBox();
            cmb.Items.Add("a");
            cmb.Items.Add("b");
            cmb.Items.Add("c");
            // Items are checked in the order 2 then 0, yet SelectedValues lists them in item order
            // and Text joins them with ", ".
            cmb.SetItemChecked(2, true);
            cmb.SetItemChecked(0, true);

            Assert.Equal(new object[] { "a", "c" }, cmb.SelectedValues);
            Assert.Equal("a, c", cmb.Text);
        }
    }
}
