/*
 * Makes a warehouse document for one order. When the window is shown, the order's warehouses fill
 * the combo box. Each change of warehouse reloads the grid with the order's lines for that
 * warehouse. The button passes the chosen warehouse to Utworz, which runs the creation in one
 * transaction, and the window closes when that succeeds. Utworz is static, so other windows call
 * it directly with their own window and list of lines.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.DokZao
{
    /// <summary>
    /// A warehouse document made for an order (the order list): the warehouse of the order's
    /// lines (pDokZao_lst_mag), the lines left on it (pDokZao_lst_mag_poz) and the document made
    /// through pDokZaoDokMag.
    /// </summary>
    public class frm_dok_zao_dokmag_create : FormList
    {
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();
        private readonly ComboBox cmb_magazyn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly long _dokzao_id;
        private readonly string _symbol;

        public frm_dok_zao_dokmag_create(long dokzao_id, string symbol, Classes.Kontrahent kontrahent, Classes.Kontrahent odbiorca)
        {
            _dokzao_id = dokzao_id;
            _symbol = symbol;
            Text = "Dokument magazynowy - " + symbol + (kontrahent != null ? " - " + kontrahent.Nazwa : "");
            Width = 800;
            Height = 500;
            var naglowek = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var btn_utworz = new Button { Text = "Utwórz", AutoSize = true };
            // Here no line list is passed and czy_nad is false; the window closes only when Utworz
            // returns true.
            btn_utworz.Click += delegate { if (Utworz(this, _dokzao_id, _symbol, null, Magazyn(), false)) Close(); };
            cmb_magazyn.SelectedIndexChanged += delegate { Pozycje(); };
            naglowek.Controls.AddRange(new Control[] { new Label { Text = "Magazyn", AutoSize = true }, cmb_magazyn, btn_utworz });
            Controls.Add(dtg_lista);
            Controls.Add(naglowek);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                DataTable dt = SQL.DokZao.pDokZao_lst_mag(App.SQLConnection, null, _dokzao_id);
                cmb_magazyn.ValueMember = "magazyn_id";
                // If the query has no nazwa column, the id is shown instead, so each warehouse
                // still has a visible entry.
                cmb_magazyn.DisplayMember = dt.Columns.Contains("nazwa") ? "nazwa" : "magazyn_id";
                // DataSource is set after both members, so the selection change it raises already
                // reads magazyn_id and loads that warehouse's lines.
                cmb_magazyn.DataSource = dt;
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania magazynów", ex);
            }
        }

        /// <summary>
        /// Any value that is not a long, including an empty selection, gives 0.
        /// </summary>
        private long Magazyn() { return cmb_magazyn.SelectedValue is long ? (long)cmb_magazyn.SelectedValue : 0; }

        private void Pozycje()
        {
            try
            {
                // The single chosen warehouse is passed as a one-item DDane list.
                DDane mag = new DDane();
                mag.Add(Magazyn());
                dtg_lista.DataSource = SQL.DokZao.pDokZao_lst_mag_poz(App.SQLConnection, null, _dokzao_id, mag);
                FormListaSiatka.Ukryj(dtg_lista);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania pozycji", ex);
            }
        }

        /// <summary>
        /// Makes the warehouse document of an order's lines (all its lines when none are given)
        /// and lists what was made.
        /// </summary>
        public static bool Utworz(Form okno, long dokzao_id, string symbol, DDane pozycje, long magazyn_id, bool czy_nad)
        {
            DataTable dt = null;
            bool ok = FormListaSiatka.Wykonaj(okno, "tworzenia dokumentu magazynowego", (SqlTransaction t, ref short blad, ref string info) =>
                dt = SQL.DokZao.pDokZaoDokMag(App.SQLConnection, t, dokzao_id, pozycje, magazyn_id, czy_nad, PS_Usr.Nazwa, PS_Usr.UsrId, ref blad, ref info));
            // The info window opens only after a successful run that returned rows, under the MDI
            // parent when there is one.
            if (ok && dt != null && dt.Rows.Count > 0)
                frm_dok_close_info.Show(okno.MdiParent ?? okno, "Dokument magazynowy - " + symbol, dt);
            return ok;
        }
    }
}
