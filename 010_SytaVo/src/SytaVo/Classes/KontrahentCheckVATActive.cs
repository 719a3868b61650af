/*
 * Checks contractors through the pl.gov.mf.api.Bramka client. One class queries VAT status by NIP
 * or REGON; the other looks up a bank account and tests whether a returned subject matches the
 * contractor. Each static Check handles a single item at once on the calling thread and shows the
 * outcome in a message box, or hands several items to a list form whose background delegate calls
 * CheckKontrahentTask per item. CheckKontrahentTask fills the item's result fields, writes a log
 * row through an SQL procedure, then raises checkComplete, except when input is missing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SytaVo.Forms;

namespace SytaVo.Classes
{
    #region KontrahentCheckVATActive

    public class KontrahentCheckVATActive : DokCloseInfoElement, IiD
    {
        //API2.0///
        public const bool UseNewAPI = true;
        private string _nip;
        public String Nip { get { return _nip; } }
        private string _regon;
        public String Regon { get { return _regon; } }
        /// <summary>
        /// Request identifier returned by the API; it is written to the log and appended to the
        /// success text.
        /// </summary>
        public String RequestID { get; set; }
        ////Result
        public bool CzyCzynny { get; set; }

        public long ID { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public bool CzyBlad { get; set; }
        public Exception Exception { get; set; }

        /// <summary>
        /// Invoked with the item as sender after a completed or failed query, but not when NIP and
        /// REGON are both missing.
        /// </summary>
        public EventHandler checkComplete { get; set; }
        public object Tag { get; set; }


        public KontrahentCheckVATActive(long kontrahent_id, string symbol, string nip, string regon)
        {
            ID = kontrahent_id;
            Symbol = symbol;
            _nip = nip;
            _regon = regon;
        }

        public void Check(Form okno)
        {
            // Wrapping this item in a one-element list takes the synchronous single-item path.
            Check(okno, new List<KontrahentCheckVATActive>() { this });
        }

        public static void Check(Form okno, List<KontrahentCheckVATActive> lista)
        {
            // One item is checked on the calling thread under a wait cursor. Any other count, an
            // empty list included, opens the list form instead.
            if (lista.Count == 1)
            {
                KontrahentCheckVATActive k = lista[0];
                okno.Cursor = Cursors.WaitCursor;
                CheckKontrahentTask(k);
                okno.Cursor = Cursors.Default;
                // Exception is set only for unexpected failures, and for those the error dialog
                // replaces the message box.
                if (k.Exception != null)
                {
                    App.OnError(okno, "sprawdzania statusu podatnika", k.Exception);
                }
                else
                {
                    if (k.CzyBlad) MessageBox.Show(okno, k.Opis
                        , "Weryfikacja statusu podatnika");
                    else MessageBox.Show(okno, k.Opis
                        , "Weryfikacja statusu podatnika");
                }
            }
            else
            {
                frm_dok_close_info_<KontrahentCheckVATActive> f = new frm_dok_close_info_<KontrahentCheckVATActive>("Weryfikacja statusu podatników", lista, "");
                f.SymbolColumnText = "Symbol";
                f.SymbolColumnWidth = 130;
                f.OpisColumnWidth = 550;
                // The form runs this delegate for each item, and CheckKontrahentTask writes its
                // results into that item.
                f.BackgroundTask =
                    new frm_dok_close_info_backgound<KontrahentCheckVATActive>(
                        delegate (KontrahentCheckVATActive dk)
                        {
                            CheckKontrahentTask(dk);
                        });
                App.OknoGlowne.ShowMdiChildForm(f, okno);
            }
        }

        public static void CheckKontrahentTask(KontrahentCheckVATActive kontrahent)
        {
            // At least one of NIP and REGON is needed; when both are present, only NIP is queried.
            if (String.IsNullOrEmpty(kontrahent.Nip) && String.IsNullOrEmpty(kontrahent.Regon))
            {
                kontrahent.CzyBlad = true;
                kontrahent.Opis = "Brak numeru NIP lub REGON";
                return;
            }
            else
            {
                string zapString = "";
                try
                {
                    pl.gov.mf.api.Bramka checker = pl.gov.mf.api.Bramka.Create(false);
                    System.Threading.Tasks.Task<pl.gov.mf.api.EntityResponse> checkTask = null;

                    if (!string.IsNullOrEmpty(kontrahent.Nip))
                    {
                        checkTask = checker.Nip(kontrahent.Nip, DateTime.Today);
                    }
                    else if (!string.IsNullOrEmpty(kontrahent.Regon))
                    {
                        checkTask = checker.Regon(kontrahent.Regon, DateTime.Today);
                    }

                    // Blocking with GetAwaiter().GetResult() throws the original exception rather
                    // than an AggregateException, so the typed catch blocks below can match it.
                    var response = checkTask.GetAwaiter().GetResult();

                    // Keeps the raw response text for the log row written after the checks.
                    zapString = checker.LastResponseString;

                    if (response != null)
                    {
                        // An error carried inside the response is rethrown as a plain Exception
                        // and lands in the general catch: Opis gets the message, Exception is set
                        // and no log row is written.
                        if (response.Exception != null)
                        { throw new Exception(response.Exception.Message); }

                        if (response.Result != null)
                        {
                            kontrahent.RequestID = response.Result.RequestId;
                            if (response.Result.Subject != null)
                            {
                                kontrahent.Opis = "Status: " + response.Result.Subject.StatusVat;
                                // The comparison is exact and case-sensitive: only a StatusVat of
                                // exactly "Czynny" sets CzyCzynny.
                                kontrahent.CzyCzynny = response.Result.Subject.StatusVat == "Czynny";
                            }
                            else
                            {
                                kontrahent.CzyBlad = true;
                                kontrahent.Opis = "Brak danych";
                            }
                        }
                    }
                    else
                    {
                        // With no parsed response, the raw response string becomes the
                        // description.
                        kontrahent.CzyBlad = true;
                        kontrahent.Opis = zapString;
                    }

                }
                catch (pl.gov.mf.api.ApiException<pl.gov.mf.api.Exception> exc)
                {
                    // API errors keep the raw response and fall through to the logging step below,
                    // unlike the general catch, which returns early.
                    zapString = exc.Response;
                    if (exc.Result != null)
                    {
                        kontrahent.CzyBlad = true;
                        kontrahent.Opis = ((pl.gov.mf.api.Exception)exc.Result).Message;
                    }
                }
                catch (pl.gov.mf.api.ApiException exc)
                {
                    zapString = exc.Response;
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = exc.Message;
                }
                catch (Exception exc)
                {
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = "Błąd sprawdzania statusu podatnika [" + exc.Message + "]";
                    kontrahent.Exception = exc;
                    // Unexpected failures return here without logging, and checkComplete is still
                    // raised on this path.
                    if (kontrahent.checkComplete != null) kontrahent.checkComplete(kontrahent, EventArgs.Empty);
                    return;
                }

                try
                {
                    // Writes the log row with null as the second argument, 0 in place of
                    // Przelew_id, an empty account, a null account result, the fixed source
                    // "API-Check", the user from PS_Usr.Nazwa, the description, the request id and
                    // the raw response.
                    SQL.Kontrahent.pKontrahentCheck(App.SQLConnection, null, kontrahent.ID, 0, kontrahent.Symbol, kontrahent.Nip, kontrahent.Regon, "", null, "API-Check", PS_Usr.Nazwa, kontrahent.Opis, kontrahent.RequestID, zapString);
                    // Only a successful status text gets the request id appended, e.g. "Status:
                    // Czynny" followed by a new line and the identifier.
                    if (!kontrahent.CzyBlad) kontrahent.Opis += System.Environment.NewLine + "Identyfikator zapytania: " + kontrahent.RequestID;
                }
                catch (Exception exc)
                {
                    // A logging failure overrides an otherwise good result: the item is marked as
                    // failed and Exception is set, so a single check shows the error dialog.
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = "Błąd zapisu sprawdzania statusu podatnika [" + exc.Message + "]";
                    kontrahent.Exception = exc;
                }
            }
            if (kontrahent.checkComplete != null) kontrahent.checkComplete(kontrahent, EventArgs.Empty);
        }

    }

    #endregion KontrahentCheckVATActive




    #region KontrahentCheckKonto

    public class KontrahentCheckKonto : DokCloseInfoElement, IiD
    {
        /// <summary>
        /// Passed to the log procedure with the check; it stays 0 unless the caller sets it.
        /// </summary>
        public long Przelew_id { get; set; }

        private string _nip;
        public String Nip { get { return _nip; } }
        private string _regon;
        public String Regon { get { return _regon; } }
        private string _konto;
        public String Konto { get { return _konto; } }
        /// <summary>
        /// The form whose cursor switches to a wait cursor during the API call and the logging.
        /// </summary>
        private Form _okno;
        public Form Okno { get { return _okno; } }

        public String RequestID { get; set; }
        ////Result
        public bool KontoOK { get; set; }

        public long ID { get; set; }
        public string Symbol { get; set; }
        public string Opis { get; set; }
        public bool CzyBlad { get; set; }
        public Exception Exception { get; set; }

        public EventHandler checkComplete { get; set; }
        public object Tag { get; set; }


        public KontrahentCheckKonto(Form okno,long kontrahent_id, string symbol, string nip, string regon, string konto)
        {
            _okno = okno;
            ID = kontrahent_id;
            Symbol = symbol;
            _nip = nip;
            _regon = regon;
            _konto = konto;
        }

        public static void Check(Form okno, List<KontrahentCheckKonto> lista)
        {
            // As in the VAT check, one item is checked synchronously and any other count opens the
            // list form.
            if (lista.Count == 1)
            {
                KontrahentCheckKonto k = lista[0];
                CheckKontrahentTask(k);
                if (k.Exception != null)
                {
                    App.OnError(okno, "sprawdzania konta podatnika", k.Exception);
                }
                else
                {
                    // On success the message is built from KontoOK and RequestID, not from Opis.
                    if (k.CzyBlad) MessageBox.Show(okno, k.Opis
                        , "Weryfikacja konta podatnika");
                    else MessageBox.Show(okno, String.Format("Konto poprawne: {0}{1}Identyfikator zapytania: {2}", k.KontoOK ? "TAK" : "NIE", Environment.NewLine, k.RequestID)
                        , "Weryfikacja konta podatnika");
                }
            }
            else
            {
                frm_dok_close_info_<KontrahentCheckKonto> f = new frm_dok_close_info_<KontrahentCheckKonto>("Weryfikacja kont podatników", lista, "");
                f.SymbolColumnText = "Symbol";
                f.SymbolColumnWidth = 130;
                f.OpisColumnWidth = 550;
                f.BackgroundTask =
                    new frm_dok_close_info_backgound<KontrahentCheckKonto>(
                        delegate (KontrahentCheckKonto dk)
                        {
                            CheckKontrahentTask(dk);
                        });
                App.OknoGlowne.ShowMdiChildForm(f, okno);
            }

        }

        public static void CheckKontrahentTask(KontrahentCheckKonto kontrahent)
        {
            // An account number is required before NIP or REGON is looked at. Either missing case
            // returns without a query, a log row or checkComplete.
            if (String.IsNullOrEmpty(kontrahent.Konto))
            {
                kontrahent.CzyBlad = true;
                kontrahent.Opis = "Brak konta bankowego";
                return;
            }
            else if (String.IsNullOrEmpty(kontrahent.Nip) && String.IsNullOrEmpty(kontrahent.Regon))
            {
                kontrahent.CzyBlad = true;
                kontrahent.Opis = "Brak numeru NIP lub REGON";
                return;
            }
            else
            {
                string zapString = "";
                try
                {
                    kontrahent.Okno.Cursor = Cursors.WaitCursor;

                    pl.gov.mf.api.Bramka checker = pl.gov.mf.api.Bramka.Create(false);

                    // The lookup uses the account number alone; the contractor is matched locally
                    // against the subjects it returns.
                    System.Threading.Tasks.Task<pl.gov.mf.api.EntityListResponse> accountTask = checker.BankAccount(kontrahent.Konto, DateTime.Today);

                    var response = accountTask.GetAwaiter().GetResult();


                    // This check runs before the raw response is captured, and the plain Exception
                    // it throws goes to the general catch, which returns without logging.
                    if (response.Exception != null)
                    { throw new Exception(response.Exception.Message); }

                    zapString = checker.LastResponseString;

                    kontrahent.RequestID = response.Result.RequestId;
                    // KontoOK is OR-ed over all returned subjects, comparing NIP when the
                    // contractor has one and REGON otherwise. Subjects with NIPs A and B against
                    // contractor NIP B give true; an empty list leaves KontoOK unchanged.
                    foreach (pl.gov.mf.api.Entity e in response.Result.Subjects)
                    {
                        if(!string.IsNullOrEmpty(kontrahent.Nip))
                        {
                            kontrahent.KontoOK |= e.Nip == kontrahent.Nip;
                        }
                        else if (!string.IsNullOrEmpty(kontrahent.Regon))
                        {
                            kontrahent.KontoOK |= e.Regon == kontrahent.Regon;
                        }
                    }
                }
                catch (pl.gov.mf.api.ApiException<pl.gov.mf.api.Exception> exc)
                {
                    zapString = exc.Response;
                    if (exc.Result != null)
                    {
                        kontrahent.CzyBlad = true;
                        kontrahent.Opis = ((pl.gov.mf.api.Exception)exc.Result).Message;
                    }
                }
                catch (pl.gov.mf.api.ApiException exc)
                {
                    zapString = exc.Response;
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = exc.Message;
                }
                catch (Exception exc)
                {
                    kontrahent.Okno.Cursor = Cursors.Default;
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = "Błąd sprawdzania konta podatnika [" + exc.Message + "]";
                    kontrahent.Exception = exc;
                    if (kontrahent.checkComplete != null) kontrahent.checkComplete(kontrahent, EventArgs.Empty);
                    return;
                }

                try
                {
                    kontrahent.Okno.Cursor = Cursors.WaitCursor;
                    // Logs the account, KontoOK, Przelew_id and an empty description, whereas the
                    // VAT check logs its description.
                    SQL.Kontrahent.pKontrahentCheck(App.SQLConnection, null, kontrahent.ID, kontrahent.Przelew_id, kontrahent.Symbol, kontrahent.Nip, kontrahent.Regon, kontrahent.Konto, kontrahent.KontoOK, "API-Check", PS_Usr.Nazwa, "", kontrahent.RequestID, zapString);
                    if (!kontrahent.CzyBlad) kontrahent.Opis = "Konto " + (kontrahent.KontoOK ? "poprawne" : "niepoprawne" + System.Environment.NewLine + "Identyfikator zapytania: " + kontrahent.RequestID);
                    kontrahent.Okno.Cursor = Cursors.Default;
                }
                catch (Exception exc)
                {
                    kontrahent.Okno.Cursor = Cursors.Default;
                    // A logging failure marks the item as failed and sets Exception, so a single
                    // check ends in the error dialog.
                    kontrahent.CzyBlad = true;
                    kontrahent.Opis = "Błąd zapisu sprawdzania konta podatnika [" + exc.Message + "]";
                    kontrahent.Exception = exc;
                }
            }
            if (kontrahent.checkComplete != null) kontrahent.checkComplete(kontrahent, EventArgs.Empty);
        }

    }

    #endregion KontrahentCheckKonto


}
