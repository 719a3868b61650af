/*
 * Runs a caller-supplied database job on a worker thread while a wait window covers the main form,
 * then reports the job's result to the user. The worker first shows the wait window on the UI
 * thread, then optionally begins a transaction, raises JobStart on the worker thread, and commits
 * or rolls back depending on the Blad code the job set. The Blad code then decides which message
 * box appears. A Yes on a warning sets Tryb, which repeats the whole cycle. JobFinished receives
 * either the final arguments or the exception, and RunExternal offers the same events
 * synchronously with no UI.
 */
using SytaVo.Controls;
using SytaVo.SQL;
using System;
using System.Threading;
using System.Windows.Forms;
using System.Data.SqlClient;
using SytaVo.Classes;

namespace SytaVo.Classes
{
    /// <summary>
    /// Signature for JobStart; the handler receives the shared argument object, reads Transakcja
    /// from it and writes Blad, Info and possibly Tryb back into it.
    /// </summary>
    public delegate void BackgroundSQLTaskEventHandler(object sender, BackgroundSQLTaskEventArgs e);
    public class BackgroundSQLTask : BackgroundTaskBase
    {
        /// <summary>
        /// When true, each pass of the worker loop wraps JobStart in its own transaction on
        /// App.SQLConnection; when false, the job runs without one and nothing is committed or
        /// rolled back here.
        /// </summary>
        public bool UseTransaction { get; set; } = true;
        public BackgroundSQLTask(BaseForm okno)
            : base(okno)
        { }
        /// <summary>
        /// Raised on the worker thread by _thread_work and on the caller's thread by RunExternal;
        /// it may be raised several times when the user confirms a warning.
        /// </summary>
        public BackgroundSQLTaskEventHandler JobStart;
        public BackgroundSQLTaskFinishEventHandler JobFinished;
        /// <summary>
        /// Only creates the thread with _thread_work as its body; it is not started here.
        /// </summary>
        protected override void createThread()
        {
            _thread = new Thread(_thread_work);
        }
        void _thread_work()
        {
            // A background thread does not keep the process alive if the application closes while
            // the job is still running.
            Thread.CurrentThread.IsBackground = true;
            // Forwards server info messages from the shared connection to the wait window,
            // marshalled to the UI thread; the window may already be gone, hence the disposed
            // check.
            SqlInfoMessageEventHandler infoMessage = (ss, ee) =>
            {
                OwnerForm.Invoke((MethodInvoker)delegate()
                {
                    if (OknoWait != null && !OknoWait.IsDisposed)
                    {
                        OknoWait.setNapis(ee.Message);
                    }
                });
            };
            SqlTransaction transakcja = null;
            bool jobDone = false;
            try
            {
                App.SQLConnection.InfoMessage += infoMessage;
                BackgroundSQLTaskEventArgs bdArgs = new BackgroundSQLTaskEventArgs();
                do
                {
                    // Invoke blocks the worker until the UI thread has disabled the main window
                    // and centred the wait window over the owner; for example, an owner 900 wide
                    // places the 500-wide window 200 pixels in from its left edge.
                    OwnerForm.Invoke((MethodInvoker)delegate()
                    {
                        App.OknoGlowne.Enabled = false;
                        OknoWait = new frm_wait(WaitText);
                        OknoWait.Width = 500;
                        OknoWait.Show(App.OknoGlowne);
                        OknoWait.Location = new System.Drawing.Point(
                            OwnerForm.PointToScreen(new System.Drawing.Point(0, 0)).X + (OwnerForm.Width - OknoWait.Width) / 2,
                            OwnerForm.PointToScreen(new System.Drawing.Point(0, 0)).Y + (OwnerForm.Height - OknoWait.Height) / 2);
                    });

                    Application.DoEvents();
                    if(UseTransaction)
                    {
                        OwnerForm.Invoke((MethodInvoker)delegate ()
                        {
                            // The transaction is begun on the UI thread and handed to the job
                            // through bdArgs, so JobStart must pass it to its commands.
                            transakcja = App.SQLConnection.BeginTransaction();
                            bdArgs.Transakcja = transakcja;
                        });
                    }
                    if (JobStart != null) JobStart(this, bdArgs);

                    if (UseTransaction)
                    {
                        OwnerForm.Invoke((MethodInvoker)delegate ()
                        {
                            // Any Blad at or below -100 rolls back; for example, -150 rolls back
                            // while 0 or -50 commits. Warnings at -200 and below therefore roll
                            // back too, even when the user chooses to repeat.
                            if (bdArgs.Blad <= -100)
                            {
                                bdArgs.Transakcja.Rollback();
                            }
                            else
                            {
                                bdArgs.Transakcja.Commit();
                            }
                        });
                    }
                    OwnerForm.Invoke((MethodInvoker)delegate()
                    {
                        App.OknoGlowne.Enabled = true;
                        if (OknoWait != null)
                        {
                            OknoWait.Dispose();
                            OknoWait = null;
                        }
                    });
                    // Reset so the loop ends unless the user answers Yes to a warning below.
                    bdArgs.Tryb = 0;
                    OwnerForm.Invoke((MethodInvoker)delegate()
                    {
                        // Code ranges: -255 and below gives a generic error; -254 to -200 asks a
                        // Yes/No question with Info, and Yes copies Blad into Tryb to run the job
                        // again; -199 to -100 shows Info as an error, or the generic text when
                        // Info is empty; above -100 shows Info only if it is not empty.
                        if (bdArgs.Blad <= -255)
                        {
                            MessageBox.Show(OwnerForm, @"Wystąpił nieoczekiwany błąd podczas " + InfoText + @" !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (bdArgs.Blad <= -200)
                        {
                            if (MessageBox.Show(OwnerForm, bdArgs.Info, @"Ostrzeżenie", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                                bdArgs.Tryb = bdArgs.Blad;
                        }
                        else if (bdArgs.Blad <= -100)
                        {
                            if (bdArgs.Info == null || bdArgs.Info == "")
                                MessageBox.Show(OwnerForm, @"Wystąpił nieoczekiwany błąd podczas " + InfoText + @" !", @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            else MessageBox.Show(OwnerForm, bdArgs.Info, @"Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else
                        {
                            if (bdArgs.Info != null && bdArgs.Info != "")
                                MessageBox.Show(OwnerForm, bdArgs.Info, @"Info", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    });
                } while (bdArgs.Tryb != 0);
                // Unsubscribed before JobFinished so later use of the shared connection does not
                // feed a closed window.
                App.SQLConnection.InfoMessage -= infoMessage;

                // Set before JobFinished so that an exception thrown by a JobFinished handler is
                // not reported to JobFinished a second time by the catch below.
                jobDone = true;
                if (JobFinished != null) JobFinished(this, new BackgroundSQLTaskFinishEventArgs(bdArgs));
                return;
            }
            catch (Exception exc)
            {
                // Any exception from Rollback is swallowed, including the case where no
                // transaction had been begun yet.
                App.SQLConnection.InfoMessage -= infoMessage;
                if (UseTransaction)
                {
                    try
                    {
                        transakcja.Rollback();
                    }
                    catch { }
                }
                // Re-enables the main window and removes the wait window before App.OnError
                // reports the exception on the UI thread.
                OwnerForm.Invoke((MethodInvoker)delegate()
                {
                    App.OknoGlowne.Enabled = true;
                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                    App.OnError(OwnerForm, InfoText, exc);
                });
                if (!jobDone && JobFinished != null) JobFinished(this, new BackgroundSQLTaskFinishEventArgs(exc));
            }
            finally
            {
                // Last cleanup of the wait window; failures of Invoke here, such as a disposed
                // owner form, are ignored.
                if (OknoWait != null)
                {
                    try
                    {
                        OwnerForm.Invoke((MethodInvoker)delegate()
                        {
                            OknoWait.Dispose();
                            OknoWait = null;
                        });
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// Runs the job on the calling thread, with no wait window, no transaction and no user
        /// messages; the job's exceptions are only passed to JobFinished.
        /// </summary>
        public override void RunExternal()
        {
            bool jobDone = false;
            try
            {
                BackgroundSQLTaskEventArgs args = new BackgroundSQLTaskEventArgs();
                if (JobStart != null)
                    JobStart(this, args);
                jobDone = true;
                if (JobFinished != null)
                    JobFinished(this, new BackgroundSQLTaskFinishEventArgs(args));
            }
            catch (Exception exc)
            {
                // With jobDone set, the exception came from a JobFinished handler, so it is
                // rethrown rather than passed back to JobFinished.
                if (jobDone) throw;
                if (JobFinished != null)
                    JobFinished(this, new BackgroundSQLTaskFinishEventArgs(exc));
            }
        }
    }
}
