using System;
using System.IO.Ports ;
using PrintClient.Protokol.NovitusXML.XML;
using PrintClient.Receipt;

namespace PrintClient {
    /// <summary>
    /// Provides operations that needs to be implemented by Printer Protocol
    /// </summary>
    public interface IPrinter {

        /// <summary>
        /// Print paragon
        /// </summary>
        /// <param name="paragon">Paragon to print</param>
        void DrukujParagon(PrintClient.Receipt.Dokument paragon);

        /// <summary>
        /// Common protocols does not support invoice print
        /// </summary>
        bool SupportFaktury { get; }

        /// <summary>
        /// Print invoice
        /// </summary>
        /// <param name="faktura">Invoice ro print</param>
        void DrukujFakture(PrintClient.Receipt.Dokument faktura);

        /// <summary>
        /// Print bilet
        /// </summary>
        void DrukujBilet(PrintClient.Receipt.Dokument bilet);

        /// <summary>
        /// Open cash drawer
        /// </summary>
        void SzufladaOtworz();

        /// <summary>
        /// Print day report
        /// </summary>
        /// <param name="kasa">Kasa name</param>
        /// <param name="kasjer">Kasjer name</param>
        /// <param name="data">Date of report</param>
        void RaportDobowy(string kasa, string kasjer, DateTime? data);

        /// <summary>
        /// Print period report
        /// </summary>
        /// <param name="kasa">Kasa name</param>
        /// <param name="kasjer">Kasjer name</param>
        /// <param name="data_od">Date of start perious</param>
        /// <param name="data_do">Date of end of period</param>
        /// <param name="typ">Typ of period report to print</param>
        void RaportOkresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, 
            ProtokolKomunikacyjny.RaportOkresowyTyp typ);

        /// <summary>
        /// Print kasa report
        /// </summary>
        /// <param name="kasa">Kasa name</param>
        /// <param name="kasjer">Kasjer name</param>
        void RaportKasowy(string kasa, string kasjer);

        /// <summary>
        /// Get printer clock time
        /// </summary>
        DateTime getZegar();

        /// <summary>
        /// Set printer clock time
        /// </summary>
        /// <param name="czas">Time to set</param>
        /// <param name="nr_kasy">Kasa name</param>
        /// <param name="kasjer">Kasjer name</param>
        void setZegar(DateTime czas, string nr_kasy, string kasjer);

        /// <summary>
        /// Do KasaWplata operation on printer
        /// </summary>
        void KasaWplata(decimal wplata, string kasa, string kasjer);

        /// <summary>
        /// Do printer KasaWyplata
        /// </summary>
        void KasaWyplata(decimal wyplata, string kasa, string kasjer);

        /// <summary>
        /// Get printer last paragon number
        /// </summary>
        int GetLastParagonNumer();

        /// <summary>
        /// Get Printer status
        /// </summary>
        ProtokolKomunikacyjny.Status StatusGet();

        /// <summary>
        /// Get Hardware information
        /// </summary>
        string GetHardwareInfo();

        /// <summary>
        /// Get Printer unit number - alfanumerical
        /// </summary>
        string GetHardwareUnitNumber();

