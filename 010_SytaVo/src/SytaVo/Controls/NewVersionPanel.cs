/*
 * Shows a notice panel with a header, a message, a close picture and an optional OK button, and
 * passes clicks on the button and on the picture to subscribers as events. Showing the button
 * makes the panel 10 pixels taller and the message label shorter by the button's height, so the
 * button fits below the text. Hiding the button reverses both changes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SytaVo.Controls
{
    public class NewVersionPanel : UserControl
    {
        private Label lbl_header;
        private Label lbl_text;
        private PictureBox pcb_exit;
        private Button btn_ok;
        private bool btnOKShown = false;
        public event EventHandler OKClick
        {
            add { this.btn_ok.Click += value; }
            remove { this.btn_ok.Click -= value; }
        }

        public event EventHandler EXITClick
        {
            add { this.pcb_exit.Click += value; }
            remove { this.pcb_exit.Click -= value; }
        }

        public string HeaderText { get { return this.lbl_header.Text; } set { this.lbl_header.Text = value; } }
        public string InfoText { get { return this.lbl_text.Text; } set { this.lbl_text.Text = value; } }

        public bool BtnOKVisible
        {
            get 
            { 
                return btn_ok.Visible; 
            }
            set
            {
                // The private flag, not btn_ok.Visible, decides whether to resize, so setting the
                // same value again never shifts the sizes twice.
                if (btnOKShown != value)
                {
                    btnOKShown = value;
                    btn_ok.Visible = value;

                    if (value)
                    {
                        this.Height += 10;
                        lbl_text.Height -= this.btn_ok.Height; 
                    }
                    else
                    {
                        this.Height -= 10;
                        lbl_text.Height += this.btn_ok.Height; 
                    }
                }
            }
        }

        public NewVersionPanel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The button starts hidden here, which matches the flag's false default.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_header = new System.Windows.Forms.Label();
            this.lbl_text = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.pcb_exit = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pcb_exit)).BeginInit();
            this.SuspendLayout();
            // 
            // lbl_header
            // 
            this.lbl_header.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_header.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.lbl_header.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_header.Location = new System.Drawing.Point(0, 0);
            this.lbl_header.Name = "lbl_header";
            this.lbl_header.Size = new System.Drawing.Size(397, 20);
            this.lbl_header.TabIndex = 0;
            this.lbl_header.Text = "Wersja systemu sBiznes";
            this.lbl_header.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_text
            // 
            this.lbl_text.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_text.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_text.Location = new System.Drawing.Point(53, 31);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(298, 63);
            this.lbl_text.TabIndex = 1;
            this.lbl_text.Text = "Istnieje nowa wersja aplikacji\r\n\r\nCzy chcesz ją pobrać teraz ?";
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.Location = new System.Drawing.Point(90, 71);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(200, 30);
            this.btn_ok.TabIndex = 2;
            this.btn_ok.Text = "Aktualizuj";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            // 
            // pcb_exit
            // 
            this.pcb_exit.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.pcb_exit.BackgroundImage = global::SytaVo.Items.Properties.Resources._Close16x16;
            this.pcb_exit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pcb_exit.Location = new System.Drawing.Point(376, -1);
            this.pcb_exit.Name = "pcb_exit";
            this.pcb_exit.Size = new System.Drawing.Size(22, 22);
            this.pcb_exit.TabIndex = 3;
            this.pcb_exit.TabStop = false;
            // 
            // NewVersionPanel
            // 
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Controls.Add(this.pcb_exit);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.lbl_text);
            this.Controls.Add(this.lbl_header);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Name = "NewVersionPanel";
            this.Size = new System.Drawing.Size(397, 104);
            ((System.ComponentModel.ISupportInitialize)(this.pcb_exit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
