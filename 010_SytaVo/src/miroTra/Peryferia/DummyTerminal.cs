/*
 * Simulates a payment terminal that needs no hardware. The constructors ignore their connection
 * arguments, status properties return fixed values, and operations other than DoPayment return at
 * once. DoPayment plays a scripted transaction on a worker thread, raising WriteEvent, ReadEvent
 * and MessageShown with random pauses. Meanwhile the calling thread keeps the Windows message loop
 * running until the script ends. It then returns the same fixed DoPaymentResult as the other
 * payment methods.
 */
using POS.BaseClasses;
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;

namespace miroTra.Peryferia
{
    public class DummyTerminal : TerminalPlatniczy
    {

        /// <summary>
        /// konstruktor
        /// </summary>
        public DummyTerminal(SerialPort port)
            : base()
        {

        }

        /// <summary>
        /// konstruktor
        /// </summary>
        public DummyTerminal(IPAddress adress, short port)
            : base()
        {

        }

        /// <summary>
        /// czy wymagane jest parowanie
        /// </summary>
        public override bool RequairePairing
        {
            get
            {
                return false;
            }
        }

        public override bool SupportUserIntercomunication
        {
            get
            {
                return true;
            }
        }

        public bool Connected
        {
            get
            {
                return false;
            }
        }

        public bool Zajety
        {
            get
            {
                return false;
            }
        }

        public override string Name
        {
            get
            {
                return "DUMMY";
            }
        }

        protected static TerminalConnectionInfo _defaultConnectionInfo = null;
        /// <summary>
        /// This getter-only auto-property is not assigned in this class, so it reads as null.
        /// </summary>
        public override TerminalConnectionInfo DefaultConnectionInfo { get; }
        public override event TerminalReadWriteEventHandler WriteEvent;
        public override event TerminalUserMessageEventHandler MessageShown;
        public override event TerminalReadWriteEventHandler ReadEvent;
        public override bool CloseDay() { return true; }

        public override DoPaymentResult DoPayment(decimal amount)
        {
            // The script runs on its own thread, so every event handler is invoked on that thread
            // rather than on the caller's thread.
            Thread wątek = new Thread(p =>
            {
                // The fixed seed gives the same delays and the same customer-copy decision on
                // every call. The minimum pauses are 500+1000+500+500 = 2500 ms, and the total
                // stays under 7000 ms because Next's upper bound is exclusive. Printing the
                // customer copy can add up to 2000 ms more.
                Random rnd = new Random(2);

                WriteEvent?.Invoke(this, new TerminalReadWriteEventArgs("Inicjacja"));
                Thread.Sleep(rnd.Next(500, 1000));
                ReadEvent?.Invoke(this, new TerminalReadWriteEventArgs("OK"));

                MessageShown?.Invoke(this, new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, "Łączenie"));
                WriteEvent?.Invoke(this, new TerminalReadWriteEventArgs("Łączenie"));
                Thread.Sleep(rnd.Next(1000, 2000));
                ReadEvent?.Invoke(this, new TerminalReadWriteEventArgs("Połączono"));

                MessageShown?.Invoke(this, new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, "Autoryzacja"));
                WriteEvent?.Invoke(this, new TerminalReadWriteEventArgs("Autoryzacja"));
                Thread.Sleep(rnd.Next(500, 2000));
                ReadEvent?.Invoke(this, new TerminalReadWriteEventArgs("Autoryzacja 123456789"));

                MessageShown?.Invoke(this, new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, "Drukowanie potwierdzenia"));
                WriteEvent?.Invoke(this, new TerminalReadWriteEventArgs("Potwierdznie"));
                Thread.Sleep(rnd.Next(500, 2000));
                ReadEvent?.Invoke(this, new TerminalReadWriteEventArgs("Potwierdzenie gotowe"));

                MessageShown?.Invoke(this, new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, "Czy kopia dla klienta"));
                // Next(0, 10) yields 0 to 9, so a value from 5 to 9 prints the customer copy.
                if (rnd.Next(0, 10) >= 5)
                {
                    MessageShown?.Invoke(this, new TerminalUserMessageEventArgs(TerminalUserMessageType.Info, "Drukowanie potwierdzenia klienta"));
                    WriteEvent?.Invoke(this, new TerminalReadWriteEventArgs("Potwierdzenie klienta"));
                    Thread.Sleep(rnd.Next(500, 2000));
                    ReadEvent?.Invoke(this, new TerminalReadWriteEventArgs("Potwierdzenie gotowe"));
                }
            });
            wątek.Start();
            // DoEvents keeps the form responsive while this method blocks until the script
            // finishes. The 10 ms sleep stops the loop from spinning the CPU.
            while (wątek.IsAlive)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The result depends neither on amount nor on anything the script did.
            return new DoPaymentResult(1, 0, null, null);
        }

        /// <summary>
        /// This overload returns immediately with the same result, raising no events and ignoring
        /// all of its arguments.
        /// </summary>
        public DoPaymentResult DoPayment(string dokumentSprzedazy, decimal kwotaBrutto, decimal kwotaNetto, decimal kwotaVat, decimal cashBack, decimal cashBackMax)
        {
            return new DoPaymentResult(1, 0, null, null);
        }

        public override string GetMessageForAutorizationResult(int code) { return "Dummy"; }

        public override DoPaymentResult LastPaymentResult()
        {
            return new DoPaymentResult(1, 0, null, null);
        }

        public string ProtocolVersion
        {
            get
            {
                return "DUMMY";
            }
        }

        public string Typ
        {
            get
            {
                return "DUMMY";
            }

            // Assigned values are discarded, so Typ always reads "DUMMY".
            set
            {
            }
        }

        public override bool Pair() { return true; }

        public override void Ping() { }

        public override void PortClose() { }

        public override void PortInit() { }
    }
}
