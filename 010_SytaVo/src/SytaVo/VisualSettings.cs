using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

/// <summary>
/// The program's shared look: colours of the windows and grids, and the painting of grid rows
/// and cells.
/// </summary>
public static class VisualSettings
{
    public class VisualColors
    {
        public Color AppColor { get; set; } = SystemColors.Control;
        public Color GridFirstRow { get; set; } = Color.Empty;
        public Color GridSecondRow { get; set; } = Color.Beige;
        public Color Nie_aktywny_kolor { get; set; } = Color.Black;
        /// <summary>
        /// The lowest value that numeric fields take where negative amounts are allowed.
        /// </summary>
        public decimal MIN_DECIMAL { get; set; } = decimal.MinValue;
        public static VisualColors Instance { get { return Colors; } }
    }

    public static VisualColors Colors { get; } = new VisualColors();

    /// <summary>
    /// Inactive records are shown in Colors.Nie_aktywny_kolor, and in italics when this is set.
    /// </summary>
    public static bool Nie_aktywny_italic { get; set; }

    /// <summary>
    /// Paints the rows alternately in GridFirstRow and GridSecondRow.
    /// </summary>
    public static void ExtendedGridRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
    {
        DataGridView grid = sender as DataGridView;
        if (grid == null || e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count)
            return;
        Color c = e.RowIndex % 2 == 0 ? Colors.GridFirstRow : Colors.GridSecondRow;
        if (!c.IsEmpty)
            grid.Rows[e.RowIndex].DefaultCellStyle.BackColor = c;
    }

    /// <summary>
    /// As above, and a row whose cell in the column aktywny_index is false is shown as inactive.
    /// </summary>
    public static void ExtendedGridRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e, int aktywny_index)
    {
        ExtendedGridRowPrePaint(sender, e, aktywny_index, false);
    }

    /// <summary>
    /// With negacja set, the row is inactive when the cell is true (e.g. a lock column).
    /// </summary>
    public static void ExtendedGridRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e, int index, bool negacja)
    {
        DataGridView grid = sender as DataGridView;
        if (grid == null || e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count || index < 0)
            return;
        object v = grid[index, e.RowIndex].Value;
        bool aktywny = !(v is bool) || ((bool)v != negacja);
        ExtendedGridRowPrePaint(sender, e, aktywny, Colors.Nie_aktywny_kolor);
    }

    /// <summary>
    /// A row that is not aktywny is shown in the given colour.
    /// </summary>
    public static void ExtendedGridRowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e, bool aktywny, Color kolor)
    {
        ExtendedGridRowPrePaint(sender, e);
        DataGridView grid = sender as DataGridView;
        if (grid == null || e.RowIndex < 0 || e.RowIndex >= grid.Rows.Count)
            return;
        DataGridViewCellStyle style = grid.Rows[e.RowIndex].DefaultCellStyle;
        if (aktywny)
        {
            style.ForeColor = Color.Empty;
            style.Font = null;
        }
        else
        {
            style.ForeColor = kolor;
            style.SelectionForeColor = kolor;
            if (Nie_aktywny_italic)
                style.Font = new Font(grid.Font, FontStyle.Italic);
        }
    }

    /// <summary>
    /// Paints a push button with an image over the cell; the caller marks the event handled.
    /// </summary>
    public static void PaintButtonOnCell(DataGridViewCellPaintingEventArgs e, Size size, Image image, HorizontalAlignment alignment, PushButtonState state)
    {
        Rectangle r = new Rectangle(e.CellBounds.Location, size);
        if (alignment == HorizontalAlignment.Center)
            r.X += (e.CellBounds.Width - size.Width) / 2;
        else if (alignment == HorizontalAlignment.Right)
            r.X += e.CellBounds.Width - size.Width;
        ButtonRenderer.DrawButton(e.Graphics, r, state);
        if (image != null)
            e.Graphics.DrawImage(image, r.X + (r.Width - image.Width) / 2, r.Y + (r.Height - image.Height) / 2, image.Width, image.Height);
    }

    /// <summary>
    /// The plik_nota column shows a mark for records that have files or notes.
    /// </summary>
    public static void GetPlikNotaDataGridObject(object sender, DataGridViewCellFormattingEventArgs e)
    {
        object v = e.Value;
        bool jest = v is bool ? (bool)v : (v != null && v != DBNull.Value && Convert.ToInt64(v) != 0);
        e.Value = jest ? SytaVo.Controls.Images.Notes : new Bitmap(1, 1);
        e.FormattingApplied = true;
    }

    public static bool IsDigitOrLetter(this KeyEventArgs e)
    {
        return IsDigitOrLetter(e.KeyData);
    }

    /// <summary>
    /// True for a letter or digit key, with or without Shift.
    /// </summary>
    public static bool IsDigitOrLetter(Keys keyData)
    {
        Keys key = keyData & ~Keys.Shift;
        return (key >= Keys.A && key <= Keys.Z) || (key >= Keys.D0 && key <= Keys.D9) || (key >= Keys.NumPad0 && key <= Keys.NumPad9);
    }

    public static char KeysToChar(this KeyEventArgs e)
    {
        return KeysToChar(e.KeyData);
    }

    /// <summary>
    /// The character of a letter or digit key; letters are lower case unless Shift is held.
    /// </summary>
    public static char KeysToChar(Keys keyData)
    {
        Keys key = keyData & Keys.KeyCode;
        if (key >= Keys.A && key <= Keys.Z)
        {
            char c = (char)('a' + (key - Keys.A));
            return (keyData & Keys.Shift) == Keys.Shift ? char.ToUpper(c) : c;
        }
        if (key >= Keys.D0 && key <= Keys.D9)
            return (char)('0' + (key - Keys.D0));
        if (key >= Keys.NumPad0 && key <= Keys.NumPad9)
            return (char)('0' + (key - Keys.NumPad0));
        return '\0';
    }

    public static ToolStripRenderer GetTopMenuStripItemRenderrer()
    {
        return new ToolStripProfessionalRenderer();
    }
}
