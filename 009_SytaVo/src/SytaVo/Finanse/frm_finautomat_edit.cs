/*
 * Edits one posting rule in a form made of labelled fields on OknoEdycji. Wczytaj loads the chart
 * list for the current period before base.Wczytaj runs. Sprawdz requires a name and a chart.
 * Zapisz saves the rule inside the transaction it is given. When the form was opened with a rule
 * read from a file, the same Zapisz then copies that file's lines and variables with Kopiuj and
 * passes them to pFinAutomatXMLImport under the rule's Id, in the same transaction.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL.Finanse;
using SytaVo.SQL.Finanse.Automaty;
using SytaVo.SQL.Typy;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A posting rule (name, chart, voucher or entry kind, active, order), read by pFinAutomat_lst
    /// and saved by pFinAutomat. A rule read from an XML file comes in filled, and its lines and
    /// variables are saved with it by pFinAutomatXMLImport.
    /// </summary>
    public class frm_finautomat_edit : OknoEdycji
    {
        /// <summary>
        /// Null for a rule typed in by hand. When set, it prefills the fields, and its lines and
        /// variables are imported on save.
        /// </summary>
        private readonly XML.FinAutomat _xml;
        private readonly TextBox txt_nazwa;
        private readonly ComboBox cmb_plan;
        private readonly CheckBox chb_dowod, chb_pozycja, chb_aktywny;
        private readonly NumericUpDown num_sort;

        public long Automat_id { get { return Id; } }

        public frm_finautomat_edit(long automat_id, XML.FinAutomat xml) : base(automat_id > 0 ? "Automat - edycja" : "Automat - nowy", automat_id)
        {
            _xml = xml;
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            cmb_plan = Pole("Plan kont:", "plan_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "plan_id" });
            chb_dowod = Pole("Dowód:", "czy_dowod", new CheckBox());
            chb_pozycja = Pole("Pozycja:", "czy_pozycja", new CheckBox());
            chb_aktywny = Pole("Aktywny:", "aktywny", new CheckBox { Checked = true });
            num_sort = Pole("Kolejność:", "sort", new NumericUpDown { Maximum = short.MaxValue });
            // File values replace the defaults set above, where Aktywny starts checked. The chart
            // is not taken from the file, so it still has to be picked. A Sort outside 0 to 32767
            // makes NumericUpDown throw.
            if (xml != null)
            {
                txt_nazwa.Text = xml.Nazwa;
                chb_dowod.Checked = xml.Czy_dowod;
                chb_pozycja.Checked = xml.Czy_pozycja;
                chb_aktywny.Checked = xml.Aktywny;
                num_sort.Value = xml.Sort;
            }
        }

        protected override void Wczytaj()
        {
            // The list comes from App.OkresBierzacy and is bound before base.Wczytaj, so the combo
            // already holds its rows when the base carries on.
            cmb_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
            base.Wczytaj();
        }

        protected override DataTable Lista()
        {
            return FinAutomat.pFinAutomat_lst(App.SQLConnection, null, Id);
        }

        protected override bool Sprawdz()
        {
            // The && short-circuits, so the chart is checked only after the name passes.
            return Wymagane(txt_nazwa, "Nazwa") && Wymagane(cmb_plan, "Plan kont");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Id is passed by ref, so the procedure can write back a new rule's id, and the import
            // below uses that Id. SelectedValue is unboxed to long, so a chart must be chosen and
            // its plan_id must be a long. Sort fits in a short because the control caps it at
            // 32767.
            FinAutomat.pFinAutomat(App.SQLConnection, tran, ref Id, txt_nazwa.Text.Trim(), (long)cmb_plan.SelectedValue, chb_dowod.Checked,
                chb_pozycja.Checked, chb_aktywny.Checked, (short)num_sort.Value, PS_Usr.Nazwa, ref blad, ref info);
            // The method stops here for a rule not read from a file, or when the save returned a
            // blad of -100 or lower; otherwise the import runs in the same transaction.
            if (_xml == null || blad <= -100) return;
            DFinAutomatPoz poz = new DFinAutomatPoz();
            // Each file line becomes a new row through Kopiuj. An empty list still calls the
            // import, just with no rows.
            foreach (XML.FinAutomat.Poz p in _xml.Pozycje)
                poz.Add(Kopiuj(p, new DFinAutomatPoz.Poz()));
            DFinAutomatZmn zmn = new DFinAutomatZmn();
            foreach (XML.FinAutomat.Zmn z in _xml.Zmienne)
                zmn.Add(Kopiuj(z, new DFinAutomatZmn.Poz()));
            FinAutomat.pFinAutomatXMLImport(App.SQLConnection, tran, Id, PS_Usr.Nazwa, poz, zmn, ref blad, ref info);
        }

        /// <summary>Copies the properties of the file's line or variable onto the row of the same name.</summary>
        private static T Kopiuj<T>(object z, T cel)
        {
            foreach (var p in z.GetType().GetProperties())
            {
                var q = typeof(T).GetProperty(p.Name);
                if (q != null && q.CanWrite) q.SetValue(cel, p.GetValue(z, null), null);
            }
            return cel;
        }
    }
}
