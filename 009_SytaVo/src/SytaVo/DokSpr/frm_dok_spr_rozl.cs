/*
 * Lists sold sets for the period between two date pickers. The data comes from pDokSprRozl_lst,
 * read when the form is shown, on every change of either date and from the Refresh menu item.
 * Every load goes through Wczytaj, which binds the result to the grid made by
 * FormListaSiatka.Siatka.
 */
using System;
using System.Windows.Forms;
using SytaVo.Controls;
using DateTimePicker = System.Windows.Forms.DateTimePicker;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// Rozliczenie kompletów: komplety sprzedane w wybranym okresie (pDokSprRozl_lst),
    /// odświeżane po zmianie dat i z menu.
    /// </summary>
    public class frm_dok_spr_rozl : FormList
    {
        private readonly DateTimePicker dtp_od = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly DateTimePicker dtp_do = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 110 };
        private readonly DataGridView dtg_lista;

        public frm_dok_spr_rozl()
        {
            Text = "Rozliczenie kompletów";
            Width = 760;
            Height = 460;
            // Only the start moves to the first day of the current month; the end keeps the
            // picker's default, today.
            dtp_od.Value = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            dtg_lista = FormListaSiatka.Siatka(this);
            FlowLayoutPanel pan = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 30 };
            pan.Controls.Add(new Label { Text = "Okres od", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            pan.Controls.Add(dtp_od);
            pan.Controls.Add(new Label { Text = "do", AutoSize = true, Margin = new Padding(3, 7, 3, 0) });
            pan.Controls.Add(dtp_do);
            Controls.Add(pan);
            // Handlers are attached after the start date is set, so the constructor itself
            // triggers no load.
            dtp_od.ValueChanged += (s, e) => Wczytaj();
            dtp_do.ValueChanged += (s, e) => Wczytaj();
        }

        public override EventHandler RefreshItemClick { get { return (s, e) => Wczytaj(); } }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            Wczytaj();
        }

        private void Wczytaj()
        {
            // Skipped until the form has a handle, so OnShown does the first load; both dates are
            // cut to whole days.
            if (IsHandleCreated)
                dtg_lista.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.DokSprRozl.pDokSprRozl_lst(App.SQLConnection, null, dtp_od.Value.Date, dtp_do.Value.Date));
        }
    }
}
