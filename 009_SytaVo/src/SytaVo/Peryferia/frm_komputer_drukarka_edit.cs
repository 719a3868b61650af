/*
 * Edits a fiscal printer of a workstation. Most fields are bound by column name, and the base
 * saves them through pKomputerDF. The connection-type combo and the workstation id have no bound
 * column, so Parametry hands them to the base as extra procedure parameters.
 */
using System;
using System.Data;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.Typy;

namespace SytaVo.Peryferia
{
    /// <summary>A fiscal printer of a workstation, through pKomputerDF_lst / pKomputerDF.</summary>
    public class frm_komputer_drukarka_edit : OknoEdycji
    {
        /// <summary>
        /// This is used in Parametry only when no record was read.
        /// </summary>
        private readonly long _komputer_id;
        private readonly ComboBox cmb_typ_polaczenia;
        public long Komputer_df_id { get { return Id; } }

        public frm_komputer_drukarka_edit(long komputer_df_id, long komputer_id) : base("Drukarka fiskalna", komputer_df_id, "komputer_df_id", "pKomputerDF")
        {
            _komputer_id = komputer_id;
            cmb_typ_polaczenia = Pole("Typ połączenia", new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            foreach (KomputerDF.TypPolaczenia typ in Enum.GetValues(typeof(KomputerDF.TypPolaczenia)))
                cmb_typ_polaczenia.Items.Add(typ);
            // The first connection type is preselected, so a new printer always has an item for
            // Parametry to unbox. An enum with no values would make this line throw.
            cmb_typ_polaczenia.SelectedIndex = 0;
            Tekst("Port", "port");
            Tekst("Unikat", "df_unikat");
            Liczba("Protokół", "df_protokol");
            Znacznik("Tryb testowy", "df_czy_test");
            Znacznik("Drukuj NIP", "czy_wdr_nip");
            Znacznik("Drukuj fakturę", "czy_wdr_fv");
            Znacznik("Blokada", "blokada");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pKomputerDF_lst", "@komputer_df_id", Id); }

        protected override void Wczytaj()
        {
            base.Wczytaj();
            if (Rekord != null)
                cmb_typ_polaczenia.SelectedItem = (KomputerDF.TypPolaczenia)(short)D(Rekord, "typ_polaczenia");
        }

        protected override object[] Parametry()
        {
            // The array holds pairs of parameter name and value. The workstation comes from the
            // record when one was read, otherwise from the constructor.
            return new object[] { "@komputer_id", Rekord != null ? L(Rekord, "komputer_id") : _komputer_id, "@typ_polaczenia", (short)(KomputerDF.TypPolaczenia)cmb_typ_polaczenia.SelectedItem };
        }
    }
}
