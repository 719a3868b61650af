/*
 * Shows one settlement. The record read by id fills the date and text fields and the upper grid,
 * and the contractor's payments for that settlement fill the lower grid. On save the payment date
 * is written first. The additional information goes to the sales or purchase document only when
 * the date save did not fail and the text changed.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.RozDok
{
    /// <summary>
    /// One settlement of the settlement list: its document (pRozDokRoz_lst_dok) and the payments
    /// settled against it (pRozDokRoz_lst_pla). Its payment date (pRozDokDataPla) and the
    /// document's additional information (pDokSpr_infdod or pDokZak_infdod, as the list saves it)
    /// are saved in one transaction; OK hands RozDok_id back, and the list reloads it.
    /// </summary>
    public class frm_rozdok_edit : OknoEdycji
    {
        /// <summary>
        /// Both grids are built by the list form's own grid factory.
        /// </summary>
        private readonly DataGridView dtg_dok = FormListaSiatka.Siatka();
        private readonly DataGridView dtg_pla = FormListaSiatka.Siatka();
        private readonly System.Windows.Forms.DateTimePicker dtp_data_pla;
        private readonly TextBox txt_infdod;

        public long RozDok_id { get { return Id; } }

        public frm_rozdok_edit(long rozdok_id) : base("Rozrachunek", rozdok_id)
        {
            dtp_data_pla = Pole("Termin płatności", "data_pla", new System.Windows.Forms.DateTimePicker());
            txt_infdod = Tekst("Informacja dodatkowa", "infdod");
            // The field panel is docked at the top with a fixed height of 70, so the split
            // container can fill the rest.
            Pola.Dock = DockStyle.Top;
            Pola.Height = 70;
            SplitContainer split = new SplitContainer { Dock = DockStyle.Fill, Orientation = Orientation.Horizontal };
            split.Panel1.Controls.Add(dtg_dok);
            split.Panel2.Controls.Add(dtg_pla);
            Controls.Add(split);
            // Docking lays out controls from the back of the z-order forward. Bringing the split
            // to the front makes it fill only what the top panel leaves.
            split.BringToFront();
            ClientSize = new System.Drawing.Size(800, 500);
        }

        protected override DataTable Lista()
        {
            // Only Id selects the settlement here; the other flags, today's date and the nulls are
            // fixed values this window always passes.
            return SQL.RozDok.pRozDokRoz_lst_dok(App.SQLConnection, null, Id, 0, 0, PS_Usr.UsrId, 0L,
                true, true, true, true, true, false, DateTime.Today, 0, null, null, null, null, null, null);
        }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // With no row for this id the grids stay unbound, and Zapisz then stores nothing.
            if (Rekord == null)
                return;
            dtg_dok.DataSource = Rekord.Table;
            // Payments are read for the whole contractor. When the result has a rozdok_id column,
            // the view narrows to this settlement: for Id 42 the filter is rozdok_id=42. Otherwise
            // every payment of the contractor stays visible.
            DataView pla = SQL.RozDok.pRozDokRoz_lst_pla(App.SQLConnection, null, 0, L(Rekord, "kontrahent_id")).DefaultView;
            if (pla.Table.Columns.Contains("rozdok_id"))
                pla.RowFilter = "rozdok_id=" + Id;
            dtg_pla.DataSource = pla;
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            if (Rekord == null)
            {
                blad = 0; // nothing read, nothing to store: not an error
                return;
            }
            SQL.RozDokDataPla.pRozDokDataPla(App.SQLConnection, t, Id, dtp_data_pla.Value.Date, PS_Usr.Nazwa, ref blad, ref info);
            // A blad of -100 or lower from the date save ends the save. An unchanged text needs no
            // second call.
            if (blad <= -100 || txt_infdod.Text == S(Rekord, "infdod"))
                return;
            // A positive sales document id takes precedence over a purchase one. A record with
            // neither id positive leaves the text unsaved.
            if (L(Rekord, "dokspr_id") > 0)
                SQL.DokSpr.pDokSpr_infdod(App.SQLConnection, t, L(Rekord, "dokspr_id"), txt_infdod.Text, PS_Usr.Nazwa, ref blad, ref info);
            else if (L(Rekord, "dokzak_id") > 0)
                SQL.DokZak.pDokZak_infdod(App.SQLConnection, t, L(Rekord, "dokzak_id"), txt_infdod.Text, PS_Usr.Nazwa, ref blad, ref info);
        }
    }
}
