/*
 * Payment entry with an extra amount in PLN that raises a change notification when set. The copy
 * constructor takes every listed field from an existing entry and starts the PLN amount equal to
 * the original amount.
 */
using System.ComponentModel;
using SytaVo.SQL.Typy;

namespace SytaVo.Classes
{
    public class DokumentPlatnosc: DDokPlat.Poz
    {
        private decimal _kwota_pln;
        public decimal Kwota_pln { get { return _kwota_pln; } set { _kwota_pln = value; OnPropertyChanged(new PropertyChangedEventArgs("Kwota_pln")); } }

        public DokumentPlatnosc()
            : base()
        {}
        public DokumentPlatnosc(DDokPlat.Poz poz)
            : base()
        { 
            _data = poz.Data;
            _dok_kas = poz.Dok_kas;
            _dok_kas_id = poz.Dok_kas_id;
            _dok_nag_id = poz.Dok_nag_id;
            _dok_plat_id = poz.Dok_plat_id;
            _kasa = poz.Kasa;
            _kasa_id = poz.Kasa_id;
            _kwota = poz.Kwota;
            // No currency conversion happens here; the PLN amount mirrors Kwota until someone sets
            // Kwota_pln.
            _kwota_pln = _kwota;
            _opis = poz.Opis;
            _platnosc = poz.Platnosc;
            _platnosc_typ_id = poz.Platnosc_typ_id;
        }        
    }
}
