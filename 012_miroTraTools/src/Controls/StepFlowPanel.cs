using System;
using System.Windows.Forms;

namespace miroTra.Tools
{
    /// <summary>
    /// A wizard page whose steps (StepControl) stand one under another and run in that order.
    /// </summary>
    public class StepFlowPanel : FlowLayoutPanel, IStepPanel
    {
        public event EventHandler Init;
        public event EventHandler GoNext;

        public StepFlowPanel()
        {
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
        }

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
