/*
 * Mirrors box 54 into one of boxes 55, 56 or 57 whenever its text changes, then recomputes box 58
 * from boxes 53 and 54.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_15 : SytaVo.Controls.FormList
    {
        private void tb_54_TextChanged(object sender, EventArgs e)
        {
            // Text made only of zeros, such as "000", counts as empty. Box 55 is used only when 56
            // and 57 are both empty, and 56 wins over 57 when both hold digits.
            if (string.IsNullOrEmpty(tb_56.Text.Trim('0')) && string.IsNullOrEmpty(tb_57.Text.Trim('0')))
            {
                tb_55.Text = tb_54.Text;
            }
            else if (!string.IsNullOrEmpty(tb_56.Text.Trim('0')))
            {
                tb_56.Text = tb_54.Text;
            }
            else if (!string.IsNullOrEmpty(tb_57.Text.Trim('0')))
            {
                tb_57.Text = tb_54.Text;
            }
            // This runs after every branch, so 58 follows each edit of 54.
            tb_58.Text = (StringToDecimalNullableWith0(tb_53.Text) - StringToDecimalNullableWith0(tb_54.Text)).ToString();
        }

        //Form override dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            // Only the component container is released here; base.Dispose still runs either way.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
