/*
 * Runs fiscal printer jobs one at a time off the UI thread and reports each outcome through an
 * event. A caller builds a DrukarkaFiskalnaOperacja, subscribes to OperacjaComplite (forms use
 * PragonComplite), and passes it to WykonajOperacje, which chains it after the previous job on a
 * task. Wykonaj picks the printer call by the job's Typ, building receipt and invoice lines from
 * the database through GetKomendyDokumentu. It stores the printer's answer, true, or the caught
 * Exception in Result, then raises the event on the worker thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Threading.Tasks;
using System.Windows.Forms;
using PrintClient;
using SytaVo.SQL.Typy;
using ZenriBex;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// One job for the workstation's fiscal printer. Result stays null until the job has run, then
    /// holds the printer's answer (or true) or the Exception that stopped it.
    /// </summary>
    public class DrukarkaFiskalnaOperacja
    {
        /// <summary>
        /// Raised once per job from the worker thread, after Result is set, so handlers that touch
        /// controls must marshal to the UI thread.
        /// </summary>
        public event EventHandler OperacjaComplite;

        public DrukarkaFiskalnaOperacjaTyp Typ { get; private set; }
        public long Dokspr_id { get; private set; }
        public DateTime Data_od { get; private set; }
        public DateTime Data_do { get; private set; }
        public List<string> Komendy { get; private set; }
        public string Symbol { get; set; }
        public object Result { get; internal set; }

        public DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp typ)
        {
            Typ = typ;
        }

        public DrukarkaFiskalnaOperacja(long dokspr_id)
            : this(DrukarkaFiskalnaOperacjaTyp.PrintParagon, dokspr_id)
        {
        }

        public DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp typ, long dokspr_id)
            : this(typ)
        {
            Dokspr_id = dokspr_id;
        }

        public DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp typ, DateTime data_od, DateTime data_do)
            : this(typ)
        {
            Data_od = data_od;
            Data_do = data_do;
        }

        public DrukarkaFiskalnaOperacja(DrukarkaFiskalnaOperacjaTyp typ, List<string> komendy)
            : this(typ)
        {
            Komendy = komendy;
        }

        /// <summary>
        /// Called by DrukarkaFiskalna.Wykonaj after Result is filled in, whether the job succeeded
        /// or failed.
        /// </summary>
        internal void OnOperacjaComplite()
        {
            if (OperacjaComplite != null)
                OperacjaComplite(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The workstation's fiscal printer: runs the operations one after another off the UI thread
    /// through PrintClient's IPrinter; with no printer configured it is not Connected.
    /// </summary>
    public class DrukarkaFiskalna : IDisposable
    {
        private readonly SytaVo.Controls.OknoGlowneForm _okno;
        private readonly RalberiaSQLConnection _connection;
        private IPrinter _printer;
        /// <summary>
        /// Tail of the job chain. It starts as a completed task so the first job runs at once.
        /// </summary>
        private Task _kolejka = Task.FromResult(0);

        public KomputerDF KomputerDF { get; private set; }
        public bool Czy_fisk_close { get; set; }

        public bool Connected
        {
            get { return _printer != null; }
        }

        public DrukarkaFiskalna(SytaVo.Controls.OknoGlowneForm okno_glowne, RalberiaSQLConnection connection, IPrinter printer, KomputerDF komputerDF)
        {
            _okno = okno_glowne;
            _connection = connection;
            _printer = printer;
            // Forms read KomputerDF.Czy_wdr_fv without checking Connected, so a workstation
            // without a printer gets an empty record.
            KomputerDF = komputerDF ?? new KomputerDF();
        }

        public void WykonajOperacje(DrukarkaFiskalnaOperacja operacja)
        {
            if (!Connected)
                throw new Exception("Drukarka fiskalna nie jest skonfigurowana na tym stanowisku !");
            // The lock keeps concurrent callers from reading the same tail, so jobs are chained in
            // call order. ContinueWith starts the next job after the previous one ends, whatever
            // its outcome.
            lock (this)
                _kolejka = _kolejka.ContinueWith(t => Wykonaj(operacja));
        }

        private void Wykonaj(DrukarkaFiskalnaOperacja o)
        {
            try
            {
                switch (o.Typ)
                {
                    case DrukarkaFiskalnaOperacjaTyp.PrintParagon:
                    case DrukarkaFiskalnaOperacjaTyp.PrintFV:
                        // Receipts and invoices both print the lines the database builds for the
                        // document.
                        o.Result = _printer.ExecuteStringCommand(GetKomendyDokumentu(o.Dokspr_id));
                        break;
                    case DrukarkaFiskalnaOperacjaTyp.SendStringCommand:
                        o.Result = _printer.ExecuteStringCommand(o.Komendy.ToArray());
                        break;
                    case DrukarkaFiskalnaOperacjaTyp.RaportDobowyFiskalny:
                        _printer.RaportDobowy(KomputerDF.Df_unikat, PS_Usr.Nazwa, null);
                        o.Result = true;
                        break;
                    case DrukarkaFiskalnaOperacjaTyp.RaportMiesieczny:
                        _printer.RaportOkresowy(KomputerDF.Df_unikat, PS_Usr.Nazwa, o.Data_od, o.Data_do, ProtokolKomunikacyjny.RaportOkresowyTyp.MiesiecznyPelny);
                        o.Result = true;
                        break;
                    case DrukarkaFiskalnaOperacjaTyp.OtworzSzuflade:
                        _printer.SzufladaOtworz();
                        o.Result = true;
                        break;
                    default:
                        // Thrown inside the try, so an unknown type also ends up as an Exception
                        // in Result.
                        throw new NotSupportedException("Operacja " + o.Typ + " nie jest obsługiwana");
                }
            }
            catch (Exception ex)
            {
                App.Debug("Drukarka Fiskalna - błąd operacji " + o.Typ, ex, DebugLevel.Error);
                o.Result = ex;
            }
            // Raised outside the try, so an exception from a handler is not turned into Result.
            o.OnOperacjaComplite();
        }

        /// <summary>
        /// The printer lines of a sales document, as the rDokSprDF procedure builds them for this
        /// printer (the last column holds the line, as in RaportBase.PrintDFBase).
        /// </summary>
        private string[] GetKomendyDokumentu(long dokspr_id)
        {
            // blad starts at -255 and must be raised above -100 by the procedure. A value of -100
            // or lower is treated as failure, with info as the message when it is not empty.
            short blad = -255;
            string info = "";
            decimal brutto = (decimal)SQL.DokSpr.rDokSpr(_connection, null, dokspr_id, PS_Usr.UsrId).Tables[0].Rows[0]["n_brutto"];
            // The amount text is made from the absolute gross value, so a total of -12.50 is
            // passed as 12.50.
            DataTable dt = SQL.DokSpr.rDokSprDF(_connection, null, dokspr_id, KomputerDF.Komputer_df_id, PS_Usr.UsrId, Items.Kwota.kwotaSlownie(Math.Abs(brutto)), ref blad, ref info);
            if (blad <= -100)
                throw new Exception(String.IsNullOrEmpty(info) ? "Nieoczekiwany błąd systemu" : info);

            // With two or more columns the line is read from the second one (index 1); a
            // single-column result is read from its only column.
            DataColumn colLine = dt.Columns[dt.Columns.Count > 1 ? 1 : 0];
            List<string> lines = new List<string>();
            foreach (DataRow row in dt.Rows)
                lines.Add(row[colLine].ToString());
            return lines.ToArray();
        }

        /// <summary>
        /// Subscribed by every form that fiscalizes a document: a failed print is shown on the main
        /// window.
        /// </summary>
        public void PragonComplite(object sender, EventArgs e)
        {
            DrukarkaFiskalnaOperacja o = sender as DrukarkaFiskalnaOperacja;
            // Only failed jobs are shown; a successful result or a missing main window leaves
            // nothing to do.
            if (o == null || !(o.Result is Exception) || _okno == null)
                return;
            MethodInvoker pokaz = () => App.OnError(_okno, "fiskalizacji dokumentu", (Exception)o.Result);
            // The event arrives on the worker thread, so the error dialog is invoked on the
            // window's thread.
            if (_okno.InvokeRequired)
                _okno.Invoke(pokaz);
            else
                pokaz();
        }

        public void Dispose()
        {
            IDisposable d = _printer as IDisposable;
            if (d != null)
                d.Dispose();
            // Clearing the printer makes Connected false, so WykonajOperacje rejects new jobs
            // afterwards.
            _printer = null;
        }
    }
}
