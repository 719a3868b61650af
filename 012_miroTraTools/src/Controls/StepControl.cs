/*
 * Shows one wizard step as three docked labels and runs the step's work on a BackgroundWorker.
 * PerformRun sets InProgress, then passes the argument to the Run handlers on the worker's thread.
 * The completion handler turns the outcome into OK or Error. Each real change of CurrentState
 * repaints the state mark and raises StateChanged, so listeners see InProgress and then OK or
 * Error, in that order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace miroTra.Tools
{
    /// <summary>
    /// One step of the install wizard: its title, a line of details and its state. PerformRun
    /// raises Run on a background thread; the step ends OK, or Error when Run throws or sets
    /// e.Cancel.
    /// </summary>
    public class StepControl : UserControl
    {
        public enum StepControlState
        {
            None,
            ReadyToRun,
            InProgress,
            OK,
            Error
        }

        private readonly Label lbl_state = new Label();
        private readonly Label lbl_text = new Label();
        private readonly Label lbl_details = new Label();
        private StepControlState _state = StepControlState.None;

        public event DoWorkEventHandler Run;
        public event EventHandler StateChanged;

        public StepControl()
        {
            lbl_state.Dock = DockStyle.Left;
            lbl_state.Width = 24;
            // Bold copy of the control's font at construction time; because it is set explicitly,
            // a later change of the control's Font does not reach this label.
            lbl_state.Font = new Font(Font, FontStyle.Bold);
            lbl_text.Dock = DockStyle.Top;
            lbl_text.Height = 18;
            lbl_text.Font = new Font(Font, FontStyle.Bold);
            lbl_details.Dock = DockStyle.Fill;
            // Docking takes controls from the last added to the first. Adding details, text and
            // state in this order gives the state mark the full-height left strip, the title the
            // top row and the details the rest.
            Controls.Add(lbl_details);
            Controls.Add(lbl_text);
            Controls.Add(lbl_state);
        }

        public string StateText
        {
            get { return lbl_text.Text; }
            set { lbl_text.Text = value; }
        }

        public string StateDatails
        {
            get { return lbl_details.Text; }
            set { lbl_details.Text = value; }
        }

        public StepControlState CurrentState
        {
            get { return _state; }
            set
            {
                // Setting the same state again changes nothing and raises no StateChanged.
                if (_state == value)
                    return;
                _state = value;
                switch (value)
                {
                    case StepControlState.InProgress:
                        lbl_state.Text = "...";
                        lbl_state.ForeColor = Color.Blue;
                        break;
                    case StepControlState.OK:
                        lbl_state.Text = "OK";
                        lbl_state.ForeColor = Color.Green;
                        break;
                    case StepControlState.Error:
                        lbl_state.Text = "X";
                        lbl_state.ForeColor = Color.Red;
                        break;
                    // None and ReadyToRun both show an empty mark; the colour stays as the last
                    // state left it.
                    default:
                        lbl_state.Text = "";
                        break;
                }
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The argument reaches Run as e.Argument (a retry passes the file it has).
        /// </summary>
        public void PerformRun(object argument)
        {
            // A call made while the worker is still busy is ignored, so Run never runs twice at
            // once for one step.
            if (_state == StepControlState.InProgress)
                return;
            BackgroundWorker worker = new BackgroundWorker();
            // Handlers get the worker's own DoWorkEventArgs with this step as sender; they run off
            // the UI thread, so they must not touch controls directly.
            worker.DoWork += (s, e) => Run?.Invoke(this, e);
            worker.RunWorkerCompleted += (s, e) =>
            {
                // The completion event comes back on the thread that started the worker, which is
                // the UI thread when called from a form, so the label can be set here; e.Cancelled
                // reflects e.Cancel set inside Run.
                CurrentState = e.Error == null && !e.Cancelled ? StepControlState.OK : StepControlState.Error;
                worker.Dispose();
            };
            // InProgress is set before the worker starts, so the guard above already holds if
            // PerformRun is called again right away.
            CurrentState = StepControlState.InProgress;
            worker.RunWorkerAsync(argument);
        }
    }
}
