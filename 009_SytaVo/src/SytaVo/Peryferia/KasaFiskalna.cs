using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using SytaVo.SQL;
using ZenriBex;

namespace SytaVo.Peryferia
{
    /// <summary>
    /// Klasa zawiera obsługę połączenia z kasą fiskalną i podstawowe operacje na niej.
    /// </summary>
    public class KasaFiskalna
    {
        /// <summary>
        /// Driver chosen by protocol when the object is built. Every device call in this class goes
        /// through it.
        /// </summary>
        private KFDriver.IKasaFiskalna _kasa;
        /// <summary>
        /// Set by CancelLastOperation. Only the product write loop reads it, and only that loop
        /// clears it.
        /// </summary>
        private bool _cancel;
        /// <summary>
        /// Wait window shared by the asynchronous operations. Its message queue also runs the
        /// queued work.
        /// </summary>
        private frm_wait okno_wait;
        private string _uniqueID;

        /// <summary>
        /// Informuje o zakończeniu pracy kasy fiskalnej
        /// </summary>
        public event KasaFiskalnaWorkCompleteEventHandler RunWorkerCompleted;
        /// <summary>
        /// Generuje powiadomienie o zakończeniu pracy z kasą fiskalną
        /// </summary>
        /// <param name="e">Dane z wykonanego zadania</param>
        protected virtual void OnRunWorkerCompleted(KasaFiskalnaEventArgs e)
        {
            // With no subscribers, the result of the operation is dropped.
            if (RunWorkerCompleted != null)
                RunWorkerCompleted(this, e);
        }

        /// <summary>
        /// Unikatowy identyfikator kasy fiskalnej
        /// </summary>
        public string UniqueID
        {
            get { return _uniqueID; }
            set { _uniqueID = value; }
        }

        /// <summary>
        /// Konstruuje nowy obiekt do obsługi połączenia z kasą fiskalną
        /// </summary>
        /// <param name="protokol">Rodzaj protokołu do połączenia z kasą.</param>
        /// <param name="port">Nazwa portu do połączenia z kasą.</param>
        /// <param name="uniqueID">Unikalny identyfiator kasy uzyskany z bazy danych lub null.</param>
        public KasaFiskalna(KFDriver.ProtokolEnum protokol, string port, string uniqueID)
        {
            _kasa = KFDriver.KasaFactory.Create(protokol, port);
            _uniqueID = uniqueID;
        }

        /// <summary>
        /// Metoda zwraca obiekt połączenia z kasą z bazy danych na podstawie jej Identyfiaktora
        /// </summary>
        /// <param name="connection">Obiekt połączenia z bazą danych</param>
        /// <param name="kasyfis_def_id">Identyfikator kasy w bazie danych do pobrania.</param>
        /// <returns>Obiekt połączenia z kasą.</returns>
        public static KasaFiskalna GetKasaFiskalnaById(ZenriBex.RalberiaSQLConnection connection, long kasyfis_def_id)
        {
            try
            {
                // Exactly one definition row is expected. Zero or several rows throw, and the
                // catch below wraps that error.
                DataTable dt = ParametryFis.pKasyFisDef_lst(App.SQLConnection, null, kasyfis_def_id);
                if (dt.Rows.Count != 1)
                    throw new Exception("Procedura pKasyFisDef_lst zwdóriła nieprawidłową liczbę wierszy - " + dt.Rows.Count);
                // The protocol column must unbox as short before the enum cast. The port is "COM"
                // plus kf_com, so 3 gives "COM3". An empty kf_unikat turns off the identifier
                // check.
                return new KasaFiskalna((KFDriver.ProtokolEnum)(short)dt.Rows[0]["kf_protokol"], "COM" + dt.Rows[0]["kf_com"], dt.Rows[0]["kf_unikat"].ToString());
            }
            catch (Exception exc)
            {
                // Every failure comes out with this outer message. ErrorMessage lists the inner
                // messages below it.
                throw new Exception("Nie powiodło się pobranie danych kasy fiskalnej", exc);
            }
        }

