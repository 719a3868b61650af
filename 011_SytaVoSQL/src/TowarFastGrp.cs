/*
 * Holds one quick-sale entry's ids, name, price and subgroup flag for binding, and builds a list
 * of them from a data reader. Nazwa and Cena raise PropertyChanged when set, while Parse fills
 * their backing fields directly, so building the list raises no events for them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace SytaVo.SQL
{
    /// <summary>
    /// One entry of a quick-sale group (a tariff): its name and price; an entry of a subgroup is
    /// marked Czy_dziecko.
    /// </summary>
    public class TowarFastGrp : INotifyPropertyChanged
    {
        /// <summary>
        /// Starts as "", so Nazwa is not null even when the reader has no nazwa column or it is
        /// NULL.
        /// </summary>
        private string _nazwa = "";
        private decimal _cena;

        public long Fast_grp_id { get; set; }
        public long Towar_id { get; set; }
        public bool Czy_dziecko { get; set; }
        public string Nazwa { get { return _nazwa; } set { _nazwa = value; OnPropertyChanged("Towar"); } }
        public decimal Cena { get { return _cena; } set { _cena = value; OnPropertyChanged("Cena"); } }

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(string nazwa)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(nazwa));
        }

        /// <summary>Reads fast_grp_id, towar_id, nazwa, cena and czy_dziecko; a missing or NULL column stays 0 / "".</summary>
        public static List<TowarFastGrp> Parse(IDataReader reader)
        {
            List<TowarFastGrp> ls = new List<TowarFastGrp>();
            // Reads the reader to its end; the reader is neither closed nor disposed here, so the
            // caller keeps ownership of it.
            while (reader.Read())
            {
                TowarFastGrp t = new TowarFastGrp();
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    // NULL columns are skipped, so the property keeps its default; for example, a
                    // NULL cena leaves Cena at 0.
                    if (reader.IsDBNull(i)) continue;
                    // Column names are matched exactly and with case, so a column named "Nazwa",
                    // or any column not listed, is ignored.
                    switch (reader.GetName(i))
                    {
                        case "fast_grp_id": t.Fast_grp_id = Convert.ToInt64(reader[i]); break;
                        case "towar_id": t.Towar_id = Convert.ToInt64(reader[i]); break;
                        case "nazwa": t._nazwa = reader[i].ToString(); break;
                        case "cena": t._cena = Convert.ToDecimal(reader[i]); break;
                        // A bit column converts straight to bool; a column of another type follows
                        // Convert's rules, so a number such as 2 gives true.
                        case "czy_dziecko": t.Czy_dziecko = Convert.ToBoolean(reader[i]); break;
                    }
                }
                ls.Add(t);
            }
            return ls;
        }
    }
}
