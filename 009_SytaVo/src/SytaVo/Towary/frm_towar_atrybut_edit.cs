/*
 * Edits one attribute value of one goods. The attribute's dictionary entries are loaded into the
 * combo, and the stored value is read through pTowar_lst_atrybut for the goods and the attribute.
 * The dictionary entry and the date are then set by hand over what the base has read. Saving sends
 * the entry, text, number and date through pTowarAtrybut in the caller's transaction, whatever the
 * attribute's kind.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;

namespace SytaVo.Towary
{
    /// <summary>
    /// The value of one attribute of a goods (pTowar_lst_atrybut / pTowarAtrybut): an entry of the
    /// attribute's dictionary, a text, a number and a date, as its kind (typ) uses them.
    /// </summary>
    public class frm_towar_atrybut_edit : OknoEdycji
    {
        private readonly long _towar_id;
        private readonly ComboBox _poz = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "nazwa", ValueMember = "atrybut_poz_id" };
        private readonly TextBox _tekst;
        private readonly NumericUpDown _wartosc;
        private readonly DateTimePicker _data = new DateTimePicker();

        public long Atrybut_id { get { return Id; } }

        public frm_towar_atrybut_edit(long towar_id, long atrybut_id, short typ, string atrybut) : base("Atrybut " + atrybut, atrybut_id, "attrib_id", "pTowarAtrybut")
        {
            _towar_id = towar_id;
            Pole("Pozycja słownika", _poz);
            _tekst = Tekst("Tekst", "tekst");
            _wartosc = Liczba("Wartość", "wartosc", 4);
            Pole("Data", _data);
        }

        protected override DataTable Lista() { return Towar.pTowar_lst_atrybut(App.SQLConnection, null, _towar_id, Id); }

        protected override void Wczytaj()
        {
            // The entries are loaded before the record is read, so the stored atrybut_poz_id can
            // then be selected from among them.
            _poz.DataSource = TowarAtrybutDef.pTowarAtrybutDef_lst_poz(App.SQLConnection, null, Id, 0);
            base.Wczytaj();
            if (Rekord == null)
                return;
            _poz.SelectedValue = L(Rekord, "atrybut_poz_id");
            // The date is copied only when the column exists and holds a date; a null leaves the
            // picker at its current value.
            if (Rekord.Table.Columns.Contains("data") && Rekord["data"] is DateTime)
                _data.Value = (DateTime)Rekord["data"];
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // With no selected entry, or a selected value that is not a long, 0 is sent; the date
            // is sent without its time of day.
            TowarAtrybut.pTowarAtrybut(App.SQLConnection, t, _towar_id, Id, _poz.SelectedValue is long ? (long)_poz.SelectedValue : 0, _tekst.Text,
                _wartosc.Value, _data.Value.Date, ref blad, ref info);
        }
    }
}
