/*
 * Backs a filtered selection dialog for a combo control. Rows come from the combo's own DataSource
 * when it has one, otherwise from a database lookup. Each row becomes an AppComboItem whose ID is
 * the first column and whose text is the display member or the second column. GetData also records
 * which column name serves as the id.
 */
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Forms;
using SytaVo.SQL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    public class frm_AppCombo_select : frm_AppCombo_select_
    {
        private ComboBase _combo = null;
        private string _columnIdDataPropertyName;

        public override string ColumnIdDataPropertyName => _columnIdDataPropertyName;

        public frm_AppCombo_select(ComboBase combo)
        {
            InitializeComponent();
            _combo = combo;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Enter only confirms when a combo is attached and writable, and clearing
            // _selectedItems first means this OK carries no chosen rows.
            if (_combo != null && _combo.CanWrite && e.KeyChar == '\r')
            {
                _selectedItems.Clear();
                DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);

            _combo = null;
        }

        public override List<AppComboItem> Parse(DataTable reader)
        {
            return AppComboItem.Parse(reader, _combo.DisplayMember);
        }

        public override object GetData()
        {
            if (_combo.DataSource != null)
            {
                // AppComboItem.ID reads Row[0], so the first column is the id column here too.
                _columnIdDataPropertyName = _combo.DataSource is DataTable source && source.Columns.Count > 0
                    ? source.Columns[0].ColumnName
                    : _combo.ValueMember;
                return _combo.DataSource;
            }

            // The lookup is keyed by the containing form's name, the combo's name and the current
            // user id. If the result has no columns, the id column name keeps its previous value.
            DataTable dt = SytaVo.SQL.App.pAppCombo(App.SQLConnection, null, _combo.FindForm().Name, _combo.Name, PS_Usr.UsrId);
            if (dt.Columns.Count > 0)
            {
                _columnIdDataPropertyName = dt.Columns[0].ColumnName;
            }

            return dt;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // panel_btn
            // 
            this.panel_btn.Location = new System.Drawing.Point(0, 165);
            // 
            // frm_AppCombo_select
            // 
            this.AutoHeight = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(227, 204);
            this.Name = "frm_AppCombo_select";
            this.ResumeLayout(false);

        }
    }

    public class frm_AppCombo_select_ : frm_selector_filtered<AppComboItem>
    {
        public frm_AppCombo_select_()
        {

        }
    }

    public class AppComboItem : IiD
    {
        public DataRow Row { get; private set; }
        private string _displayMember;

        /// <summary>
        /// This is always the first column converted to long, so a row (42, "Red") gives ID 42. The
        /// setter ignores assignments.
        /// </summary>
        public long ID
        {
            get => Convert.ToInt64(Row[0]);
            set
            {
            }
        }

        public string Text
        {
            get
            {
                // Without a display member the second column is used, so rows then need at least
                // two columns.
                if (!string.IsNullOrEmpty(_displayMember))
                {
                    return Row[_displayMember].ToString();
                }
                return Row[1].ToString();
            }
        }

        public AppComboItem(DataRow row, string displayMember)
        {
            Row = row;
            _displayMember = displayMember;
        }

        /// <summary>
        /// Builds one item per row in table order, so an empty table gives an empty list. Items
        /// hold the table's own DataRow objects.
        /// </summary>
        public static List<AppComboItem> Parse(DataTable dt, string displayMember)
        {
            List<AppComboItem> items = new List<AppComboItem>();

            foreach (DataRow dr in dt.Rows)
            {
                items.Add(new AppComboItem(dr, displayMember));
            }

            return items;
        }
    }
}
