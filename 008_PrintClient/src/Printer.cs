/*
 * Wraps one fiscal-printer protocol object (pk), chosen from the Protokoly value by getProtokol,
 * behind public printing, report, cash and clock operations. Each operation follows the same
 * pattern. PrepareToComunication marks the printer busy through IsUsing, records the calling
 * thread in m_owner and opens the port. The protocol call then runs, and closePort closes the port
 * and clears IsUsing. IsUsing makes callers on different threads take turns: a waiter polls every
 * 100 ms for up to 60 s. Changing ProtocolPort or Protocol replaces pk with a new protocol object.
 */
using System;
using PrintClient.Receipt;

namespace PrintClient
{
    public class Printer : IPrinter
    {
        /// <summary>
        /// Each member has a numeric code. PrinterSettingControl writes these integers to its
        /// settings file, so renumbering a member changes how saved settings are read back.
        /// </summary>
        public enum Protokoly
        {
            Posnet = 100,
            PosnetThermal=110,
            PosnetThermalStaraHomologacja = 115,
            NovitusDelio = 200,
            NovitusXML = 210,
            NovitusOnline = 230,
            NovitusXmlOnline=240,
            ELZAB = 300,
            ELZABIGEN = 320,
            ELZAB_USB=310
        }

        /// <summary>
        /// Any value without a case returns an empty string instead of throwing.
        /// </summary>
        public static string GetProtocolName(Protokoly protokol)
        {
            switch (protokol)
            {
                case Protokoly.Posnet: return "Posnet";
                case Protokoly.PosnetThermal: return "Posnet - Termal";
                case Protokoly.PosnetThermalStaraHomologacja: return "Posnet - Termal przed 2000";
                case Protokoly.ELZAB: return "ELZAB - Omega, FP-600 II generacji";
                case Protokoly.ELZABIGEN: return "ELZAB - FP-600 I generacji";
                case Protokoly.ELZAB_USB: return "ELZAB (USB)";
                case Protokoly.NovitusDelio: return "Novitus";
                case Protokoly.NovitusOnline: return "Novitus ONLINE";
                case Protokoly.NovitusXML: return "Novitus XML";
                case Protokoly.NovitusXmlOnline: return "Novitus XML ONLINE";
                default: return "";
            }
        }

        /// <summary>
        /// Held while a caller sets IsUsing to true, including any wait. This keeps waiters from
        /// stacking up inside the 60 second wait.
        /// </summary>
        private object m_sync = new object();

        /// <summary>
        /// Holds the ManagedThreadId of the thread that last took the port in
        /// PrepareToComunication, and closePort resets it to 0. closePort returns at once on any
        /// other thread, so it cannot release a port that thread does not hold.
        /// </summary>
        private volatile int m_owner;

        /// <summary>
        /// Returns the same lock object that the IsUsing setter holds while it waits, so outside
        /// code that locks it also blocks callers trying to take the printer.
        /// </summary>
        public object Sync
        {
            get
            {
                return m_sync;
            }
        }

        /// <summary>
        /// The getter reads the port from the current protocol object. Setting a different port
        /// first waits until the printer is free, polling every 100 ms. It then takes IsUsing and
        /// builds a new protocol object of the current Protocol type on that port. Setting an equal
        /// value does nothing.
        /// </summary>
        public ProtocolPort ProtocolPort
        {
            get { return pk.ProtocolPort; }
            set
            {
                if (pk.ProtocolPort != value)
                {
                    while (IsUsing)
                    { System.Threading.Thread.Sleep(100); }
                    IsUsing = true;
                    pk = getProtokol(value);
                    IsUsing = false;
                }
            }
        }

        private volatile bool m_isUsing;

        /// <summary>
        /// Setting true waits under m_sync while the flag is held, checking every 100 ms. If the
        /// flag is still held after 60 s it throws ProtokolException(-100); for example, a print
        /// that keeps the port for 70 s makes a second caller fail at 60 s. Setting false takes no
        /// lock, so closePort can release a caller that is waiting inside it.
        /// </summary>
        public bool IsUsing
        {
            get { return m_isUsing; }
            set
            {
                if (value)
                {
                    lock (m_sync)
                    {
                        var timeout = DateTime.Now.AddSeconds(60);
                        
                        while (m_isUsing && timeout > DateTime.Now)
                        {
                            System.Threading.Thread.Sleep(100);
                        }

                        if (m_isUsing)
                        {
                            throw new ProtokolKomunikacyjny.ProtokolException(-100);
                        }
                        m_isUsing = value;
                    }
                }
                else
                {
                    m_isUsing = value;
                }
            }
        }

        private Protokoly m_protokol;

