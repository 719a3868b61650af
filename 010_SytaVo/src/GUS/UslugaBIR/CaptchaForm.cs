/*
 * Shows a captcha image received as Base64 text and collects the code the user types for it. The
 * caller reads CaptaValue after the dialog closes with DialogResult.OK; until then it is null.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace GUS.UslugaBIR
{
    public partial class CaptchaForm : Form
    {
        private string _captchaImageBase64;
        private string _captaValue;

        public string CaptaValue { get { return _captaValue; } }

        public CaptchaForm(string captchaImageBase64)
        {
            InitializeComponent();
            _captchaImageBase64 = captchaImageBase64;
        }
        
        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            
            // Processes pending window messages so the form is drawn before the image is decoded.
            Application.DoEvents();

            try
            {
                using (var ms = new MemoryStream(Convert.FromBase64String(_captchaImageBase64)))
                {
                    pcb_image.BackgroundImageLayout = ImageLayout.Zoom;
                    using (var img = System.Drawing.Image.FromStream(ms))
                    {
                        // Copied into a new Bitmap because an image from Image.FromStream needs
                        // its stream open, and both are disposed here.
                        pcb_image.BackgroundImage = new System.Drawing.Bitmap(img);
                    }
                }
            }
            catch (Exception e1)
            {
                // Bad Base64 or non-image data is reported, and the dialog stays open without a
                // picture.
                SytaVo.App.OnError(this, "dekodowania kodu Captcha", e1);
            }

            txt_value.Select();
        }

        private void txt_value_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.End || e.KeyCode == Keys.Return)
            {
                btn_ok.PerformClick();
            }
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            // Empty input keeps the dialog open and returns focus to the text box.
            if (string.IsNullOrEmpty(txt_value.Text))
            {
                txt_value.Select();
                return;
            }

            _captaValue = txt_value.Text;

            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
