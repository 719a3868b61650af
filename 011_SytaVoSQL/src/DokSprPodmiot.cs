/*
 * Holds one party record with about forty identity, address, contact and role values, and raises
 * PropertyChanged from every public setter so bound views can follow edits. Records come from
 * Parse, which maps an open data reader's columns to fields by name, or from the full constructor;
 * both write backing fields directly, so neither raises change events. pDokSprPodmiot_lst runs a
 * stored procedure with three ids and returns its rows as an untyped DataTable, not as objects.
 * FormatedIdentyfikator and FormatedRola derive display text from the stored fields on each read.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;

using System.ComponentModel;
using ZenriBex;


namespace SytaVo.SQL
{
    /// <summary>
    /// Plain data holder with change notification. Instances built by Parse never hold null
    /// strings, because missing or NULL columns become "" there, while the parameterless
    /// constructor leaves every string null until it is set.
    /// </summary>
    public class DokSprPodmiot : INotifyPropertyChanged
    {
        // Constants
        public const int ROLA_ODBIORCA = 2;
        /// <summary>
        /// Matches a Rola code, as ROLA_ODBIORCA (2) does: FormatedRola shows 2 as "Odbiorca" and
        /// 10 as "Członek GV – odbiorca". If either number changes, the switch in FormatedRola must
        /// change to match.
        /// </summary>
        public const int ROLA_GV_ODBIORCA = 10;

        // Backing fields
        private long _podmiot_id;
        /// <summary>
        /// These backing fields are assigned straight by the parameterised constructor and by
        /// Parse, bypassing the setters. Only assignments through the public properties notify
        /// listeners.
        /// </summary>
        private int _typ_podmiotu;
        private long _kontrahent_id;
        private long _dokspr_id;
        private string _odbiorca_info;
        private string _NrEORI;
        private string _Nazwa;
        private string _NIP;
        private string _IDWew;
        private string _KodUE;
        private string _NrVatUE;
        private string _KodKraju;
        private string _NrID;
        private int _BrakID;
        private string _IDNabywcy;
        private string _NrKlienta;
        private int _JST;
        private int _GV;
        private string _PrefiksPodatnika;
        private int _StatusInfoPodatnika;
        private string _Adres_KodKraju;
        private string _Adres_AdresL1;
        private string _Adres_AdresL2;
        private string _Adres_GLN;
        private string _AdresKoresp_KodKraju;
        private string _AdresKoresp_AdresL1;
        private string _AdresKoresp_AdresL2;
        private string _AdresKoresp_GLN;
        private string _Email1;
        private string _Telefon1;
        private string _Email2;
        private string _Telefon2;
        private string _Email3;
        private string _Telefon3;
        /// <summary>
        /// Numeric role code that FormatedRola turns into a label. Codes 1 to 11 have labels, and
        /// any other value shows as "".
        /// </summary>
        private int _Rola;
        /// <summary>
        /// When this equals 1, FormatedRola shows _OpisRoli and ignores _Rola. Any other value,
        /// including the 0 that Parse gives for a missing column, uses the code table.
        /// </summary>
        private int _RolaInna;
        private string _OpisRoli;
        private int _RolaPU;
        /// <summary>
        /// Parse fills this only from a column whose boxed value is decimal, because the unboxing
        /// cast there accepts no other numeric type.
        /// </summary>
        private decimal _Udzial;

        // Public properties with proper getter/setter
        public long Podmiot_id
        {
            get { return _podmiot_id; }
            set
            {
                // Every setter assigns and then notifies without comparing old and new values.
                // Setting the same value twice raises two events, so handlers must tolerate
                // repeats.
                _podmiot_id = value;
                OnPropertyChanged(nameof(Podmiot_id));
            }
        }

        public int Typ_podmiotu
        {
            get { return _typ_podmiotu; }
            set
            {
                _typ_podmiotu = value;
                OnPropertyChanged(nameof(Typ_podmiotu));
            }
        }

        public long Kontrahent_id
        {
            get { return _kontrahent_id; }
            set
            {
                _kontrahent_id = value;
                OnPropertyChanged(nameof(Kontrahent_id));
            }
        }

        public long Dokspr_id
        {
            get { return _dokspr_id; }
            set
            {
                _dokspr_id = value;
                OnPropertyChanged(nameof(Dokspr_id));
            }
        }

        public string Odbiorca_info
        {
            get { return _odbiorca_info; }
            set
            {
                _odbiorca_info = value;
                OnPropertyChanged(nameof(Odbiorca_info));
            }
        }

        public string NrEORI
        {
            get { return _NrEORI; }
            set
            {
                _NrEORI = value;
                OnPropertyChanged(nameof(NrEORI));
            }
        }

        public string Nazwa
        {
            get { return _Nazwa; }
            set
            {
                _Nazwa = value;
                OnPropertyChanged(nameof(Nazwa));
            }
        }

        public string NIP
        {
            get { return _NIP; }
            set
            {
                _NIP = value;
                OnPropertyChanged(nameof(NIP));
            }
        }

        public string IDWew
        {
            get { return _IDWew; }
            set
            {
                _IDWew = value;
                OnPropertyChanged(nameof(IDWew));
            }
        }

        public string KodUE
        {
            get { return _KodUE; }
            set
            {
                _KodUE = value;
                OnPropertyChanged(nameof(KodUE));
            }
        }

        public string NrVatUE
        {
            get { return _NrVatUE; }
            set
            {
                _NrVatUE = value;
                OnPropertyChanged(nameof(NrVatUE));
            }
        }

        public string KodKraju
        {
            get { return _KodKraju; }
            set
            {
                _KodKraju = value;
                OnPropertyChanged(nameof(KodKraju));
            }
        }

        public string NrID
        {
            get { return _NrID; }
            set
            {
                _NrID = value;
                OnPropertyChanged(nameof(NrID));
            }
        }

        public int BrakID
        {
            get { return _BrakID; }
            set
            {
                _BrakID = value;
                OnPropertyChanged(nameof(BrakID));
            }
        }

        public string IDNabywcy
        {
            get { return _IDNabywcy; }
            set
            {
                _IDNabywcy = value;
                OnPropertyChanged(nameof(IDNabywcy));
            }
        }

        public string NrKlienta
        {
            get { return _NrKlienta; }
            set
            {
                _NrKlienta = value;
                OnPropertyChanged(nameof(NrKlienta));
            }
        }

        public int JST
        {
            get { return _JST; }
            set
            {
                _JST = value;
                OnPropertyChanged(nameof(JST));
            }
        }

        public int GV
        {
            get { return _GV; }
            set
            {
                _GV = value;
                OnPropertyChanged(nameof(GV));
            }
        }

        public string PrefiksPodatnika
        {
            get { return _PrefiksPodatnika; }
            set
            {
                _PrefiksPodatnika = value;
                OnPropertyChanged(nameof(PrefiksPodatnika));
            }
        }

        public int StatusInfoPodatnika
        {
            get { return _StatusInfoPodatnika; }
            set
            {
                _StatusInfoPodatnika = value;
                OnPropertyChanged(nameof(StatusInfoPodatnika));
            }
        }

        public string Adres_KodKraju
        {
            get { return _Adres_KodKraju; }
            set
            {
                _Adres_KodKraju = value;
                OnPropertyChanged(nameof(Adres_KodKraju));
            }
        }

        public string Adres_AdresL1
        {
            get { return _Adres_AdresL1; }
            set
            {
                _Adres_AdresL1 = value;
                OnPropertyChanged(nameof(Adres_AdresL1));
            }
        }

        public string Adres_AdresL2
        {
            get { return _Adres_AdresL2; }
            set
            {
                _Adres_AdresL2 = value;
                OnPropertyChanged(nameof(Adres_AdresL2));
            }
        }

        public string Adres_GLN
        {
            get { return _Adres_GLN; }
            set
            {
                _Adres_GLN = value;
                OnPropertyChanged(nameof(Adres_GLN));
            }
        }

        public string AdresKoresp_KodKraju
        {
            get { return _AdresKoresp_KodKraju; }
            set
            {
                _AdresKoresp_KodKraju = value;
                OnPropertyChanged(nameof(AdresKoresp_KodKraju));
            }
        }

        public string AdresKoresp_AdresL1
        {
            get { return _AdresKoresp_AdresL1; }
            set
            {
                _AdresKoresp_AdresL1 = value;
                OnPropertyChanged(nameof(AdresKoresp_AdresL1));
            }
        }

        public string AdresKoresp_AdresL2
        {
            get { return _AdresKoresp_AdresL2; }
            set
            {
                _AdresKoresp_AdresL2 = value;
                OnPropertyChanged(nameof(AdresKoresp_AdresL2));
            }
        }

        public string AdresKoresp_GLN
        {
            get { return _AdresKoresp_GLN; }
            set
            {
                _AdresKoresp_GLN = value;
                OnPropertyChanged(nameof(AdresKoresp_GLN));
            }
        }

        public string Email1
        {
            get { return _Email1; }
            set
            {
                _Email1 = value;
                OnPropertyChanged(nameof(Email1));
            }
        }

        public string Telefon1
        {
            get { return _Telefon1; }
            set
            {
                _Telefon1 = value;
                OnPropertyChanged(nameof(Telefon1));
            }
        }

        public string Email2
        {
            get { return _Email2; }
            set
            {
                _Email2 = value;
                OnPropertyChanged(nameof(Email2));
            }
        }

        public string Telefon2
        {
            get { return _Telefon2; }
            set
            {
                _Telefon2 = value;
                OnPropertyChanged(nameof(Telefon2));
            }
        }

        public string Email3
        {
            get { return _Email3; }
            set
            {
                _Email3 = value;
                OnPropertyChanged(nameof(Email3));
            }
        }

        public string Telefon3
        {
            get { return _Telefon3; }
            set
            {
                _Telefon3 = value;
                OnPropertyChanged(nameof(Telefon3));
            }
        }

        public int Rola
        {
            get { return _Rola; }
            set
            {
                _Rola = value;
                OnPropertyChanged(nameof(Rola));
            }
        }

        public int RolaInna
        {
            get { return _RolaInna; }
            set
            {
                _RolaInna = value;
                OnPropertyChanged(nameof(RolaInna));
            }
        }

        public string OpisRoli
        {
            get { return _OpisRoli; }
            set
            {
                _OpisRoli = value;
                OnPropertyChanged(nameof(OpisRoli));
            }
        }

        public int RolaPU
        {
            get { return _RolaPU; }
            set
            {
                _RolaPU = value;
                OnPropertyChanged(nameof(RolaPU));
            }
        }

        public decimal Udzial
        {
            get { return _Udzial; }
            set
            {
                _Udzial = value;
                OnPropertyChanged(nameof(Udzial));
            }
        }

        // Computed properties
        public string FormatedIdentyfikator
        {
            get
            {
                // Returns the first non-empty identifier in a fixed priority order: IDWew, then
                // NIP, then NrVatUE, then NrID. For example, with IDWew "" and NIP "123", the
                // result is "123" even if NrVatUE is also filled. Null and "" are treated alike,
                // so Parse's "" defaults and the null defaults of the empty constructor behave the
                // same here.
                if ((!string.IsNullOrEmpty(this.IDWew))) return this.IDWew;
                if ((!string.IsNullOrEmpty(this.NIP))) return this.NIP;
                if ((!string.IsNullOrEmpty(this.NrVatUE))) return this.NrVatUE;
                if ((!string.IsNullOrEmpty(this.NrID))) return this.NrID;
                // All four identifiers are null or empty, so an empty string is returned rather
                // than null, and callers can display the result directly.
                return "";
            }
        }

        public string FormatedRola
        {
            get
            {
                // A free-text role takes precedence. With RolaInna 1, OpisRoli is returned even if
                // Rola holds a valid code. On an object from the empty constructor, OpisRoli may
                // still be null here.
                if (this.RolaInna == 1) return this.OpisRoli;
                // Maps the numeric Rola code to a fixed Polish label. For example, Rola 7 gives
                // "JST – wystawca".
                switch (this.Rola)
                {
                    case 1: return "Faktor";
                    case 2: return "Odbiorca";
                    case 3: return "Podmiot pierwotny";
                    case 4: return "Dodatkowy nabywca";
                    case 5: return "Wystawca faktury";
                    case 6: return "okonujący płatności";
                    case 7: return "JST – wystawca";
                    case 8: return "JST – odbiorca";
                    case 9: return "Członek GV – wystawca";
                    case 10: return "Członek GV – odbiorca";
                    case 11: return "Pracownik";
                    // Covers 0, which Parse stores when the Rola column is missing or NULL, and
                    // any code above 11 or below 1, so unknown roles display as blank text.
                    default: return "";
                }
            }
        }

        // Empty constructor
        public DokSprPodmiot() { }

        // Constructor with parameters
        public DokSprPodmiot(long podmiot_id, int typ_podmiotu, long kontrahent_id, long dokspr_id, string odbiorca_info,
            string NrEORI, string Nazwa, string NIP, string IDWew, string KodUE, string NrVatUE, string KodKraju, string NrID,
            int BrakID, string IDNabywcy, string NrKlienta, int JST, int GV, string PrefiksPodatnika, int StatusInfoPodatnika,
            string Adres_KodKraju, string Adres_AdresL1, string Adres_AdresL2, string Adres_GLN,
            string AdresKoresp_KodKraju, string AdresKoresp_AdresL1, string AdresKoresp_AdresL2, string AdresKoresp_GLN,
            string Email1, string Telefon1, string Email2, string Telefon2, string Email3, string Telefon3,
            int Rola, int RolaInna, string OpisRoli, int RolaPU, decimal Udzial)
        {
            // Parameter names match property names, so the this._ prefix is what sends each value
            // to its field. Writing fields rather than properties means construction raises no
            // PropertyChanged events.
            this._podmiot_id = podmiot_id;
            this._typ_podmiotu = typ_podmiotu;
            this._kontrahent_id = kontrahent_id;
            this._dokspr_id = dokspr_id;
            this._odbiorca_info = odbiorca_info;
            this._NrEORI = NrEORI;
            this._Nazwa = Nazwa;
            this._NIP = NIP;
            this._IDWew = IDWew;
            this._KodUE = KodUE;
            this._NrVatUE = NrVatUE;
            this._KodKraju = KodKraju;
            this._NrID = NrID;
            this._BrakID = BrakID;
            this._IDNabywcy = IDNabywcy;
            this._NrKlienta = NrKlienta;
            this._JST = JST;
            this._GV = GV;
            this._PrefiksPodatnika = PrefiksPodatnika;
            this._StatusInfoPodatnika = StatusInfoPodatnika;
            this._Adres_KodKraju = Adres_KodKraju;
            this._Adres_AdresL1 = Adres_AdresL1;
            this._Adres_AdresL2 = Adres_AdresL2;
            this._Adres_GLN = Adres_GLN;
            this._AdresKoresp_KodKraju = AdresKoresp_KodKraju;
            this._AdresKoresp_AdresL1 = AdresKoresp_AdresL1;
            this._AdresKoresp_AdresL2 = AdresKoresp_AdresL2;
            this._AdresKoresp_GLN = AdresKoresp_GLN;
            this._Email1 = Email1;
            this._Telefon1 = Telefon1;
            this._Email2 = Email2;
            this._Telefon2 = Telefon2;
            this._Email3 = Email3;
            this._Telefon3 = Telefon3;
            this._Rola = Rola;
            this._RolaInna = RolaInna;
            this._OpisRoli = OpisRoli;
            this._RolaPU = RolaPU;
            this._Udzial = Udzial;
        }

        // Select
        public static System.Data.DataTable pDokSprPodmiot_lst(
            ZenriBex.RalberiaSQLConnection connection,
            long podmiot_id, long dokspr_id, long usr_id)
        {
            // The table is created before the command runs and is returned whatever rows the
            // procedure yields. Its columns come from the procedure's result set, so this method
            // does not depend on the names that Parse expects.
            System.Data.DataTable rv = new System.Data.DataTable();
            using (System.Data.SqlClient.SqlCommand cmd = connection.CreateCommand())
            {
                // The command text is a procedure name, not SQL, so the three ids below travel as
                // typed parameters whose names must match the procedure's declared parameters.
                cmd.CommandType = System.Data.CommandType.StoredProcedure;
                cmd.CommandText = "pDokSprPodmiot_lst";
                // AddWithValue infers the SQL type from the CLR value, so each long id is sent as
                // a bigint parameter.
                cmd.Parameters.AddWithValue("@podmiot_id", podmiot_id);
                cmd.Parameters.AddWithValue("@dokspr_id", dokspr_id);
                cmd.Parameters.AddWithValue("@usr_id", usr_id);
                // The adapter and the command are disposed on leaving these blocks. The returned
                // DataTable stays usable because Fill copies the rows into it.
                using (System.Data.SqlClient.SqlDataAdapter da = new System.Data.SqlClient.SqlDataAdapter(cmd))
                {
                    // Fill loads the first result set into rv, adding one column per result column
                    // and one row per record. A procedure that returns no rows leaves rv with
                    // columns but no rows.
                    da.Fill(rv);
                }
            }
            return rv;
        }

        // Load
        public static List<DokSprPodmiot> Parse(IDataReader reader)
        {
            // Reads the reader's current result set into new objects. The caller must pass a
            // reader that has not yet advanced past the rows wanted, and remains responsible for
            // closing it.
            List<DokSprPodmiot> list = new List<DokSprPodmiot>();
            // -1 marks a column that is absent from the result set. Each matching schema row below
            // replaces it with that column's ordinal.
            int col_podmiot_id = -1;
            int col_typ_podmiotu = -1;
            int col_kontrahent_id = -1;
            int col_dokspr_id = -1;
            int col_odbiorca_info = -1;
            int col_NrEORI = -1;
            int col_Nazwa = -1;
            int col_NIP = -1;
            int col_IDWew = -1;
            int col_KodUE = -1;
            int col_NrVatUE = -1;
            int col_KodKraju = -1;
            int col_NrID = -1;
            int col_BrakID = -1;
            int col_IDNabywcy = -1;
            int col_NrKlienta = -1;
            int col_JST = -1;
            int col_GV = -1;
            int col_PrefiksPodatnika = -1;
            int col_StatusInfoPodatnika = -1;
            int col_Adres_KodKraju = -1;
            int col_Adres_AdresL1 = -1;
            int col_Adres_AdresL2 = -1;
            int col_Adres_GLN = -1;
            int col_AdresKoresp_KodKraju = -1;
            int col_AdresKoresp_AdresL1 = -1;
            int col_AdresKoresp_AdresL2 = -1;
            int col_AdresKoresp_GLN = -1;
            int col_Email1 = -1;
            int col_Telefon1 = -1;
            int col_Email2 = -1;
            int col_Telefon2 = -1;
            int col_Email3 = -1;
            int col_Telefon3 = -1;
            int col_Rola = -1;
            int col_RolaInna = -1;
            int col_OpisRoli = -1;
            int col_RolaPU = -1;
            int col_Udzial = -1;
            // GetSchemaTable yields one row per result column. The code relies on the column name
            // being in position 0 and the ordinal in position 1 of each schema row, which is the
            // layout SqlClient uses.
            foreach (DataRow row in reader.GetSchemaTable().Rows)
            {
                // Names are matched exactly and case-sensitively. A column "nip" does not match
                // "NIP" and is treated as missing. Unknown columns are ignored. If a name repeats,
                // the later ordinal overwrites the earlier one.
                switch (row[0].ToString())
                {
                    // The ordinal arrives boxed, so the (int) cast unboxes it and needs it to be a
                    // boxed Int32.
                    case "podmiot_id": col_podmiot_id = (int)row[1]; break;
                    case "typ_podmiotu": col_typ_podmiotu = (int)row[1]; break;
                    case "kontrahent_id": col_kontrahent_id = (int)row[1]; break;
                    case "dokspr_id": col_dokspr_id = (int)row[1]; break;
                    case "odbiorca_info": col_odbiorca_info = (int)row[1]; break;
                    case "NrEORI": col_NrEORI = (int)row[1]; break;
                    case "Nazwa": col_Nazwa = (int)row[1]; break;
                    case "NIP": col_NIP = (int)row[1]; break;
                    case "IDWew": col_IDWew = (int)row[1]; break;
                    case "KodUE": col_KodUE = (int)row[1]; break;
                    case "NrVatUE": col_NrVatUE = (int)row[1]; break;
                    case "KodKraju": col_KodKraju = (int)row[1]; break;
                    case "NrID": col_NrID = (int)row[1]; break;
                    case "BrakID": col_BrakID = (int)row[1]; break;
                    case "IDNabywcy": col_IDNabywcy = (int)row[1]; break;
                    case "NrKlienta": col_NrKlienta = (int)row[1]; break;
                    case "JST": col_JST = (int)row[1]; break;
                    case "GV": col_GV = (int)row[1]; break;
                    case "PrefiksPodatnika": col_PrefiksPodatnika = (int)row[1]; break;
                    case "StatusInfoPodatnika": col_StatusInfoPodatnika = (int)row[1]; break;
                    case "Adres_KodKraju": col_Adres_KodKraju = (int)row[1]; break;
                    case "Adres_AdresL1": col_Adres_AdresL1 = (int)row[1]; break;
                    case "Adres_AdresL2": col_Adres_AdresL2 = (int)row[1]; break;
                    case "Adres_GLN": col_Adres_GLN = (int)row[1]; break;
                    case "AdresKoresp_KodKraju": col_AdresKoresp_KodKraju = (int)row[1]; break;
                    case "AdresKoresp_AdresL1": col_AdresKoresp_AdresL1 = (int)row[1]; break;
                    case "AdresKoresp_AdresL2": col_AdresKoresp_AdresL2 = (int)row[1]; break;
                    case "AdresKoresp_GLN": col_AdresKoresp_GLN = (int)row[1]; break;
                    case "Email1": col_Email1 = (int)row[1]; break;
                    case "Telefon1": col_Telefon1 = (int)row[1]; break;
                    case "Email2": col_Email2 = (int)row[1]; break;
                    case "Telefon2": col_Telefon2 = (int)row[1]; break;
                    case "Email3": col_Email3 = (int)row[1]; break;
                    case "Telefon3": col_Telefon3 = (int)row[1]; break;
                    case "Rola": col_Rola = (int)row[1]; break;
                    case "RolaInna": col_RolaInna = (int)row[1]; break;
                    case "OpisRoli": col_OpisRoli = (int)row[1]; break;
                    case "RolaPU": col_RolaPU = (int)row[1]; break;
                    case "Udzial": col_Udzial = (int)row[1]; break;
                }
            }
            // Consumes every remaining row of the current result set only. NextResult is never
            // called, so later result sets stay unread on the reader.
            while (reader.Read())
            {
                // A fresh object per data row, filled through its fields so no change events fire
                // while loading.
                DokSprPodmiot row = new DokSprPodmiot();
                // An absent column (ordinal -1) or a DB NULL gives 0. Otherwise the value is
                // unboxed, which requires the exact CLR type: a column returned as SQL int yields
                // a boxed Int32, and the (long) cast then throws InvalidCastException instead of
                // widening.
                row._podmiot_id = col_podmiot_id < 0 || reader.IsDBNull(col_podmiot_id) ? (long)0 : (long)reader[col_podmiot_id];
                row._typ_podmiotu = col_typ_podmiotu < 0 || reader.IsDBNull(col_typ_podmiotu) ? (int)0 : (int)reader[col_typ_podmiotu];
                row._kontrahent_id = col_kontrahent_id < 0 || reader.IsDBNull(col_kontrahent_id) ? (long)0 : (long)reader[col_kontrahent_id];
                row._dokspr_id = col_dokspr_id < 0 || reader.IsDBNull(col_dokspr_id) ? (long)0 : (long)reader[col_dokspr_id];
                // Missing or NULL text becomes "" rather than null, so string properties of parsed
                // objects can be used without null checks.
                row._odbiorca_info = col_odbiorca_info < 0 || reader.IsDBNull(col_odbiorca_info) ? (string)"" : (string)reader[col_odbiorca_info];
                row._NrEORI = col_NrEORI < 0 || reader.IsDBNull(col_NrEORI) ? (string)"" : (string)reader[col_NrEORI];
                row._Nazwa = col_Nazwa < 0 || reader.IsDBNull(col_Nazwa) ? (string)"" : (string)reader[col_Nazwa];
                row._NIP = col_NIP < 0 || reader.IsDBNull(col_NIP) ? (string)"" : (string)reader[col_NIP];
                row._IDWew = col_IDWew < 0 || reader.IsDBNull(col_IDWew) ? (string)"" : (string)reader[col_IDWew];
                row._KodUE = col_KodUE < 0 || reader.IsDBNull(col_KodUE) ? (string)"" : (string)reader[col_KodUE];
                row._NrVatUE = col_NrVatUE < 0 || reader.IsDBNull(col_NrVatUE) ? (string)"" : (string)reader[col_NrVatUE];
                row._KodKraju = col_KodKraju < 0 || reader.IsDBNull(col_KodKraju) ? (string)"" : (string)reader[col_KodKraju];
                row._NrID = col_NrID < 0 || reader.IsDBNull(col_NrID) ? (string)"" : (string)reader[col_NrID];
                // Flag-like and code columns such as this one must come back as SQL int. A bit or
                // smallint column would fail the (int) unboxing cast.
                row._BrakID = col_BrakID < 0 || reader.IsDBNull(col_BrakID) ? (int)0 : (int)reader[col_BrakID];
                row._IDNabywcy = col_IDNabywcy < 0 || reader.IsDBNull(col_IDNabywcy) ? (string)"" : (string)reader[col_IDNabywcy];
                row._NrKlienta = col_NrKlienta < 0 || reader.IsDBNull(col_NrKlienta) ? (string)"" : (string)reader[col_NrKlienta];
                row._JST = col_JST < 0 || reader.IsDBNull(col_JST) ? (int)0 : (int)reader[col_JST];
                row._GV = col_GV < 0 || reader.IsDBNull(col_GV) ? (int)0 : (int)reader[col_GV];
                row._PrefiksPodatnika = col_PrefiksPodatnika < 0 || reader.IsDBNull(col_PrefiksPodatnika) ? (string)"" : (string)reader[col_PrefiksPodatnika];
                row._StatusInfoPodatnika = col_StatusInfoPodatnika < 0 || reader.IsDBNull(col_StatusInfoPodatnika) ? (int)0 : (int)reader[col_StatusInfoPodatnika];
                row._Adres_KodKraju = col_Adres_KodKraju < 0 || reader.IsDBNull(col_Adres_KodKraju) ? (string)"" : (string)reader[col_Adres_KodKraju];
                row._Adres_AdresL1 = col_Adres_AdresL1 < 0 || reader.IsDBNull(col_Adres_AdresL1) ? (string)"" : (string)reader[col_Adres_AdresL1];
                row._Adres_AdresL2 = col_Adres_AdresL2 < 0 || reader.IsDBNull(col_Adres_AdresL2) ? (string)"" : (string)reader[col_Adres_AdresL2];
                row._Adres_GLN = col_Adres_GLN < 0 || reader.IsDBNull(col_Adres_GLN) ? (string)"" : (string)reader[col_Adres_GLN];
                row._AdresKoresp_KodKraju = col_AdresKoresp_KodKraju < 0 || reader.IsDBNull(col_AdresKoresp_KodKraju) ? (string)"" : (string)reader[col_AdresKoresp_KodKraju];
                row._AdresKoresp_AdresL1 = col_AdresKoresp_AdresL1 < 0 || reader.IsDBNull(col_AdresKoresp_AdresL1) ? (string)"" : (string)reader[col_AdresKoresp_AdresL1];
                row._AdresKoresp_AdresL2 = col_AdresKoresp_AdresL2 < 0 || reader.IsDBNull(col_AdresKoresp_AdresL2) ? (string)"" : (string)reader[col_AdresKoresp_AdresL2];
                row._AdresKoresp_GLN = col_AdresKoresp_GLN < 0 || reader.IsDBNull(col_AdresKoresp_GLN) ? (string)"" : (string)reader[col_AdresKoresp_GLN];
                row._Email1 = col_Email1 < 0 || reader.IsDBNull(col_Email1) ? (string)"" : (string)reader[col_Email1];
                row._Telefon1 = col_Telefon1 < 0 || reader.IsDBNull(col_Telefon1) ? (string)"" : (string)reader[col_Telefon1];
                row._Email2 = col_Email2 < 0 || reader.IsDBNull(col_Email2) ? (string)"" : (string)reader[col_Email2];
                row._Telefon2 = col_Telefon2 < 0 || reader.IsDBNull(col_Telefon2) ? (string)"" : (string)reader[col_Telefon2];
                row._Email3 = col_Email3 < 0 || reader.IsDBNull(col_Email3) ? (string)"" : (string)reader[col_Email3];
                row._Telefon3 = col_Telefon3 < 0 || reader.IsDBNull(col_Telefon3) ? (string)"" : (string)reader[col_Telefon3];
                // A NULL or missing Rola gives 0, which FormatedRola shows as "".
                row._Rola = col_Rola < 0 || reader.IsDBNull(col_Rola) ? (int)0 : (int)reader[col_Rola];
                row._RolaInna = col_RolaInna < 0 || reader.IsDBNull(col_RolaInna) ? (int)0 : (int)reader[col_RolaInna];
                // Defaults to "", so FormatedRola returns "" rather than null when RolaInna is 1
                // but no description was loaded.
                row._OpisRoli = col_OpisRoli < 0 || reader.IsDBNull(col_OpisRoli) ? (string)"" : (string)reader[col_OpisRoli];
                row._RolaPU = col_RolaPU < 0 || reader.IsDBNull(col_RolaPU) ? (int)0 : (int)reader[col_RolaPU];
                // Needs a decimal-typed column. A float column would yield a boxed double and fail
                // this cast.
                row._Udzial = col_Udzial < 0 || reader.IsDBNull(col_Udzial) ? (decimal)0 : (decimal)reader[col_Udzial];
                list.Add(row);
            }
            // Returns an empty list, never null, when the result set has no rows.
            return list;
        }

        // Notify changed
#region Notify changed
        //this is a standard implementation of INotifyPropertyChanged interface
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Method raises the PropertyChanged event for the property
        /// </summary>
        /// <param name="propertyNames">The names of the property</param>
        protected virtual void OnPropertyChanged(params string[] propertyNames)
        {
            // Does nothing when no handler is attached, so setters on an unbound object cost only
            // the assignment.
            if (PropertyChanged != null)
            {
                // The params array lets one call announce several properties. Each name is raised
                // as its own event, in the order given.
                foreach (var propertyName in propertyNames)
                {
                    // Handlers run synchronously on the setter's thread, before the setter
                    // returns. An exception thrown by a handler propagates out of the property
                    // assignment.
                    PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
                }
            }
        }

#endregion Notify changed

    }
}
