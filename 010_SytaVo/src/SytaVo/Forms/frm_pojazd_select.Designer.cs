using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Forms
{
    partial class frm_pojazd_select
    {

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        public void InitializeComponent()
        {
            this.dtg_lista_numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_marka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_wlasnosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_komorka = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dtg_lista_dysponent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.filtr_numer = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_marka = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_wlasnosc = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_komorka = new SytaVo.Controls.GridFiltrTextBox();
            this.filtr_dysponent = new SytaVo.Controls.GridFiltrTextBox();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.filtr_dysponent);
            this.panel1.Controls.Add(this.filtr_komorka);
            this.panel1.Controls.Add(this.filtr_wlasnosc);
            this.panel1.Controls.Add(this.filtr_marka);
            this.panel1.Controls.Add(this.filtr_numer);
            this.panel1.Controls.SetChildIndex(this.filtr_numer, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_marka, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_wlasnosc, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_komorka, 0);
            this.panel1.Controls.SetChildIndex(this.filtr_dysponent, 0);
            // 
            // dtg_lista_numer
            // 
            this.dtg_lista_numer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_numer.DataPropertyName = "numer";
            this.dtg_lista_numer.FillWeight = 40F;
            this.dtg_lista_numer.HeaderText = "Nr rejestr.";
            this.dtg_lista_numer.Name = "dtg_lista_numer";
            // 
            // dtg_lista_marka
            // 
            this.dtg_lista_marka.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_marka.DataPropertyName = "marka";
            this.dtg_lista_marka.FillWeight = 50F;
            this.dtg_lista_marka.HeaderText = "Marka : model";
            this.dtg_lista_marka.Name = "dtg_lista_marka";
            // 
            // dtg_lista_wlasnosc
            // 
            this.dtg_lista_wlasnosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_wlasnosc.DataPropertyName = "wlasnosc";
            this.dtg_lista_wlasnosc.FillWeight = 40F;
            this.dtg_lista_wlasnosc.HeaderText = "Własność";
            this.dtg_lista_wlasnosc.Name = "dtg_lista_wlasnosc";
            // 
            // dtg_lista_komorka
            // 
            this.dtg_lista_komorka.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_komorka.DataPropertyName = "komorka";
            this.dtg_lista_komorka.FillWeight = 40F;
            this.dtg_lista_komorka.HeaderText = "Komórka";
            this.dtg_lista_komorka.Name = "dtg_lista_komorka";
            // 
            // dtg_lista_dysponent
            // 
            this.dtg_lista_dysponent.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dtg_lista_dysponent.DataPropertyName = "dysponent";
            this.dtg_lista_dysponent.FillWeight = 40F;
            this.dtg_lista_dysponent.HeaderText = "Dysponent";
            this.dtg_lista_dysponent.Name = "dtg_lista_dysponent";
            // 
            // filtr_numer
            // 
            this.filtr_numer.DataColumn = "numer";
            this.filtr_numer.Location = new System.Drawing.Point(4, 3);
            this.filtr_numer.Name = "filtr_numer";
            this.filtr_numer.Size = new System.Drawing.Size(30, 21);
            this.filtr_numer.TabIndex = 57;
            this.filtr_numer.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_marka
            // 
            this.filtr_marka.DataColumn = "marka";
            this.filtr_marka.Location = new System.Drawing.Point(34, 3);
            this.filtr_marka.Name = "filtr_marka";
            this.filtr_marka.Size = new System.Drawing.Size(30, 21);
            this.filtr_marka.TabIndex = 56;
            this.filtr_marka.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_wlasnosc
            // 
            this.filtr_wlasnosc.DataColumn = "wlasnosc";
            this.filtr_wlasnosc.Location = new System.Drawing.Point(64, 3);
            this.filtr_wlasnosc.Name = "filtr_wlasnosc";
            this.filtr_wlasnosc.Size = new System.Drawing.Size(30, 21);
            this.filtr_wlasnosc.TabIndex = 58;
            this.filtr_wlasnosc.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_komorka
            // 
            this.filtr_komorka.DataColumn = "komorka";
            this.filtr_komorka.Location = new System.Drawing.Point(94, 3);
            this.filtr_komorka.Name = "filtr_komorka";
            this.filtr_komorka.Size = new System.Drawing.Size(30, 21);
            this.filtr_komorka.TabIndex = 59;
            this.filtr_komorka.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // filtr_dysponent
            // 
            this.filtr_dysponent.DataColumn = "dysponent";
            this.filtr_dysponent.Location = new System.Drawing.Point(124, 3);
            this.filtr_dysponent.Name = "filtr_dysponent";
            this.filtr_dysponent.Size = new System.Drawing.Size(30, 21);
            this.filtr_dysponent.TabIndex = 60;
            this.filtr_dysponent.FilterChange += new System.EventHandler(this.dtg_lista_FilterChange);
            // 
            // frm_pojazd_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(227, 238);
            this.Name = "frm_pojazd_select";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
