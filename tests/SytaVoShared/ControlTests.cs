using System;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using global::SytaVo.Controls;
using Xunit;

namespace Tests.SytaVoShared
{
    public class ControlTests
    {
        // A click on a read-only check box leaves its value and raises no CheckedChanged.
        [Fact]
        public void BiznesCheckBox_ReadOnlyClickChangesNothing()
        {
            var chb = new BiznesCheckBox { ReadOnly = true };
            int zmiany = 0;
            chb.CheckedChanged += (s, e) => zmiany++;

            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(chb, new object[] { EventArgs.Empty });

            Assert.False(chb.Checked);
            Assert.Equal(0, zmiany);
        }

        // A read-only field (a record loaded into a read-only form) takes the number and the
        // null that the code assigns to it.
        [Fact]
        public void NumericUpDownNullable_ReadOnlyTakesAssignedValue()
        {
            using (var form = new Form())
            {
                var num = new NumericUpDownNullable { ReadOnly = true };
                form.Controls.Add(num);
                form.Show();
                // Laid out as on a form: the field's text box is known after its first resize.
                num.Width = 150;

                num.Value = 5m;
                Assert.Equal(5m, num.Value);

                num.Value = null;
                Assert.Null(num.Value);
            }
        }

        // Typed [ and * are matched as plain characters, in word and in prefix mode.
        [Fact]
        public void GridFiltrTextBox_TypedBracketAndAsteriskMatchLiterally()
        {
            var t = new DataTable();
            t.Columns.Add("nazwa", typeof(string));
            t.Rows.Add("a[1*b");
            t.Rows.Add("a1b");

            var txt = new GridFiltrTextBox { DataColumn = "nazwa" };
            txt.Text = "[1";
            Assert.Equal(1, new DataView(t) { RowFilter = txt.Filter }.Count);
            txt.Typ = GridFiltrTextBox.FiltrTyp.TXTBegin;
            txt.Text = "a[1*b";
            Assert.Equal(1, new DataView(t) { RowFilter = txt.Filter }.Count);
        }

        // A typed [ is matched as a plain character.
        [Fact]
        public void GridFiltrComboBox_TypedBracketMatchesLiterally()
        {
            var t = new DataTable();
            t.Columns.Add("nazwa", typeof(string));
            t.Rows.Add("a[1*b");
            t.Rows.Add("a1b");

            var cmb = new GridFiltrComboBox { DataColumn = "nazwa" };
            cmb.Text = "[1";
            typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cmb, new object[] { EventArgs.Empty });
            Assert.Equal(1, new DataView(t) { RowFilter = cmb.Filter }.Count);
        }

        // A filter row lower than the combo's smallest font leaves the combo at its smallest font.
        [Fact]
        public void GridFiltrComboBox_LowRectangleKeepsAPositiveFont()
        {
            var cmb = new GridFiltrComboBox { DataColumn = "nazwa" };
            cmb.SetDisplayRectangle(new System.Drawing.Rectangle(0, 0, 100, 1));
            Assert.True(cmb.Font.Size > 0);
        }

        // A combo whose column is not set yet (this one and the ZenriBex one) names itself and
        // takes typed text.
        [Fact]
        public void GridFiltrComboBox_NoColumnYetTakesToStringAndTyping()
        {
            var onTextUpdate = typeof(ComboBox).GetMethod("OnTextUpdate", BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (ComboBox cmb in new ComboBox[] { new GridFiltrComboBox(), new global::ZenriBex.GridFiltr.GridFiltrComboBox() })
            {
                Assert.StartsWith("[]: ", cmb.ToString());
                cmb.Text = "a";
                onTextUpdate.Invoke(cmb, new object[] { EventArgs.Empty });
            }
        }

        // The list's own condition (with an OR) and a column filter must both hold.
        [Fact]
        public void GridFiltrPanel_CustomFilterWithOrIsKeptWhole()
        {
            var t = new DataTable();
            t.Columns.Add("nazwa", typeof(string));
            t.Columns.Add("ilosc", typeof(int));
            t.Rows.Add("a", 1);
            t.Rows.Add("b", 2);
            t.Rows.Add("c", 1);
            var grid = new DataGridView { AutoGenerateColumns = false };
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "nazwa", DataPropertyName = "nazwa" });
            var bs = new BindingSource(t, null);
            grid.DataSource = bs;
            using (var form = new Form())
            {
                var panel = new GridFiltrPanel();
                form.Controls.Add(grid);
                form.Controls.Add(panel);
                panel.DataGridView = grid;
                panel.GenerateFilters(true);

                panel.CustomFilterString = "ilosc=1 OR ilosc=2";
                ((GridFiltrTextBox)panel.GetFilterForColumn(grid.Columns[0])).Text = "b";

                Assert.Equal(1, bs.Count);
            }
        }
    }
}