        /// <summary>
        /// Metoda operacji na towarach wykonywana w tle
        /// </summary>
        /// <param name="data">Dane operacji</param>
        private void _worker_DoWork(WorkData data)
        {
            // Each branch connects, checks the identifier, works, and disconnects in finally. It
            // then closes the window and raises RunWorkerCompleted. Result holds the outcome or
            // the Exception, so subscribers must test its type.
            switch (data.Typ)
            {
                #region Zapis towarów
                case WorkData.WorkDataType.WriteTowary:
                    // Any other payload does nothing here, and no completion event fires.
                    if (data.Data is List<KFDriver.Items.TowarItem>)
                    {
                        ShowProgresWindow("Trwa łączenie z kasą fiskalną !", -1);
                        // Stays empty until the first product write starts. The catch uses this to
                        // tell setup failures from write failures.
                        string towar_info = "";
                        try
                        {
                            _kasa.Connect();
                            // Must follow Connect, because the check queries the device.
                            UniqueIDCheck();
                            List<KFDriver.Items.TowarItem> towary = data.Data as List<KFDriver.Items.TowarItem>;

                            //Przygotowanie - ustalenie numerów jednostek miar
                            SetProgresInfo("Odczyt jednostek miar", 1);
                            KFDriver.Items.JmItemCollection JednostkiMary = _kasa.JednostkiMaryGet();
                            // JmNr -1 means the unit number is not yet known. It is resolved by
                            // name, ignoring case. An unknown name aborts before any product is
                            // written.
                            foreach (var towar in towary)
                                if (towar.JmNr == -1)
                                {
                                    //Ustalenie numeru
                                    if (!JednostkiMary.ContainsValue(towar.JmNazwa))
                                        throw new Exception("Nie powiodło się powiązanie jednostki miar [" + towar.JmNazwa + "].");
                                    foreach (var jm in JednostkiMary)
                                        if (jm.Nazwa.Equals(towar.JmNazwa, StringComparison.OrdinalIgnoreCase))
                                        {
                                            // Writes into the caller's items, so the caller sees
                                            // the resolved numbers afterwards.
                                            towar.JmNr = jm.Index;
                                            break;
                                        }
                                }

                            //Zapis towarów
                            for (int i = 0; i < towary.Count; i++)
                            {
                                // Checked only between items, so a write already in progress
                                // completes. The return still runs the finally, so the device is
                                // disconnected. Result stays null, and the flag is cleared for the
                                // next run.
                                if (_cancel)
                                {
                                    CloseProgresWindow();
                                    OnRunWorkerCompleted(new KasaFiskalnaEventArgs(data));
                                    _cancel = false;
                                    return;
                                }
                                towar_info = towary[i].Nazwa;
                                // Integer progress runs from 10 to 100. With 4 items the values
                                // after each write are 32, 55, 77 and 100. An empty list skips the
                                // loop and still reports true.
                                SetProgresInfo("Zapis towaru " + towar_info, 10 + i * 90 / towary.Count);
                                _kasa.WriteTowar(towary[i]);
                                SetProgresInfo("Zapis towaru " + towar_info, 10 + (i+1) * 90 / towary.Count);
                            }
                            // True only after every item has been written.
                            data.Result = true;
                        }
                        catch (Exception exc)
                        {
                            // An empty name means the failure came from connect, the identifier
                            // check or the unit lookup. Otherwise the error names the product
                            // whose write was started last.
                            if (string.IsNullOrEmpty(towar_info))
                                data.Result = exc;
                            else
                                data.Result = new Exception("Błąd zapisu towaru '" + towar_info + "' !", exc);
                        }
                        finally
                        {
                            _kasa.Disconect();
                        }
                        // Reached after success and after a caught error alike, so the window
                        // closes and the event fires in both cases.
                        CloseProgresWindow();
                        OnRunWorkerCompleted(new KasaFiskalnaEventArgs(data));
                    }
                    break;
                #endregion
                #region Odczyt towarów
                case WorkData.WorkDataType.ReadTowary:
                    ShowProgresWindow("Trwa łączenie z kasą fiskalną !", -1);
                    try
                    {
                        _kasa.Connect();
                        UniqueIDCheck();
                        //Odczyt jednostek miar - w celu prawidłowego odczytu towarów
                        SetProgresInfo("Odczyt jednostek miar", -1);
                        KFDriver.Items.JmItemCollection JednostkiMary = _kasa.JednostkiMaryGet();

                        SetProgresInfo("Odczyt towarów", -1);
                        List<KFDriver.Items.TowarItem> towary = _kasa.TowaryGet();

                        // List of products on success, Exception on failure.
                        data.Result = towary;
                    }
                    catch (Exception exc)
                    {
                        data.Result = exc;
                    }
                    finally
                    {
                        _kasa.Disconect();
                    }
                    CloseProgresWindow();
                    OnRunWorkerCompleted(new KasaFiskalnaEventArgs(data));
                    break;
                #endregion
                #region Raport sprzedaży towarów
                case WorkData.WorkDataType.RaportSprzedazyReset:
                case WorkData.WorkDataType.RaportSprzedazyNoReset:
                    ShowProgresWindow("Trwa łączenie z kasą fiskalną !", -1);
                    try
                    {
                        _kasa.Connect();
                        UniqueIDCheck();

                        //Odczyt raportu sprzedaży
                        SetProgresInfo("Odczyt raportu sprzedaży", -1);
                        // Both report types share this branch. Only RaportSprzedazyReset passes
                        // true.
                        List<KFDriver.Items.RaportItem> towary = _kasa.RaportSprzTowarow(data.Typ == WorkData.WorkDataType.RaportSprzedazyReset);
                        
                        data.Result = towary;
                    }
                    catch (Exception exc)
                    {
                        data.Result = exc;
                    }
                    finally
                    {
                        _kasa.Disconect();
                    }
                    CloseProgresWindow();
                    OnRunWorkerCompleted(new KasaFiskalnaEventArgs(data));
                    break;
                #endregion
                // Unknown types neither close the window nor raise the event.
                default:
                    break;
            }
        }

