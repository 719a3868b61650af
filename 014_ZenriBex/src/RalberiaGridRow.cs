using System.Drawing;
using System.Windows.Forms;

namespace ZenriBex
{
    /// <summary>
    /// Row of a RalberiaGrid2: a group header row or a member row of a group. A header row shows
    /// the group's text beside an expand or collapse icon.
    /// </summary>
    public class RalberiaGridRow : DataGridViewRow
    {
        private const int ICON = 16;

        public bool IsGroupRow { get; set; }

        public IRalberiaGridGroup Group { get; set; }

        public override object Clone()
        {
            RalberiaGridRow row = (RalberiaGridRow)base.Clone();
            row.IsGroupRow = IsGroupRow;
            row.Group = Group;
            return row;
        }

        /// <summary>
        /// True when the mouse is on the header's icon, at the left of its first cell.
        /// </summary>
        public bool IsIconHit(DataGridViewCellMouseEventArgs e)
        {
            return IsGroupRow && e.ColumnIndex >= 0 && DataGridView.Columns[e.ColumnIndex].DisplayIndex == 0
                && e.X < ICON + 4 && e.Y < (Group == null ? Height : Group.Height);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle rowBounds, int rowIndex,
            DataGridViewElementStates rowState, bool isFirstDisplayedRow, bool isLastVisibleRow)
        {
            if (!IsGroupRow || Group == null)
            {
                // Members of a collapsed group are left unpainted.
                if (Group == null || !Group.Collapsed)
                    base.Paint(graphics, clipBounds, rowBounds, rowIndex, rowState, isFirstDisplayedRow, isLastVisibleRow);
                return;
            }
            graphics.FillRectangle(SystemBrushes.Control, rowBounds);
            int x = rowBounds.X + (DataGridView.RowHeadersVisible ? DataGridView.RowHeadersWidth : 0) + 2;
            Image icon = DataGridView is RalberiaGrid2
                ? (Group.Collapsed ? ((RalberiaGrid2)DataGridView).ExpandIcon : ((RalberiaGrid2)DataGridView).CollapseIcon) : null;
            if (icon != null)
                graphics.DrawImage(icon, x, rowBounds.Y + (rowBounds.Height - ICON) / 2, ICON, ICON);
            TextRenderer.DrawText(graphics, Group.Text, DataGridView.Font,
                new Rectangle(x + ICON + 4, rowBounds.Y, rowBounds.Width - x - ICON, rowBounds.Height), SystemColors.ControlText,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            graphics.DrawLine(SystemPens.ControlDark, rowBounds.Left, rowBounds.Bottom - 1, rowBounds.Right, rowBounds.Bottom - 1);
        }
    }
}
