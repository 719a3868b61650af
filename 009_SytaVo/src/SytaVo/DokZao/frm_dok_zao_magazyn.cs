/*
 * A dialog for picking the warehouse for which a warehouse document is to be created. The
 * constructor builds one checkbox per row of the given table, read from its magazyn_id and magazyn
 * columns, and resizes the layout for an optional description and for the number of rows. Checking
 * a box with a real id clears the other real ones, while the "Bez przypisania" entry for a null id
 * can stay checked alongside. After OK, Magazyn_id returns the chosen ids.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.DokZao
{
    public partial class frm_dok_zao_magazyn : FormList
    {
        /// <summary>
        /// Ids come from each checked box's Tag. A long is added as is, DBNull becomes 0, and any
        /// other Tag type is skipped. The result follows the order of the controls in the panel.
        /// </summary>
        public long[] Magazyn_id 
        {
            get 
            {
                List<long> lst = new List<long>();
                foreach (Control c in this.flowLayoutPanel1.Controls)
                {
                    BiznesCheckBox chb = c as BiznesCheckBox;
                    if (chb != null && chb.Checked )
                    {
                        if (chb.Tag is long)
                            lst.Add((long)chb.Tag);
                        if( chb.Tag == DBNull.Value)
                            lst.Add(0);
                    }
                }

                return lst.ToArray();
            }
        }

        public frm_dok_zao_magazyn(DataTable dt, string opis)
        {
            InitializeComponent();

            if (string.IsNullOrEmpty(opis))
            {
                lbl_opis.Visible = false;
            }
            else
            {
                lbl_opis.Text = opis;
                // When a description is shown, label1 moves 8 px below it and the group box top
                // moves to 3 px below label1. The box's height changes by the old gap between its
                // top and label1's new bottom, plus 3, which shrinks it when label1 now reaches
                // past the box's old top.
                label1.Top = lbl_opis.Bottom + 8;
                this.groupBox1.Height += (groupBox1.Top - label1.Bottom) + 3;
                this.groupBox1.Top = label1.Bottom + 3;
            }


            flowLayoutPanel1.SuspendLayout();
            int suma_height = 0;
            foreach (DataRow row in dt.Rows)
            {
                BiznesCheckBox chb = new BiznesCheckBox();
                if (row.IsNull( "magazyn_id"))
                    chb.Text = "Bez przypisania";
                else
                    chb.Text = (string)row["magazyn"];
                // Tag holds the raw cell value, which is either the id or DBNull.Value. Both
                // Magazyn_id and the change handler rely on that.
                chb.Tag = row["magazyn_id"];
                chb.CheckAlign = ContentAlignment.MiddleLeft;
                chb.CheckedChanged += new EventHandler(chb_CheckedChanged);
                chb.Width = flowLayoutPanel1.ClientSize.Width;
                chb.Margin = new Padding(0);
                flowLayoutPanel1.Controls.Add(chb);
                // The margin is 0, so this sums the box heights. For example, five 24 px boxes
                // give 120 against an 80 px panel, and the form grows by 40.
                suma_height += chb.Height + chb.Margin.Vertical;
            }
            if (suma_height > flowLayoutPanel1.Height)
            {
                this.Height += suma_height - flowLayoutPanel1.Height;
            }
            flowLayoutPanel1.ResumeLayout();
        }

        void chb_CheckedChanged(object sender, EventArgs e)
        {
            BiznesCheckBox cur = sender as BiznesCheckBox;
            // A change on the null-id box does nothing, so that box never clears the others. A
            // change on a real box, whether checking or unchecking, clears every other real box.
            if (cur != null && cur.Tag != DBNull.Value )
            {
                foreach (Control c in this.flowLayoutPanel1.Controls)
                {
                    BiznesCheckBox chb = c as BiznesCheckBox;
                    if (chb != null && chb.Tag != DBNull.Value && chb != sender)
                    {
                        // Detaching the handler during the forced uncheck keeps each change from
                        // re-entering this method.
                        chb.CheckedChanged -= new EventHandler(chb_CheckedChanged);
                        chb.Checked = false;
                        chb.CheckedChanged += new EventHandler(chb_CheckedChanged);
                    }
                }
            }
        }

        private void frm_dok_zao_magazyn_Shown(object sender, EventArgs e)
        {
            Application.DoEvents();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            DataChenged = false;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_anuluj_Click(object sender, EventArgs e)
        {
            DataChenged = false;
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
