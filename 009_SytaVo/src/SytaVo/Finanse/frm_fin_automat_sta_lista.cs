/*
 * Lists the posting-rule constants in a FormListaSiatka grid and wires its edit and delete hooks.
 * Editing opens the nested Stala form as an MDI child, and deleting builds a delegate that takes a
 * transaction and error outputs. Stala reads one constant by Id, requires a symbol and saves all
 * three values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.SQL.Finanse.Automaty;

namespace SytaVo.Finanse
{
    /// <summary>
    /// The constants that posting rules use (symbol, name, value): pFinAutomatSta_lst, added and
    /// changed through pFinAutomatSta, deleted through pFinAutomatSta_del.
    /// </summary>
    public class frm_fin_automat_sta_lista : Controls.FormListaSiatka
    {
        /// <summary>
        /// The loader passes id 0 to read every constant, while Stala passes its own Id to read
        /// one.
        /// </summary>
        public frm_fin_automat_sta_lista()
            : base("Stałe automatów", "automat_sta_id", () => FinAutomatSta.pFinAutomatSta_lst(App.SQLConnection, null, 0))
        {
            Size = new Size(500, 400);
            Edycja = id => App.OknoGlowne.ShowMdiChildForm(new Stala(id), this);
            // The id is read from the row's automat_sta_id cell when the delegate is built, and
            // the delegate receives the transaction and the blad and info outputs.
            Usuwanie = row => (SqlTransaction t, ref short blad, ref string info) =>
                FinAutomatSta.pFinAutomatSta_del(App.SQLConnection, t, Convert.ToInt64(row.Cells["automat_sta_id"].Value), PS_Usr.Nazwa, ref blad, ref info);
        }

        /// <summary>A constant: symbol, name and value, saved by pFinAutomatSta.</summary>
        private class Stala : OknoEdycji
        {
            private readonly TextBox txt_symbol, txt_nazwa;
            private readonly NumericUpDown num_wartosc;

            /// <summary>
            /// An id of 0 or less gives the new title.
            /// </summary>
            public Stala(long automat_sta_id) : base(automat_sta_id > 0 ? "Stała - edycja" : "Stała - nowa", automat_sta_id)
            {
                txt_symbol = Pole("Symbol:", "symbol", new TextBox());
                txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
                // Decimal limits at both ends leave the value range unbounded in practice, with
                // four decimal places.
                num_wartosc = Pole("Wartość:", "wartosc", new NumericUpDown { DecimalPlaces = 4, Minimum = decimal.MinValue, Maximum = decimal.MaxValue });
            }

            protected override DataTable Lista()
            {
                return FinAutomatSta.pFinAutomatSta_lst(App.SQLConnection, null, Id);
            }

            protected override bool Sprawdz()
            {
                // Only the symbol is required, so a constant may be saved with an empty name and a
                // zero value.
                return Wymagane(txt_symbol, "Symbol");
            }

            protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
            {
                // Symbol and name are trimmed; Id comes back set by ref, so a new constant gets
                // its id here.
                FinAutomatSta.pFinAutomatSta(App.SQLConnection, tran, ref Id, txt_symbol.Text.Trim(), txt_nazwa.Text.Trim(), num_wartosc.Value,
                    PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
