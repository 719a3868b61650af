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

        /// <summary>
        /// Each step takes the page's width, as the form's width changes (the minimum keeps the
        /// steps anchored left and right from being narrowed by the flow layout of Mono).
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            foreach (Control step in Controls)
            {
                int width = ClientSize.Width - step.Margin.Horizontal;
                if (step.Width != width)
                {
                    step.MinimumSize = new System.Drawing.Size(width, 0);
                    step.Width = width;
                }
            }
            base.OnLayout(levent);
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