        /// <summary>
        /// Stores the new type before calling getProtokol, because getProtokol reads m_protokol. It
        /// then rebuilds pk on the existing port and does not take IsUsing.
        /// </summary>
        public Protokoly Protocol
        {
            get { return m_protokol; }
            set
            {
                if (m_protokol != value)
                {
                    m_protokol = value;
                    pk = getProtokol(pk.ProtocolPort);
                }
            }
        }

        private IPrinterProtokol pk;

        /// <summary>
        /// Null when pk is not a ProtokolKomunikacyjny.
        /// </summary>
        public ProtokolKomunikacyjny PrinterProtokol
        {
            get { return pk as ProtokolKomunikacyjny; }
        }

        /// <summary>
        /// m_protokol must be set first because getProtokol picks the class from it. An unsupported
        /// value makes the constructor throw ProtokolException. The port is not opened here.
        /// </summary>
        public Printer(ProtocolPort protocolPort, Protokoly protocol)
        {
            this.m_protokol = protocol;
            this.pk = getProtokol(protocolPort);
        }

        /// <summary>
        /// Sends raw command strings through the protocol object and returns its reply text; the
        /// finally closes the port even when the command throws.
        /// </summary>
        public string ExecuteStringCommand(params string[] commands)
        {
            try
            {
                PrepareToComunication();
                return pk.ExecuteStringCommand(commands);
            }
            finally
            {
                closePort();
            }
        }

        /// <summary>
        /// Prints a fiscal receipt in this order: open, positions numbered from 1, buyer data only
        /// when DaneNabywcy is set, then close. krok names the current step. A failure on the third
        /// position first tries to cancel the receipt, dropping any error from that attempt, then
        /// rethrows as "Błąd dodania pozycji nr 3" with the original as inner exception. A failure
        /// in PrepareToComunication is outside the inner try, so no cancel follows it.
        /// </summary>
        public void DrukujParagon(Dokument paragon)
        {
            try
            {
                PrepareToComunication();

                string krok = "rozpoczęcia paragonu";
                try
                {
                    pk.paragon_otworz(paragon);

                    int i = 0;
                    foreach (FiscalEntry pozycja in paragon.Pozycje)
                    {
                        i++;
                        krok = "dodania pozycji nr " + i;
                        pk.paragon_dodaj_pozycje(pozycja, i);
                    }
                    if (paragon.DaneNabywcy != null)
                    {
                        krok = "dodawania info nabywcy";
                        pk.paragon_dane_nabywcy(paragon);
                    }

                    krok = "zakończenia paragonu";
                    pk.paragon_zamknij(paragon);
                }
                catch (Exception e)
                {
                    try
                    {
                        pk.paragon_anuluj(paragon);
                    }
                    catch { }

                    throw new ProtokolKomunikacyjny.ProtokolException("Błąd " + krok, e);
                }


                // The finally block closes the port again. The second call does nothing because the
                // first one already released the port.
                closePort();
            }
            finally { closePort(); }
        }

        /// <summary>
        /// Prints a non-fiscal printout under report number NrRaportuNiefiskalnbego: a start, one
        /// call per entry, then an ending with the system number and three extra lines. An empty
        /// entry prints a blank line, and a barcode entry prints only its first text. Any other
        /// entry prints all its texts at NumerLini.
        /// </summary>
        public void DrukujBilet(Dokument bilet)
        {
            try
            {
                PrepareToComunication();

                string krok = "rozpoczęcia niefiskalnego";
                try
                {
                    pk.NieFiskRozpoczecie(bilet.NrRaportuNiefiskalnbego, bilet.NrNaglowkaNiefiskalnego);

                    int i = 0;
                    foreach (NonFiscalEntry pozycja in bilet.PozycjeNiefiskalne)
                    {
                        i++;
                        krok = "dodania pozycji nr " + i;
                        try
                        {
                            // Errors from a single entry are swallowed, so one bad line does not
                            // stop the rest of the printout.
                            if (pozycja.IsEmpty)
                                pk.NieFiskPustaLinia(bilet.NrRaportuNiefiskalnbego);
                            else if (pozycja.IsKodKreskowy)
                            {
                                pk.NieFiskKodKreskowy(bilet.NrRaportuNiefiskalnbego, pozycja.Teksty[0]);
                            }
                            else
                            {
                                pk.NieFiskLinia(bilet.NrRaportuNiefiskalnbego, pozycja.NumerLini, pozycja.Teksty);
                            }
                        }
                        catch { }
                    }

                    krok = "zakończenia niefiskalnego";
                    pk.NieFiskZakonczenie(bilet.NrRaportuNiefiskalnbego, bilet.NumerSystemowy, new string[] { bilet.LiniaDodatkowa1, bilet.LiniaDodatkowa2, bilet.LiniaDodatkowa3 });
                }
                catch (Exception e)
                {
                    // After a failure the printout is still ended, with an empty system number and
                    // no extra lines, before the error is rethrown wrapped with the step name.
                    try
                    {
                        pk.NieFiskZakonczenie(bilet.NrRaportuNiefiskalnbego, "", null);
                    }
                    catch { }

                    throw new ProtokolKomunikacyjny.ProtokolException("Błąd " + krok, e);
                }

                closePort();
            }
            finally { closePort(); }
        }

