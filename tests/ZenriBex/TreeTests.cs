/*
 * Tests three tree controls that are bound to a small table whose rows point to their parent
 * through a parent-id column. The first is a grid that builds nodes and opens folded branches when
 * a value is selected, the second is a tree view bound by member names, and the third is a grid
 * bound through a BindingSource. Each test builds its own table with Table(), so rows added in one
 * test never reach another.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using Xunit;

namespace Tests.ZenriBex
{
    public class TreeTests
    {
        /// <summary>
        /// Gives a chain 1 → 2 → 3, where the null parent of row 1 makes it the root and row 2 is
        /// the only inactive row, which the tests check through its colour.
        /// </summary>
        static DataTable Table()
        {
            var t = new DataTable();
            t.Columns.Add("id", typeof(long));
            t.Columns.Add("id_nad", typeof(long));
            t.Columns.Add("nazwa", typeof(string));
            t.Columns.Add("aktywny", typeof(bool));
            // A child listed before its parent still goes under it.
            t.Rows.Add(3L, 2L, "wnuk", true);
            t.Rows.Add(1L, DBNull.Value, "korzeń", true);
            t.Rows.Add(2L, 1L, "dziecko", false);
            return t;
        }

        [Fact]
        public void TreeGridView_BuildsTreeFromTable_AndSelectsThroughFoldedBranches()
        {
            var grid = new TreeGridView { AllowUserToAddRows = false };
            grid.Columns.Add(new TreeGridColumn { DataPropertyName = "nazwa", DataPropertyNameForId = "id",
                DataPropertyNameForParentId = "id_nad", DataPropertyNameForAktywny = "aktywny" });
            var form = new Form();
            form.Controls.Add(grid);
            form.CreateControl();
            var t = Table();
            grid.DataSource = t;

            // With the root folded, it is both the only top-level node and the only visible row.
            Assert.Single(grid.Nodes);
            Assert.Equal(1, grid.Rows.Count);
            // FindNode searches from the given node collection, here the whole tree, and finds
            // node 3 under parent 2 even though row 3 came first in the table.
            TreeGridNode wnuk = grid.FindNode(grid.Nodes, 3L);
            Assert.Equal(2L, wnuk.Parent.Id);

            // Selecting 3 opens its folded ancestors 1 and 2, so all three rows show and the
            // current row is the grandchild.
            grid.SelectedValue = 3L;
            Assert.Equal(3, grid.Rows.Count);
            Assert.Equal("wnuk", grid.CurrentRow.Cells[0].Value);
            // Row index 1 is the inactive "dziecko", which is drawn gray.
            Assert.Equal(System.Drawing.Color.Gray, grid.GetNodeForRow(1).DefaultCellStyle.ForeColor);

            // A row added to the table shows in the tree, keeping the open branches.
            t.Rows.Add(4L, 1L, "nowy", true);
            // The new child of 1 adds one visible row (3 → 4), and the selection stays at 3.
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(3L, grid.SelectedValue);
            // Folding the root hides all of its descendants, which leaves one row.
            grid.GetNodeForRow(0).Collapse();
            Assert.Equal(1, grid.Rows.Count);
        }

        [Fact]
        public void RalberiaTreeView_RowAddedToTable_CanBeSelected()
        {
            var tree = new RalberiaTreeView();
            var t = Table();
            tree.DataSource = t;
            tree.ParentMember = "id_nad";
            tree.ValueMember = "id";
            tree.DisplayMember = "nazwa";
            tree.ActivMember = "aktywny";

            // Although the members are set after DataSource, the tree is already built, with one
            // root whose first child is the inactive row drawn in DisabledColor.
            Assert.Single(tree.Nodes);
            Assert.Equal("dziecko", tree.Nodes[0].Nodes[0].Text);
            Assert.Equal(tree.DisabledColor, tree.Nodes[0].Nodes[0].ForeColor);

            t.Rows.Add(5L, 2L, "nowy", true);
            // Row 5 was added after binding, yet selecting it finds a node under parent 2.
            tree.SelectedValue = 5L;
            Assert.Equal("nowy", tree.SelectedNode.Text);
            Assert.Equal(2L, tree.GetItemMember(tree.SelectedNode.Parent.Tag, "id"));
            // A value that is in no row leaves nothing selected, so SelectedValue reads null.
            tree.SelectedValue = 99L;
            Assert.Null(tree.SelectedValue);
        }

        [Fact]
        public void TreeGridViewV2_BuildsTreeFromBindingSource()
        {
            var grid = new TreeGridViewV2();
            grid.Columns.Add(new TreeGridColumn { DataPropertyName = "nazwa", DataPropertyNameForId = "id", DataPropertyNameForParentId = "id_nad" });
            var t = Table();
            // Removing index 0 drops the grandchild (id 3), which leaves the root and its child.
            t.Rows.RemoveAt(0);
            grid.DataSource = new BindingSource(t, null);

            Assert.Single(grid.Nodes);
            // Binding alone selects the first node's value, without any call to set it.
            Assert.Equal(1L, grid.SelectedValue);
            Assert.Equal("dziecko", grid.GetItemMember(grid.Nodes[0].Nodes[0].DataBoundItem, "nazwa"));
            Assert.Equal("korzeń", grid.Rows[0].Cells[0].Value);
        }
    }
}
