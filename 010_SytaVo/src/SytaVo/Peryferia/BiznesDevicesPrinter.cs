// Stand-in for the sBiznesDevicesClient library (the client of the sBiznesDevices device server),
// which no registry serves: the server and its printers are not rebuilt, so every call reports
// that the server cannot be reached.
using System;
using PrintClient;
using PrintClient.Receipt;

namespace miroTraDevicesClient
{
    public class BiznesDevicesPrinter : IPrinter
    {
        private readonly string _serwer;
        private readonly string _port;

        public BiznesDevicesPrinter(string serwer, string port, string haslo, bool ssl)
        {
            _serwer = serwer;
            _port = port;
        }

        private Exception Brak()
        {
            return new NotSupportedException("Brak połączenia z serwerem sBiznesDevices " + _serwer + ":" + _port);
        }

        public bool SupportFaktury { get { return false; } }
        public void DrukujParagon(Dokument paragon) { throw Brak(); }
        public void DrukujFakture(Dokument faktura) { throw Brak(); }
        public void DrukujBilet(Dokument bilet) { throw Brak(); }
        public void SzufladaOtworz() { throw Brak(); }
        public void RaportDobowy(string kasa, string kasjer, DateTime? data) { throw Brak(); }
        public void RaportOkresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, ProtokolKomunikacyjny.RaportOkresowyTyp typ) { throw Brak(); }
        public void RaportKasowy(string kasa, string kasjer) { throw Brak(); }
        public DateTime getZegar() { throw Brak(); }
        public void setZegar(DateTime czas, string nr_kasy, string kasjer) { throw Brak(); }
        public void KasaWplata(decimal wplata, string kasa, string kasjer) { throw Brak(); }
        public void KasaWyplata(decimal wyplata, string kasa, string kasjer) { throw Brak(); }
        public int GetLastParagonNumer() { throw Brak(); }
        public ProtokolKomunikacyjny.Status StatusGet() { throw Brak(); }
        public string GetHardwareInfo() { throw Brak(); }
        public string GetHardwareUnitNumber() { throw Brak(); }
        public string ExecuteStringCommand(params string[] commands) { throw Brak(); }
    }
}
