/*
 * Holds the logged-in user for the whole application in static state: an init overload loads a
 * user record and its parameters from SQL, the read-only properties forward to that record, and
 * Reset clears it. Most accessors throw NullReferenceException until an init has set the record,
 * while UsrId and IsReady can be read at any time. Both init overloads refresh ParametryKSeF from
 * the loaded user id. SetKasa changes the current cash desk in memory and notifies KasaChanged
 * subscribers. HasloCheck is a standalone password-strength check on a text box.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using SytaVo.SQL.User;
using miroTra.SQL;
using ZenriBex;
using System.Data.SqlClient;

namespace SytaVo {
    public class PS_Usr {
        /// <summary>
        /// Raised by SetKasa after both cash-desk fields are updated, with the user record as
        /// sender.
        /// </summary>
        public static event EventHandler KasaChanged;

        /// <summary>
        /// Null before any init and after Reset; the id-based init puts an empty record with id 0
        /// here when no user is found, so IsReady is then true.
        /// </summary>
        private static SQL.User.Usr _dusr;
        /// <summary>
        /// Returns 0 instead of throwing, so callers can test for a missing user without catching.
        /// </summary>
        public static long UsrId {
            get { return _dusr == null ? 0 : _dusr.Usr_id; }
        }
        public static string Symbol {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Symbol; }
        }
        public static string Nazwa {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Nazwa; }
        }
        public static string Haslo {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Haslo; }
        }
        public static DateTime Haslo_data {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Haslo_data; }
        }
        public static bool Aktywny {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Aktywny; }
        }
        public static string Telefon {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Telefon; }
        }
        public static string Email {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Email; }
        }
        public static long UsrGrp_id {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.UsrGrp_id; }
        }
        public static long KasaId {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.KasaId; }
        }
        public static string Kasa {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Kasa; }
        }
        public static long Pracownik_id {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Pracownik_id; }
        }
        public static string Podpis {
            get { if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _dusr.Podpis; }
            // An unchanged value skips the database. The cached value is updated only after
            // UpdatePodpis succeeds; on failure the exception is logged at debug level and
            // swallowed, so the getter keeps returning the old signature.
            set {
                if (value != _dusr.Podpis) {
                    try {
                        SQL.User.Usr.UpdatePodpis(App.SQLConnection, null, _dusr.Usr_id, value);
                        _dusr.Podpis = value;
                    } catch (Exception ex) {
                        App.Debug("Błąd zapisu podpisu użytkownika", ex, DebugLevel.Debug);
                    }
                }
            }
        }
        private static ParametryUsr _parametry;
        public static ParametryUsr Parametry {
            get { if (_parametry == null) throw new NullReferenceException("Użytkownik niezainicjowany"); return _parametry; }
        }

        public static DokKSeFUsr ParametryKSeF {
            get; private set;
        }
        /// <summary>
        /// Clears first, so with no user or an id of 0 the result stays null. Prefers an entry that
        /// is both active and default, otherwise the first active one. Example: [inactive default,
        /// active A, active B] gives A; a list with no active entry gives null.
        /// </summary>
        public static void ParametryKSeFReload() {
            ParametryKSeF = null;
            if (_dusr != null && _dusr.Usr_id > 0) {
                var lst = DokKSeFUsr.Parse(DokKSeFUsr.pDokKSeFUsr_lst(App.SQLConnection, null, 0, _dusr.Usr_id).CreateDataReader());
                ParametryKSeF = lst.Find(p => p.Aktywny && p.Czy_domyslny);
                if (ParametryKSeF == null) {
                    ParametryKSeF = lst.Find(p => p.Aktywny);
                }
            }
        }
        /// <summary>
        /// Sets the value directly, with no user check and no query.
        /// </summary>
        public static void ParametryKSeFReload(DokKSeFUsr prm) {
            ParametryKSeF = prm;
        }

        public static bool Prawo(UsrPrawa.Uprawnienie prawo) {
            if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany");
            return _dusr.Prawo(prawo);
        }

        public static bool Prawo(string menu) {
            if (_dusr == null) throw new NullReferenceException("Użytkownik niezainicjowany"); 
            return _dusr.Prawo(menu);
        }

        public static bool IsReady {
            get { return _dusr != null; }
        }

        /// <summary>
        /// Set only by the password-based init and cleared by Reset; the id-based init leaves it
        /// unchanged.
        /// </summary>
        private static bool _outOfLicense;

        public static bool OutOfLicense {
            get { return _outOfLicense; }
        }

        /// <summary>
        /// The password goes through App.HashAlgoritm.Encrypt before the lookup. Parameters load
        /// only for a user with a positive id. Unlike the id overload, this does not reload rights
        /// and does not substitute an empty user, so if GetUsr returns null, IsReady stays false.
        /// </summary>
        public static void init(RalberiaSQLConnection connection, string symbol, string haslo, bool outOfLicense) {
            _outOfLicense = outOfLicense;
            _dusr = SQL.User.Usr.GetUsr(connection, symbol, App.HashAlgoritm.Encrypt(haslo), "", "", false);
            if (_dusr != null && _dusr.Usr_id > 0) {
                _parametry = ParametryUsr.Get(connection, _dusr.Usr_id);
            }
            ParametryKSeFReload();
        }
        /// <summary>
        /// The KSeF reload runs before rights and parameters. When no user is found (null or id not
        /// above 0), an empty record with id 0 and default parameters are installed, so the guarded
        /// accessors return values instead of throwing.
        /// </summary>
        public static void init(RalberiaSQLConnection connection, long usr_id) {
            _dusr = SQL.User.Usr.GetUsr(connection, usr_id);
            ParametryKSeFReload();
            if (_dusr != null && _dusr.Usr_id > 0) {
                _dusr.ReloadPrawa(connection);
                ReloadParametry(connection);
            } else {
                _dusr = new SQL.User.Usr(0, "", "", 0, "", DateTime.MinValue, "", false, "", "", 0, 0, "", 0, "");
                _parametry = new ParametryUsr(0, "Black");
            }
        }
        /// <summary>
        /// Needs _dusr already set; it reads the current user id.
        /// </summary>
        public static void ReloadParametry(RalberiaSQLConnection connection) {
            _parametry = ParametryUsr.Get(connection, _dusr.Usr_id);
        }
        /// <summary>
        /// Updates only the cached record; nothing here writes to the database.
        /// </summary>
        public static void SetKasa(long kasa_id, string nazwa) {
            _dusr.KasaId = kasa_id;
            _dusr.Kasa = nazwa;
            if (KasaChanged != null)
                KasaChanged(_dusr, new EventArgs());
        }
        /// <summary>
        /// Returns true without any checks when the system does not require strong passwords.
        /// Otherwise all four character classes and a length of at least 8 are required. Example:
        /// "Abcdef1!" passes, while "abcdef1!" fails for lacking an uppercase letter. The message
        /// box is parented to the text box's form.
        /// </summary>
        public static bool HasloCheck(TextBox txt) {
            if (!App.Parametry.Sys.Czy_haslo_silne)
                return true;

            bool has_digit = false, has_low = false, has_upper = false, has_other = false;
            foreach (var l in txt.Text) {
                has_digit |= Char.IsDigit(l);
                has_low |= Char.IsLower(l);
                has_upper |= Char.IsUpper(l);
                // Any character that is neither a letter nor a digit counts as special, including
                // a space.
                has_other |= !Char.IsLetterOrDigit(l);
            }
            if (txt.Text.Length < 8 || !has_digit || !has_low || !has_upper || !has_other) {
                var f = txt.FindForm();
                MessageBox.Show(f, "Hasło musi zawierać minimum 8 znaków, dużą i małą literę, cyfrę i znak specjalny", "Hasło", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            return true;

        }
        /// <summary>
        /// Clears the user and the licence flag so that IsReady turns false.
        /// </summary>
        public static void Reset() {
            _dusr = null;
            _outOfLicense = false;
        }
    }
}