        /// <summary>
        /// Reports whether the current protocol object supports invoices, so callers can check it
        /// before DrukujFakture.
        /// </summary>
        public bool SupportFaktury
        {
            get { return pk.SupportFaktury; }
        }

        /// <summary>
        /// Prints an invoice: open, positions numbered from 1 and passed with the number first,
        /// then close. Only a ProtokolException triggers faktura_anuluj before being rethrown
        /// unwrapped. Other exception types skip the cancel and pass through the finally.
        /// </summary>
        public void DrukujFakture(Dokument faktura)
        {
            try
            {
                PrepareToComunication();

                try
                {
                    pk.faktura_otworz(faktura);

                    int i = 1;
                    foreach (FiscalEntry pozycja in faktura.Pozycje)
                    {
                        pk.faktura_dodaj_pozycje(i, pozycja);
                        i++;
                    }

                    pk.faktura_zamknij(faktura);
                }
                catch (ProtokolKomunikacyjny.ProtokolException e)
                {
                    pk.faktura_anuluj(faktura);
                    throw e;
                }

                closePort();
            }
            finally { closePort(); }
        }

        /// <summary>
        /// A null data is handed to the protocol object unchanged.
        /// </summary>
        public void RaportDobowy(string kasa, string kasjer, DateTime? data)
        {
            try
            {
                PrepareToComunication();

                pk.raport_dobowy(kasa, kasjer, data);

                closePort();
            }
            finally { closePort(); }
        }

        public void RaportOkresowy(string kasa, string kasjer, DateTime data_od, DateTime data_do, ProtokolKomunikacyjny.RaportOkresowyTyp typ)
        {
            try
            {
                PrepareToComunication();

                pk.raport_okresowy(kasa, kasjer, data_od, data_do, typ);

                closePort();
            }
            finally { closePort(); }
        }

        public void RaportKasowy(string kasa, string kasjer)
        {
            try
            {
                PrepareToComunication();

                pk.raport_kasowy(kasa, kasjer);

                closePort();
            }
            finally { closePort(); }
        }

        /// <summary>
        /// Needs pk to be a PosnetThermal_3_01, which getProtokol creates for
        /// Protokoly.PosnetThermal. For any other protocol object the as-cast gives null and the
        /// call throws NullReferenceException; the finally still closes the port.
        /// </summary>
        public void RaportZmiany(string zmiana, string kasa, string kasjer, bool zerujacy)
        {
            try
            {
                PrepareToComunication();

                (pk as PosnetThermal_3_01).RaportZmiany(zmiana, kasa, kasjer, zerujacy);

                closePort();
            }
            finally { closePort(); }
        }

        public void SzufladaOtworz()
        {
            try
            {
                PrepareToComunication();

                pk.szuflada_otworz();

                closePort();
            }
            finally { closePort(); }
        }

        /// <summary>
        /// The return value is computed before the finally runs, so the port closes only after the
        /// reply has been read.
        /// </summary>
        public int GetLastParagonNumer()
        {
            try
            {
                PrepareToComunication();

                return pk.GetLastParagonNumer();
            }
            finally { closePort(); }
        }

        public ProtokolKomunikacyjny.Status StatusGet()
        {
            try
            {
                PrepareToComunication();

                // The status is kept in a local so the explicit close can happen before the method
                // returns.
                var res = pk.StatusGet();

                closePort();
                
                return res;
            }
            finally { closePort(); }
        }

        public string GetHardwareInfo()
        {
            try
            {
                PrepareToComunication();

                string txt = pk.get_info_hardvare();

                closePort();

                return txt;
            }
            finally
            {
                closePort();
            }
        }

        public string GetHardwareUnitNumber()
        {
            try
            {
                PrepareToComunication();

                string txt = pk.GetHardwareUnitNumber();

                closePort();

                return txt;
            }
            finally
            {
                closePort();
            }
        }

        #region IPrinter Members
        /// <summary>
        /// Virtual, so a subclass can replace the cash deposit; this version uses the same open,
        /// call, close pattern.
        /// </summary>
        public virtual void KasaWplata(decimal kwota, string kasa, string kasjer)
        {
            try
            {
                PrepareToComunication();

                pk.KasaWplata(kwota, kasa, kasjer);

                closePort();
            }
            finally { closePort(); }
        }

        public virtual void KasaWyplata(decimal kwota, string kasa, string kasjer)
        {
            try
            {
                PrepareToComunication();

                pk.KasaWyplata(kwota, kasa, kasjer);

                closePort();
            }
            finally { closePort(); }
        }

