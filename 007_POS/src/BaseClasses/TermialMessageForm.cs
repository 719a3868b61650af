/*
 * Shows a terminal's message to the user and lets them answer with buttons. RearangeControls
 * rebuilds the flow panel for each message: it keeps the label, adds the button panel the message
 * type needs, sizes the form, and stores a TerminalMainKey in each visible button's Tag. The click
 * handlers copy that Tag into Result and close the form with DialogResult.OK. The caller should
 * call RearangeControls before showing the form and read Result after it closes.
 */
using System;
using System.Windows.Forms;

namespace POS.BaseClasses
{
    public partial class TermialMessageForm : Form
    {
        /// <summary>
        /// Holds the Tag of the clicked button, a boxed TerminalMainKey; stays null until a button
        /// is clicked.
        /// </summary>
        public object Result { get; private set; }
        private TerminalUserMessageType _messageType = (TerminalUserMessageType)(-1);

        public TermialMessageForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Height is recomputed from scratch on each call, so repeated calls on the same form do
        /// not keep growing it.
        /// </summary>
        public void RearangeControls(Terminal terminal, TerminalUserMessageEventArgs e)
        {
            this.Text = terminal.Name;
            this.lbl_info.Text = e.Message;
            var lastMsgType = _messageType;
            var msgType = e.MessageType;

            this.flp_contener.SuspendLayout();
            // Clear only detaches pan_ok, pan_yes_no and txt_code; the fields still hold them, so
            // they can be added again by later calls.
            this.flp_contener.Controls.Clear();
            this.flp_contener.Controls.Add(this.lbl_info);
            // With the designer's 50-pixel label this gives 39 + 50 + 5 = 94; adding a 46-pixel
            // button panel makes 140.
            this.Height = 39 + this.lbl_info.Height + 5;

            switch (e.MessageType)
            {
                case TerminalUserMessageType.YesNo:
                    if (e.ActiveKeys == (TerminalMainKey.Cancel | TerminalMainKey.BACK | TerminalMainKey.OK))
                    {

                    }
                    else if (e.ActiveKeys == (TerminalMainKey.BACK | TerminalMainKey.OK)
                        || e.ActiveKeys == (TerminalMainKey.Cancel | TerminalMainKey.OK)
                        || e.ActiveKeys == (TerminalMainKey.Cancel | TerminalMainKey.BACK))
                    {
                        // Exactly two keys are active here. Cancel, when present, goes on the NO
                        // button and the other key on YES; without Cancel, BACK goes on NO and OK
                        // on YES.
                        this.flp_contener.Controls.Add(this.pan_yes_no);
                        this.Height += this.pan_yes_no.Height;
                        if ((e.ActiveKeys & TerminalMainKey.Cancel) == TerminalMainKey.Cancel)
                        {
                            this.btn_NO.Tag = TerminalMainKey.Cancel;
                            this.btn_NO.Text = "CANCEL";

                            if ((e.ActiveKeys & TerminalMainKey.BACK) == TerminalMainKey.BACK)
                            {
                                this.btn_YES.Tag = TerminalMainKey.BACK;
                                this.btn_YES.Text = "BACK";
                            }
                            else
                            {
                                this.btn_YES.Tag = TerminalMainKey.OK;
                                this.btn_YES.Text = "OK";
                            }
                        }
                        else
                        {
                            this.btn_NO.Tag = TerminalMainKey.BACK;
                            this.btn_NO.Text = "BACK";
                            this.btn_YES.Tag = TerminalMainKey.OK;
                            this.btn_YES.Text = "OK";
                        }
                    }
                    else
                    {
                        // Exactly Cancel or exactly BACK labels the single button with that key.
                        // Any other combination, including no keys at all, falls through to OK.
                        this.flp_contener.Controls.Add(this.pan_ok);
                        this.Height += this.pan_ok.Height;
                        if (e.ActiveKeys == TerminalMainKey.Cancel)
                        {
                            this.btn_ok.Tag = TerminalMainKey.Cancel;
                            this.btn_ok.Text = "CANCEL";
                        }
                        else if (e.ActiveKeys == TerminalMainKey.BACK)
                        {
                            this.btn_ok.Tag = TerminalMainKey.BACK;
                            this.btn_ok.Text = "BACK";
                        }
                        else
                        {
                            this.btn_ok.Tag = TerminalMainKey.OK;
                            this.btn_ok.Text = "OK";
                        }
                    }
                    break;
                case TerminalUserMessageType.Amount:
                    // btn_ok is reset to OK here, whatever Tag and text an earlier YesNo call gave it.
                    this.btn_ok.Tag = TerminalMainKey.OK;
                    this.btn_ok.Text = "OK";
                    this.flp_contener.Controls.Add(this.pan_ok);
                    this.Height += this.pan_ok.Height;
                    break;
                // These types add no buttons, so the form shows only the label, at the height set
                // above.
                case TerminalUserMessageType.Info:
                    break;
                case TerminalUserMessageType.CommercialCode:
                    break;
                case TerminalUserMessageType.AutorizationCode:
                    break;
                case TerminalUserMessageType.ChoseOption:
                    break;
                case TerminalUserMessageType.ChoseProfile:
                    break;
                default:
                    break;
            }
            // Passing true makes the flow panel lay out again at once, so the controls added above
            // stack below lbl_info.
            this.flp_contener.ResumeLayout(true);
            _messageType = e.MessageType;
        }

        /// <summary>
        /// All three handlers set DialogResult.OK, so the caller tells the answers apart by Result,
        /// not by DialogResult.
        /// </summary>
        private void btn_YES_Click(object sender, EventArgs e)
        {
            this.Result = this.btn_YES.Tag;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btn_NO_Click(object sender, EventArgs e)
        {
            this.Result = this.btn_NO.Tag;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.Result = this.btn_ok.Tag;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }
    }
}
