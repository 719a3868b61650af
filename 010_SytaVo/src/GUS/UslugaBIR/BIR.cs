/*
 * Looks up a firm or person in the GUS BIR registry service by NIP or REGON and returns the data
 * as a BIRHelperResult. Get runs the WCF exchange on a worker thread while the calling form's
 * thread pumps messages. The worker logs in, sends the session id as an HTTP header, passes a
 * CAPTCHA if the service asks for one, searches, pulls the matching full report and logs out.
 * CreateClient builds the shared client, and StringToDate turns report date strings into nullable
 * dates. BIRHelperResult carries the fields and any exception from the worker, and derives from
 * its dates whether the entity counts as an active taxpayer.
 */
using System;
using SytaVo.UslugaBIR;
using System.Threading;
using System.Windows.Forms;
using SytaVo;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net;
using GUS.UslugaBIR.XML;

namespace GUS.UslugaBIR
{
    /// <summary>
    /// Static helper; every call goes through the single shared client field, so calls are not
    /// independent of one another.
    /// </summary>
    public class BIRHelper
    {
        const string KEY_TEST = "<BIR_TEST_API_KEY>";
        /// <summary>
        /// Endpoint CreateClient picks when asked for the test service and no address setting is
        /// given; Get also compares against it to decide whether the shared client must be rebuilt.
        /// </summary>
        const string ADRESS_TEST = "https://wyszukiwarkaregontest.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";
        const string KEY = "<BIR_API_KEY>";
        /// <summary>
        /// Production endpoint used when no address setting is given and the test service is not
        /// requested.
        /// </summary>
        const string ADRESS = "https://wyszukiwarkaregon.stat.gov.pl/wsBIR/UslugaBIRzewnPubl.svc";
        /// <summary>Adres usługi z ustawienia "gov.stat.BIR.Adres"; pusty oznacza ADRESS / ADRESS_TEST.</summary>
        public static string Adres = System.Configuration.ConfigurationManager.AppSettings["gov.stat.BIR.Adres"];

        /// <summary>
        /// One client is shared by every call to Get. A test-endpoint or faulted client is
        /// replaced by a new production client on the next call.
        /// </summary>
        static UslugaBIRzewnPublClient cl;

