/*
 * Runs a list of background tasks one after another on one worker thread, while the owning form is
 * disabled and a wait window is shown centred over it. Changes to the form and the wait window go
 * through Invoke on the form's thread, while each task runs on the worker thread through
 * RunExternal. Cancel stops the run before the next task. On an exception the form is re-enabled
 * and the error is reported with the current task's info text.
 */
using SytaVo.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using System.Windows.Forms;
using System.Drawing;
using System.Reflection;

namespace SytaVo.Classes
{
    public class BackgroundTaskMutli : BackgroundTaskBase
    {
        /// <summary>
        /// Run in list order, and the count is read again on each loop pass.
        /// </summary>
        public List<BackgroundTaskBase> Tasks { get; private set; }


        /// <summary>
        /// Checked only between tasks, so a task already running is not interrupted.
        /// </summary>
        public bool Cancel { get; set; }

        public BackgroundTaskMutli(BaseForm okno)
            : base(okno)
        {

            Tasks = new List<BackgroundTaskBase>();
        }



        protected override void createThread()
        {
            _thread = new Thread(_thread_work);
        }


        void _thread_work()
        {
            // A background thread does not keep the process alive once foreground threads end.
            Thread.CurrentThread.IsBackground = true;
            try
            {


                _okno.Invoke((MethodInvoker)delegate ()
                {
                    _okno.Enabled = false;
                    OknoWait = new frm_wait();
                    OknoWait.Width = 500;
                    OknoWait.setNapis(WaitText);
                    OknoWait.Show(App.OknoGlowne);
                    // With a form 800 wide and the window 500 wide, the window starts 150 pixels
                    // in from the form's left edge.
                    OknoWait.Location = new Point(_okno.PointToScreen(new Point(0, 0)).X + ((_okno.Width - OknoWait.Width) / 2), _okno.PointToScreen(new Point(0, 0)).Y + ((_okno.Height - OknoWait.Height) / 2));
                });
           
                Application.DoEvents();

                int i = 0;

                while (i < Tasks.Count)
                {

                    if (Cancel) break;

                    BackgroundTaskBase task = Tasks[i];
                    ++i;
                    // Copied before the run so the catch reports the info text of the task that
                    // failed.
                    WaitText = task.WaitText;
                    InfoText = task.InfoText;
                    task.RunExternal();

                }

             
                _okno.Invoke((MethodInvoker)delegate ()
                {
                    _okno.Enabled = true;
                    _okno.Select();

                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                });

            }
            catch (Exception exc)
            {
                _okno.Invoke((MethodInvoker)delegate ()
                {
                    _okno.Enabled = true;
                    _okno.Select();
                    if (OknoWait != null)
                    {
                        OknoWait.Dispose();
                        OknoWait = null;
                    }
                    App.OnError(_okno, InfoText, exc);
                });
            }
            finally
            {
                // Only needed if the window is still set here, for example when the catch block's
                // Invoke threw; any failure of this Invoke is ignored.
                if (OknoWait != null)
                {
                    try
                    {
                        _okno.Invoke((MethodInvoker)delegate ()
                        {
                            OknoWait.Dispose();
                            OknoWait = null;
                        });
                    }
                    catch { }
                }
            }
        }
    }
}
