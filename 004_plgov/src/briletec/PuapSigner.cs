/*
 * Gets a signed version of an XML document through user-driven dialogs shown on the given form's
 * UI thread. Sign saves the document to a file the user chooses, waits for confirmation, and then
 * reads back whichever XML file the user picks. SignForm hands the document to a
 * frmSignProfilZaufany dialog instead. Both report cancellation through the out flag and return ""
 * on cancel. When called from a worker thread, both re-enter themselves through form.Invoke.
 */
using pl.gov.Forms;
using System;
using System.Windows.Forms;

namespace pl.gov.briletec
{
    public class PuapSigner
    {
        public static String Sign(Form form, string documentToSign, out bool canceled, string defaultFileName = null)
        {
            // Off the UI thread the method calls itself through form.Invoke, which blocks until
            // the dialogs finish. The flag travels through local c because an out parameter cannot
            // be assigned inside a lambda.
            if (form.InvokeRequired)
            {
                string result = "";
                bool c = false;
                form.Invoke(new MethodInvoker(() =>
                {
                    result = PuapSigner.Sign(form, documentToSign, out c, defaultFileName);
                }));
                canceled = c;
                return result;
            }
            else
            {
                // Step one writes the unsigned XML to a user-chosen file so it can be signed
                // outside this program. Cancelling the save dialog ends the flow with canceled set
                // to true.
                using (SaveFileDialog sf = new SaveFileDialog())
                {
                    sf.Filter = "Pliki XML|*.xml";
                    if (!String.IsNullOrEmpty(defaultFileName))
                        sf.FileName = defaultFileName;
                    if (sf.ShowDialog(form) == DialogResult.OK)
                        System.IO.File.WriteAllText(sf.FileName, documentToSign);
                    else
                    {
                        canceled = true;
                        return "";
                    }
                }
                // Step two keeps the flow paused until the user confirms that signing is done;
                // Cancel aborts with "".
                if (MessageBox.Show(form, "Podpisz plik przez puap", "", MessageBoxButtons.OKCancel) == DialogResult.Cancel)
                {
                    canceled = true;
                    return "";
                }
                // Step three returns the full text of the file picked here, which need not be the
                // file saved in step one.
                using (OpenFileDialog sf2 = new OpenFileDialog())
                {
                    sf2.Filter = "Pliki XML|*.xml";
                    if (sf2.ShowDialog(form) == DialogResult.OK)
                    {
                        canceled = false;
                        return System.IO.File.ReadAllText(sf2.FileName);
                    }
                    else
                    {
                        canceled = true;
                        return "";
                    }
                }
            }
        }


        public static string SignForm(Form form, string documentToSign, out bool canceled, string defaultFileName = null)
        {
            if (form.InvokeRequired)
            {
                string result = "";
                bool c = false;
                form.Invoke(new MethodInvoker(() =>
                {
                    result = PuapSigner.SignForm(form, documentToSign, out c, defaultFileName);
                }));
                canceled = c;
                return result;
            }
            else
            {
                // Both inputs are set before ShowDialog, and SignedDocument is read only when the
                // dialog closes with OK.
                using (frmSignProfilZaufany frm = new frmSignProfilZaufany())
                {
                    frm.DocumentToSign = documentToSign;
                    frm.DefaultFileName = defaultFileName;
                    if (frm.ShowDialog(form) == DialogResult.OK)
                    {
                        canceled = false;
                        return frm.SignedDocument;
                    }
                    else
                    {
                        canceled = true;
                        return "";
                    }

                }
            }
        }
    }
}