        /// <summary>
        /// Returns null when the outer try catches an exception, when the search yields nothing,
        /// when the search XML does not deserialize, or when the user cancels the CAPTCHA.
        /// Worker-side failures come back as a result whose Exception is set, so callers must check
        /// both null and Exception.
        /// </summary>
        public static BIRHelperResult Get(Form okno, string nip, string regon)
        {
            try
            {
                // The wait cursor is reset both on the normal path and in the outer catch.
                okno.Cursor = Cursors.WaitCursor;

                // Captured by the worker lambda; only the worker writes it, and it is read only
                // after the thread is no longer alive.
                BIRHelperResult result = null;

                var t = new Thread((object s) =>
                {
                    // SecurityProtocol is process-wide, so the value before TLS 1.2 is OR-ed in is
                    // saved here and restored in finally even when the worker fails.
                    var sp1 = ServicePointManager.SecurityProtocol;
                    try
                    {
                        ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                        // The client is rebuilt for production when missing, faulted, or left
                        // pointing at the test endpoint by an earlier fallback. When the address
                        // setting is used, the URI never equals the test one, so a healthy client
                        // is reused.
                        if (cl == null || cl.State == CommunicationState.Faulted || cl.Endpoint.Address.Uri == new Uri(ADRESS_TEST))
                            cl = CreateClient(false);

                        // An empty session id means the login was refused. The client is then
                        // rebuilt against the test endpoint, using KEY_TEST, and a second empty
                        // id is treated as an error.
                        string sid = cl.Zaloguj(KEY);
                        if (sid == "")
                        {
                            cl = CreateClient(true);
                            sid = cl.Zaloguj(KEY_TEST);
                        }
                        if (sid == "")
                            throw new Exception("Błąd logowania");

                        // The sid header attached to OutgoingMessageProperties applies only to
                        // calls made inside this scope, which is why the CAPTCHA checks, the
                        // search, the reports and Wyloguj are all made within it.
                        using (new OperationContextScope(cl.InnerChannel))
                        {
                            HttpRequestMessageProperty httpRequestProperty = new HttpRequestMessageProperty();
                            httpRequestProperty.Headers.Add("sid", sid);
                            OperationContext.Current.OutgoingMessageProperties[HttpRequestMessageProperty.Name] = httpRequestProperty;

                            bool czy_capta_ok = false;

                            // When the service accepts this fixed value, the CAPTCHA loop is
                            // skipped entirely.
                            if (cl.SprawdzCaptcha("aaaaa"))
                                czy_capta_ok = true;

                            while (!czy_capta_ok)
                            {
                                string captchaImageBase64 = cl.PobierzCaptcha();
                                // An empty image ends the loop without verification, and the
                                // search still goes ahead.
                                if (string.IsNullOrEmpty(captchaImageBase64))
                                    break;

                                CaptchaForm captcha_okno = null;
                                bool captcha_okno_clesed = false;
                                // Invoke runs synchronously on the form's thread, so the CAPTCHA
                                // form exists and the close handler is attached before the wait
                                // below starts. The calling form stays disabled until that form
                                // closes.
                                okno.Invoke((MethodInvoker)(delegate ()
                                {
                                    captcha_okno = App.OknoGlowne.ShowMdiChildForm<CaptchaForm>(new CaptchaForm(captchaImageBase64), okno);
                                    captcha_okno.FormClosed += delegate (object sender, FormClosedEventArgs e)
                                    {
                                        okno.Enabled = true;
                                        captcha_okno_clesed = true;
                                    };
                                    okno.Enabled = false;
                                }));

                                // Polls every 100 ms for the flag set by the FormClosed handler;
                                // CaptaValue is only read after the form has closed.
                                while (!captcha_okno_clesed)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }

                                if (cl.SprawdzCaptcha(captcha_okno.CaptaValue))
                                {
                                    czy_capta_ok = true;
                                    break;
                                }

                                // Set on the UI thread inside Invoke; Invoke blocks until the
                                // dialog is answered, so the value is final when tested.
                                var cancel = false;
                                okno.Invoke((MethodInvoker)(() =>
                                {
                                    cancel = MessageBox.Show(okno, "Weryfikacja kodu CAPTCHA nie powiodła się !\n\nCzy chcesz spróbować jeszcze raz ?", "CAPTCHA", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes;
                                }));
                                // Leaves the worker lambda with result still null, so Get returns
                                // null; the finally block still restores the protocol setting.
                                if (cancel)
                                    return;
                            }

                            // Both identifiers go into the same search request as given by the
                            // caller, whether empty or filled.
                            ParametryWyszukiwania parametryWyszukiwania = new ParametryWyszukiwania();
                            parametryWyszukiwania.NrNip = nip;
                            parametryWyszukiwania.Regon = regon;

                            var xml = cl.DaneSzukaj(parametryWyszukiwania);

                            if (!string.IsNullOrEmpty(xml))
                            {
                                DaneSzukaj result0;
                                result0 = DaneSzukaj.Deserialize(xml);

                                if (result0 != null)
                                {
                                    result = new BIRHelperResult();

                                    // Only the P and F types are handled. Any other type returns a
                                    // result with no data, whose Osobowosc is Prawna because that
                                    // is the enum's default value.
                                    switch (result0.Typ)
                                    {
                                        case DaneSzukajTyp.P: // jednostka prawna
                                            result.Osobowosc = BIRHelperResult.Rodzaj.Prawna;

                                            xml = cl.DanePobierzPelnyRaport(result0.Regon, "PublDaneRaportPrawna");
                                            DaneRaportPrawna praw = DaneRaportPrawna.Deserialize(xml);
                                            result.Nazwa = praw.praw_nazwa;
                                            result.NazwaSkrucona = praw.praw_nazwaSkrocona;
                                            result.Nip = praw.praw_nip;
                                            result.Regon = praw.praw_regon14;
                                            result.Krs = praw.praw_numerWrejestrzeEwidencji;
                                            result.AdrWojewodztwo = praw.praw_adSiedzWojewodztwo_Nazwa;
                                            result.AdrPowiat = praw.praw_adSiedzPowiat_Nazwa;
                                            result.AdrGmina = praw.praw_adSiedzGmina_Nazwa;
                                            // The postal code gets a dash after two digits, so
                                            // "00950" becomes "00-950". A value of two characters
                                            // or fewer is kept as is, and null or empty becomes
                                            // "".
                                            result.Kodpoczt = string.IsNullOrEmpty(praw.praw_adSiedzKodPocztowy) ? "" : praw.praw_adSiedzKodPocztowy.Length > 2 ? praw.praw_adSiedzKodPocztowy.Substring(0, 2) + "-" + praw.praw_adSiedzKodPocztowy.Substring(2) : praw.praw_adSiedzKodPocztowy;
                                            result.Poczta = praw.praw_adSiedzMiejscowoscPoczty_Nazwa;
                                            result.AdrMiejscowosc = praw.praw_adSiedzMiejscowosc_Nazwa;
                                            result.AdrUlica = praw.praw_adSiedzUlica_Nazwa;
                                            result.AdrNrDomu = praw.praw_adSiedzNumerNieruchomosci;
                                            result.AdrNrLokalu = praw.praw_adSiedzNumerLokalu;
                                            result.Kontel = praw.praw_numerTelefonu;
                                            result.Konfax = praw.praw_numerFaksu;
                                            result.Konwww = praw.praw_adresStronyinternetowej;
                                            result.Konemail = praw.praw_adresEmail;
                                            result.DataWznowieniaDzialnosci = StringToDate(praw.praw_dataWznowieniaDzialalnosci);
                                            result.DataZakonczeniaDzialnosci = StringToDate(praw.praw_dataZakonczeniaDzialalnosci);
                                            result.DataZawieszenieDzialnosci = StringToDate(praw.praw_dataZawieszeniaDzialalnosci);
                                            break;
                                        case DaneSzukajTyp.F: // osoba fizyczna
                                            result.Osobowosc = BIRHelperResult.Rodzaj.OsobaFizyczna; ;

                                            xml = cl.DanePobierzPelnyRaport(result0.Regon, "PublDaneRaportFizycznaOsoba");
                                            DaneRaportFizycznaOsoba fiz = DaneRaportFizycznaOsoba.Deserialize(xml);
                                            // When the search gives no name, one is built from the
                                            // trimmed surname and first name plus an untrimmed
                                            // second name if present. Surname "X", first name "Y",
                                            // no second name gives "X Y".
                                            if (string.IsNullOrEmpty(result0.Nazwa))
                                                result.Nazwa = fiz.fiz_nazwisko.Trim() + " " + fiz.fiz_imie1.Trim() + (string.IsNullOrEmpty(fiz.fiz_imie2) ? "" : " " + fiz.fiz_imie2);
                                            else
                                                result.Nazwa = result0.Nazwa;
                                            result.Nazwisko = fiz.fiz_nazwisko;
                                            result.Imie = fiz.fiz_imie1;
                                            result.Imie2 = fiz.fiz_imie2;
                                            result.Nip = fiz.fiz_nip;
                                            result.Regon = fiz.fiz_regon9;
                                            // The flags are true only for the exact string "1";
                                            // CEIDG is also set by the flag for other activities.
                                            result.Czy_rolnik = fiz.fiz_dzialalnosciRolniczych == "1";
                                            result.Czy_CEIDG = fiz.fiz_dzialalnosciCeidg == "1" || fiz.fiz_dzialalnosciPozostalych == "1";

                                            // When both activities exist, the user picks one. Yes
                                            // keeps the farming flag and clears CEIDG, No does the
                                            // reverse, so at most one of the reports below is
                                            // fetched.
                                            if (result.Czy_CEIDG && result.Czy_rolnik)
                                            {
                                                okno.Invoke(new Action(() =>
                                                {
                                                    if (MessageBox.Show(okno, "Kontrahent posiada wpis działalności gospodarczej i rolniczej!" + Environment.NewLine + Environment.NewLine
                                                        + "Czy pobrać dane działalności rolniczej ?", "GUS-BIR", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                                    {
                                                        result.Czy_CEIDG = false;
                                                    }
                                                    else
                                                    {
                                                        result.Czy_rolnik = false;
                                                    }
                                                }));
                                            }
                                            if (result.Czy_CEIDG)
                                            {
                                                // A non-empty report fills the name, address and
                                                // dates, and the break then leaves the whole switch.
                                                // That skips the farming report and the
                                                // search-result address below; an empty report falls
                                                // through to them.
                                                xml = cl.DanePobierzPelnyRaport(result0.Regon, "PublDaneRaportDzialalnoscFizycznejCeidg");
                                                if (xml != "")
                                                {
                                                    DaneRaportDzialalnoscFizycznejCeidg praw1 = DaneRaportDzialalnoscFizycznejCeidg.Deserialize(xml);
                                                    if (!string.IsNullOrEmpty(praw1.fiz_nazwa))
                                                        result.Nazwa = praw1.fiz_nazwa;
                                                    result.NazwaSkrucona = praw1.fiz_nazwaSkrocona;
                                                    result.AdrWojewodztwo = praw1.fiz_adSiedzWojewodztwo_Nazwa;
                                                    result.AdrPowiat = praw1.fiz_adSiedzPowiat_Nazwa;
                                                    result.AdrGmina = praw1.fiz_adSiedzGmina_Nazwa;
                                                    result.Kodpoczt = string.IsNullOrEmpty(praw1.fiz_adSiedzKodPocztowy) ? "" : praw1.fiz_adSiedzKodPocztowy.Length > 2 ? praw1.fiz_adSiedzKodPocztowy.Substring(0, 2) + "-" + praw1.fiz_adSiedzKodPocztowy.Substring(2) : praw1.fiz_adSiedzKodPocztowy;
                                                    result.Poczta = praw1.fiz_adSiedzMiejscowoscPoczty_Nazwa;
                                                    result.AdrMiejscowosc = praw1.fiz_adSiedzMiejscowosc_Nazwa;
                                                    result.AdrUlica = praw1.fiz_adSiedzUlica_Nazwa;
                                                    result.AdrNrDomu = praw1.fiz_adSiedzNumerNieruchomosci;
                                                    result.AdrNrLokalu = praw1.fiz_adSiedzNumerLokalu;
                                                    result.DataWznowieniaDzialnosci = StringToDate(praw1.fiz_dataWznowieniaDzialalnosci);
                                                    result.DataZakonczeniaDzialnosci = StringToDate(praw1.fiz_dataZakonczeniaDzialalnosci);
                                                    result.DataZawieszenieDzialnosci = StringToDate(praw1.fiz_dataZawieszeniaDzialalnosci);

                                                    break;
                                                }
                                            }
                                            if (result.Czy_rolnik)
                                            {
                                                // Same pattern as the CEIDG report, with its own
                                                // break out of the switch on a non-empty report.
                                                xml = cl.DanePobierzPelnyRaport(result0.Regon, "PublDaneRaportDzialalnoscFizycznejRolnicza");
                                                if (xml != "")
                                                {
                                                    DaneRaportDzialalnoscFizycznejRolnicza praw1 = DaneRaportDzialalnoscFizycznejRolnicza.Deserialize(xml);
                                                    if (!string.IsNullOrEmpty(praw1.fiz_nazwa))
                                                        result.Nazwa = praw1.fiz_nazwa;
                                                    result.NazwaSkrucona = praw1.fiz_nazwaSkrocona;
                                                    result.AdrWojewodztwo = praw1.fiz_adSiedzWojewodztwo_Nazwa;
                                                    result.AdrPowiat = praw1.fiz_adSiedzPowiat_Nazwa;
                                                    result.AdrGmina = praw1.fiz_adSiedzGmina_Nazwa;
                                                    result.Kodpoczt = string.IsNullOrEmpty(praw1.fiz_adSiedzKodPocztowy) ? "" : praw1.fiz_adSiedzKodPocztowy.Length > 2 ? praw1.fiz_adSiedzKodPocztowy.Substring(0, 2) + "-" + praw1.fiz_adSiedzKodPocztowy.Substring(2) : praw1.fiz_adSiedzKodPocztowy;
                                                    result.Poczta = praw1.fiz_adSiedzMiejscowoscPoczty_Nazwa;
                                                    result.AdrMiejscowosc = praw1.fiz_adSiedzMiejscowosc_Nazwa;
                                                    result.AdrUlica = praw1.fiz_adSiedzUlica_Nazwa;
                                                    result.AdrNrDomu = praw1.fiz_adSiedzNumerNieruchomosci;
                                                    result.AdrNrLokalu = praw1.fiz_adSiedzNumerLokalu;
                                                    result.DataWznowieniaDzialnosci = StringToDate(praw1.fiz_dataWznowieniaDzialalnosci);
                                                    result.DataZakonczeniaDzialnosci = StringToDate(praw1.fiz_dataZakonczeniaDzialalnosci);
                                                    result.DataZawieszenieDzialnosci = StringToDate(praw1.fiz_dataZawieszeniaDzialalnosci);

                                                    break;
                                                }
                                            }
                                            // Reached only when neither activity report filled the
                                            // result. The address then comes from the search data,
                                            // with the postal code used without a dash inserted,
                                            // and Poczta and the house and flat numbers stay
                                            // unset.
                                            result.AdrWojewodztwo = result0.Wojewodztwo;
                                            result.AdrPowiat = result0.Powiat;
                                            result.AdrGmina = result0.Gmina;
                                            result.Kodpoczt = result0.KodPocztowy;
                                            result.AdrMiejscowosc = result0.Miejscowosc;
                                            result.AdrUlica = result0.Ulica;
                                            result.Kodpoczt = result0.KodPocztowy;
                                            break;
                                    }
                                }
                            }


                            // A failed logout throws into the catch below, which keeps the result
                            // already built and attaches the exception to it.
                            if (!cl.Wyloguj(sid))
                                throw new Exception("Błąd wylogowania");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception after the result was built keeps any data already copied,
                        // so a result can carry both data and Exception.
                        if (result == null)
                            result = new BIRHelperResult();
                        result.Exception = ex;
                        App.Debug("Błąd BIRHelper", ex, DebugLevel.Error);
                    }
                    finally
                    {
                        ServicePointManager.SecurityProtocol = sp1;
                    }
                });
                // The thread is started without an argument, so the lambda's parameter is null and
                // unused.
                t.Start();

                // The form's thread keeps pumping messages here. Without this, the worker's
                // okno.Invoke calls for the CAPTCHA form and the message boxes could never run,
                // because this thread would be blocked.
                while (t.IsAlive)
                {
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                okno.Cursor = Cursors.Default;

                return result;
            }
            catch (Exception ex)
            {
                okno.Cursor = Cursors.Default;
                // Only exceptions thrown on this thread land here; worker exceptions are already
                // stored in result.Exception.
                App.OnError(okno, "pobierania danych na podstawie NIP-u", ex);
            }

            return null;
        }

        /// <summary>
        /// Accepts only the exact "yyyy-MM-dd" pattern, with the current culture since the provider
        /// is null. A dashed year-month-day value parses, while a dotted day-first value, an empty
        /// string or null gives null.
        /// </summary>
        static DateTime? StringToDate(string data)
        {
            if (!string.IsNullOrEmpty(data))
            {
                // The initial value is never used; TryParseExact overwrites it.
                DateTime d = DateTime.Today;
                if (DateTime.TryParseExact(data, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out d))
                    return d;
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// A non-empty address setting wins over both built-in endpoints, so czy_test only matters
        /// when that setting is empty. The binding uses HTTPS transport security without client
        /// credentials and MTOM encoding.
        /// </summary>
        static UslugaBIRzewnPublClient CreateClient(bool czy_test)
        {
            WSHttpBinding binding = new WSHttpBinding();
            binding.Security.Mode = SecurityMode.Transport;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.MessageEncoding = WSMessageEncoding.Mtom;

            EndpointAddress ea = null;

            if (!string.IsNullOrEmpty(Adres))
                ea = new EndpointAddress(Adres);
            else if (czy_test)
                ea = new EndpointAddress(ADRESS_TEST);
            else
                ea = new EndpointAddress(ADRESS);

            // A plain http address from the setting (a stand-in on this machine) goes without TLS.
            if (ea.Uri.Scheme == Uri.UriSchemeHttp)
                binding.Security.Mode = SecurityMode.None;
            return new UslugaBIRzewnPublClient(binding, ea);
        }
    }

    /// <summary>
    /// Flat holder filled by BIRHelper.Get. Properties that are not set stay null, except those
    /// backed by fields initialised to "".
    /// </summary>
    public class BIRHelperResult
    {
        public enum Rodzaj
        {
            Prawna,
            OsobaFizyczna
        }

        /// <summary>
        /// Backing fields for the flags and entity type read by CzyAktywnyPodatnik; the defaults
        /// are false, false and Prawna.
        /// </summary>
        protected bool _czy_rolnik;
        protected bool _czy_CEIDG;
        protected Rodzaj _osobowosc;

        public string Nazwa { get; set; }
        public string NazwaSkrucona { get; set; }
        public string Nazwisko { get; set; }
        public string Imie { get; set; }
        public string Imie2 { get; set; }

        public string Nip { get; set; }

        public string Kodpoczt { get; set; }
        public string Poczta { get; set; }

        public string AdrWojewodztwo { get; set; }
        public string AdrPowiat { get; set; }
        public string AdrGmina { get; set; }
        public string AdrMiejscowosc { get; set; }
        public string AdrUlica { get; set; }
        public string AdrNrDomu { get; set; }
        public string AdrNrLokalu { get; set; }

        /// <summary>
        /// These string properties default to "" rather than null, so a result without a report
        /// still returns empty strings for them.
        /// </summary>
        protected string _krs = "";
        public string Krs { get { return _krs; } set { _krs = value; } }

        protected string _regon = "";
        public string Regon { get { return _regon; } set { _regon = value; } }

        protected string _kontel = "";
        public string Kontel { get { return _kontel; } set { _kontel = value; } }

        protected string _konfax = "";
        public string Konfax { get { return _konfax; } set { _konfax = value; } }

        protected string _konemail = "";
        public string Konemail { get { return _konemail; } set { _konemail = value; } }

        protected string _konwww = "";
        public string Konwww { get { return _konwww; } set { _konwww = value; } }

        public bool Czy_rolnik { get { return _czy_rolnik; } set { _czy_rolnik = value; } }
        public bool Czy_CEIDG { get { return _czy_CEIDG; } set { _czy_CEIDG = value; } }
        public Rodzaj Osobowosc { get { return _osobowosc; } set { _osobowosc = value; } }

        public DateTime? DataZawieszenieDzialnosci { get; set; }
        public DateTime? DataWznowieniaDzialnosci { get; set; }
        public DateTime? DataZakonczeniaDzialnosci { get; set; }


        /// <summary>
        /// A natural person without the CEIDG flag is never active, and neither is anyone with an
        /// end date. A suspension counts as ended only when a resumption date exists and is
        /// strictly later, so equal suspension and resumption dates give false. With no end and no
        /// suspension, the result is true.
        /// </summary>
        public bool CzyAktywnyPodatnik
        {
            get
            {
                if (Osobowosc == Rodzaj.OsobaFizyczna && !_czy_CEIDG)
                    return false;

                if (DataZakonczeniaDzialnosci != null)
                    return false;

                if (DataZawieszenieDzialnosci != null)
                {
                    if (DataWznowieniaDzialnosci != null)
                        return DataWznowieniaDzialnosci > DataZawieszenieDzialnosci;

                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Set by the worker's catch block; it may sit beside partly filled data.
        /// </summary>
        public Exception Exception { get; set; }
    }
}
