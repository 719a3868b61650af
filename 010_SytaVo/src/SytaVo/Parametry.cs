/*
 * Loads groups of application settings from the database connection held by App and keeps each in
 * a field on first read. Every cached getter follows the same pattern: if the field is null it
 * shows the wait cursor on the main window, calls the settings type's loader and restores the
 * default cursor. A failure is reported through App.OnError and leaves the field null, so the
 * getter returns null and the next read tries again. Reload clears all cached fields so later
 * reads fetch fresh values, while ParametryKsiOkres is never cached and queries on every call.
 */
using System;
using System.Windows.Forms;
using SytaVo.SQL;
using miroTra.SQL.DokKsef;

namespace SytaVo.Items
{
    public class Parametry
    {
        /// <summary>
        /// Null means either not loaded yet or the last load failed, and both cases trigger a new
        /// query on the next read.
        /// </summary>
        private ParametryKas _kas;
        public ParametryKas ParametryKas
        {
            get
            {
                // If ParametryKas.Get itself returns null, nothing is cached, so every later read
                // queries the database again.
                if (_kas == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        // An exception here skips the assignment, so _kas keeps its previous null
                        // value and the getter returns null, which callers must be ready for.
                        _kas = ParametryKas.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        // There is no finally block, so the cursor has to be restored on this path
                        // as well; otherwise the window would keep the wait cursor after the error
                        // is shown.
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów kasowych", ex);
                    }
                }
                return _kas;
            }
        }


        /// <summary>
        /// Same lazy cache as _kas, but see the extra condition in the getter.
        /// </summary>
        private ParametrySys _sys;
        public ParametrySys Sys
        {
            get
            {
                // Unlike the other getters, this one also requires App.SQLConnection to be set.
                // Without a connection it returns null silently, without changing the cursor or
                // reporting an error, and it loads normally on a later read once a connection
                // exists.
                if (_sys == null && App.SQLConnection != null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _sys = ParametrySys.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parametrów systemowych", ex);
                    }
                }
                return _sys;
            }
        }

        private ParametryKsi _ksi;
        public ParametryKsi Ksi
        {
            get
            {
                // The accounting settings are loaded through ParametryKsi.GetKsi, not a Get method
                // like the other groups.
                if (_ksi == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _ksi = ParametryKsi.GetKsi(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów księgowych", ex);
                    }
                }
                return _ksi;
            }
        }

        private ParametryJpk _jpk;
        public ParametryJpk Jpk
        {
            get
            {
                // Same load, report and retry pattern as the other getters. A null result after an
                // error is returned to the caller.
                if (_jpk == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _jpk = ParametryJpk.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów sprzedaży", ex);
                    }
                }
                return _jpk;
            }
        }

        private ParametryMag _mag;
        public ParametryMag Mag
        {
            get
            {
                if (_mag == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _mag = ParametryMag.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów dokumentów magazynowych", ex);
                    }
                }
                return _mag;
            }
        }

        private ParametrySpr _spr;
        public ParametrySpr Spr
        {
            get
            {
                // The sales settings are cached in _spr and share the error handling of the other
                // groups.
                if (_spr == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _spr = ParametrySpr.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów sprzedaży", ex);
                    }
                }
                return _spr;
            }
        }

        private ParametryRoz _roz;
        public ParametryRoz Roz
        {
            get
            {
                // The settlement settings load the same way. Reload also clears _roz, so a later
                // read picks up changes saved in the database.
                if (_roz == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _roz = ParametryRoz.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów rozliczeń", ex);
                    }
                }
                return _roz;
            }
        }


        private ParametryZak _zak;
        public ParametryZak Zak
        {
            get
            {
                if (_zak == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _zak = ParametryZak.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów zakupów", ex);
                    }
                }
                return _zak;
            }
        }

        private ParametryZao _zao;
        public ParametryZao Zao
        {
            get
            {
                // The order document settings, loaded lazily like the other groups.
                if (_zao == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _zao = ParametryZao.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów dokumentów zmówień", ex);
                    }
                }
                return _zao;
            }
        }

        private ParametryFis _fis;
        public ParametryFis Fis
        {
            get
            {
                // The fiscal device settings are cached in _fis until Reload is called.
                if (_fis == null)
                {
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        _fis = ParametryFis.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów urządzeń fiskalnych", ex);
                    }
                }
                return _fis;
            }
        }

        /// <summary>
        /// Runs the list query on the given connection with the date, passing null and 0 as the
        /// other arguments, and parses the reader into a collection. A row is returned only if
        /// exactly one matches. Zero rows, several rows or an exception all give a new default
        /// ParametryKsiOkres. For example, if two rows match the date, the caller gets an empty
        /// object rather than either row.
        /// </summary>
        public ParametryKsiOkres ParametryKsiOkres(ZenriBex.RalberiaSQLConnection connection, DateTime data)
        {
            try
            {
                var res = SytaVo.SQL.ParametryKsiOkres
                    .Parse(SytaVo.SQL.ParametryKsiOkres.pParametryKsiOkres_lst(connection, null, 0, data)
                    .CreateDataReader());
                if (res.Count == 1)
                {
                    return res[0];
                }
            }
            catch (Exception ex)
            {
                // Errors here are logged through App.Debug at Error level instead of being shown
                // with App.OnError, so the user sees no message and only gets the default object.
                App.Debug("pobierania 'ParametryKsiOkres'", ex, DebugLevel.Error);
            }
            return new ParametryKsiOkres();
        }

        /// <summary>
        /// The KSeF settings cache. Unlike the other groups, its first load is forced onto the main
        /// window's thread.
        /// </summary>
        private DokKSeFPrm _ksef;
        public DokKSeFPrm KSeF
        {
            get
            {
                if (_ksef == null)
                {
                    // The getter sets the main window's Cursor, which must happen on the thread
                    // that created the window. When called from another thread, it runs itself
                    // again on the UI thread through a synchronous Invoke.
                    if (App.OknoGlowne.InvokeRequired)
                    {
                        // The result is discarded because the call is made only to fill _ksef on
                        // the UI thread. Invoke blocks until that finishes, so the next line reads
                        // the field the UI thread just set, or null if loading failed there.
                        App.OknoGlowne.Invoke(new MethodInvoker(() => _ = this.KSeF));
                        return _ksef;
                    }
                    App.OknoGlowne.Cursor = Cursors.WaitCursor;
                    try
                    {
                        App.OknoGlowne.Cursor = Cursors.WaitCursor;
                        // This line is reached only on the UI thread, either directly or through
                        // the Invoke above.
                        _ksef = DokKSeFPrm.Get(App.SQLConnection);
                        App.OknoGlowne.Cursor = Cursors.Default;
                    }
                    catch (Exception ex)
                    {
                        App.OknoGlowne.Cursor = Cursors.Default;
                        App.OnError(App.OknoGlowne, "pobierania parematrów KSeF", ex);
                    }
                }
                return _ksef;
            }
        }

        /// <summary>
        /// Only clears the cached fields and does not query anything itself. Each group is loaded
        /// again on its next property read. ParametryKsiOkres is unaffected because it is never
        /// cached.
        /// </summary>
        public void Reload()
        {
            _sys = null;
            _kas = null;
            _ksi = null;
            _jpk = null;
            _mag = null;
            _spr = null;
            _zak = null;
            _zao = null;
            _fis = null;
            _roz = null;
            _ksef = null;
        }
    }
}
