/*
 * Runs a job on its own thread while a wait window sits over the owner form and the main window is
 * disabled, then reports the outcome through a finish handler. BackgroundTaskBase owns the thread
 * and the wait text. BackgroundTask's thread procedure opens the window on the UI thread, runs
 * onJobStart on the worker thread, closes the window and calls onJobFinish with the job's result
 * or the caught exception. The generic subclasses hide the handler fields with typed ones, and
 * RunExternal runs the same start and finish pair on the caller's thread with no window.
 */
using System;
using SytaVo.Controls;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;

namespace SytaVo.Classes
{
    #region BackgroundTaskBase
    public abstract class BackgroundTaskBase
    {
        protected Thread _thread;
        protected string _waitText;

        public BaseForm OwnerForm { get; private set; }

        /// <summary>
        /// Called from the base constructor before any derived constructor body runs, so
        /// implementations should only build _thread and must not depend on state set in their own
        /// constructors.
        /// </summary>
        abstract protected void createThread();

        public string WaitText
        {
            get { return _waitText; }
            // Setting the text also pushes it to an open wait window at once, marshalled to that
            // window's thread if needed.
            set { _waitText = value; setOknoWaitText(_waitText); }
        }
        public String InfoText { get; set; }

        public frm_wait OknoWait { get; protected set; }


        public BackgroundTaskBase(BaseForm okno)
        {
            OwnerForm = okno;
            createThread();
        }


        public void Start()
        {
            _thread.Start();
        }

        /// <summary>
        /// Blocks the caller until the worker thread ends. When waitMethod is given, that delegate
        /// is called again and again with no pause. Otherwise the wait text is animated every 500
        /// ms and DoEvents pumps messages, so a calling UI thread stays responsive.
        /// </summary>
        public void WaitToFinish(MethodInvoker waitMethod = null)
        {
            int licz = 0;
            String oldWT = _waitText;
            string dots = oldWT;

            while (_thread.IsAlive)
            {
                if (waitMethod != null) waitMethod();
                else
                {
                    if (oldWT != _waitText)
                    {
                        oldWT = _waitText;
                        licz = 0;
                    }

                    // Each tick wraps the previous string in one more dot on each side, five steps
                    // per cycle: " T ", ". T .", ".. T ..", "... T ...", ".... T ....", then back
                    // to " T ". A new WaitText restarts the cycle.
                    if (licz == 0) dots = " " + oldWT + " ";
                    else dots = "." + dots + ".";

                    licz++;
                    if (licz > 4) licz = 0;
                    setOknoWaitText(dots);

                    Thread.Sleep(500);
                    Application.DoEvents();
                }

            }
        }

        /// <summary>
        /// Does nothing when the window is missing, disposed or has no handle yet; otherwise it
        /// sets the label on the window's own thread.
        /// </summary>
        private void setOknoWaitText(string text)
        {
            if (OknoWait != null
                && !OknoWait.IsDisposed
                && OknoWait.IsHandleCreated)
            {
                if (OknoWait.InvokeRequired)
                {
                    OknoWait.Invoke(new MethodInvoker(delegate
                    {
                        OknoWait.setNapis(text);
                    }));
                }
                else
                {
                    OknoWait.setNapis(text);
                }
            }
        }

        public virtual void RunExternal()
        {
            // BackgroundTask overrides this. Other subclasses, such as BackgroundTaskMulti, throw
            // here, and that ends any BackgroundTaskMulti loop that holds one of them.
            throw new NotImplementedException("Typ \"" + this.GetType().Name + "\" nie obsługuje metody \"RunExternal\"");
        }
    }
    #endregion BackgroundTaskBase



    #region BackgroundTaskEventArgs
    public class BackgroundTaskEventArgs : BackgroundTaskEventArgs<Object> { }

    public class BackgroundTaskEventArgs<T> : EventArgs
    {
        public T Result { get; set; }
    }
    #endregion BackgroundTaskEventArgs


    #region BackgroundTask<T, Z>

    public class BackgroundTask<T, Z> : BackgroundTask<Z>
    {
        /// <summary>
        /// Input for the job, read by handlers through the task passed as sender. Both typed
        /// handlers start null and must be assigned before Start.
        /// </summary>
        public T Argument { get; set; }

        public BackgroundTask(BaseForm okno)
            : base(okno, null, null)
        {
        }
    }
    #endregion BackgroundTask<T, Z>

    #region BackgroundTaskFinishEventArgs<T>
    public class BackgroundTaskFinishEventArgs<T> : BackgroundTaskEventArgs<T>
    {
        public Exception Exception { get; private set; }

        public BackgroundTaskFinishEventArgs() : base() { }
        public BackgroundTaskFinishEventArgs(T result) : base() { Result = result; }
        public BackgroundTaskFinishEventArgs(Exception exception) : base() { Exception = exception; }
    }
    #endregion BackgroundTaskFinishEventArgs<T>

    #region BackgroundTaskFinishEventArgs
    public class BackgroundTaskFinishEventArgs : EventArgs
    {
        public Exception Exception { get; private set; }

        public BackgroundTaskFinishEventArgs() : base() { }
        public BackgroundTaskFinishEventArgs(Exception exception) : base() { Exception = exception; }
    }
    #endregion BackgroundTaskFinishEventArgs

