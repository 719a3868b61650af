/*
 * Holds one employee address as an object that bound controls can follow, and wraps the two stored
 * procedures that save and delete address rows. Each property setter stores the value and then
 * raises PropertyChanged with that property's name. The static methods do not read the object's
 * fields: the caller passes each column as an argument. Both methods go through Procedura.Wykonaj,
 * which adds @blad and @info and copies the procedure's status back into the ref arguments.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Personel
{
    /// <summary>
    /// One address of an employee (dbo.PracownikAdr); a set value raises PropertyChanged with the
    /// property name, so the address panel refreshes.
    /// </summary>
    public class PracownikAdr : INotifyPropertyChanged
    {
        /// <summary>Kind of address, sent to pPracownikAdr as @rodzaj.</summary>
        public enum AdresRodzaj : short
        {
            Zameldowania = 1,
            Zamieszkania = 2,
            Korespondencyjny = 3,
        }

        private long _prcadres_id, _pracownik_id, _gmina_id, _kraj_id;
        /// <summary>
        /// Text fields start as empty strings, so a new address shows blank text rather than null;
        /// the long ids start at 0.
        /// </summary>
        private string _kodpocz = "", _poczta = "", _ulica = "", _miejsce = "", _nrdom = "", _nrlokal = "",
            _gmina = "", _powiat = "", _wojew = "", _kraj = "", _telefon1 = "", _telefon2 = "", _email = "";

        /// <summary>
        /// A setter raises the event even when the value is unchanged, and the name it passes must
        /// match the property exactly, or a binding to that property will not refresh.
        /// </summary>
        public long Prcadres_id { get { return _prcadres_id; } set { _prcadres_id = value; OnPropertyChanged("Prcadres_id"); } }
        public long Pracownik_id { get { return _pracownik_id; } set { _pracownik_id = value; OnPropertyChanged("Pracownik_id"); } }
        public string Kodpocz { get { return _kodpocz; } set { _kodpocz = value; OnPropertyChanged("Kodpocz"); } }
        public string Poczta { get { return _poczta; } set { _poczta = value; OnPropertyChanged("Poczta"); } }
        public string Ulica { get { return _ulica; } set { _ulica = value; OnPropertyChanged("Ulica"); } }
        public string Miejsce { get { return _miejsce; } set { _miejsce = value; OnPropertyChanged("Miejsce"); } }
        public string Nrdom { get { return _nrdom; } set { _nrdom = value; OnPropertyChanged("Nrdom"); } }
        public string Nrlokal { get { return _nrlokal; } set { _nrlokal = value; OnPropertyChanged("Nrlokal"); } }
        public long Gmina_id { get { return _gmina_id; } set { _gmina_id = value; OnPropertyChanged("Gmina_id"); } }
        public string Gmina { get { return _gmina; } set { _gmina = value; OnPropertyChanged("Gmina"); } }
        public string Powiat { get { return _powiat; } set { _powiat = value; OnPropertyChanged("Powiat"); } }
        public string Wojew { get { return _wojew; } set { _wojew = value; OnPropertyChanged("Wojew"); } }
        public long Kraj_id { get { return _kraj_id; } set { _kraj_id = value; OnPropertyChanged("Kraj_id"); } }
        public string Kraj { get { return _kraj; } set { _kraj = value; OnPropertyChanged("Kraj"); } }
        public string Telefon1 { get { return _telefon1; } set { _telefon1 = value; OnPropertyChanged("Telefon1"); } }
        public string Telefon2 { get { return _telefon2; } set { _telefon2 = value; OnPropertyChanged("Telefon2"); } }
        public string Email { get { return _email; } set { _email = value; OnPropertyChanged("Email"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string nazwa)
        {
            // With no subscriber the event field is null, so this check keeps a setter from
            // throwing on an object that nothing is bound to.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(nazwa));
        }

        /// <summary>
        /// Adds (prcadres_id 0) or changes an address; prcadres_id comes back with the id of the row.
        /// </summary>
        public static void pPracownikAdr(RalberiaSQLConnection connection, SqlTransaction transakcja, ref long prcadres_id,
            long pracownik_id, short rodzaj, string kodpocz, string poczta, string ulica, string miejsce, string nrdom,
            string nrlokal, long gmina_id, string powiat, string wojew, long kraj_id, string telefon1, string telefon2,
            string email, ref short blad, ref string info)
        {
            // prcadres_id goes through WeWy as an input-output parameter, so 0 going in asks for a
            // new row and the saved row's id can be read back from the same parameter.
            using (SqlCommand cmd = Procedura.Wykonaj(connection, transakcja, "pPracownikAdr", ref blad, ref info,
                Procedura.WeWy("@prcadres_id", prcadres_id), "@pracownik_id", pracownik_id, "@rodzaj", rodzaj,
                "@kodpocz", kodpocz, "@poczta", poczta, "@ulica", ulica, "@miejsce", miejsce, "@nrdom", nrdom,
                "@nrlokal", nrlokal, "@gmina_id", gmina_id, "@powiat", powiat, "@wojew", wojew, "@kraj_id", kraj_id,
                "@telefon1", telefon1, "@telefon2", telefon2, "@email", email))
            {
                // The output is unboxed straight to long, so the procedure must leave a bigint
                // value in it.
                prcadres_id = (long)cmd.Parameters["@prcadres_id"].Value;
            }
        }

        public static void pPracownikAdr_del(RalberiaSQLConnection connection, SqlTransaction transakcja, long prcadres_id,
            string usr_ins, ref short blad, ref string info)
        {
            // Only @blad and @info come back, and Wykonaj has already copied them into the ref
            // arguments, so the command is disposed at once.
            Procedura.Wykonaj(connection, transakcja, "pPracownikAdr_del", ref blad, ref info,
                "@prcadres_id", prcadres_id, "@usr_ins", usr_ins).Dispose();
        }
    }
}
