/*
 * Builds an edit window for one posting entry on top of OknoEdycji. The constructor stores the
 * document context (posting, chart, object kind, header, item and operation ids) and registers
 * labelled fields bound to result columns by name through Pole. Lista asks pFinDekretEdit_lst for
 * the entry and whether it may be edited, and locks the window when it may not. Sprawdz picks the
 * account box to check. Zapisz sends the fields and the stored context to pFinDekretEdit, which
 * writes the saved entry's id back into Id.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Finanse;

namespace SytaVo.Finanse
{
    /// <summary>
    /// An entry of the posting of a document (identifier, debit and credit accounts, amount,
    /// quantity, dates, description), read by pFinDekretEdit_lst and saved by pFinDekretEdit; an
    /// entry the procedure reports as not editable is only shown, with its status in the title.
    /// </summary>
    public class frm_dekret_edit : OknoEdycji
    {
        /// <summary>
        /// The context ids are set once here and passed unchanged to both the read and the save
        /// procedure.
        /// </summary>
        private readonly long _dekret_id, _plan_id, _doknag_id, _dokpoz_id, _operacja_id;
        private readonly Obiekt _obiekt;
        private readonly TextBox txt_identyfikator, txt_konto_wn, txt_konto_ma, txt_opis;
        private readonly NumericUpDown num_kwota, num_ilosc;
        private readonly DateTimePicker dtp_data_ksi, dtp_data_dok, dtp_data_ope, dtp_data_pla;

        /// <summary>
        /// An id above 0 opens an existing entry; 0 or below starts a new one, which only changes
        /// the title here.
        /// </summary>
        public frm_dekret_edit(long findekretedit_id, long dekret_id, long plan_id, Obiekt obiekt, long doknag_id, long dokpoz_id, long operacja_id)
            : base(findekretedit_id > 0 ? "Dekret - edycja" : "Dekret - nowa pozycja", findekretedit_id)
        {
            _dekret_id = dekret_id;
            _plan_id = plan_id;
            _obiekt = obiekt;
            _doknag_id = doknag_id;
            _dokpoz_id = dokpoz_id;
            _operacja_id = operacja_id;
            txt_identyfikator = Pole("Identyfikator:", "identyfikator", new TextBox());
            txt_konto_wn = Pole("Konto Wn:", "konto_wn", new TextBox());
            txt_konto_ma = Pole("Konto Ma:", "konto_ma", new TextBox());
            // Setting Minimum and Maximum to the full decimal range keeps NumericUpDown from
            // throwing ArgumentOutOfRangeException on any stored amount or quantity.
            num_kwota = Pole("Kwota:", "kwota", new NumericUpDown { DecimalPlaces = 2, Minimum = decimal.MinValue, Maximum = decimal.MaxValue });
            num_ilosc = Pole("Ilość:", "ilosc", new NumericUpDown { DecimalPlaces = 4, Minimum = decimal.MinValue, Maximum = decimal.MaxValue });
            dtp_data_ksi = Pole("Data księgowania:", "data_ksi", new DateTimePicker { Format = DateTimePickerFormat.Short });
            dtp_data_dok = Pole("Data dokumentu:", "data_dok", new DateTimePicker { Format = DateTimePickerFormat.Short });
            dtp_data_ope = Pole("Data operacji:", "data_ope", new DateTimePicker { Format = DateTimePickerFormat.Short });
            dtp_data_pla = Pole("Termin płatności:", "data_pla", new DateTimePicker { Format = DateTimePickerFormat.Short });
            txt_opis = Pole("Opis:", "opis", new TextBox());
        }

        /// <summary>The editability is asked for a new entry too.</summary>
        protected override void Wczytaj()
        {
            // For a new entry the returned table is discarded; only the side effects of Lista, the
            // status title and the locked fields, are wanted.
            if (Id <= 0)
                Lista();
            base.Wczytaj();
        }

        protected override DataTable Lista()
        {
            // czy_edit starts true and status empty; the procedure overwrites both through ref.
            bool czy_edit = true;
            string status = "";
            DataTable dt = FinDekret.pFinDekretEdit_lst(App.SQLConnection, null, Id, (long)_obiekt, _doknag_id, _dokpoz_id, _operacja_id, ref czy_edit, ref status);
            if (!czy_edit)
            {
                Text += " - " + status;
                // Disabling the field container locks every field at once, and clearing
                // AcceptButton stops Enter from triggering a save.
                Pola.Enabled = false;
                AcceptButton = null;
            }
            return dt;
        }

        protected override bool Sprawdz()
        {
            // The Wn box is passed when it holds text and the Ma box otherwise, so an entry with
            // only a Ma account is judged on Ma, and with both empty the empty Ma box is passed.
            return Wymagane(txt_konto_wn.Text.Length > 0 ? txt_konto_wn : txt_konto_ma, "Konto");
        }

        protected override void Zapisz(SqlTransaction tran, ref short blad, ref string info)
        {
            // Id is passed by ref so the procedure can return the id of a new entry. Texts are
            // trimmed, and .Date drops the time part of each picker value.
            FinDekretEdit.pFinDekretEdit(App.SQLConnection, tran, ref Id, _dekret_id, _plan_id, (long)_obiekt, _doknag_id, _dokpoz_id,
                _operacja_id, txt_identyfikator.Text.Trim(), txt_konto_wn.Text.Trim(), txt_konto_ma.Text.Trim(), num_kwota.Value, num_ilosc.Value,
                txt_opis.Text.Trim(), dtp_data_ksi.Value.Date, dtp_data_dok.Value.Date, dtp_data_ope.Value.Date, dtp_data_pla.Value.Date, PS_Usr.Nazwa,
                ref blad, ref info);
        }
    }
}
