/*
 * Previews a file in one of three child controls stacked in the same spot: an Acrobat PDF viewer,
 * a PictureBox for images, or a PreviewHandlerHost for anything else. Setting FilePath picks the
 * viewer from the file extension, loads the file into it and hides the other two. An empty or
 * missing path hides all three.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class ObiektPlikPreveiw : UserControl
    {
        #region Fields
        private string _filePath;
        private IContainer components;
        private AxAcroPDFLib.AxAcroPDF pdf;
        private PictureBox pcb;
        private PreviewHandlerHost iPreviewHost;
        #endregion

        #region Constructor
        public ObiektPlikPreveiw()
        {
            InitializeComponent();

            pdf.Location = new Point(0, 0);
            pcb.Location = new Point(0, 0);
            iPreviewHost.Location = new Point(0, 0);

            // These sizes match the control's size at construction. The four-side anchors set in
            // InitializeComponent keep the viewers filling the control when it resizes.
            pdf.Size = Size;
            pcb.Size = Size;
            iPreviewHost.Size = Size;

            pdf.setLayoutMode("SinglePage");
            pdf.setPageMode("none");
            pdf.setView("FitH");
            pdf.setShowToolbar(false);
        }
        #endregion

        #region Properties
        [DefaultValue(null)]
        public string FilePath
        {
            get => _filePath;
            set
            {
                // Assigning the same path again does nothing, so a file that changed on disk at
                // that path is not reloaded.
                if (_filePath != value)
                {
                    _filePath = value;

                    // _filePath is already updated at this point. If the same missing path is
                    // assigned again later, the equality check above returns early, even if the
                    // file exists by then.
                    if (string.IsNullOrEmpty(_filePath) || !File.Exists(_filePath))
                    {
                        pcb.Visible = false;
                        pdf.Visible = false;
                        iPreviewHost.Visible = false;
                        return;
                    }

                    // The comparison ignores case, so "Scan.PDF" goes to the PDF viewer.
                    if (Path.GetExtension(_filePath).Equals(".pdf", StringComparison.OrdinalIgnoreCase))
                    {
                        pdf.src = value;
                        pdf.setShowToolbar(false);
                        pdf.Visible = true;
                        pcb.Visible = false;
                        iPreviewHost.Visible = false;
                    }
                    else if (Path.GetExtension(_filePath).Equals(".bmp", StringComparison.OrdinalIgnoreCase) ||
                             Path.GetExtension(_filePath).Equals(".png", StringComparison.OrdinalIgnoreCase) ||
                             Path.GetExtension(_filePath).Equals(".ico", StringComparison.OrdinalIgnoreCase) ||
                             Path.GetExtension(_filePath).Equals(".jpg", StringComparison.OrdinalIgnoreCase) ||
                             Path.GetExtension(_filePath).Equals(".jpeg", StringComparison.OrdinalIgnoreCase))
                    {
                        try
                        {
                            // The image is copied into a new Bitmap so the stream can be closed
                            // right away. If loading fails, the error is swallowed and the
                            // PictureBox keeps its previous image.
                            using (var fs = File.OpenRead(_filePath))
                            using (var img = Image.FromStream(fs))
                                pcb.Image = new Bitmap(img);
                        }
                        catch
                        {
                        }

                        pdf.Visible = false;
                        pcb.Visible = true;
                        iPreviewHost.Visible = false;
                    }
                    else
                    {
                        // Any extension not listed above goes to the preview host.
                        iPreviewHost.Open(_filePath);
                        pdf.Visible = false;
                        pcb.Visible = false;
                        iPreviewHost.Visible = true;
                    }
                }
            }
        }
        #endregion

        #region Designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer lays the three viewers side by side; the constructor then moves them all to
        /// the origin.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ObiektPlikPreveiw));
            pdf = new AxAcroPDFLib.AxAcroPDF();
            pcb = new PictureBox();
            iPreviewHost = new PreviewHandlerHost();
            ((ISupportInitialize)pdf).BeginInit();
            ((ISupportInitialize)pcb).BeginInit();
            SuspendLayout();

            pdf.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pdf.Enabled = true;
            pdf.Location = new Point(0, 0);
            pdf.Name = "pdf";
            pdf.OcxState = (AxHost.State)resources.GetObject("pdf.OcxState");
            pdf.Size = new Size(38, 36);
            pdf.TabIndex = 0;
            pdf.Visible = false;

            pcb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pcb.BackgroundImageLayout = ImageLayout.Center;
            pcb.Location = new Point(44, 0);
            pcb.Name = "pcb";
            pcb.Size = new Size(41, 36);
            pcb.SizeMode = PictureBoxSizeMode.CenterImage;
            pcb.TabIndex = 1;
            pcb.TabStop = false;
            pcb.Visible = false;

            iPreviewHost.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            iPreviewHost.BackColor = Color.White;
            iPreviewHost.Location = new Point(91, 0);
            iPreviewHost.Name = "iPreviewHost";
            iPreviewHost.Size = new Size(46, 36);
            iPreviewHost.TabIndex = 2;
            iPreviewHost.Text = "previewHandlerHost1";

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(iPreviewHost);
            Controls.Add(pdf);
            Controls.Add(pcb);
            Name = "ObiektPlikPreveiw";
            ((ISupportInitialize)pdf).EndInit();
            ((ISupportInitialize)pcb).EndInit();
            ResumeLayout(false);
        }
        #endregion
    }
}