        /// <summary>
        /// Do super operation and execute string command. 
        /// Cooridinates comunication and comand execution.
        /// </summary>
        /// <param name="commands">Command to execute on the printer terminal.</param>
        /// <returns>Status of execusion on printer terminal</returns>
        /// <remarks>If using ExecuteStringCommand method should do all set up 
        /// procedures on open port.
        /// </remarks>
        string ExecuteStringCommand(params string[] commands);
    }

    /// <summary>
    /// Interfece implemtent only by protokol printing
    /// </summary>
    /// <remarks>This interface should be implemet only by protokols which 
    /// make conversion data from object to some text data. Other simplest 
    /// protokols may not need it.
    /// </remarks>
    public interface IPrinterProtokol {

        /// <summary>
        /// Port used to talk to the device.
        /// </summary>
        ProtocolPort ProtocolPort { get; }

        /// <summary>
        /// Open communication port and set protocol to be ready to 
        /// comunicate with server
        /// </summary>
        void PrepareToComunication();

        /// <summary>
        /// Alphanumeric unit number of the printer.
        /// </summary>
        string GetHardwareUnitNumber();

        /// <summary>
        /// Get printer basic info (model, software version, fiscal number)
        /// </summary>
        string get_info_hardvare();

        /// <summary>
        /// Open cash drawere
        /// </summary>
        void szuflada_otworz();

        /// <summary>
        /// Set printer clock
        /// </summary>
        void setZegar(DateTime czas, string nr_kasy, string kasjer);

        /// <summary>
        /// Get printer clock
        /// </summary>
        DateTime getZegar();

        /// <summary>
        /// Execute receipt open printer comand.
        /// </summary>
        /// <param name="paragon">Paragon to configure printter to print.</param>
        void paragon_otworz(PrintClient.Receipt.Dokument paragon);

        /// <summary>
        /// Adds item number nr to an open receipt; call after paragon_otworz.
        /// </summary>
        void paragon_dodaj_pozycje(FiscalEntry pozycja, int nr);

        /// <summary>
        /// Sends buyer identification for the open receipt.
        /// </summary>
        void paragon_dane_nabywcy(PrintClient.Receipt.Dokument paragon);

        /// <summary>
        /// Finishes the open receipt.
        /// </summary>
        void paragon_zamknij(PrintClient.Receipt.Dokument paragon);

        /// <summary>
        /// Cancels the open receipt.
        /// </summary>
        void paragon_anuluj(PrintClient.Receipt.Dokument paragon);

        /// <summary>
        /// Use to find out if invoices printing is supported by printer
        /// </summary>
        bool SupportFaktury { get; }

        /// <summary>
        /// Invoice steps follow open, add items, close or cancel; check SupportFaktury first.
        /// </summary>
        void faktura_otworz(PrintClient.Receipt.Dokument faktura);

        /// <summary>
        /// Argument order differs from paragon_dodaj_pozycje: number first, item second.
        /// </summary>
        void faktura_dodaj_pozycje(int nr_poz, PrintClient.Receipt.FiscalEntry pozycja);

        void faktura_zamknij(PrintClient.Receipt.Dokument faktura);

        void faktura_anuluj(PrintClient.Receipt.Dokument faktura);

        /// <summary>
        /// Non-fiscal printout starts here; later calls pass the same nr_raportu.
        /// </summary>
        void NieFiskRozpoczecie(int nr_raportu, int nr_naglowka);

        /// <summary>
        /// Blank line in the printout.
        /// </summary>
        void NieFiskPustaLinia(int nr_raportu);

        /// <summary>
        /// Lines for line definition nr_linii.
        /// </summary>
        void NieFiskLinia(int nr_raportu, int nr_linii, string[] linie);

        /// <summary>
        /// Barcode in the printout.
        /// </summary>
        void NieFiskKodKreskowy(int nr_raportu, string kod);

        /// <summary>
        /// Closes the printout with its system number and optional trailing lines.
        /// </summary>
        void NieFiskZakonczenie(int nr_raportu, string nr_systemowy, string[] linie_dodatkowe);

        /// <summary>
        /// Cash in to the drawer.
        /// </summary>
        void KasaWplata(decimal kwota, string kasa, string kasjer);

        /// <summary>
        /// Cash out from the drawer.
        /// </summary>
        void KasaWyplata(decimal kwota, string kasa, string kasjer);

        /// <summary>
        /// Print day report
        /// </summary>
        /// <param name="data">Data for wich raport should be printed</param>
        void raport_dobowy(string kasa, string kasjer, DateTime? data);

        /// <summary>
        /// Print period raport
        /// </summary>
        /// <param name="data_od">Data from wich</param>
        /// <param name="data_do">Data to</param>
        void raport_okresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, 
            ProtokolKomunikacyjny.RaportOkresowyTyp typ);

        /// <summary>
        /// Cash report.
        /// </summary>
        void raport_kasowy(string kasa, string kasjer);

        /// <summary>
        /// Number of the last printed receipt.
        /// </summary>
        int GetLastParagonNumer();

        /// <summary>
        /// Check printer status
        /// </summary>
        ProtokolKomunikacyjny.Status StatusGet();

        /// <summary>
        /// Do super operation and execute string command. 
        /// Cooridinates comunication and comand execution.
        /// </summary>
        /// <param name="command">Command to execute on the printer terminal.</param>
        /// <returns>Status of execusion on printer terminal</returns>
        string ExecuteStringCommand(params string[] command);
    }
}    
