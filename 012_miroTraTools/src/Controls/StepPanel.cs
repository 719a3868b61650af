using System;
using System.Windows.Forms;

namespace miroTra.Tools
{
    /// <summary>
    /// A wizard page laid out by hand (the database login).
    /// </summary>
    public class StepPanel : Panel, IStepPanel
    {
        public event EventHandler Init;
        public event EventHandler GoNext;

        public void OnInit()
        {
            Init?.Invoke(this, EventArgs.Empty);
        }

        public void OnGoNext()
        {
            GoNext?.Invoke(this, EventArgs.Empty);
        }
    }
}
