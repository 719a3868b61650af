/*
 * Reads and writes the flags held in the single row of dbo.ParametryKas. Get loads the table,
 * requires exactly one row and casts each column into a ParametryKas. Update rewrites the seven
 * flags with plain SQL inside the given transaction.
 */
using System;
using ZenriBex;
using System.Data.SqlClient;
using System.Data;

namespace SytaVo.SQL
{
    public class ParametryKas
    {
        private long _dane_id;
        private bool _czy_dokkas_chronologia;
        private bool _czy_dokkas_autonapraw;
        private bool _czy_rap_closed_blokada;
        private bool _czy_dokkas_numer;

        public long Dane_id { get { return _dane_id; } }
        public bool Czy_dokkas_chronologia { get { return _czy_dokkas_chronologia; } }
        public bool Czy_dokkas_autonapraw { get { return _czy_dokkas_autonapraw; } }
        /// <summary>
        /// Unlike most flags, this one has a public setter, but setting it changes only this
        /// object; the database keeps its value until Update writes it.
        /// </summary>
        public bool Czy_rap_closed_blokada { 
            get { return _czy_rap_closed_blokada; }
            set { _czy_rap_closed_blokada = value; }
        }
        public bool Czy_dokkas_numer { 
            get { return _czy_dokkas_numer; }
            set { _czy_dokkas_numer = value; }
        }

        /// <summary>
        /// These three flags are auto-properties with private setters, assigned once by the
        /// constructor.
        /// </summary>
        public bool Czy_wyciag_rozbij_dokbandok_zak { get; private set; }
        public bool Czy_wyciag_rozbij_dokbandok_spr { get; private set; }
        public bool Czy_wyciag_all_dok { get; private set; }
        
        public ParametryKas(long dane_id, 
            bool czy_dokkas_chronologia, 
            bool czy_dokkas_autonapraw, 
            bool czy_rap_closed_blokada, 
            bool czy_dokkas_numer, 
            bool czy_wyciag_rozbij_dokbandok_zak, 
            bool czy_wyciag_rozbij_dokbandok_spr, 
            bool czy_wyciag_all_dok)
        {
            _dane_id = dane_id;
            _czy_dokkas_chronologia = czy_dokkas_chronologia;
            _czy_dokkas_autonapraw = czy_dokkas_autonapraw;
            _czy_rap_closed_blokada = czy_rap_closed_blokada;
            _czy_dokkas_numer = czy_dokkas_numer;
            Czy_wyciag_rozbij_dokbandok_zak = czy_wyciag_rozbij_dokbandok_zak;
            Czy_wyciag_rozbij_dokbandok_spr = czy_wyciag_rozbij_dokbandok_spr;
            Czy_wyciag_all_dok = czy_wyciag_all_dok;
        }
     
        /// <summary>
        /// Writes the seven flags as given; dane_id is not a parameter and is left as stored.
        /// </summary>
        public static void Update(RalberiaSQLConnection connection, SqlTransaction transakcja, 
            bool czy_dokkas_chronologia, 
            bool czy_dokkas_autonapraw, 
            bool czy_rap_closed_blokada, 
            bool czy_dokkas_numer, 
            bool czy_wyciag_rozbij_dokbandok_zak, 
            bool czy_wyciag_rozbij_dokbandok_spr, 
            bool czy_wyciag_all_dok)
        {
            using (SqlCommand cmd = connection.CreateCommand())
            {
                // No WHERE clause: every row in dbo.ParametryKas receives the same values.
                cmd.CommandText = @"
UPDATE dbo.ParametryKas
SET 
    czy_dokkas_chronologia = @czy_dokkas_chronologia,
    czy_dokkas_autonapraw = @czy_dokkas_autonapraw,
    czy_rap_closed_blokada = @czy_rap_closed_blokada,
    czy_dokkas_numer = @czy_dokkas_numer,
    czy_wyciag_rozbij_dokbandok_zak = @czy_wyciag_rozbij_dokbandok_zak,
    czy_wyciag_rozbij_dokbandok_spr = @czy_wyciag_rozbij_dokbandok_spr,
    czy_wyciag_all_dok = @czy_wyciag_all_dok";


                cmd.Transaction = transakcja;

                cmd.Parameters.AddWithValue("@czy_dokkas_chronologia", czy_dokkas_chronologia);
                cmd.Parameters.AddWithValue("@czy_dokkas_autonapraw", czy_dokkas_autonapraw);
                cmd.Parameters.AddWithValue("@czy_rap_closed_blokada", czy_rap_closed_blokada);
                cmd.Parameters.AddWithValue("@czy_dokkas_numer", czy_dokkas_numer);
                cmd.Parameters.AddWithValue("@czy_wyciag_rozbij_dokbandok_zak", czy_wyciag_rozbij_dokbandok_zak);
                cmd.Parameters.AddWithValue("@czy_wyciag_rozbij_dokbandok_spr", czy_wyciag_rozbij_dokbandok_spr);
                cmd.Parameters.AddWithValue("@czy_wyciag_all_dok", czy_wyciag_all_dok);
                
                // The affected-row count is ignored, so an empty table produces no error and no
                // change.
                cmd.ExecuteNonQuery();

            }
        }

        public static ParametryKas Get(RalberiaSQLConnection connection)
        {
            DataTable dt = new DataTable();

            using (SqlCommand cmd = connection.CreateCommand())
            {
                cmd.CommandText = @"SELECT * FROM dbo.ParametryKas";

                using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
                {
                    adapter.Fill(dt);
                }
            }

            // Zero rows or several rows throw, with the count shown in the message.
            if (dt.Rows.Count != 1)
            {
                throw new Exception("Pobranie parametrów kasowych zwróciło nieprawidłową liczbę wierszy (" + dt.Rows.Count + ")");
            }

            // Columns are unboxed without NULL checks: dane_id must be a bigint and each flag a
            // bit, or InvalidCastException is raised.
            return new ParametryKas((long)dt.Rows[0]["dane_id"], 
                (bool)dt.Rows[0]["czy_dokkas_chronologia"], 
                (bool)dt.Rows[0]["czy_dokkas_autonapraw"], 
                (bool)dt.Rows[0]["czy_rap_closed_blokada"], 
                (bool)dt.Rows[0]["czy_dokkas_numer"],
                (bool)dt.Rows[0]["czy_wyciag_rozbij_dokbandok_zak"],
                (bool)dt.Rows[0]["czy_wyciag_rozbij_dokbandok_spr"],
                (bool)dt.Rows[0]["czy_wyciag_all_dok"]);
            
        }

    }
}