        public void setZegar(DateTime czas, string nr_kasy, string kasjer)
        {
            try
            {
                PrepareToComunication();

                pk.setZegar(czas, nr_kasy, kasjer);

                closePort();
            }
            finally { closePort(); }
        }
        /// <summary>
        /// Passes null for the register number and the cashier, leaving their handling to the
        /// protocol object.
        /// </summary>
        public void setZegar(DateTime czas)
        {
            setZegar(czas, null, null);
        }

        /// <summary>
        /// Reads the printer clock into a local, closes the port, then returns it.
        /// </summary>
        public DateTime getZegar()
        {
            try
            {
                PrepareToComunication();

                DateTime czas = pk.getZegar();

                closePort();

                return czas;
            }
            finally { closePort(); }
        }
        #endregion


        /// <summary>
        /// Marks the port busy first, which may block for up to 60 s. It opens the port only if it
        /// is not already connected, then checks again. Any failure releases the port if this call
        /// took it and is wrapped as "Otwarcie portu drukarki". pk.PrepareToComunication runs
        /// outside this try, so clearing IsUsing after its failure relies on the caller's finally.
        /// </summary>
        private void PrepareToComunication()
        {
            // Checked before IsUsing is taken, so a missing protocol object throws
            // ArgumentNullException directly rather than the wrapped port error.
            if (pk == null)
                throw new ArgumentNullException("pk");

            try
            {
                // Because IsUsing is taken inside the try, a 60 s timeout is also wrapped as
                // "Otwarcie portu drukarki". The closePort in the catch only has an effect once
                // m_owner holds this thread's id.
                IsUsing = true;
                m_owner = System.Threading.Thread.CurrentThread.ManagedThreadId;

                // Opening only when not connected leaves an already open port as it is. The second
                // check catches an Open that returned without connecting.
                if (!pk.ProtocolPort.Connected)
                {
                    pk.ProtocolPort.Open();
                }

                if (!pk.ProtocolPort.Connected)
                    throw new ProtokolKomunikacyjny.ProtokolException("Nie uzyskano dostępu do portu drukarki !");
            }
            catch (Exception e)
            {
                closePort();
                throw new ProtokolKomunikacyjny.ProtokolException("Otwarcie portu drukarki", e);
            }

            // Runs the protocol-specific preparation once the port is open.
            pk.PrepareToComunication();
        }

        /// <summary>
        /// Builds the protocol object for m_protokol on the given port without opening it, making a
        /// new object on every call. A value without a case, including an integer cast to
        /// Protokoly, throws ProtokolException.
        /// </summary>
        private IPrinterProtokol getProtokol(ProtocolPort protocolPort)
        {
            IPrinterProtokol res = null;

            switch (m_protokol)
            {
                case Protokoly.Posnet:
                    res = new Posnet(protocolPort);
                    break;

                case Protokoly.PosnetThermal:
                    res = new PosnetThermal_3_01(protocolPort);
                    break;

                case Protokoly.PosnetThermalStaraHomologacja:
                    res = new PosnetThermal_2_01(protocolPort);
                    break;

                case Protokoly.NovitusDelio:
                    res = new Novitus_delio(protocolPort);
                    break;

                case Protokoly.NovitusOnline:
                    res = new NovitusOnLine(protocolPort);
                    break;

                case Protokoly.NovitusXML:
                    res = new PrintClient.Protokol.NovitusXML.NovitusXML(protocolPort);
                    break;

                case Protokoly.NovitusXmlOnline:
                    res=new PrintClient.Protokol.NovitusXML.NovitusXMLONLINE(protocolPort);
                    break;

                case Protokoly.ELZAB:
                    res = new ELZAB(protocolPort);
                    break;

                case Protokoly.ELZABIGEN:
                    res = new ELZABIGEN(protocolPort);
                    break;
                case Protokoly.ELZAB_USB:
                    res = new ELZABUSB(protocolPort);
                    break;

                default:
                    throw new ProtokolKomunikacyjny.ProtokolException("Nieobsługiwany protokół komunikacyjny");
            }

            return res;
        }

        /// <summary>
        /// Does nothing unless the calling thread opened the port in PrepareToComunication. Errors
        /// from Close are ignored and IsUsing is then always cleared, which releases anyone
        /// waiting in the IsUsing setter.
        /// </summary>
        private void closePort()
        {
            if (m_owner != System.Threading.Thread.CurrentThread.ManagedThreadId)
                return;
            // m_owner is cleared before Close, so the second closePort in each caller's finally
            // stops at the thread check above.
            m_owner = 0;
            try
            {
                pk.ProtocolPort.Close();
            }
            catch { }
            finally
            {
                IsUsing = false;
            }
        }
    }
}