        /// <summary>
        /// Sprawdza kasę czy ma taki sam identyfikator jak podany w obiekcie, w przypadku gdy identyfikator nie jest określony to nie wykonuje żadnej operacji. Rzuca wyjątek jeżeli identyfikator się nie zgadza.
        /// </summary>
        private void UniqueIDCheck()
        {
            // A null or empty identifier accepts any device.
            if (!string.IsNullOrEmpty(_uniqueID))
            {
                ShowProgresWindow("Sprawdzenie kasy !", -1);
                // Ordinal, case-sensitive comparison with the identifier reported by the device.
                if (!_uniqueID.Equals(_kasa.GetIdentifier()))
                    throw new KFDriver.KasaException("Nieprawidłowy kod unikatowy kasy");
            }
        }

        /// <summary>
        /// Zwraca komunikat wyjątku z uwzględnieniem zagnieżdżenia
        /// </summary>
        /// <param name="exc">Wyjątek</param>
        /// <returns>Komunikat</returns>
        public static string ErrorMessage(Exception exc)
        {
            // Outer message first, then each inner message on its own line. Only inner
            // KasaExceptions with a Kod get the "[Kod] " prefix. An outer message "A" over a
            // KasaException with Kod "E1" and message "B" gives "A", then "[E1] B".
            string result = exc.Message;
            while (exc.InnerException != null)
            {
                if (exc.InnerException is KFDriver.KasaException)
                    if (string.IsNullOrEmpty((exc.InnerException as KFDriver.KasaException).Kod))
                        result += Environment.NewLine + exc.InnerException.Message;
                    else
                        result += Environment.NewLine + "[" + (exc.InnerException as KFDriver.KasaException).Kod + "] " + exc.InnerException.Message;
                else
                    result += Environment.NewLine + exc.InnerException.Message;
                exc = exc.InnerException;
            }
            return result;
        }

