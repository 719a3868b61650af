namespace ZenriBex
{
    /// <summary>
    /// Combo whose drop-down is a check list: the checked combo of the grid filters, used on forms
    /// without a grid column to filter.
    /// </summary>
    public class CheckedComboBox : GridFiltr.GridFiltrComboBox
    {
        public CheckedComboBox()
        {
            // No column: the filter expression that checking builds is left unused.
            DataColumn = "";
        }
    }
}
