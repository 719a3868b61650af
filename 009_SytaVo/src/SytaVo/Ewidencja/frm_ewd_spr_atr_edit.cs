using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;
using SytaVo.SQL.Typy;

namespace SytaVo.Ewidencja
{
    /// <summary>
    /// Frame of the windows that change attributes of many sales register entries at once
    /// (frm_ewd_spr_jpk_edit, frm_ewd_spr_rej_edit): the fields in a column, OK saves in one
    /// transaction through Zapisz and closes with OK; DEwdSpr holds the entries changed.
    /// </summary>
    public abstract class frm_ewd_spr_atr_edit : BaseForm
    {
        protected delegate void Zapis(SqlTransaction t, ref short blad, ref string info);

        private int _top = 12;

        public DDane DEwdSpr { get; private set; }

        protected frm_ewd_spr_atr_edit(string tytul, DDane dEwdSpr)
        {
            DEwdSpr = dEwdSpr;
            Rodzaj = FormListRodzaj.Edycja;
            Text = tytul + " (" + dEwdSpr.Count + ")";
            ClientSize = new Size(420, 80);
        }

        /// <summary>Adds one field with its caption under the previous one.</summary>
        protected T Pole<T>(string opis, T pole) where T : Control
        {
            Controls.Add(new Label { Text = opis, Location = new Point(12, _top + 3), AutoSize = true });
            pole.Location = new Point(150, _top);
            pole.Width = 250;
            Controls.Add(pole);
            _top += 28;
            return pole;
        }

