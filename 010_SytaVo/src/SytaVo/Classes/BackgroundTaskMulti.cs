/*
 * Runs a list of tasks one after another on a single worker thread behind one wait window,
 * disabling only the owner form. Each task runs through its RunExternal on this thread, so the
 * tasks' own threads are never started. The wait text and the error context follow the current
 * task.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using SytaVo.Controls;
using System.Windows.Forms;
using System.Drawing;

namespace SytaVo.Classes
{
    #region BackgroundTaskMulti

    public class BackgroundTaskMulti : BackgroundTaskBase
    {
        public List<BackgroundTaskBase> Tasks { get; private set; }
        /// <summary>
        /// Checked only before each task starts, so setting it lets the running task finish and
        /// skips the rest.
        /// </summary>
        public bool Cancel { get; set; }

        public BackgroundTaskMulti(BaseForm okno) : base(okno)
        {
            Tasks = new List<BackgroundTaskBase>();
        }

        protected override void createThread()
        {
            _thread = new Thread(_thread_work);
        }

        void _thread_work()
        {
            Thread.CurrentThread.IsBackground = true;
            try
            {
                //otwarcie okna
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    OwnerForm.Enabled = false;
                    OknoWait = new frm_wait();
                    OknoWait.Width = 500;
                    OknoWait.setNapis(WaitText);
                    OknoWait.Show(App.OknoGlowne);
                    OknoWait.Location = new Point(OwnerForm.PointToScreen(new Point(0, 0)).X + (OwnerForm.Width - OknoWait.Width) / 2,
                                                OwnerForm.PointToScreen(new Point(0, 0)).Y + (OwnerForm.Height - OknoWait.Height) / 2);
                }));
                Application.DoEvents();

                //// task start ///
                int ti = 0;
                // Count is read again on every pass, so a task appended before the loop reaches
                // the end is also run.
                while (ti < Tasks.Count)
                {
                    if (Cancel) break;
                    BackgroundTaskBase task = Tasks[ti++];

                    // Setting WaitText updates the open window through Invoke, and InfoText names
                    // the current task in any error dialog.
                    WaitText = task.WaitText;
                    InfoText = task.InfoText;
                    // An exception escaping RunExternal, such as one thrown by a task's finish
                    // handler, leaves the loop, and the remaining tasks are skipped.
                    task.RunExternal();

                }
            

                //zamknięcie okna
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    OwnerForm.Enabled = true;
                    // Gives focus back to the owner form once it is enabled again.
                    OwnerForm.Select();
                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                }));

            }
            catch (Exception exc)
            {
                OwnerForm.Invoke(new MethodInvoker(delegate
                {
                    OwnerForm.Enabled = true;
                    OwnerForm.Select();

                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                    App.OnError(OwnerForm, InfoText, exc);
                }));
            }
            finally
            {
                // Failures of this final dispose are swallowed, for example when the owner form is
                // already gone.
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
    }
    #endregion BackgroundTaskMulti

}
