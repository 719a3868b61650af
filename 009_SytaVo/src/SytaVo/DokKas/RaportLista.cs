using System;
using System.Data;
using System.Data.SqlClient;
using SytaVo.Controls;

namespace SytaVo.DokKas
{
    /// <summary>
    /// The list of cash reports or of bank registers: besides the list's commands, Zatwierdź closes
    /// the selected report while it is open and Odtwierdź opens it again once closed (czy_close),
    /// each through the procedure handed in with the report's cash desk or bank account.
    /// </summary>
    public class RaportLista : FormListaSiatka
    {
        public delegate void Zamkniecie(SqlTransaction t, long raport_id, long konto_id, string usr_ins, ref short blad, ref string info);

        private readonly string _konto;
        private readonly Zamkniecie _zamknij, _otworz;

        protected RaportLista(string tytul, Func<DataTable> lista, bool wybor, string konto, Zamkniecie zamknij, Zamkniecie otworz)
            : base(tytul, "raport_id", lista, wybor)
        {
            _konto = konto;
            _zamknij = zamknij;
            _otworz = otworz;
        }

        public override bool CanClose { get { return true; } }

        public override EventHandler CloseItemClick { get { return Zmiana(false, "zatwierdzania", _zamknij); } }

        public override EventHandler CloseUndoItemClick { get { return Zmiana(true, "odtwierdzania", _otworz); } }

        private EventHandler Zmiana(bool zamkniety, string czego, Zamkniecie operacja)
        {
            long id = Wybrany_id, konto = Wybrany(dtg_lista, _konto);
            if (id <= 0 || Wartosc(dtg_lista, "czy_close", false) != zamkniety)
                return null;
            return delegate
            {
                if (Wykonaj(this, czego, (SqlTransaction t, ref short blad, ref string info) => operacja(t, id, konto, PS_Usr.Nazwa, ref blad, ref info)))
                    LoadData(id);
            };
        }
    }
}