        /// <summary>
        /// Przerywa trwającą transakcję z kasą fiskalną.
        /// </summary>
        public void CancelLastOperation()
        {
            // Only the product write loop honours this. A request made while no write is running
            // cancels the next write before its first item.
            _cancel = true;            
        }

        /// <summary>
        /// Protokół dostępu do kasy
        /// </summary>
        public KFDriver.ProtokolEnum Protokol
        {
            get { return _kasa.Protokol; }
        }
        /// <summary>
        /// Nazwa portu
        /// </summary>
        public string PortName
        {
            get { return _kasa.PortName; }
        }

        /// <summary>
        /// Metoda wyświetlająca interface informujący o postępie operacji z kasą fiskalną
        /// </summary>
        /// <param name="opis">Str. Opis wykonywanej operacji</param>
        /// <param name="percentage">Procent wykonania operacji - podaj -1 w przypadku nieznanego procentu.</param>
        protected virtual void ShowProgresWindow(string opis,int percentage)
        {
        }

        /// <summary>
        /// Metoda wyświetlająca interface informujący o postępie operacji z kasą fiskalną
        /// </summary>
        /// <param name="opis">Str. Opis wykonywanej operacji</param>
        /// <param name="percentage">Procent wykonania operacji - podaj -1 w przypadku nieznanego procentu.</param>
        protected virtual void SetProgresInfo(string opis,int percentage)
        {
            // The window may be absent or already closed by the user. Invoke moves the update onto
            // the window's thread when called from elsewhere. A percentage of -1 means progress is
            // unknown.
            if (okno_wait != null && !okno_wait.IsDisposed)
            {
                if (okno_wait.InvokeRequired) okno_wait.Invoke((MethodInvoker)delegate
                {
                    okno_wait.setNapis(opis);
                    okno_wait.progresBar = percentage;
                });
                else
                {
                    okno_wait.setNapis(opis);
                    okno_wait.progresBar = percentage;
                }
            }
        }

        /// <summary>
        /// Metoda zamykająca interface informujący o postępie operacji z kasą fiskalną
        /// </summary>
        protected virtual void CloseProgresWindow()
        {
            if (okno_wait != null && !okno_wait.IsDisposed)
            {
                if (okno_wait.InvokeRequired) okno_wait.Invoke((MethodInvoker)delegate
                {
                    okno_wait.Close();
                });
                else
                {
                    okno_wait.Close();
                }
            }
        }

        /// <summary>
        /// Metoda zwraca unikalny identyfikator kasy do identyfikacji z bazą danych
        /// </summary>
        /// <returns></returns>
        public string GetIdentifier()
        {
            // These direct calls run synchronously, with no Connect, Disconect, identifier check
            // or wait window around them.
            return _kasa.GetIdentifier();
        }
        /// <summary>
        /// Zapisuje listę towarów do kasy fiskalnej
        /// </summary>
        /// <param name="towary">Lista towarów do zapisu</param>
        public void TowarySet(List<KFDriver.Items.TowarItem> towary)
        {
            // A closed window is disposed and cannot be shown again, so a new one is made. An open
            // one is reused.
            if (okno_wait == null || okno_wait.IsDisposed)
            {
                okno_wait = new frm_wait("Zapis towarów", true);
            }
            okno_wait.Show();

            // Show creates the handle that BeginInvoke needs, so it must come first. The work is
            // queued, this call returns at once, and the result arrives through
            // RunWorkerCompleted.
            okno_wait.BeginInvoke((MethodInvoker)delegate
            {
                _worker_DoWork(new WorkData(WorkData.WorkDataType.WriteTowary, towary));
            });
        }

        /// <summary>
        /// Pobiera nazwę działu po podaniu jego numeru
        /// </summary>
        /// <param name="numer">Str. Numeru działu w kasie do pobrania</param>
        /// <returns>Str. Zwraca nazwę działu lub pusty string jeżeli nie znaleziono działu</returns>
        public string DzialGetNazwa(int numer)
        {
            return _kasa.DzialGetNazwa(numer);
        }

