using System;
using System.Windows.Forms;
using SytaVo;
using SytaVo.SQL;
using ZenriBex;
using App = SytaVo.App;

namespace miroTra.Forms.DokKSeF
{
    /// <summary>
    /// Import of received e-invoices (KSeF numbers) into purchase or sales documents through
    /// pDokKSeFImpZak / pDokKSeFImpSpr, with the document kind (list of pAppCombo for cmb_rodzaj)
    /// and dates chosen here. The invoice XML is the one passed in, or the one that
    /// frm_dok_ksef_lista.KSeFDownloadFv finds stored or downloads. A single invoice opens the
    /// document made from it; DialogResult OK tells the list to reload.
    /// </summary>
    public class frm_dok_ksef_import : OknoEdycji
    {
        private readonly bool _zakup;
        private readonly string[] _ksefnrs;
        private readonly byte[] _dane;
        private readonly RalberiaCombo cmb_rodzaj;
        private readonly DateTimePicker dtp_data;
        private readonly DateTimePicker dtp_data_pla;

        public frm_dok_ksef_import(bool zakup, string[] ksefnrs) : this(zakup, ksefnrs, null) { }

        protected frm_dok_ksef_import(bool zakup, string[] ksefnrs, byte[] dane)
            : base((zakup ? "Import faktur zakupu z KSeF" : "Import faktur sprzedaży z KSeF") + " (" + string.Join(", ", ksefnrs) + ")")
        {
            _zakup = zakup;
            _ksefnrs = ksefnrs;
            _dane = dane;
            Name = GetType().Name;
            cmb_rodzaj = Pole("Rodzaj dokumentu", new RalberiaCombo { Name = "cmb_rodzaj", DropDownStyle = ComboBoxStyle.DropDownList });
            dtp_data = Pole(zakup ? "Data przyjęcia" : "Data sprzedaży", new DateTimePicker());
            dtp_data_pla = Pole("Termin płatności", new DateTimePicker());
        }

        protected override void Wczytaj()
        {
            App.ComboLoad(App.SQLConnection, null, cmb_rodzaj);
        }

        /// <summary>Each invoice is imported in a transaction of its own.</summary>
        protected override bool Zapisz()
        {
            long rodzaj_id = cmb_rodzaj.SelectedValue is long r ? r : Convert.ToInt64(cmb_rodzaj.SelectedValue ?? 0L);
            bool otworz = _ksefnrs.Length == 1;
            long dok_id = 0, ewdnag_id = 0;
            bool czy_dok_edit = false;
            foreach (string ksefnr in _ksefnrs)
            {
                byte[] dane = _dane ?? frm_dok_ksef_lista.KSeFDownloadFv(this, ksefnr).InvoiceBytes;
                if (dane == null)
                {
                    MessageBox.Show(this, "Nie udało się pobrać faktury " + ksefnr + ".", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (!SytaVo.Controls.FormListaSiatka.Wykonaj(this, "importu", (System.Data.SqlClient.SqlTransaction t, ref short blad, ref string info) =>
                {
                    if (_zakup)
                        DokSprKSeF.pDokKSeFImpZak(App.SQLConnection, t, dane, ksefnr, (long)Obiekt.DokZak, rodzaj_id, 0, 0, 0, 0,
                            dtp_data.Value.Date, dtp_data_pla.Value.Date, null, PS_Usr.UsrId, otworz, ref dok_id, ref czy_dok_edit, ref ewdnag_id, ref blad, ref info);
                    else
                        DokSprKSeF.pDokKSeFImpSpr(App.SQLConnection, t, dane, ksefnr, (long)Obiekt.DokSpr, rodzaj_id, 0, 0, 0, 0,
                            dtp_data.Value.Date, dtp_data_pla.Value.Date, null, null, PS_Usr.UsrId, otworz, ref dok_id, ref czy_dok_edit, ref ewdnag_id, ref blad, ref info);
                }))
                    return false;
            }
            Obiekt obiekt = _zakup ? Obiekt.DokZak : Obiekt.DokSpr;
            if (otworz && dok_id > 0 && czy_dok_edit && App.OknoGlowne.IsSupportedEditForm(obiekt))
                App.OknoGlowne.ShowSupportedEditForm(this, obiekt, dok_id);
            return true;
        }
    }

    /// <summary>Import of one received purchase invoice.</summary>
    public class frm_dok_ksef_impzak : frm_dok_ksef_import
    {
        public frm_dok_ksef_impzak(string ksefnr, byte[] dane = null) : base(true, new[] { ksefnr }, dane) { }
    }

    /// <summary>Import of one sales invoice issued outside the program.</summary>
    public class frm_dok_ksef_impspr : frm_dok_ksef_import
    {
        public frm_dok_ksef_impspr(string ksefnr, byte[] dane = null) : base(false, new[] { ksefnr }, dane) { }
    }
}