    #region BackgroundTask<T>
    public class BackgroundTask<Z> : BackgroundTask
    {
        /// <summary>
        /// These hide the base fields, and the overridden hooks read only these, so a handler
        /// assigned through a BackgroundTask-typed reference is never called.
        /// </summary>
        public new BackgroundTaskEventHandler<Z> JobStart;
        public new BackgroundTaskFinishEventHandler<Z> JobFinished;

        public BackgroundTask(BaseForm okno) : this(okno, null, null) { }
        public BackgroundTask(BaseForm okno, BackgroundTaskEventHandler<Z> job) : this(okno, job, null) { JobStart = job; }
        public BackgroundTask(BaseForm okno, BackgroundTaskEventHandler<Z> job, BackgroundTaskFinishEventHandler<Z> finish) : base(okno)
        {
            JobStart = job;
            JobFinished = finish;
        }

        /// <summary>
        /// The typed handler stores its output in e.Result, which is returned boxed so the thread
        /// procedure can pass it on untyped; with no handler, default(Z) is returned.
        /// </summary>
        protected override object onJobStart()
        {
            BackgroundTaskEventArgs<Z> e = new BackgroundTaskEventArgs<Z>();
            if (JobStart != null)
            {
                JobStart(this, e);
            }
            return e.Result;
        }



        protected override void onJobFinish(object e)
        {
            if (e == null)
            {
                if (JobFinished != null) JobFinished(this, new BackgroundTaskFinishEventArgs<Z>());
            }
            else if (e.GetType() == typeof(Z) || (e is Z && !(e is Exception)))
            {
                if (JobFinished != null) JobFinished(this, new BackgroundTaskFinishEventArgs<Z>((Z)e));
            }
            else
            {
                if (JobFinished != null) JobFinished(this, new BackgroundTaskFinishEventArgs<Z>((Exception)e));
            }
        }
    }
    #endregion BackgroundTask<T>


    #region BackgroundTask
    public class BackgroundTask : BackgroundTaskBase
    {
        public EventHandler JobStart;
        public BackgroundTaskFinishEventHandler JobFinished;

        public BackgroundTask(BaseForm okno) : this(okno, null, null) { }
        public BackgroundTask(BaseForm okno, EventHandler job) : this(okno, job, null) { JobStart = job; }
        public BackgroundTask(BaseForm okno, EventHandler job, BackgroundTaskFinishEventHandler finish)
            : base(okno)
        {
            JobStart = job;
            JobFinished = finish;
        }

        protected virtual object onJobStart()
        {
            EventArgs e = new EventArgs();
            if (JobStart != null)
            {
                JobStart(this, e);
            }
            // The untyped job has no result, so the finish hook gets null on success and an
            // exception only on failure.
            return null;
        }

        protected virtual void onJobFinish(object e)
        {
            BackgroundTaskFinishEventArgs ev = new BackgroundTaskFinishEventArgs();
            if (e != null)
            {
                ev = new BackgroundTaskFinishEventArgs((Exception)e);
            }
            if (JobFinished != null) JobFinished(this, ev);
        }

        protected override void createThread()
        {
            _thread = new Thread(_thread_work);
        }

        void _thread_work()
        {
            Thread.CurrentThread.IsBackground = true;
            bool jobDone = false;
            try
            {
                //otwarcie okna
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    // Centres the wait window over OwnerForm. With OwnerForm at screen (100, 200),
                    // sized 1000 by 600, and a 500 by 100 wait window, it lands at (350, 450).
                    App.OknoGlowne.Enabled = false;
                    OknoWait = new frm_wait(WaitText);
                    OknoWait.Width = 500;
                    OknoWait.Show(App.OknoGlowne);
                    OknoWait.Location = new Point(OwnerForm.PointToScreen(new Point(0, 0)).X + (OwnerForm.Width - OknoWait.Width) / 2,
                                                OwnerForm.PointToScreen(new Point(0, 0)).Y + (OwnerForm.Height - OknoWait.Height) / 2);
                }));
                Application.DoEvents();

                // JobStart runs on this worker thread, so its handler must marshal any UI access
                // itself.
                object e = onJobStart(); //start

                //zamknięcie okna
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    App.OknoGlowne.Enabled = true;
                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                }));
                // Set before the finish hook so that an exception thrown by JobFinished is
                // reported without calling the finish hook a second time.
                jobDone = true;
                onJobFinish(e);
            }
            catch (Exception exc)
            {
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    App.OknoGlowne.Enabled = true;
                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                    // The error is shown on the UI thread with InfoText as its context, before the
                    // finish hook receives the same exception.
                    App.OnError(OwnerForm, InfoText, exc);
                }));

                if (!jobDone) onJobFinish(exc);
            }
            finally
            {
                if (OknoWait != null)
                {
                    try
                    {
                        OwnerForm.Invoke(new MethodInvoker(delegate
                        {
                            OknoWait.Dispose();
                            OknoWait = null;
                        }));
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Runs start and finish on the calling thread with no window or error dialog. A failing
        /// job is passed to the finish hook, but an exception from the finish hook itself
        /// propagates to the caller.
        /// </summary>
        public override void RunExternal()
        {
            bool jobDone = false;
            try
            {
                object e = onJobStart(); //start
                jobDone = true;
                this.onJobFinish(e);
            }
            catch (Exception exc)
            {
                if (jobDone) throw;
                this.onJobFinish(exc);
            }
        }
    }
    #endregion BackgroundTask


}
