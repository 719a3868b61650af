using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using ZenriBex;

namespace SytaVo.SQL.Typy
{
    /// <summary>
    /// One VAT rate: its id, code (23, 8, 0, zw, np ...), name and percentage. The program names
    /// a rate both StawkaVAT and StawkiVAT.
    /// </summary>
    public class StawkaVAT : StawkiVAT
    {
        public StawkaVAT(long vat_id, string kod, string nazwa, short procent, string kod_fis, string kod_ksef)
            : base(vat_id, kod, nazwa, procent, kod_fis, kod_ksef)
        {
        }
    }

    /// <summary>
    /// A VAT rate's data, and the rates of the database (dbo.Vat: vat_id, kod, nazwa, vat_prc),
    /// kept in memory once the program has read them, as Jm keeps the units of measure.
    /// </summary>
    public class StawkiVAT
    {
        public long Vat_id { get; private set; }
        public string Kod { get; private set; }
        public string Nazwa { get; private set; }
        public short Procent { get; private set; }
        public string Kod_fis { get; private set; }
        public string Kod_ksef { get; private set; }

        protected StawkiVAT(long vat_id, string kod, string nazwa, short procent, string kod_fis, string kod_ksef)
        {
            Vat_id = vat_id;
            Kod = kod;
            Nazwa = nazwa;
            Procent = procent;
            Kod_fis = kod_fis;
            Kod_ksef = kod_ksef;
        }

        private static readonly Dictionary<long, StawkaVAT> _stawki = new Dictionary<long, StawkaVAT>();
        private static readonly StawkaVAT _brak = new StawkaVAT(0, "", "", 0, "", "");

        public static void Load(RalberiaSQLConnection connection)
        {
            DataTable table = new DataTable();
            using (SqlCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT * FROM dbo.Vat";
                connection.Fill(command, table);
            }
            Load(table);
        }

        public static void Load(DataTable table)
        {
            _stawki.Clear();
            foreach (DataRow r in table.Rows)
            {
                long id = Convert.ToInt64(r["vat_id"]);
                _stawki[id] = new StawkaVAT(id,
                    table.Columns.Contains("kod") ? Convert.ToString(r["kod"]) : "",
                    table.Columns.Contains("nazwa") ? Convert.ToString(r["nazwa"]) : "",
                    Convert.ToInt16(r["vat_prc"]),
                    table.Columns.Contains("kod_fis") ? Convert.ToString(r["kod_fis"]) : "",
                    table.Columns.Contains("kod_ksef") ? Convert.ToString(r["kod_ksef"]) : "");
            }
        }

        /// <summary>The rate of the given id; an unknown id throws KeyNotFoundException.</summary>
        public static StawkaVAT Get(long vat_id)
        {
            return _stawki[vat_id];
        }

        /// <summary>The basic rate: the highest percentage (a zero rate while none is loaded).</summary>
        public static StawkaVAT Default
        {
            get
            {
                StawkaVAT ret = null;
                foreach (StawkaVAT s in _stawki.Values)
                    if (ret == null || s.Procent > ret.Procent) ret = s;
                return ret ?? _brak;
            }
        }

        /// <summary>The 0% rate used for the export of goods.</summary>
        public static StawkaVAT DefaultStawkaEksport { get { return Find("0") ?? _brak; } }

        /// <summary>The rate for the export of services ("np"), else the export rate.</summary>
        public static StawkaVAT DefaultStawkaEksportUsluga { get { return Find("np") ?? DefaultStawkaEksport; } }

        private static StawkaVAT Find(string kod)
        {
            foreach (StawkaVAT s in _stawki.Values)
                if (string.Equals((s.Kod ?? "").Trim(), kod, StringComparison.OrdinalIgnoreCase)) return s;
            return null;
        }
    }
}
