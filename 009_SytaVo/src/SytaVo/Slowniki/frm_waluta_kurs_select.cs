using System;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Slowniki
{
    /// <summary>
    /// Picks one of the exchange rates of a currency that the caller lists (a double click or Enter
    /// takes the row as SelectedKurs and closes with OK); the rate of kurs_id, or else the first one
    /// published on the given day, is selected at the start.
    /// </summary>
    public class frm_waluta_kurs_select : FormList
    {
        private readonly DataGridView _lista = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };

        public object SelectedKurs { get; private set; }

        public frm_waluta_kurs_select(SytaVo.SQL.Obiekt dokTyp, long waluta_id, string waluta, long kurs_id, BindingSource kursy, DateTime data)
        {
            DokTyp = dokTyp;
            Text = "Kursy waluty " + waluta;
            Width = 480;
            Height = 320;
            Controls.Add(_lista);
            _lista.DataSource = kursy;
            _lista.DataBindingComplete += (s, e) =>
            {
                foreach (DataGridViewRow r in _lista.Rows)
                {
                    var w = (r.DataBoundItem as System.Data.DataRowView).Row;
                    if (kurs_id != 0 ? Equals(w["kurs_id"], kurs_id) : w.Table.Columns.Contains("data_pub") && w["data_pub"] is DateTime && ((DateTime)w["data_pub"]).Date == data)
                    {
                        _lista.CurrentCell = r.Cells[0];
                        break;
                    }
                }
            };
            _lista.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Wybierz(); };
            _lista.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.Handled = true; Wybierz(); } };
        }

        private void Wybierz()
        {
            if (_lista.CurrentRow == null)
                return;
            SelectedKurs = _lista.CurrentRow.DataBoundItem;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
