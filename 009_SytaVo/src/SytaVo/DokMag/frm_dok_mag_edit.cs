using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.Classes;
using SytaVo.Controls;
using SytaVo.SQL;
using SytaVo.SQL.Typy;
using Kontrahent = SytaVo.Classes.Kontrahent;

namespace SytaVo.DokMag
{
    /// <summary>
    /// The warehouse document editor: kind, date, warehouse (and the target warehouse of a
    /// transfer kind), contractor, description and lines, saved with its lines through pDokMag.
    /// It opens a document by id (to edit, to correct, or read-only), or a new document made from
    /// parent documents (sales, orders) with their contractor, warehouses and lines.
    /// </summary>
    public class frm_dok_mag_edit : OknoDokumentu
    {
        private readonly long _dokmag_id_kor, _odbiorca_id;
        private readonly Obiekt _typ_nad = Obiekt.Unknown;
        private readonly DDane _doknad;
        private long _rodzaj_id, _magazyn_id, _magazyn_pod_id;

        private readonly ComboBox cmb_magazyn_pod = Wybor("magazyn_id");

        public long DokMag_id { get { return Id; } }

        public frm_dok_mag_edit(long dok_mag_id, long dokmag_id_kor, bool czy_podglad) : base("Dokument magazynowy", dok_mag_id, czy_podglad)
        {
            _dokmag_id_kor = dokmag_id_kor;
            Utworz();
        }

        public frm_dok_mag_edit(Obiekt typ_nad, DDane doknad_id, Kontrahent doknad_kontrahent, Kontrahent doknad_odbiorca, long rodzaj_id, DateTime? data, long magazyn_id, long magazyn_pod_id, List<DokumentPoz> pozycje)
            : base("Dokument magazynowy", 0, false)
        {
            _typ_nad = typ_nad;
            _doknad = doknad_id;
            _odbiorca_id = doknad_odbiorca != null ? doknad_odbiorca.Kontrahent_id : 0;
            _rodzaj_id = rodzaj_id;
            _magazyn_id = magazyn_id;
            _magazyn_pod_id = magazyn_pod_id;
            Utworz();
            if (pozycje != null) foreach (DokumentPoz p in pozycje) Pozycje.Add(p);
            dtp_data.Value = data ?? DateTime.Today;
            cmb_kontrahent.SelectedItem = doknad_kontrahent;
        }

        private void Utworz()
        {
            DokTyp = Obiekt.DokumentMagazynowy;
            Naglowek("magazyn_id", "Kontrahent");
            Pole("Magazyn docelowy", "magazyn_pod_id", cmb_magazyn_pod);
            Pole("Opis", "opis", txt_opis);
            // The target warehouse belongs to a transfer kind only.
            cmb_rodzaj.SelectedValueChanged += delegate { cmb_magazyn_pod.Enabled = CzyPrzesuniecie; };
        }

        protected override DataTable Lista() { return DokMagLst.pDokMag_lst(App.SQLConnection, Id, PS_Usr.UsrId); }

        protected override DataTable Rodzaje() { return DokMagRodz.pDokMagRodz_lst(App.SQLConnection, null, 0); }

        /// <summary>The lines of the document, or of the corrected one for a new correction.</summary>
        protected override DataTable ListaPozycji()
        {
            long dokmag_id = Id > 0 ? Id : _dokmag_id_kor;
            return dokmag_id > 0 ? DokMagLst.pDokMag_lst_poz(App.SQLConnection, dokmag_id) : null;
        }

        protected override void Wczytaj()
        {
            cmb_magazyn_pod.DataSource = Magazyn.pMagazyn_lst(App.SQLConnection, 0);
            base.Wczytaj();
            if (Id > 0)
                return;
            // A new document: the kind and warehouses handed in by its parent documents.
            if (_rodzaj_id > 0) cmb_rodzaj.SelectedValue = _rodzaj_id;
            if (_magazyn_id > 0) cmb_magazyn.SelectedValue = _magazyn_id;
            if (_magazyn_pod_id > 0) cmb_magazyn_pod.SelectedValue = _magazyn_pod_id;
        }


        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            DokMagLst.pDokMag(App.SQLConnection, t, ref Id, _dokmag_id_kor, Wartosc(cmb_rodzaj), dtp_data.Value.Date, Wartosc(cmb_magazyn),
                CzyPrzesuniecie ? Wartosc(cmb_magazyn_pod) : 0, cmb_kontrahent.SelectedItemID, _odbiorca_id, (int)_typ_nad, _doknad ?? new DDane(),
                txt_opis.Text, PS_Usr.UsrId, PS_Usr.Nazwa, Pozycje, ref blad, ref info);
        }
    }
}
