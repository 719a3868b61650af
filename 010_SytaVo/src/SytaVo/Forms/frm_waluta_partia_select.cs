/*
 * Selection list of currency lots, each shown with its lot number, rate, balance and date. GetData
 * reads the lots for the set DokBan_id, Bank_id, Waluta_id and Data through the SQL procedure
 * wrapper, and Parse turns a result table into WalutaPartiaItem objects. The item class maps the
 * lot number onto ID, so rows are identified by lot.
 */
using SytaVo.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace SytaVo.Forms
{
    public class frm_waluta_partia_select : frm_waluta_partia_select_
    {
        private IContainer components;
        private DataGridViewTextBoxColumn col_partia_id;
        private DataGridViewTextBoxColumn col_kurs;
        private DataGridViewTextBoxColumn col_stan;
        private DataGridViewTextBoxColumn col_data;

        /// <summary>
        /// GetData reads these when it is called, so they must be set before the data is fetched.
        /// </summary>
        public long DokBan_id { get; set; }
        public long Bank_id { get; set; }
        public long Waluta_id { get; set; }
        public DateTime Data { get; set; }

        /// <summary>
        /// A width of 300 overrides the 600 set by the filtered selector's constructor, which runs
        /// first.
        /// </summary>
        public frm_waluta_partia_select()
        {
            InitializeComponent();
            dtg_lista.ColumnHeadersHeight = 22;

            this.Width = 300;
        }
        /// <summary>
        /// Names the bound property that holds each row's identifier, matching the col_partia_id
        /// column.
        /// </summary>
        public override string ColumnIdDataPropertyName
        {
            get
            {
                return "partia_id";
            }
        }
        /// <summary>
        /// Passes App.SQLConnection and null ahead of the four filter values.
        /// </summary>
        public override object GetData()
        {
            return SytaVo.SQL.WalutaPartia.pWalutaPartiaGetBlk(App.SQLConnection, null, DokBan_id, Bank_id, Waluta_id, Data);
        }

        public override List<WalutaPartiaItem> Parse(DataTable reader)
        {
            return WalutaPartiaItem.Parse(reader);
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.col_partia_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_kurs = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_stan = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col_data = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            this.panel1.Size = new System.Drawing.Size(599, 238);
            // 
            // col_partia_id
            // 
            this.col_partia_id.DataPropertyName = "partia_id";
            this.col_partia_id.HeaderText = "Partia";
            this.col_partia_id.Name = "col_partia_id";
            this.col_partia_id.ReadOnly = true;
            this.col_partia_id.Width = 60;
            // 
            // col_kurs
            // 
            this.col_kurs.DataPropertyName = "kurs";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.col_kurs.DefaultCellStyle = dataGridViewCellStyle1;
            this.col_kurs.HeaderText = "Kurs";
            this.col_kurs.Name = "col_kurs";
            this.col_kurs.ReadOnly = true;
            this.col_kurs.Width = 80;
            // 
            // col_stan
            // 
            this.col_stan.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.col_stan.DataPropertyName = "stan";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle2.Format = "N2";
            this.col_stan.DefaultCellStyle = dataGridViewCellStyle2;
            this.col_stan.HeaderText = "Stan";
            this.col_stan.Name = "col_stan";
            this.col_stan.ReadOnly = true;
            // 
            // col_data
            // 
            this.col_data.DataPropertyName = "data";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.col_data.DefaultCellStyle = dataGridViewCellStyle3;
            this.col_data.HeaderText = "Data";
            this.col_data.Name = "col_data";
            this.col_data.ReadOnly = true;
            this.col_data.Width = 80;
            // 
            // frm_waluta_partia_select
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(599, 238);
            this.Kolumny.Add(this.col_partia_id);
            this.Kolumny.Add(this.col_kurs);
            this.Kolumny.Add(this.col_stan);
            this.Kolumny.Add(this.col_data);
            this.Name = "frm_waluta_partia_select";
            this.ShowBtnOKAnuluj = false;
            this.Text = "Lista";
            ((System.ComponentModel.ISupportInitialize)(this.dtg_lista_filtr)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }

    public class WalutaPartiaItem : SytaVo.SQL.WalutaPartia, Classes.IiD
    {
        /// <summary>
        /// ID and Partia_id share one value, so setting ID changes the lot number as well.
        /// </summary>
        public long ID
        {
            get
            {
                return base.Partia_id;
            }

            set
            {
                base.Partia_id = value;
            }
        }

        /// <summary>
        /// Copies the five fields from a base-class record into a new item.
        /// </summary>
        public WalutaPartiaItem(SytaVo.SQL.WalutaPartia item)
        {
            this.Partia_id = item.Partia_id;
            this.Data = item.Data;
            this.Kurs = item.Kurs;
            this.Stan = item.Stan;
            this.Nazwa = item.Nazwa;
        }
        /// <summary>
        /// Reads the table through a DataTableReader into base records, then wraps each of them in
        /// order.
        /// </summary>
        public static List<WalutaPartiaItem> Parse(DataTable dt)
        {
            List<SytaVo.SQL.WalutaPartia> wp = SytaVo.SQL.WalutaPartia.Parse(dt.CreateDataReader());
            List<WalutaPartiaItem> result = new List<WalutaPartiaItem>();
            foreach (var item in wp)
	        {
                result.Add(new WalutaPartiaItem(item));
	        }
            return result;
        }
    }
}