        /// <summary>Adds the buttons under the fields; OK runs the save.</summary>
        protected void Przyciski(Zapis zapis)
        {
            var btn_ok = new Button { Text = "Zapisz", Location = new Point(244, _top + 8) };
            var btn_anuluj = new Button { Text = "Anuluj", DialogResult = DialogResult.Cancel, Location = new Point(325, _top + 8) };
            btn_anuluj.Click += delegate { Close(); };
            btn_ok.Click += delegate
            {
                SqlTransaction transakcja = null;
                try
                {
                    short blad = -255;
                    string info = "";
                    transakcja = App.SQLConnection.BeginTransaction();
                    zapis(transakcja, ref blad, ref info);
                    if (blad <= -100)
                    {
                        transakcja.Rollback();
                        MessageBox.Show(this, String.IsNullOrEmpty(info) ? "Wystąpił nieoczekiwany błąd podczas zapisu !" : info, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    transakcja.Commit();
                    if (!String.IsNullOrEmpty(info))
                        MessageBox.Show(this, info, "Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    try { transakcja.Rollback(); } catch { }
                    App.OnError(this, "podczas zapisu", ex);
                }
            };
            Controls.AddRange(new Control[] { btn_ok, btn_anuluj });
            ClientSize = new Size(420, _top + 42);
        }

        /// <summary>Fills the combos from the program's lists (pAppCombo of this window and combo).</summary>
        protected void Wczytaj(params Control[] combos)
        {
            try
            {
                foreach (Control c in combos)
                    App.ComboLoad(App.SQLConnection, null, c);
            }
            catch (Exception ex)
            {
                App.OnError(this, "pobierania danych", ex);
            }
        }

        /// <summary>Bit mask of the checked codes (code n sets bit n-1), as the register list builds it.</summary>
        public static long Maska(ZenriBex.CheckedComboBox cmb)
        {
            long maska = 0;
            for (int i = 0; i < cmb.Items.Count; i++)
                if (cmb.GetItemChecked(i))
                    maska += (long)Math.Pow(2, Convert.ToInt64((cmb.Items[i] as System.Data.DataRowView)[cmb.ValueMember]) - 1);
            return maska;
        }

        protected static bool? Stan(CheckBox chb)
        {
            return chb.CheckState == CheckState.Indeterminate ? (bool?)null : chb.Checked;
        }

        protected static long Id(ComboBox cmb)
        {
            return cmb.SelectedValue is long ? (long)cmb.SelectedValue : 0;
        }
    }

    /// <summary>
    /// JPK attributes of the chosen sales register entries (pEwdSprAtrJPK): VAT margin, GTU codes,
    /// procedure codes, selling post and split payment; a field left unset (grey box, unticked
    /// codes, no post) leaves that attribute as it is.
    /// </summary>
    public class frm_ewd_spr_jpk_edit : frm_ewd_spr_atr_edit
    {
        public frm_ewd_spr_jpk_edit(DDane dEwdSpr) : base("Atrybuty JPK", dEwdSpr)
        {
            Name = "frm_ewd_spr_jpk_edit";
            CheckBox chb_czy_vat_marza = Pole("VAT marża:", new CheckBox { Name = "chb_czy_vat_marza", ThreeState = true, CheckState = CheckState.Indeterminate });
            var cmb_gtu = Pole("GTU:", new ZenriBex.CheckedComboBox { Name = "cmb_gtu" });
            var cmb_odp = Pole("Procedury:", new ZenriBex.CheckedComboBox { Name = "cmb_odp" });
            var cmb_ods = Pole("Stanowisko:", new ZenriBex.RalberiaCombo { Name = "cmb_ods", DropDownStyle = ComboBoxStyle.DropDownList });
            CheckBox chb_czy_split_payment = Pole("Podzielona płatność:", new CheckBox { Name = "chb_czy_split_payment", ThreeState = true, CheckState = CheckState.Indeterminate });
            Przyciski((SqlTransaction t, ref short blad, ref string info) =>
            {
                long gtu = Maska(cmb_gtu), odp = Maska(cmb_odp), ods = Id(cmb_ods);
                SytaVo.SQL.Ewd.EwdSpr.pEwdSprAtrJPK(App.SQLConnection, t, DEwdSpr, Stan(chb_czy_vat_marza),
                    gtu > 0 ? gtu : (long?)null, odp > 0 ? odp : (long?)null, ods > 0 ? ods : (long?)null,
                    Stan(chb_czy_split_payment), PS_Usr.Nazwa, ref blad, ref info);
            });
            Load += delegate { Wczytaj(cmb_gtu, cmb_odp, cmb_ods); };
        }
    }

    /// <summary>
    /// Register attributes of the chosen sales register entries (pEwdSprAtrRej): the entries of
    /// the type, register, booking type and VAT register that the list was filtered on get the
    /// ones chosen here.
    /// </summary>
    public class frm_ewd_spr_rej_edit : frm_ewd_spr_atr_edit
    {
        public frm_ewd_spr_rej_edit(DDane dEwdSpr, long typ_rej_id, long typ_ksi_id, long typ_vat_id, long typ_id) : base("Atrybuty rejestru", dEwdSpr)
        {
            Name = "frm_ewd_spr_rej_edit";
            var cmb_typ = Pole("Typ:", new ZenriBex.RalberiaCombo { Name = "cmb_typ", DropDownStyle = ComboBoxStyle.DropDownList });
            var cmb_typ_rej = Pole("Rejestr:", new ZenriBex.RalberiaCombo { Name = "cmb_typ_rej", DropDownStyle = ComboBoxStyle.DropDownList });
            var cmb_typ_ksi = Pole("Typ księgowy:", new ZenriBex.RalberiaCombo { Name = "cmb_typ_ksi", DropDownStyle = ComboBoxStyle.DropDownList });
            var cmb_typ_vat = Pole("Rejestr VAT:", new ZenriBex.RalberiaCombo { Name = "cmb_typ_vat", DropDownStyle = ComboBoxStyle.DropDownList });
            var cmb_platnosc_typ = Pole("Płatność:", new ZenriBex.RalberiaCombo { Name = "cmb_platnosc_typ", DropDownStyle = ComboBoxStyle.DropDownList });
            Przyciski((SqlTransaction t, ref short blad, ref string info) =>
                SytaVo.SQL.Ewd.EwdSpr.pEwdSprAtrRej(App.SQLConnection, t, DEwdSpr, typ_id, typ_rej_id, typ_ksi_id, typ_vat_id, 0,
                    Id(cmb_typ), Id(cmb_typ_rej), Id(cmb_typ_ksi), Id(cmb_typ_vat), Id(cmb_platnosc_typ), PS_Usr.Nazwa, ref blad, ref info));
            Load += delegate
            {
                Wczytaj(cmb_typ, cmb_typ_rej, cmb_typ_ksi, cmb_typ_vat, cmb_platnosc_typ);
                cmb_typ.SelectedValue = typ_id;
                cmb_typ_rej.SelectedValue = typ_rej_id;
                cmb_typ_ksi.SelectedValue = typ_ksi_id;
                cmb_typ_vat.SelectedValue = typ_vat_id;
            };
        }
    }
}
