/*
 * Edits a payment terminal of a workstation. The type combo lists every value of the terminal type
 * enum, not a supported subset, as short keys with display text. Wczytaj selects the stored type
 * from the protokol column. Zapisz sends name, port, type and blocking with the workstation id to
 * pKomputerTP.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Peryferia
{
    /// <summary>A payment terminal of a workstation, through pKomputerTP_lst / pKomputerTP.</summary>
    public class frm_komputer_teminal_edit : OknoEdycji
    {
        /// <summary>
        /// The workstation given by the caller, used only when no record was read.
        /// </summary>
        private readonly long _komputer_id;
        private readonly ComboBox cmb_typ;
        private readonly TextBox txt_port;
        private readonly CheckBox chb_blokada;
        private readonly TextBox txt_nazwa;
        public long Komputer_tp_id { get { return Id; } }

        public frm_komputer_teminal_edit(long komputer_tp_id, long komputer_id) : base("Terminal płatniczy", komputer_tp_id, "komputer_tp_id", null)
        {
            _komputer_id = komputer_id;
            txt_nazwa = Tekst("Nazwa", "nazwa");
            txt_port = Tekst("Port", "port");
            cmb_typ = Pole("Typ", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Value", ValueMember = "Key" });
            List<KeyValuePair<short, string>> typy = new List<KeyValuePair<short, string>>();
            // All enum values are listed, whatever GetSupportedTypesText returns for each.
            foreach (StanowiskoTermialPOS.TerminalTyp typ in System.Enum.GetValues(typeof(StanowiskoTermialPOS.TerminalTyp)))
                typy.Add(new KeyValuePair<short, string>((short)typ, StanowiskoTermialPOS.GetSupportedTypesText(typ)));
            cmb_typ.DataSource = typy;
            chb_blokada = Znacznik("Blokada", "blokada");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pKomputerTP_lst", "@komputer_tp_id", Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Rekord != null)
                cmb_typ.SelectedValue = (short)D(Rekord, "protokol");
        }

        protected override void Zapisz(SqlTransaction t, ref short blad, ref string info)
        {
            // The stored workstation wins over the constructor's one whenever a record was read.
            long komputer_id = Rekord != null ? L(Rekord, "komputer_id") : _komputer_id;
            // The argument order differs from the reader and scale windows: blocking and name come
            // before type and port. Id goes by ref, so the procedure can set it.
            KomputerTP.pKomputerTP(App.SQLConnection, t, ref Id, komputer_id, chb_blokada.Checked, txt_nazwa.Text, (short)cmb_typ.SelectedValue, txt_port.Text, ref blad, ref info);
        }
    }
}
