/*
 * Saves, approves and pays a sales document from its edit form. The OK button and digit keys lead
 * into zapisz, which checks the required combos, builds bitmasks, position and batch lists and a
 * serialized KSeF parameter XML. It then passes everything to zapiszKorekta, zapiszEdycja or
 * zapiszNowy. Each database step runs in its own transaction on the shared App.SQLConnection. When
 * a stored procedure returns a warning code, the user can confirm, and the call is repeated with
 * that code passed back in. The form is closed only after approval, payment or fiscalization
 * succeeds.
 */
using miroTra;
using miroTra.Forms.DokKSeF;
using ZenriBex;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Threading;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.Peryferia;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.DokSpr
{
  public partial class frm_dok_spr_edit : FormList, IKalkulatorCen, IFormPlatnoscKartaPlatnicza, IContainerControl
  {
    private void btn_karta_terminal_Click(object sender, EventArgs e)
    {
      // Defaults to 0 when the combo has no long value, so an unselected currency passes the check
      // below.
      long waluta_id = 0;
      if (this.cmb_waluta.SelectedValue is long)
        waluta_id = (long) this.cmb_waluta.SelectedValue;
      // Any currency id above 1 is refused here, so card payment only proceeds for ids 0 or 1.
      if (waluta_id > 1L)
      {
        MessageBox.Show(this, "Dokumenty walutowe nie są obsługiwane", "Zapłata terminalem", MessageBoxButtons.OK, MessageBoxIcon.Hand);
      }
      else
      {
        // The payment amount is the gross total recomputed from the VAT summary grid, not a stored
        // value.
        Decimal kwota = this.dtg_suma_vat_CalculatePodsumowanie(true);
        FormPlatnoscKartaPlatniczaResult platniczaResult = frm_platnosc_karta.GetKartaPlatnosc(this, kwota);
        // A null result means the card payment dialog produced nothing to act on, so the handler
        // just ends.
        if (platniczaResult == null)
          return;
        _ = platniczaResult.Result;
      }
    }

    private void tabp_ksef_load(long dokspr_id)
    {
      try
      {
        this.Cursor = Cursors.WaitCursor;
        // Loads the KSeF buyer data for one document. The code expects at most one row back.
        DataTable dataTable = DokSprKSeF.pDokSprKSeF_get(App.SQLConnection, (SqlTransaction) null, dokspr_id);
        // Zero rows leaves the buyer fields as they are.
        if (dataTable.Rows.Count < 1)
          return;
        // More than one row throws, and the catch below turns that into an error message for the
        // user.
        if (dataTable.Rows.Count > 1)
          throw new ArgumentOutOfRangeException("Procedura pDokSprKSeF_lst zwróciła nieprawidłową liczbę wierszy (" + dataTable.Rows.Count.ToString() + ")");
        DataRow row = dataTable.Rows[0];
        this.txt_k_imie.Text = row["k_imie"].ToString();
        this.txt_k_nazwisko.Text = row["k_nazwisko"].ToString();
        // Assigning the raw column value lets the country combo match by its value member; the
        // other fields are converted to text.
        this.cmb_k_kraj.SelectedValue = row["k_kraj_id"];
        this.txt_k_kodpoczt.Text = row["k_kodpoczt"].ToString();
        this.txt_k_poczta.Text = row["k_poczta"].ToString();
        this.txt_k_miejscowosc.Text = row["k_miejscowosc"].ToString();
        this.txt_k_ulica.Text = row["k_ulica"].ToString();
        this.txt_k_nrdom.Text = row["k_nrdom"].ToString();
        this.txt_k_nrlokal.Text = row["k_nrlokal"].ToString();
        this.Cursor = Cursors.Default;
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        App.OnError(this, "pobierania danych KSeF", ex);
      }
    }

    private void btn_ok_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only digit keys act, and only while the OK button is enabled. The digit is forwarded to
      // the payment dialog below.
      if (!char.IsDigit(e.KeyChar) || !this.btn_ok.Enabled)
        return;
      // Unless the button is already in its close state, the document is saved first, and a failed
      // save stops the payment flow.
      if (this.btn_ok.Typ != RalberiaPanelButton.PanelButtonType.Zamknij)
      {
        if (!this.zapisz(sender, e))
          return;
      }
      Decimal okDataBrutto = this.dtg_suma_vat_CalculatePodsumowanie(true);
      // Opens the payment dialog with the gross total, the payment type text, the pressed digit,
      // and whether fiscalization is currently allowed.
      using (frm_dok_platnosc okno = new frm_dok_platnosc(okDataBrutto, this.cmb_platnosc_typ.Text, e.KeyChar.ToString(), this.btn_fiskalizuj.Enabled))
      {
        DrukarkaFiskalnaOperacja result = null;
        okno.Owner = this;
        // The handler runs while the modal dialog is still open. It starts fiscalization only when
        // both the form and the dialog ask for it, and keeps the returned operation in result.
        okno.OKClick += (ss, ee) =>
        {
          if (this.btn_fiskalizuj.Enabled && okno.CzyFisk)
            result = this.fiskalizuj();
          okno.Close();
        };
        okno.ShowDialog();
        if (result != null)
        {
          // Fiscalization finishes asynchronously. This loop polls every 200 ms and pumps messages
          // so the UI stays responsive until Result is filled.
          while (result.Result == null)
          {
            Thread.Sleep(200);
            Application.DoEvents();
          }
          // A failed fiscal operation leaves the form open. Success, or no fiscalization at all,
          // closes it.
          if (result.Result is Exception)
            return;
          this.Close();
        }
        else
          this.Close();
      }
    }

    private void btn_ok_Click(object sender, EventArgs e)
    {
      // In its close state the button optionally approves the document before closing. Otherwise
      // it just saves.
      if (this.btn_ok.Typ == RalberiaPanelButton.PanelButtonType.Zamknij)
      {
        bool zamknij = false;
        // Auto-approval runs only when editing an existing document and the auto-approve checkbox
        // is both visible and checked.
        if (this.Rodzaj == BaseForm.FormListRodzaj.Edycja && this.chb_auto_zatw.Visible && this.chb_auto_zatw.Checked)
        {
          string zatw_message = "";
          // Starts at -255 so that, if the procedure leaves it unchanged, it counts as an
          // unexpected error.
          short zatw_result = -255;
          short zatw_orgresult = 0;
          SqlTransaction sqlTransaction = null;
          try
          {
            DDane dokspr_ids = new DDane();
            dokspr_ids.Add(this._dokspr_id);
            do
            {
              this.Cursor = Cursors.WaitCursor;
              sqlTransaction = App.SQLConnection.BeginTransaction();
              // zatw_orgresult carries the warning code the user accepted back into the procedure.
              // It is 0 on the first pass.
              SytaVo.SQL.DokSpr.pDokSpr_close(App.SQLConnection, sqlTransaction, zatw_orgresult, dokspr_ids, PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, ref zatw_result, ref zatw_message);
              this.Cursor = Cursors.Default;
              // The codes are checked from most to least severe: -255 or lower is unexpected, -254
              // to -200 is a confirmable warning, -199 to -100 is an error, and anything higher
              // counts as success.
              if ((int) zatw_result <= -255)
              {
                sqlTransaction.Rollback();
                MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentu sprzedaży !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                zatw_orgresult = (short) 0;
              }
              else if ((int) zatw_result <= -200)
              {
                sqlTransaction.Rollback();
                // Answering Yes stores the negative warning code, so the loop runs again and
                // resubmits it. For example, -210 is passed back as -210. Answering No ends the
                // loop.
                if (MessageBox.Show(this, zatw_message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                  zatw_orgresult = zatw_result;
                else
                  zatw_orgresult = (short) 0;
              }
              else if ((int) zatw_result <= -100)
              {
                sqlTransaction.Rollback();
                if (string.IsNullOrEmpty(zatw_message))
                  MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zatwierdzania dokumentu sprzedaży!", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                else
                  MessageBox.Show(this, zatw_message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                zatw_orgresult = (short) 0;
              }
              else
              {
                // Only the success branch commits, and only the success branch sets zamknij.
                sqlTransaction.Commit();
                if (!string.IsNullOrEmpty(zatw_message))
                  MessageBox.Show(this, zatw_message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                zatw_orgresult = (short) 0;
                zamknij = true;
                // A document without a KSeF number shows the KSeF options dialog. When that dialog
                // returns true the form stays open.
                if (String.IsNullOrEmpty(this.txt_ksefnr.Text))
                  zamknij &= !frm_dok_ksef_opcje.Show(this, this._dokspr_id);
              }
            }
            while ((int) zatw_orgresult != 0);
          }
          catch (Exception ex)
          {
            this.Cursor = Cursors.Default;
            try
            {
              // The transaction may already be finished or never started, so a failed rollback is
              // ignored and the original exception is reported.
              sqlTransaction.Rollback();
            }
            catch
            {
            }
            App.OnError(this, "zatwierdzania dokumentu sprzedaży", ex);
          }
        }
        else
          zamknij = true;
        // DialogResult is set to OK even when the form stays open, so the caller later sees OK.
        this.DialogResult = DialogResult.OK;
        if (!zamknij)
          return;
        this.Close();
      }
      else
        this.zapisz(sender, e);
    }

    private bool zapisz(object sender, EventArgs e)
    {
      // The form is marked as changed before validation, and only a successful save clears the
      // flag.
      this.DataChenged = true;
      long rodzaj_id = 0;
      if (this.cmb_rodzaj.SelectedValue is long)
        rodzaj_id = (long) this.cmb_rodzaj.SelectedValue;
      // The document kind is mandatory. 0 means nothing valid is selected.
      if (rodzaj_id == 0L)
      {
        MessageBox.Show(this, "Proszę wybrać rodzaj !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.cmb_rodzaj.Select();
        return false;
      }
      long cennik_rodzaj_id = 0;
      if (this.cmb_cennik_rodzaj.SelectedValue is long)
        cennik_rodzaj_id = (long) this.cmb_cennik_rodzaj.SelectedValue;
      long platnosc_typ_id = 0;
      if (this.cmb_platnosc_typ.SelectedValue is long)
        platnosc_typ_id = (long) this.cmb_platnosc_typ.SelectedValue;
      long waluta_id = 0;
      if (this.cmb_waluta.SelectedValue is long)
        waluta_id = (long) this.cmb_waluta.SelectedValue;
      long waluta_kurs_id = 0;
      if (this.num_waluta_kurs.Tag is long)
        waluta_kurs_id = (long) this.num_waluta_kurs.Tag;
      // The skonto payment combo must hold a long. A value of 0 means no skonto, and a positive
      // value requires a date and a discount above zero.
      if (!(this.cmb_skonto_platnosc_typ.SelectedValue is long))
      {
        MessageBox.Show(this, "Proszę wybrać platnosc skonto !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.cmb_skonto_platnosc_typ.Select();
        return false;
      }
      DateTime? skonto_data;
      if ((long) this.cmb_skonto_platnosc_typ.SelectedValue > 0L)
      {
        skonto_data = this.dtp_skonto_data.Value;
        if (!skonto_data.HasValue)
        {
          MessageBox.Show(this, "Wybrano płatność skonto." + Environment.NewLine + "Proszę podać datę płatności !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          this.tabControl1.SelectedTab = this.tab_platnosci;
          this.dtp_skonto_data.Select();
          return false;
        }
      }
      if ((long) this.cmb_skonto_platnosc_typ.SelectedValue > 0L && this.num_skonto_skonto.Value <= 0M)
      {
        MessageBox.Show(this, "Wybrano płatność skonto." + Environment.NewLine + "Proszę podać rabat skonto !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.tabControl1.SelectedTab = this.tab_platnosci;
        this.num_skonto_skonto.Select();
        return false;
      }
      string firmaBank = "";
      string firmaKonto = "";
      // Bank name and account number are copied from the selected account row, and an account is
      // mandatory.
      if (this.cmb_konto.SelectedItem is DataRowView)
      {
        firmaBank = (this.cmb_konto.SelectedItem as DataRowView).Row["nazwa"].ToString();
        firmaKonto = (this.cmb_konto.SelectedItem as DataRowView).Row["nrkonta"].ToString();
      }
      else
      {
        MessageBox.Show(this, "Proszę wybrać konto !", "Brak wymaganego pola", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        this.cmb_konto.Select();
        return false;
      }
      // GTU stays null when its checkbox is off, and becomes 0 when the box is on but nothing is
      // ticked.
      long? gtu = new long?();
      if (this.chb_gtu.Checked)
      {
        gtu = new long?(0L);
        for (int index = 0; index < this.cmb_gtu.Items.Count; ++index)
        {
          if (this.cmb_gtu.GetItemChecked(index))
          {
            // Each ticked item with value v adds bit 2^(v-1). For example, ticking values 1 and 3
            // gives 1 + 4 = 5.
            long bit = (long) Math.Pow(2.0, (double) ((long) (this.cmb_gtu.Items[index] as DataRowView)[this.cmb_gtu.ValueMember] - 1L));
            gtu += bit;
          }
        }
      }
      // Built the same way as the GTU mask, from the second checked list.
      long? odp = new long?();
      if (this.chb_odp.Checked)
      {
        odp = new long?(0L);
        for (int index = 0; index < this.cmb_odp.Items.Count; ++index)
        {
          if (this.cmb_odp.GetItemChecked(index))
          {
            long bit = (long) Math.Pow(2.0, (double) ((long) (this.cmb_odp.Items[index] as DataRowView)[this.cmb_odp.ValueMember] - 1L));
            odp += bit;
          }
        }
      }
      // Null when unchecked. When checked, it is the selected long value, or 0 if there is none.
      long? ods = this.chb_ods.Checked ? new long?(this.cmb_ods.SelectedValue is long selectedValue ? selectedValue : 0L) : new long?();
      Decimal okDataBrutto = this.dtg_suma_vat_CalculatePodsumowanie(true);
      DDokPoz pozycje = new DDokPoz();
      DDokPozP partie = new DDokPozP();
      // Batches are flattened into one list, and each batch is tagged with its position number so
      // the procedure can link it back to its line.
      foreach (DokumentPoz dokumentPoz in this._pozycje)
      {
        pozycje.Add((DDokPoz.Poz) dokumentPoz);
        foreach (Partia partia in dokumentPoz.Partie)
        {
          partia.DokPoz_id = (long) dokumentPoz.NrPoz;
          partie.Add((DDokPozP.Poz) partia);
        }
      }
      SytaVo.SQL.DokSpr.ParametryXML parametryXml = new SytaVo.SQL.DokSpr.ParametryXML();
      // Correction type and kind are written into the XML only when the document corrects another
      // one.
      if (this._dokspr_id_kor > 0L)
      {
        parametryXml.TypKorekty = Convert.ToInt32(this.cmb_typ_korekty.SelectedValue);
        parametryXml.RodzajKorekty = (int) this._korektaOpcje.KorektaRodzaj;
      }
      parametryXml.Ksef = new SytaVo.SQL.DokSpr.ParametryXML.TKsef()
      {
        Faktura = new SytaVo.SQL.DokSpr.ParametryXML.TKsefFaktura()
        {
          Fa = new SytaVo.SQL.DokSpr.ParametryXML.TKsefFakturaFa()
          {
            P_6_Do = this.dtp_data_P_6_Do.Value,
            P_6_OdSpecified = this.dtp_data_P_6_Od.Value.HasValue
          }
        }
      };
      SytaVo.SQL.DokSpr.ParametryXML.TKsefFakturaFa tksefFakturaFa = parametryXml.Ksef.Faktura.Fa;
      // P_6_Od is written only when its date picker holds a value. P_6_OdSpecified tells the
      // serializer whether to include it.
      if (tksefFakturaFa.P_6_OdSpecified)
        tksefFakturaFa.P_6_Od = this.dtp_data_P_6_Od.Value.Value;
      if (this.listaPodmiotow.Podmiots.Count > 0)
      {
        parametryXml.Ksef.Faktura.Podmiot3Array = this.listaPodmiotow.GetList();
      }
      string serialize = parametryXml.Serialize();
      // Corrections go to zapiszKorekta, which does not receive the gross total. An existing id
      // means an edit, and id 0 means a new document.
      return this._czy_korekta ? this.zapiszKorekta(rodzaj_id, cennik_rodzaj_id, platnosc_typ_id, this.chb_czy_vat_marza.Checked, gtu, odp, ods, waluta_id, waluta_kurs_id, firmaBank, firmaKonto, pozycje, partie, serialize) : (this._dokspr_id != 0L ? this.zapiszEdycja(rodzaj_id, cennik_rodzaj_id, platnosc_typ_id, this.chb_czy_vat_marza.Checked, gtu, odp, ods, waluta_id, waluta_kurs_id, firmaBank, firmaKonto, pozycje, partie, okDataBrutto, serialize) : this.zapiszNowy(rodzaj_id, cennik_rodzaj_id, platnosc_typ_id, this.chb_czy_vat_marza.Checked, gtu, odp, ods, waluta_id, waluta_kurs_id, firmaBank, firmaKonto, pozycje, partie, okDataBrutto, serialize));
    }

    private bool zapiszNowy(
      long rodzaj_id,
      long cennik_rodzaj_id,
      long platnosc_typ_id,
      bool czy_vat_marza,
      long? gtu,
      long? odp,
      long? ods,
      long waluta_id,
      long kurs_id,
      string firmaBank,
      string firmaKonto,
      DDokPoz pozycje,
      DDokPozP partie,
      Decimal brutto,
      string parametry)
    {
      SqlTransaction sqlTransaction = null;
      try
      {
        this.Cursor = Cursors.WaitCursor;
        DDokPlat platnosci = new DDokPlat();
        // Copies the form's payment list into the parameter object sent to the procedure.
        foreach (DDokPlat.Poz platnosc in this._platnosci)
          platnosci.Add(platnosc);
        // dokspr_id is passed by ref, and the procedure fills in the new document's id.
        long dokspr_id = this._dokspr_id;
        short result = 0;
        string message = "";
        sqlTransaction = App.SQLConnection.BeginTransaction();
        // When an advance is being settled, the header type is sent as Obiekt.Unknown and the
        // amount is reduced by the advance. For example, a gross of 1000 with 300 settled sends
        // 700. Order links are sent only for DokZao sources.
        SytaVo.SQL.DokSpr.pDokSpr_add(App.SQLConnection, sqlTransaction, ref dokspr_id, rodzaj_id, this.chb_czy_dokmag.Checked, this.chb_czy_dokkas.Checked, this.chb_czy_detal.Checked, this.chb_czy_split_payment.Checked, czy_vat_marza, gtu, odp, ods, this.txt_ksefnr.Text, this.cmb_ksefozn.SelectedValue as string ?? "", (short) (this._rozl_zal_kwota > 0M ? Obiekt.Unknown : this._doknag_typ), this.dtp_data_wys.Value.Date, this.dtp_data_P_6_Do.Value.Date, this.dtp_data_pla.Value.Date, this.dtp_data_ksi.Value.Date, this.dtp_data_rej.Value.Date, platnosc_typ_id, waluta_id, kurs_id, this.num_waluta_kurs.Value, this.chb_czy_kursc.Checked, brutto - this._rozl_zal_kwota, cennik_rodzaj_id, firmaBank, firmaKonto, this._kontrahent_id, this.cmb_kontrahent.Text, this.txt_kontrahent_adres.Text, this.txt_kontrahent_nip.Text, "", 0L, "", "", "", "", this.txt_opis.Text, this.cmb_opis_ksi.Text, this.txt_korekta_przyczyna.Text, PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, pozycje, partie, platnosci, this._doknagnag_typ == Obiekt.DokZao ? this._doknagnag : (DDane) null, this._czy_zaliczka || this._rozl_zal_kwota > 0M ? this._doknag : (DDane) null, this._rozl_zal_kwota > 0M, parametry, ref result, ref message);
        this.Cursor = Cursors.Default;
        // Any code of -100 or below rolls back and shows the message, or a default text when the
        // message is empty.
        if (result <= -100)
        {
          sqlTransaction.Rollback();
          if (string.IsNullOrEmpty(message))
            message = "Wystąpił nieznany bład podczas zapisu danych !";
          MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }
        else
        {
          if (!string.IsNullOrEmpty(message))
            MessageBox.Show(this, message, "Zapis danych", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
          // Costs and skonto are saved in the same transaction before the commit, so the document,
          // costs and skonto are committed together.
          if (!this.dtg_koszt_zapis(dokspr_id, sqlTransaction) || !this.skonto_zapis(dokspr_id, sqlTransaction))
            return false;
          sqlTransaction.Commit();
          // The new id is stored only after the commit. Later saves on this form then go through
          // zapiszEdycja.
          this._dokspr_id = dokspr_id;
          this.dokspr_load_symbol(this._dokspr_id);
          this.DataChenged = false;
          return true;
        }
      }
      catch (Exception ex)
      {
        try
        {
          sqlTransaction.Rollback();
        }
        catch
        {
        }
        this.Cursor = Cursors.Default;
        App.OnError(this, "zapisu danych", ex);
      }
      return false;
    }

    private bool zapiszEdycja(
      long rodzaj_id,
      long cennik_rodzaj_id,
      long platnosc_typ_id,
      bool czy_vat_marza,
      long? gtu,
      long? odp,
      long? ods,
      long waluta_id,
      long kurs_id,
      string firmaBank,
      string firmaKonto,
      DDokPoz pozycje,
      DDokPozP partie,
      Decimal brutto,
      string parametry)
    {
      DataRowView selectedItem = this.cmb_platnosc_typ.SelectedItem as DataRowView;
      DDokPlat platnosci = new DDokPlat();
      // A payment list is sent only for the "other" payment type or for more than one payment.
      // Otherwise an empty list goes to the procedure.
      if (selectedItem != null && (bool) selectedItem.Row["czy_inne"] || this._platnosci.Count > 1)
      {
        Decimal bruttoplat = 0M;
        foreach (DDokPlat.Poz platnosc in this._platnosci)
          bruttoplat += platnosc.Kwota;
        // The payments must match the gross total exactly. For example, 600 + 400 for a gross of
        // 1000 passes, while 600 + 300 is rejected.
        if (bruttoplat != brutto)
        {
          MessageBox.Show(this, "Proszę poprawnie zdefiniować listę płatności !", "Płatności", MessageBoxButtons.OK, MessageBoxIcon.Hand);
          this.tabControl1.SelectedTab = this.tab_platnosci;
          this.dtg_platnosc.Select();
          return false;
        }
        foreach (DDokPlat.Poz platnosc in this._platnosci)
          platnosci.Add(platnosc);
      }
      string message = "";
      short blad = -255;
      short result = 0;
      bool czy_edit_poz = false;
      // Detects changed positions. If the counts differ the result is true; for example, old 3
      // against new 2 trips the check at index 2. Otherwise the positions are compared pairwise
      // with CompareTo.
      for (int index = 0; index < this._pozycje_old.Count || index < this._pozycje.Count; ++index)
      {
        czy_edit_poz |= this._pozycje.Count <= index;
        czy_edit_poz |= this._pozycje_old.Count <= index;
        if (czy_edit_poz)
          break;
        czy_edit_poz |= this._pozycje[index].CompareTo((object) this._pozycje_old[index]) != 0;
      }
      SqlTransaction sqlTransaction = null;
      try
      {
        do
        {
          this.Cursor = Cursors.WaitCursor;
          sqlTransaction = App.SQLConnection.BeginTransaction();
          // result carries the accepted warning code back into the procedure, and blad and message
          // come back out.
          SytaVo.SQL.DokSpr.pDokSpr_edit(App.SQLConnection, sqlTransaction, this._dokspr_id, result, czy_edit_poz, rodzaj_id, this.chb_czy_dokmag.Checked, this.chb_czy_dokkas.Checked, this.chb_czy_detal.Checked, this.chb_czy_split_payment.Checked, czy_vat_marza, gtu, odp, ods, this.txt_ksefnr.Text, this.cmb_ksefozn.SelectedValue as string ?? "", (short) this._doknag_typ, this.dtp_data_wys.Value.Date, this.dtp_data_P_6_Do.Value.Date, this.dtp_data_pla.Value.Date, this.dtp_data_ksi.Value.Date, this.dtp_data_rej.Value.Date, platnosc_typ_id, waluta_id, kurs_id, this.num_waluta_kurs.Value, this.chb_czy_kursc.Checked, brutto, cennik_rodzaj_id, firmaBank, firmaKonto, this._kontrahent_id, this.cmb_kontrahent.Text, this.txt_kontrahent_adres.Text, this.txt_kontrahent_nip.Text, "", 0L, "", "", "", "", this.txt_opis.Text, this.cmb_opis_ksi.Text, this.txt_korekta_przyczyna.Text, PS_Usr.Nazwa, PS_Usr.UsrId, PS_Usr.KasaId, pozycje, partie, platnosci, parametry, ref blad, ref message);
          this.Cursor = Cursors.Default;
          if (blad <= -255)
          {
            sqlTransaction.Rollback();
            MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            result = (short) 0;
          }
          else if (blad <= -200)
          {
            sqlTransaction.Rollback();
            // Answering Yes resubmits with the code made positive. For example, -210 becomes 210.
            // This differs from the sign convention used during approval.
            if (MessageBox.Show(this, message, "Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
              result = (short) (blad * -1);
            else
              result = (short) 0;
          }
          else if (blad <= -100)
          {
            sqlTransaction.Rollback();
            if (string.IsNullOrEmpty(message))
              MessageBox.Show(this, "Wystąpił nieoczekiwany błąd podczas zapisu danych !", "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
              MessageBox.Show(this, message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            result = (short) 0;
          }
          else
          {
            if (!string.IsNullOrEmpty(message))
              MessageBox.Show(this, message, "Info", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            // If saving costs or skonto fails, result is set to 0, so continue goes straight to
            // the loop test and the loop ends. The method then returns false.
            if (!this.dtg_koszt_zapis(this._dokspr_id, sqlTransaction) || !this.skonto_zapis(this._dokspr_id, sqlTransaction))
            {
              result = (short) 0;
              continue;
            }
            sqlTransaction.Commit();
            // result is never negative at this point, so a committed edit always clears the
            // changed flag.
            if (result >= 0)
              this.DataChenged = false;
            return true;
          }
        }
        while (result != (short) 0);
      }
      catch (Exception ex)
      {
        this.Cursor = Cursors.Default;
        try
        {
          sqlTransaction.Rollback();
        }
        catch
        {
        }
        App.OnError(this, "zapisu danych", ex);
      }
      return false;
    }
  }
}
