using System.ComponentModel;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Column of a TreeGridView that shows the tree: its cells are indented by the node's level
    /// and carry the expand sign. Its members name the data members that build the tree.
    /// </summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        /// <summary>
        /// Data member holding the row's id.
        /// </summary>
        [Category("Data"), DefaultValue((string)null)]
        public string DataPropertyNameForId { get; set; }

        /// <summary>
        /// Data member holding the parent row's id; null or DBNull for top-level rows.
        /// </summary>
        [Category("Data"), DefaultValue((string)null)]
        public string DataPropertyNameForParentId { get; set; }

        /// <summary>
        /// Data member telling whether the row is active; inactive rows are shown grey.
        /// </summary>
        [Category("Data"), DefaultValue((string)null)]
        public string DataPropertyNameForAktywny { get; set; }

        public override object Clone()
        {
            TreeGridColumn c = (TreeGridColumn)base.Clone();
            c.DataPropertyNameForId = DataPropertyNameForId;
            c.DataPropertyNameForParentId = DataPropertyNameForParentId;
            c.DataPropertyNameForAktywny = DataPropertyNameForAktywny;
            return c;
        }
    }
}
