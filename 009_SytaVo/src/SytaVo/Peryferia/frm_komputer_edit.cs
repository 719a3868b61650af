/*
 * Edits a workstation. Each field is bound to its column by name, and Lista reads the row through
 * pKomputer_lst with @komputer_id set to Id. pKomputer goes to the base and nothing is overridden
 * for saving, so the base does the save.
 */
using System.Data;
using SytaVo.SQL;

namespace SytaVo.Peryferia
{
    /// <summary>A workstation, through pKomputer_lst / pKomputer.</summary>
    public class frm_komputer_edit : OknoEdycji
    {
        public long Komputer_id { get { return Id; } }

        public frm_komputer_edit(long komputer_id) : base("Stanowisko", komputer_id, "komputer_id", "pKomputer")
        {
            Tekst("Symbol", "symbol");
            Tekst("Nazwa", "nazwa");
            Tekst("Adres IP", "adres_ip");
            Tekst("Numer", "numer");
            Znacznik("Drukarka fiskalna", "czy_fisk");
            Tekst("Drukarka biletów", "printer_bilet");
            Liczba("Szerokość biletu", "printer_bilet_width");
            // These ids are typed as plain numbers, not picked from a list.
            Liczba("Czytnik (id)", "are_czytnik_id");
            Tekst("Użytkownik", "are_usr");
            Liczba("Grupa użytkowników (id)", "usrgrp_id");
        }

        protected override DataTable Lista() { return Procedura.Lista(App.SQLConnection, null, "pKomputer_lst", "@komputer_id", Id); }
    }
}