        /// <summary>
        /// Ustawia nazwę działu w kasie
        /// </summary>
        /// <param name="nr_dzialu">Str. Numer działu do ustawienia</param>
        /// <param name="nazwa">Str. Nowa nazwa działu</param>
        public void DzialSet(int nr_dzialu, string nazwa)
        {
            _kasa.DzialSet(nr_dzialu, nazwa);
        }

        /// <summary>
        /// Pobiera listę towarów zapisanych w kasie fiskalnej
        /// </summary>
        public void TowaryGet()
        {
            if (okno_wait == null || okno_wait.IsDisposed)
            {
                okno_wait = new frm_wait("Odczyt towarów", true);
            }
            okno_wait.Show();

            // Same queued pattern as TowarySet, with no payload.
            okno_wait.BeginInvoke((MethodInvoker)delegate
            {
                _worker_DoWork(new WorkData(WorkData.WorkDataType.ReadTowary, null));
            });
        }

        /// <summary>
        /// Generuje raport dobowy w kasie
        /// </summary>
        /// <param name="zerujacy">True - raport zerujący, False - raport nie zerujący</param>
        public void RaportDobowy(bool zerujacy)
        {
            _kasa.RaportDobowy(zerujacy);
        }

        /// <summary>
        /// Zwraca listę działów kasy
        /// </summary>
        /// <returns>Zwraca kolekcję działów.</returns>
        public KFDriver.Items.DepartmentItemCollection DzialyGet()
        {
            return _kasa.DzialyGet();
        }

        /// <summary>
        /// Zwraca listę jednostek miar w kasie.
        /// </summary>
        /// <returns>Lista jednostek miar</returns>
        public KFDriver.Items.JmItemCollection JednostkiMaryGet()
        {
            return _kasa.JednostkiMaryGet();
        }

        /// <summary>
        /// Generuje raport sprzedaży towarów w kasie
        /// </summary>
        /// <param name="zerujacy">True - raport zerujący, False - raport nie zerujący</param>
        public void RaportSprzedazy(bool zerujacy)
        {
            if (okno_wait == null || okno_wait.IsDisposed)
            {
                okno_wait = new frm_wait("Odczyt raportu zprzedaży", true);
            }
            okno_wait.Show();

            // Same queued pattern. The flag selects the reset or non-reset report type.
            okno_wait.BeginInvoke((MethodInvoker)delegate
            {
                _worker_DoWork(new WorkData(zerujacy ? WorkData.WorkDataType.RaportSprzedazyReset : WorkData.WorkDataType.RaportSprzedazyNoReset, null));
            });
        }

        /// <summary>
        /// Klasa danych zwracana jako parametr w zdarzeniu zakończenia pracy obiektu kasy fiskalanej 
        /// </summary>
        public class KasaFiskalnaEventArgs : EventArgs
        {
            /// <summary>
            /// Carries the same WorkData that was passed to the worker, with Result filled in.
            /// </summary>
            private WorkData _data = null;
            public WorkData Data { get { return _data; } }
            public KasaFiskalnaEventArgs(WorkData data)
            {
                _data = data;
            }
        }
        /// <summary>
        /// Metoda z danymi roboczymi wykonywanej operacji
        /// </summary>
        public class WorkData
        {
            public enum WorkDataType { ReadTowary, WriteTowary, RaportSprzedazyReset, RaportSprzedazyNoReset};

            private WorkData.WorkDataType _typ;
            private object _data;
            public WorkData.WorkDataType Typ { get { return _typ; } }
            public object Data { get { return _data; } }
            /// <summary>
            /// True after a full product write, a list after a read, an Exception on failure, and
            /// null after a cancelled write.
            /// </summary>
            public object Result { get; set; }
            public WorkData(WorkData.WorkDataType typ, object data)
            {
                _typ = typ;
                _data = data;
            }
        }

        /// <summary>
        /// Delegat informujący o zakończeniu pracy w kasą fiskalną
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public delegate void KasaFiskalnaWorkCompleteEventHandler(object sender, KasaFiskalnaEventArgs e);
    }
}
