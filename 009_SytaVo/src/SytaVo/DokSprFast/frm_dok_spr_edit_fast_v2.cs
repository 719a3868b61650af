/*
 * A fast-sale screen: the left grid lists fast-sale products, and the right grid shows the receipt
 * lines held in _pozycje. Double-click or Enter adds one unit of the current product, loading the
 * product's data only the first time it appears; the total label follows every change of the list.
 * F2 numbers the lines, sends them with the total to pDokSprFast through FormListaSiatka.Wykonaj,
 * and clears the receipt when that returns true. Delete removes the current line, but only while
 * the lines grid has focus.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.DokSprFast
{
    /// <summary>
    /// Szybka sprzedaż: towary szybkiej sprzedaży (pTowarFast_lst); podwójne kliknięcie albo Enter
    /// dodaje sztukę towaru do paragonu (dane towaru z pDokSprFast_Towar_lst, cena brutto z listy),
    /// F2 wystawia paragon przez pDokSprFast, Delete usuwa pozycję.
    /// </summary>
    public class frm_dok_spr_edit_fast_v2 : FormList
    {
        /// <summary>
        /// The receipt lines hold one entry per product, because Dodaj raises the quantity of an
        /// existing entry instead of adding a second one.
        /// </summary>
        private readonly BindingList<DokumentPoz> _pozycje = new BindingList<DokumentPoz>();
        private readonly DataGridView dtg_towary, dtg_poz;
        private readonly Label lbl_suma = new Label { Dock = DockStyle.Bottom, Height = 28, TextAlign = System.Drawing.ContentAlignment.MiddleRight };

        public frm_dok_spr_edit_fast_v2()
        {
            Text = "Szybka sprzedaż";
            Width = 900;
            Height = 520;
            KeyPreview = true;
            SplitContainer spl = new SplitContainer { Dock = DockStyle.Fill };
            Controls.Add(spl);
            dtg_towary = FormListaSiatka.Siatka(spl.Panel1);
            dtg_poz = FormListaSiatka.Siatka(spl.Panel2);
            spl.Panel2.Controls.Add(lbl_suma);
            dtg_poz.DataSource = _pozycje;
            dtg_towary.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Dodaj(); };
            // Each add, remove, clear and ResetBindings recomputes the sum of Brutto; lines of
            // 3.50 and 2 × 4.00 show "Razem: 11.50" in the current culture's number format.
            _pozycje.ListChanged += (s, e) => lbl_suma.Text = "Razem: " + Suma().ToString("N2");
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            dtg_towary.DataSource = FormListaSiatka.Wczytaj(this, () => SQL.TowarFast.pTowarFast_lst(App.SQLConnection, null, 0));
        }

        private decimal Suma()
        {
            return _pozycje.Sum(p => p.Brutto);
        }

        private void Dodaj()
        {
            // The product comes from the current row of the product grid.
            long towar_id = FormListaSiatka.Wartosc<long>(dtg_towary, "towar_id");
            DokumentPoz dp = _pozycje.FirstOrDefault(p => p.Towar_id == towar_id);
            // Product data is loaded only for a product not yet on the receipt; if the query
            // yields no row, nothing is added.
            if (dp == null)
            {
                DataTable dt = FormListaSiatka.Wczytaj(this, () => SQL.TowarFast.pDokSprFast_Towar_lst(App.SQLConnection, null, towar_id));
                Towar towar = dt != null ? Towar.Parse(dt).FirstOrDefault() : null;
                if (towar == null)
                    return;
                // Ilosc starts at 0 so the common increment below gives 1 for a new line and n + 1
                // for an existing one.
                dp = new DokumentPoz(towar) { Czy_cena_brutto = true, AutoCalculate = true, Ilosc = 0 };
                // A missing or zero list price (the default is 0m) leaves the price that
                // DokumentPoz took from the product.
                decimal cenab = FormListaSiatka.Wartosc(dtg_towary, "cenab", 0m);
                if (cenab != 0)
                    dp.Cenab = cenab;
                _pozycje.Add(dp);
            }
            dp.Ilosc += 1;
            // Refreshes the grid and the total even when only the quantity of an existing line
            // changed, which Add alone does not signal.
            _pozycje.ResetBindings();
        }

        private void Wystaw()
        {
            // An empty receipt is not saved.
            if (_pozycje.Count == 0)
                return;
            DDokPoz pozycje = new DDokPoz();
            // Lines are numbered from 1 in list order, so three lines get 1, 2 and 3.
            short nr = 0;
            foreach (DokumentPoz dp in _pozycje)
            {
                dp.NrPoz = ++nr;
                pozycje.Add(dp);
            }
            // The procedure returns the ids of the created documents through these refs; they are
            // not read afterwards.
            long dokspr_id_pa = 0, dokspr_id_fv = 0;
            // The lines are cleared only when Wykonaj returns true, so a failed save keeps the
            // receipt for another try.
            if (FormListaSiatka.Wykonaj(this, "zapisu danych", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                SQL.DokSpr.pDokSprFast(App.SQLConnection, t, ref dokspr_id_pa, ref dokspr_id_fv, 0, false, 0, "", "", "", "", Suma(), "",
                    PS_Usr.UsrId, PS_Usr.Nazwa, null, pozycje, "", ref blad, ref info)))
                _pozycje.Clear();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                // Returning true stops the key here, so Enter and F2 do not also reach the focused
                // control.
                case Keys.Return: Dodaj(); return true;
                case Keys.F2: Wystaw(); return true;
                case Keys.Delete:
                    // Delete is taken only while the lines grid has focus; otherwise it falls
                    // through to the base, so editing keys still work elsewhere. The result of
                    // Remove tells whether the key was handled.
                    if (dtg_poz.Focused && dtg_poz.CurrentRow != null && dtg_poz.CurrentRow.DataBoundItem is DokumentPoz dp)
                        return _pozycje.Remove(dp);
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
