/*
 * Holds and persists the settings stored in dbo.ParametryMtw. An instance carries ten values
 * through read-only properties that only the constructor sets. Update overwrites nine of those
 * columns within a transaction the caller supplies. Load returns the raw table contents as a
 * DataTable rather than a ParametryMtw, so mapping a row into the constructor, and checking how
 * many rows came back, is left to the caller.
 */
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL
{
    public class ParametryMtw
    {
        /// <summary>
        /// The backing fields are assigned only in the constructor and exposed through getter-only
        /// properties. Idn_dek_amo uses an auto-property with a private setter instead, which has
        /// the same effect inside this class.
        /// </summary>
        private long _dane_id;
        private bool _czy_karta_add;
        private bool _czy_karta_grupa;
        private short _karta_grupa_dl;
        private string _karta_grupa_sep;
        private string _czy_inne_amo_kolor;
        private string _inw_maska;
        private string _inw_numer_zn;
        private short _inw_numer_dl;

        /// <summary>
        /// Dane_id is set only by the constructor. Update takes no parameter for it, so this class
        /// never writes it back.
        /// </summary>
        public long Dane_id { get { return _dane_id; } }
        public bool Czy_karta_add { get { return _czy_karta_add; } }
        public bool Czy_karta_grupa { get { return _czy_karta_grupa; } }
        public short Karta_grupa_dl { get { return _karta_grupa_dl; } }
        public string Karta_grupa_sep { get { return _karta_grupa_sep; } }
        public string Czy_inne_amo_kolor { get { return _czy_inne_amo_kolor; } }
        public string Inw_maska { get { return _inw_maska; } }
        public string Inw_numer_zn { get { return _inw_numer_zn; } }
        public short Inw_numer_dl { get { return _inw_numer_dl; } }
        public string Idn_dek_amo { get; private set; }

        public ParametryMtw(
            long dane_id,
            bool czy_karta_add,
            bool czy_karta_grupa,
            short karta_grupa_dl,
            string karta_grupa_sep,
            string czy_inne_amo_kolor,
            string inw_maska,
            string inw_numer_zn,
            short inw_numer_dl,
            string idn_dek_amo)
        {
            _dane_id = dane_id;
            _czy_karta_add = czy_karta_add;
            _czy_karta_grupa = czy_karta_grupa;
            _karta_grupa_dl = karta_grupa_dl;
            _karta_grupa_sep = karta_grupa_sep;
            _czy_inne_amo_kolor = czy_inne_amo_kolor;
            _inw_maska = inw_maska;
            _inw_numer_zn = inw_numer_zn;
            _inw_numer_dl = inw_numer_dl;
            Idn_dek_amo = idn_dek_amo;
        }

        /// <summary>
        /// The parameters match the constructor minus dane_id. All nine values go into one UPDATE
        /// with no WHERE clause, so every row in dbo.ParametryMtw takes them. The command runs
        /// inside transakcja, so it commits or rolls back with the caller's other work.
        /// </summary>
        public static void Update(
            RalberiaSQLConnection connection,
            SqlTransaction transakcja,
            bool czy_karta_add,
            bool czy_karta_grupa,
            short karta_grupa_dl,
            string karta_grupa_sep,
            string czy_inne_amo_kolor,
            string inw_maska,
            string inw_numer_zn,
            short inw_numer_dl,
            string idn_dek_amo)
        {
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = @"
UPDATE dbo.ParametryMtw
SET 
    czy_karta_add = @czy_karta_add,
    czy_karta_grupa = @czy_karta_grupa,
    karta_grupa_dl = @karta_grupa_dl,
    karta_grupa_sep = @karta_grupa_sep,
    czy_inne_amo_kolor = @czy_inne_amo_kolor,
    inw_maska = @inw_maska,
    inw_numer_zn = @inw_numer_zn,
    inw_numer_dl = @inw_numer_dl,
    idn_dek_amo = @idn_dek_amo";
                command.Transaction = transakcja;

                command.Parameters.AddWithValue("@czy_karta_add", czy_karta_add);
                command.Parameters.AddWithValue("@czy_karta_grupa", czy_karta_grupa);
                // AddWithValue infers the SQL type from the CLR type. The short lengths are sent
                // as smallint, the bools as bit, and the strings as nvarchar.
                command.Parameters.AddWithValue("@karta_grupa_dl", karta_grupa_dl);
                command.Parameters.AddWithValue("@karta_grupa_sep", karta_grupa_sep);
                command.Parameters.AddWithValue("@czy_inne_amo_kolor", czy_inne_amo_kolor);
                command.Parameters.AddWithValue("@inw_maska", inw_maska);
                command.Parameters.AddWithValue("@inw_numer_zn", inw_numer_zn);
                command.Parameters.AddWithValue("@inw_numer_dl", inw_numer_dl);
                command.Parameters.AddWithValue("@idn_dek_amo", idn_dek_amo);

                // The affected-row count is ignored, so an empty table leaves nothing changed and
                // raises no error.
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Unlike ParametryMag.Get, this returns whatever the query yields without checking it: no
        /// rows, one row, or several. Columns come back typed as the database reports them.
        /// </summary>
        public static DataTable Load(RalberiaSQLConnection connection)
        {
            DataTable result = new DataTable();

            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM dbo.ParametryMtw";

                using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                {
                    adapter.Fill(result);
                }
            }

            return result;
        }
    }
}
