/*
 * A form that builds a warehouse transfer document (MM), either for one sales document or for a
 * given set of goods. Which path runs depends only on whether _towary is null. OnShown loads the
 * document kinds, the warehouses and the proposed lines from the procedure that matches the path.
 * The Create button runs Utworz through FormListaSiatka.Wykonaj, with a transaction and the error
 * code and message passed by ref. Utworz turns every grid row into a DDokPozP line and calls the
 * matching save procedure. The form closes with OK only when Wykonaj reports success.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokSpr
{
    /// <summary>
    /// A warehouse transfer (MM) made for a sales document (the sales list) or for chosen goods and
    /// quantities (the goods list): the lines to move as the database proposes them
    /// (pDokSprDokMagMM_lst / pTowarDokMagMM_lst), the kind, target warehouse and date, and the
    /// document made through pDokSprDokMagMM / pTowarDokMagMM.
    /// </summary>
    public class frm_dok_spr_dokmag_create : FormList
    {
        private readonly DataGridView dtg_lista = FormListaSiatka.Siatka();
        private readonly ComboBox cmb_rodzaj = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly ComboBox cmb_magazyn = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        private readonly System.Windows.Forms.DateTimePicker dtp_data = new System.Windows.Forms.DateTimePicker { Width = 110 };
        private readonly TextBox txt_opis = new TextBox { Width = 200 };
        private readonly long _dokspr_id;
        private readonly DTowarStn _towary;
        private readonly Classes.Kontrahent _kontrahent, _odbiorca;

        /// <summary>
        /// Chains to the goods constructor with null, so the layout is built first and _towary
        /// stays null. That selects the sales path in OnShown and Utworz. Afterwards the caption
        /// gets the document symbol appended, and the symbol and sale date become the defaults for
        /// the description and date.
        /// </summary>
        public frm_dok_spr_dokmag_create(Obiekt doktyp, long dokspr_id, string symbol, DateTime data_spr, Classes.Kontrahent kontrahent, Classes.Kontrahent odbiorca)
            : this(null)
        {
            DokTyp = doktyp;
            _dokspr_id = dokspr_id;
            _kontrahent = kontrahent;
            _odbiorca = odbiorca;
            Text += " - " + symbol;
            txt_opis.Text = symbol;
            dtp_data.Value = data_spr;
        }

        /// <summary>
        /// Builds the layout shared by both constructors. Only this constructor sets _towary, so
        /// every field used by the sales path keeps its default here.
        /// </summary>
        public frm_dok_spr_dokmag_create(DTowarStn towary)
        {
            _towary = towary;
            Text = "Przesunięcie międzymagazynowe";
            Width = 800;
            Height = 500;
            var naglowek = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 34 };
            var btn_utworz = new Button { Text = "Utwórz", AutoSize = true };
            // The form closes with OK only when Wykonaj returns true. On failure it stays open so
            // the user can change the kind, warehouse or date and try again.
            btn_utworz.Click += delegate { if (FormListaSiatka.Wykonaj(this, "tworzenia dokumentu", Utworz)) { DialogResult = DialogResult.OK; Close(); } };
            naglowek.Controls.AddRange(new Control[] { new Label { Text = "Rodzaj", AutoSize = true }, cmb_rodzaj, new Label { Text = "Do magazynu", AutoSize = true },
                cmb_magazyn, new Label { Text = "Data", AutoSize = true }, dtp_data, new Label { Text = "Opis", AutoSize = true }, txt_opis, btn_utworz });
            Controls.Add(dtg_lista);
            // The header is added after the grid. WinForms docks the later-added control first, so
            // the header takes the top strip.
            Controls.Add(naglowek);
        }

        /// <summary>
        /// Data is loaded after the form is shown. A failure is reported through App.OnError and
        /// leaves the form open with whatever was filled before the exception.
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            try
            {
                Wypelnij(cmb_rodzaj, DokMagRodz.pDokMagRodz_lst(App.SQLConnection, null, 0), "rodzaj_id");
                Wypelnij(cmb_magazyn, Magazyn.pMagazyn_lst(App.SQLConnection, 0), "magazyn_id");
                // Goods path: the proposal comes from pTowarDokMagMM_lst for _towary. Sales path:
                // it comes from pDokSprDokMagMM_lst for _dokspr_id.
                DataSet ds = _towary != null
                    ? Towar.pTowarDokMagMM_lst(App.SQLConnection, null, _towary, 0, 0, 0)
                    : SQL.DokSpr.pDokSprDokMagMM_lst(App.SQLConnection, null, _dokspr_id, 0, 0, 0, 0);
                // A result with no tables leaves the grid unbound. Utworz then finds no rows and
                // sends an empty line list.
                dtg_lista.DataSource = ds.Tables.Count > 0 ? ds.Tables[0] : null;
                FormListaSiatka.Ukryj(dtg_lista);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>
        /// ValueMember is set before DataSource so the binding reads the id column right away. The
        /// display falls back to the id column when the table has no nazwa column.
        /// </summary>
        private static void Wypelnij(ComboBox cmb, DataTable dt, string kolumna_id)
        {
            cmb.ValueMember = kolumna_id;
            cmb.DisplayMember = dt.Columns.Contains("nazwa") ? "nazwa" : kolumna_id;
            cmb.DataSource = dt;
        }

        /// <summary>
        /// Returns 0 when nothing is selected. A null SelectedValue is not IConvertible, while a
        /// long id from the bound column is.
        /// </summary>
        private static long Id(ComboBox cmb) { return cmb.SelectedValue is IConvertible ? Convert.ToInt64(cmb.SelectedValue) : 0; }

        /// <summary>
        /// Has the signature Wykonaj expects: the transaction, plus an error code and message
        /// returned by ref from the procedure.
        /// </summary>
        private void Utworz(SqlTransaction t, ref short blad, ref string info)
        {
            var pozycje = new DDokPozP();
            foreach (DataGridViewRow row in dtg_lista.Rows)
            {
                // Assumes every grid row is bound to a DataRowView, as it is when the grid shows a
                // DataTable.
                DataRow r = ((DataRowView)row.DataBoundItem).Row;
                // Any missing column or DBNull becomes 0. Ids are read as decimal and cast to
                // long, so a row without partia_id gives Partia_id 0.
                Func<string, decimal> d = k => r.Table.Columns.Contains(k) && r[k] != DBNull.Value ? Convert.ToDecimal(r[k]) : 0;
                pozycje.Add(new DDokPozP.Poz { DokPoz_id = (long)d("dokpoz_id"), Magazyn_id = (long)d("magazyn_id"), Towar_id = (long)d("towar_id"), Partia_id = (long)d("partia_id"), Ilosc = d("ilosc"), Cena = d("cena") });
            }
            // On the goods path no contractors are set, so the ids are 0 and the names and
            // addresses are empty strings.
            long k_id = _kontrahent?.Kontrahent_id ?? 0, o_id = _odbiorca?.Kontrahent_id ?? 0;
            string k_nazwa = _kontrahent?.Nazwa ?? "", k_adres = _kontrahent?.Adres ?? "", o_nazwa = _odbiorca?.Nazwa ?? "", o_adres = _odbiorca?.Adres ?? "";
            // A kind or warehouse left unselected is passed as 0 through Id.
            if (_towary != null)
                Towar.pTowarDokMagMM(App.SQLConnection, t, Id(cmb_rodzaj), Id(cmb_magazyn), dtp_data.Value, k_id, k_nazwa, k_adres, o_id, o_nazwa, o_adres, txt_opis.Text, PS_Usr.Nazwa, pozycje, ref blad, ref info);
            else
                SQL.DokSpr.pDokSprDokMagMM(App.SQLConnection, t, Id(cmb_rodzaj), _dokspr_id, 0, Id(cmb_magazyn), dtp_data.Value, k_id, k_nazwa, k_adres, o_id, o_nazwa, o_adres, txt_opis.Text, PS_Usr.Nazwa, pozycje, ref blad, ref info);
        }
    }
}
