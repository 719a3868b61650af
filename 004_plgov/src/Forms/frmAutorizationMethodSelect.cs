/*
 * Modal dialog that offers the authorization methods the caller allows and reports the one
 * clicked. The caller sets AllowedAutorizationMethod before showing the form, and OnLoad enables
 * one button per allowed flag. A click stores the method and sets DialogResult OK, which closes
 * the form.
 */
using System;
using System.Windows.Forms;

namespace pl.gov.Forms
{
    /// <summary>
    /// Wybór metody autoryzacji: one button for each method that AllowedAutorizationMethod lets
    /// through; the chosen one is SelectedAutorizationMethod, with DialogResult OK.
    /// </summary>
    public class frmAutorizationMethodSelect : Form
    {
        /// <summary>
        /// These are flags, so File | NFC (value 3) enables both buttons, while NONE leaves only
        /// Cancel usable.
        /// </summary>
        [Flags]
        public enum AutorizationMethod
        {
            NONE = 0,
            File = 1,
            NFC = 2
        }

        public AutorizationMethod AllowedAutorizationMethod { get; set; }
        /// <summary>
        /// Stays NONE when the dialog is cancelled.
        /// </summary>
        public AutorizationMethod SelectedAutorizationMethod { get; private set; }

        private readonly Button _btnFile = new Button { Text = "Certyfikat z pliku", Left = 12, Top = 40, Width = 200 };
        private readonly Button _btnNFC = new Button { Text = "Podpis zaufany / e-dowód", Left = 12, Top = 72, Width = 200 };
        /// <summary>
        /// DialogResult Cancel on the button, together with CancelButton, makes both a click and
        /// the Esc key close the dialog with Cancel.
        /// </summary>
        private readonly Button _btnAnuluj = new Button { Text = "Anuluj", Left = 230, Top = 104, Width = 100, DialogResult = DialogResult.Cancel };

        public frmAutorizationMethodSelect()
        {
            Text = "Metoda autoryzacji";
            Width = 360;
            Height = 180;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Wybierz metodę autoryzacji:", Left = 12, Top = 12, Width = 320 });
            Controls.Add(_btnFile);
            Controls.Add(_btnNFC);
            Controls.Add(_btnAnuluj);
            CancelButton = _btnAnuluj;
            _btnFile.Click += (s, e) => Select(AutorizationMethod.File);
            _btnNFC.Click += (s, e) => Select(AutorizationMethod.NFC);
        }

        protected override void OnLoad(EventArgs e)
        {
            // Read only on load, so a value set after the form is shown has no effect.
            _btnFile.Enabled = AllowedAutorizationMethod.HasFlag(AutorizationMethod.File);
            _btnNFC.Enabled = AllowedAutorizationMethod.HasFlag(AutorizationMethod.NFC);
            base.OnLoad(e);
        }

        private void Select(AutorizationMethod method)
        {
            SelectedAutorizationMethod = method;
            DialogResult = DialogResult.OK;
        }
    }
}
