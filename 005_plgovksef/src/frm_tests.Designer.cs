using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.ConstrainedExecution;
using System.Windows.Forms;

namespace pl.gov.ksef
{
    partial class frm_tests
    {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;



        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.txt_nip = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_init_session_by_certyficate = new System.Windows.Forms.Button();
            this.btn_sesion_status = new System.Windows.Forms.Button();
            this.txt_sesion_token = new System.Windows.Forms.TextBox();
            this.btn_sesion_terminate = new System.Windows.Forms.Button();
            this.btn_invoice_query = new System.Windows.Forms.Button();
            this.btn_init_session_by_token = new System.Windows.Forms.Button();
            this.txt_user_token = new System.Windows.Forms.TextBox();
            this.btn_token_generate = new System.Windows.Forms.Button();
            this.btn_token_revoke = new System.Windows.Forms.Button();
            this.btn_invoice_send = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.txt_invoice_send_refNumber = new System.Windows.Forms.TextBox();
            this.txt_ksef_nr = new System.Windows.Forms.TextBox();
            this.btn_invoiceget = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txt_sesion_referenceNumber = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txt_export_referenceNumber = new System.Windows.Forms.TextBox();
            this.btn_export_status = new System.Windows.Forms.Button();
            this.btn_export_send = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_export_download = new System.Windows.Forms.Button();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // txt_nip
            // 
            this.txt_nip.Location = new System.Drawing.Point(37, 23);
            this.txt_nip.Name = "txt_nip";
            this.txt_nip.Size = new System.Drawing.Size(100, 20);
            this.txt_nip.TabIndex = 0;
            this.txt_nip.Text = "1112223334";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(25, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "NIP";
            // 
            // btn_init_session_by_certyficate
            // 
            this.btn_init_session_by_certyficate.Location = new System.Drawing.Point(170, 8);
            this.btn_init_session_by_certyficate.Name = "btn_init_session_by_certyficate";
            this.btn_init_session_by_certyficate.Size = new System.Drawing.Size(125, 31);
            this.btn_init_session_by_certyficate.TabIndex = 2;
            this.btn_init_session_by_certyficate.Text = "Init session CERT";
            this.btn_init_session_by_certyficate.UseVisualStyleBackColor = true;
            this.btn_init_session_by_certyficate.Click += new System.EventHandler(this.btn_init_session_by_certyficate_Click);
            // 
            // btn_sesion_status
            // 
            this.btn_sesion_status.Location = new System.Drawing.Point(498, 19);
            this.btn_sesion_status.Name = "btn_sesion_status";
            this.btn_sesion_status.Size = new System.Drawing.Size(125, 31);
            this.btn_sesion_status.TabIndex = 3;
            this.btn_sesion_status.Text = "Get session status";
            this.btn_sesion_status.UseVisualStyleBackColor = true;
            this.btn_sesion_status.Click += new System.EventHandler(this.btn_sesion_status_Click);
            // 
            // txt_sesion_token
            // 
            this.txt_sesion_token.Location = new System.Drawing.Point(104, 13);
            this.txt_sesion_token.Name = "txt_sesion_token";
            this.txt_sesion_token.Size = new System.Drawing.Size(388, 20);
            this.txt_sesion_token.TabIndex = 4;
            // 
            // btn_sesion_terminate
            // 
            this.btn_sesion_terminate.Location = new System.Drawing.Point(629, 19);
            this.btn_sesion_terminate.Name = "btn_sesion_terminate";
            this.btn_sesion_terminate.Size = new System.Drawing.Size(125, 31);
            this.btn_sesion_terminate.TabIndex = 5;
            this.btn_sesion_terminate.Text = "Session terminate";
            this.btn_sesion_terminate.UseVisualStyleBackColor = true;
            this.btn_sesion_terminate.Click += new System.EventHandler(this.btn_sesion_terminate_Click);
            // 
            // btn_invoice_query
            // 
            this.btn_invoice_query.Location = new System.Drawing.Point(673, 218);
            this.btn_invoice_query.Name = "btn_invoice_query";
            this.btn_invoice_query.Size = new System.Drawing.Size(125, 31);
            this.btn_invoice_query.TabIndex = 6;
            this.btn_invoice_query.Text = "Invoice Query";
            this.btn_invoice_query.UseVisualStyleBackColor = true;
            this.btn_invoice_query.Click += new System.EventHandler(this.btn_invoice_query_Click);
            // 
            // btn_init_session_by_token
            // 
            this.btn_init_session_by_token.Location = new System.Drawing.Point(170, 45);
            this.btn_init_session_by_token.Name = "btn_init_session_by_token";
            this.btn_init_session_by_token.Size = new System.Drawing.Size(125, 31);
            this.btn_init_session_by_token.TabIndex = 7;
            this.btn_init_session_by_token.Text = "Init session TOKEN";
            this.btn_init_session_by_token.UseVisualStyleBackColor = true;
            this.btn_init_session_by_token.Click += new System.EventHandler(this.btn_init_session_by_token_Click);
            // 
            // txt_user_token
            // 
            this.txt_user_token.Location = new System.Drawing.Point(301, 51);
            this.txt_user_token.Name = "txt_user_token";
            this.txt_user_token.Size = new System.Drawing.Size(459, 20);
            this.txt_user_token.TabIndex = 8;
            this.txt_user_token.Text = "<KSEF_AUTH_TOKEN>";
            // 
            // btn_token_generate
            // 
            this.btn_token_generate.Location = new System.Drawing.Point(493, 181);
            this.btn_token_generate.Name = "btn_token_generate";
            this.btn_token_generate.Size = new System.Drawing.Size(125, 31);
            this.btn_token_generate.TabIndex = 9;
            this.btn_token_generate.Text = "Token generate";
            this.btn_token_generate.UseVisualStyleBackColor = true;
            this.btn_token_generate.Click += new System.EventHandler(this.btn_token_generate_Click);
            // 
            // btn_token_revoke
            // 
            this.btn_token_revoke.Location = new System.Drawing.Point(641, 181);
            this.btn_token_revoke.Name = "btn_token_revoke";
            this.btn_token_revoke.Size = new System.Drawing.Size(125, 31);
            this.btn_token_revoke.TabIndex = 10;
            this.btn_token_revoke.Text = "Token revoke";
            this.btn_token_revoke.UseVisualStyleBackColor = true;
            this.btn_token_revoke.Click += new System.EventHandler(this.btn_token_revoke_Click);
            // 
            // btn_invoice_send
            // 
            this.btn_invoice_send.Location = new System.Drawing.Point(12, 218);
            this.btn_invoice_send.Name = "btn_invoice_send";
            this.btn_invoice_send.Size = new System.Drawing.Size(125, 31);
            this.btn_invoice_send.TabIndex = 11;
            this.btn_invoice_send.Text = "Send";
            this.btn_invoice_send.UseVisualStyleBackColor = true;
            this.btn_invoice_send.Click += new System.EventHandler(this.btn_invoice_send_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(542, 218);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(125, 31);
            this.button1.TabIndex = 12;
            this.button1.Text = "Send - GetStatus";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // txt_invoice_send_refNumber
            // 
            this.txt_invoice_send_refNumber.Location = new System.Drawing.Point(143, 224);
            this.txt_invoice_send_refNumber.Name = "txt_invoice_send_refNumber";
            this.txt_invoice_send_refNumber.Size = new System.Drawing.Size(393, 20);
            this.txt_invoice_send_refNumber.TabIndex = 13;
            // 
            // txt_ksef_nr
            // 
            this.txt_ksef_nr.Location = new System.Drawing.Point(12, 272);
            this.txt_ksef_nr.Name = "txt_ksef_nr";
            this.txt_ksef_nr.Size = new System.Drawing.Size(393, 20);
            this.txt_ksef_nr.TabIndex = 15;
            // 
            // btn_invoiceget
            // 
            this.btn_invoiceget.Location = new System.Drawing.Point(411, 266);
            this.btn_invoiceget.Name = "btn_invoiceget";
            this.btn_invoiceget.Size = new System.Drawing.Size(125, 31);
            this.btn_invoiceget.TabIndex = 14;
            this.btn_invoiceget.Text = "Get";
            this.btn_invoiceget.UseVisualStyleBackColor = true;
            this.btn_invoiceget.Click += new System.EventHandler(this.btn_invoiceget_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txt_sesion_referenceNumber);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.txt_sesion_token);
            this.groupBox1.Controls.Add(this.btn_sesion_status);
            this.groupBox1.Controls.Add(this.btn_sesion_terminate);
            this.groupBox1.Location = new System.Drawing.Point(12, 98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(777, 62);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Session";
            // 
            // txt_sesion_referenceNumber
            // 
            this.txt_sesion_referenceNumber.Location = new System.Drawing.Point(104, 35);
            this.txt_sesion_referenceNumber.Name = "txt_sesion_referenceNumber";
            this.txt_sesion_referenceNumber.Size = new System.Drawing.Size(388, 20);
            this.txt_sesion_referenceNumber.TabIndex = 19;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(7, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(95, 13);
            this.label3.TabIndex = 18;
            this.label3.Text = "Reference number";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(7, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 13);
            this.label2.TabIndex = 17;
            this.label2.Text = "Token";
            // 
            // txt_export_referenceNumber
            // 
            this.txt_export_referenceNumber.Location = new System.Drawing.Point(137, 25);
            this.txt_export_referenceNumber.Name = "txt_export_referenceNumber";
            this.txt_export_referenceNumber.Size = new System.Drawing.Size(393, 20);
            this.txt_export_referenceNumber.TabIndex = 19;
            // 
            // btn_export_status
            // 
            this.btn_export_status.Location = new System.Drawing.Point(536, 19);
            this.btn_export_status.Name = "btn_export_status";
            this.btn_export_status.Size = new System.Drawing.Size(125, 31);
            this.btn_export_status.TabIndex = 18;
            this.btn_export_status.Text = "Export - GetStatus";
            this.btn_export_status.UseVisualStyleBackColor = true;
            this.btn_export_status.Click += new System.EventHandler(this.btn_export_status_Click);
            // 
            // btn_export_send
            // 
            this.btn_export_send.Location = new System.Drawing.Point(6, 19);
            this.btn_export_send.Name = "btn_export_send";
            this.btn_export_send.Size = new System.Drawing.Size(125, 31);
            this.btn_export_send.TabIndex = 17;
            this.btn_export_send.Text = "Export send";
            this.btn_export_send.UseVisualStyleBackColor = true;
            this.btn_export_send.Click += new System.EventHandler(this.btn_export_send_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_export_download);
            this.groupBox2.Controls.Add(this.btn_export_send);
            this.groupBox2.Controls.Add(this.txt_export_referenceNumber);
            this.groupBox2.Controls.Add(this.btn_export_status);
            this.groupBox2.Location = new System.Drawing.Point(4, 307);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(794, 60);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Pobranie paczki faktur";
            // 
            // btn_export_download
            // 
            this.btn_export_download.Location = new System.Drawing.Point(667, 19);
            this.btn_export_download.Name = "btn_export_download";
            this.btn_export_download.Size = new System.Drawing.Size(125, 31);
            this.btn_export_download.TabIndex = 20;
            this.btn_export_download.Text = "Export - Download";
            this.btn_export_download.UseVisualStyleBackColor = true;
            this.btn_export_download.Click += new System.EventHandler(this.btn_export_download_Click);
            // 
            // txt_log
            // 
            this.txt_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_log.Location = new System.Drawing.Point(4, 373);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.Size = new System.Drawing.Size(794, 74);
            this.txt_log.TabIndex = 21;
            // 
            // frm_tests
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.txt_log);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.txt_ksef_nr);
            this.Controls.Add(this.btn_invoiceget);
            this.Controls.Add(this.txt_invoice_send_refNumber);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_invoice_send);
            this.Controls.Add(this.btn_token_revoke);
            this.Controls.Add(this.btn_token_generate);
            this.Controls.Add(this.txt_user_token);
            this.Controls.Add(this.btn_init_session_by_token);
            this.Controls.Add(this.btn_invoice_query);
            this.Controls.Add(this.btn_init_session_by_certyficate);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txt_nip);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frm_tests";
            this.ShowIcon = false;
            this.Text = "KSeF TESTY";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBox txt_nip;
        private Label label1;
        private Button btn_init_session_by_certyficate;
        private Button btn_sesion_status;
        private TextBox txt_sesion_token;
        private Button btn_sesion_terminate;
        private Button btn_invoice_query;
        private Button btn_init_session_by_token;
        private TextBox txt_user_token;
        private Button btn_token_generate;
        private Button btn_token_revoke;
        private Button btn_invoice_send;
        private Button button1;
        private TextBox txt_invoice_send_refNumber;
        private TextBox txt_ksef_nr;
        private Button btn_invoiceget;
        private GroupBox groupBox1;
        private TextBox txt_sesion_referenceNumber;
        private Label label3;
        private Label label2;
        private TextBox txt_export_referenceNumber;
        private Button btn_export_status;
        private Button btn_export_send;
        private GroupBox groupBox2;
        private Button btn_export_download;
        private TextBox txt_log;
    }
}
