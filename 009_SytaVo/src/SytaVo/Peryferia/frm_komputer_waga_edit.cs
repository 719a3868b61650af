/*
 * Edits a scale attached to a workstation. The constructor fills the type combo with the supported
 * scale types as short keys with display text. Wczytaj selects the stored type once the base has
 * loaded the record. Zapisz sends port, type and blocking with the workstation id to
 * pKomputerWaga.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Peryferia
{
    /// <summary>A scale of a workstation, through pKomputerWaga_lst / pKomputerWaga.</summary>
    public class frm_komputer_waga_edit : OknoEdycji
    {
        /// <summary>
        /// The workstation given by the caller; it is used only when Rekord is null.
        /// </summary>
        private readonly long _komputer_id;
        private readonly ComboBox cmb_typ;
        private readonly TextBox txt_port;
        private readonly CheckBox chb_blokada;
        public long Komputer_waga_id { get { return Id; } }

        public frm_komputer_waga_edit(long komputer_waga_id, long komputer_id) : base("Waga", komputer_waga_id, "komputer_waga_id", null)
        {
            _komputer_id = komputer_id;
            txt_port = Tekst("Port", "port");
            // The text is shown and the short key becomes SelectedValue, which Zapisz unboxes.
            cmb_typ = Pole("Typ", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" });
            List<KeyValuePair<short, string>> typy = new List<KeyValuePair<short, string>>();
            foreach (WagaTypEnum typ in WagaBase.GetSuppertedWagaTypes())
                typy.Add(new KeyValuePair<short, string>((short)typ, WagaBase.GetWagaTypText(typ)));
            cmb_typ.DataSource = typy;
            chb_blokada = Znacznik("Blokada", "blokada");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pKomputerWaga_lst", "@komputer_waga_id", Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            // The short cast is needed because the combo's keys are boxed shorts, and a value of
            // another type would not match any item.
            if (Rekord != null)
                cmb_typ.SelectedValue = (short)D(Rekord, "typ");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // A scale that was read keeps its stored workstation; otherwise the constructor's
            // komputer_id is used.
            long komputer_id = Rekord != null ? L(Rekord, "komputer_id") : _komputer_id;
            // Id goes by ref, so the procedure can set the key of a new scale.
            KomputerWaga.pKomputerWaga(App.SQLConnection, t, ref Id, komputer_id, txt_port.Text, (short)cmb_typ.SelectedValue, chb_blokada.Checked, ref blad, ref info);
        }
    }
}
