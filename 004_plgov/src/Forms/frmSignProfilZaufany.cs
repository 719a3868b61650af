/*
 * Two-step modal window for a document signed outside the program. The first button writes
 * DocumentToSign to a chosen XML file and only then enables the second button. The second reads a
 * chosen file into SignedDocument and closes with DialogResult OK. The caller sets DocumentToSign,
 * and optionally DefaultFileName, before showing the window, and reads SignedDocument after an OK
 * result.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace pl.gov.Forms
{
    /// <summary>
    /// Podpis dokumentu profilem zaufanym. The signing itself happens in the government's Profil
    /// Zaufany service, outside the program: this plain window saves the document to sign, and
    /// reads back the file signed there.
    /// </summary>
    public class frmSignProfilZaufany : Form
    {
        public string DocumentToSign { get; set; }
        public string DefaultFileName { get; set; }
        /// <summary>
        /// Null unless the window closed with OK.
        /// </summary>
        public string SignedDocument { get; private set; }

        private readonly Button _btnZapisz = new Button { Text = "Zapisz plik do podpisu", Left = 12, Top = 48, Width = 200 };
        /// <summary>
        /// Disabled until a save succeeds, so a file can be loaded only after one has been written.
        /// </summary>
        private readonly Button _btnWczytaj = new Button { Text = "Wczytaj podpisany plik", Left = 12, Top = 80, Width = 200, Enabled = false };
        private readonly Button _btnAnuluj = new Button { Text = "Anuluj", Left = 300, Top = 112, Width = 100, DialogResult = DialogResult.Cancel };

        public frmSignProfilZaufany()
        {
            Text = "Podpis profilem zaufanym";
            Width = 430;
            Height = 190;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(new Label { Text = "Zapisz plik, podpisz go profilem zaufanym i wczytaj podpisany plik.", Left = 12, Top = 12, Width = 400 });
            Controls.Add(_btnZapisz);
            Controls.Add(_btnWczytaj);
            Controls.Add(_btnAnuluj);
            CancelButton = _btnAnuluj;
            _btnZapisz.Click += (s, e) =>
            {
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "Pliki XML|*.xml";
                    // A suggested name is used only when one was given.
                    if (!String.IsNullOrEmpty(DefaultFileName))
                        sf.FileName = DefaultFileName;
                    if (sf.ShowDialog(this) == DialogResult.OK)
                    {
                        // File.WriteAllText writes UTF-8 without a byte order mark by default and
                        // overwrites an existing file.
                        File.WriteAllText(sf.FileName, DocumentToSign);
                        _btnWczytaj.Enabled = true;
                    }
                }
            };
            _btnWczytaj.Click += (s, e) =>
            {
                using (OpenFileDialog of = new OpenFileDialog())
                {
                    of.Filter = "Pliki XML|*.xml";
                    if (of.ShowDialog(this) == DialogResult.OK)
                    {
                        // The whole file text is taken as it is. Setting DialogResult then closes
                        // the modal window.
                        SignedDocument = File.ReadAllText(of.FileName);
                        DialogResult = DialogResult.OK;
                    }
                }
            };
        }
    }
}
