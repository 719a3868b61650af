/*
 * Edits one financial report record in a form built on OknoEdycji, where each field is registered
 * through Pole with its column name. Lista reads the record for Id through pFinRap_lst, Sprawdz
 * requires a name and a chart of accounts, and Zapisz saves the header through FinRapEdit.pFinRap.
 * When a FinRap object is passed in, its values pre-fill the fields. After the header is saved,
 * the whole object is serialized to XML and handed to pFinRapXMLImport in the same transaction,
 * under the Id that the save returned.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using SytaVo.SQL.Finanse;
using FinRap = SytaVo.Finanse.XML.FinRap;

namespace SytaVo.Finanse
{
    /// <summary>
    /// A financial report (name, chart, dates, header, labels, footer), read by pFinRap_lst and saved
    /// by pFinRap. A report read from a file comes in filled, and its lines and definitions are
    /// saved with it by pFinRapXMLImport.
    /// </summary>
    public class frm_finRap_edit : OknoEdycji
    {
        /// <summary>
        /// The report read from a file, or null for a plain edit; Zapisz checks it to decide
        /// whether the XML import runs.
        /// </summary>
        private readonly FinRap _xrap;
        private readonly TextBox txt_nazwa, txt_opis, txt_naglowek, txt_etykieta0, txt_etykieta1, txt_etykieta2, txt_stopka, txt_info;
        private readonly ComboBox cmb_plan;
        private readonly CheckBox chb_grupa, chb_robocze, chb_okres_wdr;
        private readonly DateTimePicker dtp_data_od, dtp_data;

        /// <summary>
        /// Reads the base Id, which pFinRap sets through ref, so after a save of a new report it
        /// holds the new record's id.
        /// </summary>
        public long Finrap_id { get { return Id; } }

        /// <summary>
        /// An id above zero gives the edit title and anything else the new title; fields are
        /// created before the xrap values are copied in, since the copy writes into them.
        /// </summary>
        public frm_finRap_edit(long finrap_id, FinRap xrap) : base(finrap_id > 0 ? "Raport finansowy - edycja" : "Raport finansowy - nowy", finrap_id)
        {
            _xrap = xrap;
            txt_nazwa = Pole("Nazwa:", "nazwa", new TextBox());
            cmb_plan = Pole("Plan kont:", "plan_id", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "plan_id" });
            txt_opis = Pole("Opis:", "opis", new TextBox());
            chb_grupa = Pole("Grupa:", "czy_grupa", new CheckBox());
            chb_robocze = Pole("Z roboczymi:", "czy_robocze", new CheckBox());
            chb_okres_wdr = Pole("Okres wydruku:", "czy_okres_wdr", new CheckBox());
            dtp_data_od = Pole("Data od:", "data_od", new DateTimePicker { Format = DateTimePickerFormat.Short });
            dtp_data = Pole("Data:", "data", new DateTimePicker { Format = DateTimePickerFormat.Short });
            txt_naglowek = Pole("Nagłówek:", "naglowek", new TextBox());
            txt_etykieta0 = Pole("Etykieta 1:", "etykieta0", new TextBox());
            txt_etykieta1 = Pole("Etykieta 2:", "etykieta1", new TextBox());
            txt_etykieta2 = Pole("Etykieta 3:", "etykieta2", new TextBox());
            txt_stopka = Pole("Stopka:", "stopka", new TextBox());
            txt_info = Pole("Informacja:", "info", new TextBox());
            // The chart of accounts is not taken from xrap, so the user must still pick one before
            // Sprawdz lets the save through.
            if (xrap != null)
            {
                txt_nazwa.Text = xrap.Nazwa;
                txt_opis.Text = xrap.Opis;
                chb_grupa.Checked = xrap.Czy_grupa;
                chb_robocze.Checked = xrap.Czy_robocze;
                chb_okres_wdr.Checked = xrap.Czy_okres_wdr;
                // Setting a DateTimePicker Value below MinimumDateTime throws, so a date missing
                // from the XML (DateTime.MinValue) leaves the picker at its default instead.
                if (xrap.Data_od > DateTimePicker.MinimumDateTime) dtp_data_od.Value = xrap.Data_od;
                if (xrap.Data > DateTimePicker.MinimumDateTime) dtp_data.Value = xrap.Data;
                txt_naglowek.Text = xrap.Naglowek;
                txt_etykieta0.Text = xrap.Etykieta0;
                txt_etykieta1.Text = xrap.Etykieta1;
                txt_etykieta2.Text = xrap.Etykieta2;
                txt_stopka.Text = xrap.Stopka;
                txt_info.Text = xrap.Info;
            }
        }

        protected override void Wczytaj()
        {
            // The plan list comes from the current period (App.OkresBierzacy) and is set before
            // base.Wczytaj runs.
            cmb_plan.DataSource = FinPlan.pFinPlanCombo(App.SQLConnection, App.OkresBierzacy.Okres_id);
            base.Wczytaj();
        }

        protected override DataTable Lista()
        {
            return SQL.Finanse.FinRap.pFinRap_lst(App.SQLConnection, Id);
        }

        /// <summary>
        /// Both checks run left to right and stop at the first failure, so with neither field
        /// filled only the name is reported.
        /// </summary>
        protected override bool Sprawdz()
        {
            return Wymagane(txt_nazwa, "Nazwa") && Wymagane(cmb_plan, "Plan kont");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Only the name is trimmed, and both dates lose their time part; Id is passed by ref
            // and comes back set, which the import below relies on.
            FinRapEdit.pFinRap(App.SQLConnection, tran, ref Id, (long)cmb_plan.SelectedValue, txt_nazwa.Text.Trim(), txt_opis.Text,
                chb_grupa.Checked, chb_robocze.Checked, chb_okres_wdr.Checked, dtp_data_od.Value.Date, dtp_data.Value.Date, txt_naglowek.Text,
                txt_etykieta0.Text, txt_etykieta1.Text, txt_etykieta2.Text, txt_stopka.Text, txt_info.Text, PS_Usr.Nazwa, ref blad, ref info);
            // A blad of -100 or lower skips the import, while -99 or any higher value, zero
            // included, lets it run on the same transaction.
            if (_xrap == null || blad <= -100) return;
            using (StringWriter sw = new StringWriter())
            {
                new XmlSerializer(typeof(FinRap)).Serialize(sw, _xrap);
                FinRapEdit.pFinRapXMLImport(App.SQLConnection, tran, Id, sw.ToString(), PS_Usr.Nazwa, ref blad, ref info);
            }
        }
    }
}
