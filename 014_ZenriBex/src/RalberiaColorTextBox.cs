/*
 * Colours the first MainTextLenght characters of a RichTextBox in MainColor and the rest in
 * OutRangeColor, recomputed on each text change. Recolor works by selecting ranges and setting
 * SelectionColor, then restores the user's selection. WM_PAINT messages are dropped while it runs,
 * so the jumping selection is not drawn.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace ZenriBex
{
    public class RalberiaColorTextBox : System.Windows.Forms.RichTextBox
    {
        private System.Drawing.Color outRangeColor = System.Drawing.Color.Red;
        private System.Drawing.Color mainColor = System.Drawing.Color.Black;
        private int mainTextLenght = 5;
        private bool useColor = true;

        /// <summary>
        /// True only during Recolor; WndProc discards paint messages while it is set.
        /// </summary>
        private bool _PaintSuspend = false;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public RalberiaColorTextBox()
        {
            InitializeComponent();
        }

        [Category("CatBehavior")]
        [Description("TextBoxReadOnlyDescr")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color OutRangeColor
        {
            get { return outRangeColor; }
            set { outRangeColor = value; }
        }

        [Category("CatBehavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public Color MainColor
        {
            get { return mainColor; }
            set { mainColor = value; }
        }

        [Category("CatBehavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public int MainTextLenght
        {
            get { return mainTextLenght; }
            set { mainTextLenght = value; }
        }

        [Category("CatBehavior")]
        [RefreshProperties(RefreshProperties.Repaint)]
        public bool UseColor
        {
            get { return useColor; }
            set { useColor = value; }
        }

        private void Recolor()
        {
            _PaintSuspend = true;

            int lenght = SelectionLength;
            int position = SelectionStart;

            this.SelectAll();
            this.SelectionColor = this.ForeColor;

            // With a limit of 5 and text "ABCDEFG", characters 0–4 get MainColor and the remaining
            // 2 get OutRangeColor. When colouring is off or the text is not longer than the limit,
            // all text gets MainColor.
            if (useColor && this.Text.Length > mainTextLenght)
            {
                this.Select(0, mainTextLenght);
                this.SelectionColor = mainColor;
                this.Select(mainTextLenght, this.Text.Length - mainTextLenght);
                this.SelectionColor = outRangeColor;
            }
            else
            {
                this.Select(0, this.Text.Length);
                this.SelectionColor = mainColor;
            }

            this.Select(position, lenght);
            // Resets the colour at the restored caret, so newly typed text starts in ForeColor
            // until the next Recolor.
            this.SelectionColor = this.ForeColor;

            _PaintSuspend = false;
        }

        protected override void WndProc(ref Message m)
        {
            // A suppressed paint is answered with a zero result instead of reaching the base
            // control.
            if (m.Msg != NativeConstants.WM_PAINT || !_PaintSuspend)
                base.WndProc(ref m);
            else
                m.Result = IntPtr.Zero;
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            Recolor();
        }

        #region Kod wygenerowany przez Projektanta składników
       
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
