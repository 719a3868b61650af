using System.Collections.Generic;
using System;
using System.Data;
using System.Windows.Forms;
using ZenriBex;
using VisualColors = VisualSettings.VisualColors;


namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_18 : Controls.FormList
    {
private void InitializeComponentPart4()
{
VisualColors visualColors1 = new VisualColors();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frm_dekvat_edit_18));
VisualColors visualColors2 = new VisualColors();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
VisualColors visualColors3 = new VisualColors();
// 
// dtg_vatwsp
// 
visualColors1.AppColor = System.Drawing.SystemColors.Control;
visualColors1.GridFirstRow = System.Drawing.Color.Empty;
visualColors1.GridSecondRow = System.Drawing.Color.Beige;
visualColors1.Nie_aktywny_kolor = System.Drawing.Color.Black;
this.dtg_vatwsp.BackgroundColor = visualColors1.AppColor;
this.dtg_vatwsp.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
dataGridViewCellStyle1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dtg_vatwsp.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
this.dtg_vatwsp.ColumnHeadersHeight = 36;
this.dtg_vatwsp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
this.dtg_vatwsp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.dtg_vatwsp_nazwa,
this.dtg_vatwsp_kwota_all,
this.dtg_vatwsp_kwota_pre,
this.dtg_vatwsp_kwota_wsp,
this.dtg_vatwsp_czy_bold});
this.dtg_vatwsp.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors1, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dtg_vatwsp.DefaultCellStyle = dataGridViewCellStyle2;
this.dtg_vatwsp.Location = new System.Drawing.Point(8, 8);
this.dtg_vatwsp.Name = "dtg_vatwsp";
this.dtg_vatwsp.ReadOnly = true;
this.dtg_vatwsp.RowHeadersVisible = false;
this.dtg_vatwsp.RowHeadersWidth = 25;
this.dtg_vatwsp.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
this.dtg_vatwsp.RowTemplate.Height = 35;
this.dtg_vatwsp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.dtg_vatwsp.Size = new System.Drawing.Size(755, 545);
this.dtg_vatwsp.TabIndex = 66;
this.dtg_vatwsp.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dtg_vatwsp_RowPrePaint);
// 
// dtg_vatwsp_nazwa
// 
this.dtg_vatwsp_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
this.dtg_vatwsp_nazwa.DataPropertyName = "nazwa";
this.dtg_vatwsp_nazwa.HeaderText = "";
this.dtg_vatwsp_nazwa.Name = "dtg_vatwsp_nazwa";
this.dtg_vatwsp_nazwa.ReadOnly = true;
// 
// dtg_vatwsp_kwota_all
// 
this.dtg_vatwsp_kwota_all.DataPropertyName = "kwota_all";
dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
this.dtg_vatwsp_kwota_all.DefaultCellStyle = dataGridViewCellStyle3;
this.dtg_vatwsp_kwota_all.HeaderText = "Wartość ogółem";
this.dtg_vatwsp_kwota_all.Name = "dtg_vatwsp_kwota_all";
this.dtg_vatwsp_kwota_all.ReadOnly = true;
this.dtg_vatwsp_kwota_all.Width = 110;
// 
// dtg_vatwsp_kwota_pre
// 
this.dtg_vatwsp_kwota_pre.DataPropertyName = "kwota_pre";
dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
this.dtg_vatwsp_kwota_pre.DefaultCellStyle = dataGridViewCellStyle4;
this.dtg_vatwsp_kwota_pre.HeaderText = "Prewspółczynnik";
this.dtg_vatwsp_kwota_pre.Name = "dtg_vatwsp_kwota_pre";
this.dtg_vatwsp_kwota_pre.ReadOnly = true;
this.dtg_vatwsp_kwota_pre.Width = 110;
// 
// dtg_vatwsp_kwota_wsp
// 
this.dtg_vatwsp_kwota_wsp.DataPropertyName = "kwota_wsp";
dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
this.dtg_vatwsp_kwota_wsp.DefaultCellStyle = dataGridViewCellStyle5;
this.dtg_vatwsp_kwota_wsp.HeaderText = "Współczynnik VAT";
this.dtg_vatwsp_kwota_wsp.Name = "dtg_vatwsp_kwota_wsp";
this.dtg_vatwsp_kwota_wsp.ReadOnly = true;
this.dtg_vatwsp_kwota_wsp.Width = 120;
// 
// dtg_vatwsp_czy_bold
// 
this.dtg_vatwsp_czy_bold.DataPropertyName = "czy_bold";
this.dtg_vatwsp_czy_bold.HeaderText = "czy_bold";
this.dtg_vatwsp_czy_bold.Name = "dtg_vatwsp_czy_bold";
this.dtg_vatwsp_czy_bold.ReadOnly = true;
this.dtg_vatwsp_czy_bold.Visible = false;
// 
// tabp_przyczyna
// 
this.tabp_przyczyna.BackColor = System.Drawing.SystemColors.Control;
this.tabp_przyczyna.Controls.Add(this.txt_przyczyna);
this.tabp_przyczyna.Location = new System.Drawing.Point(4, 22);
this.tabp_przyczyna.Name = "tabp_przyczyna";
this.tabp_przyczyna.Padding = new System.Windows.Forms.Padding(3);
this.tabp_przyczyna.Size = new System.Drawing.Size(771, 561);
this.tabp_przyczyna.TabIndex = 5;
this.tabp_przyczyna.Text = "Przyczyna korekty";
// 
// txt_przyczyna
// 
this.txt_przyczyna.Location = new System.Drawing.Point(6, 6);
this.txt_przyczyna.MaxLength = 1000;
this.txt_przyczyna.Multiline = true;
this.txt_przyczyna.Name = "txt_przyczyna";
this.txt_przyczyna.Size = new System.Drawing.Size(759, 549);
this.txt_przyczyna.TabIndex = 7;
// 
// tabp_VAT_ZZ
// 
this.tabp_VAT_ZZ.BackColor = System.Drawing.SystemColors.Control;
this.tabp_VAT_ZZ.Controls.Add(this.panel9);
this.tabp_VAT_ZZ.Location = new System.Drawing.Point(4, 22);
this.tabp_VAT_ZZ.Name = "tabp_VAT_ZZ";
this.tabp_VAT_ZZ.Padding = new System.Windows.Forms.Padding(3);
this.tabp_VAT_ZZ.Size = new System.Drawing.Size(771, 561);
this.tabp_VAT_ZZ.TabIndex = 6;
this.tabp_VAT_ZZ.Text = "VAT-ZZ";
// 
// panel9
// 
this.panel9.BackColor = System.Drawing.SystemColors.ControlLight;
this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel9.Controls.Add(this.panel137);
this.panel9.Controls.Add(this.panel150);
this.panel9.Controls.Add(this.panel152);
this.panel9.Controls.Add(this.label169);
this.panel9.Location = new System.Drawing.Point(3, 3);
this.panel9.Name = "panel9";
this.panel9.Size = new System.Drawing.Size(765, 336);
this.panel9.TabIndex = 1;
// 
// panel137
// 
this.panel137.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
this.panel137.BackColor = System.Drawing.SystemColors.Window;
this.panel137.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel137.Controls.Add(this.ZZ_P010);
this.panel137.Controls.Add(this.label136);
this.panel137.Location = new System.Drawing.Point(16, 200);
this.panel137.Name = "panel137";
this.panel137.Size = new System.Drawing.Size(737, 135);
this.panel137.TabIndex = 32;
// 
// ZZ_P010
// 
this.ZZ_P010.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.ZZ_P010.Location = new System.Drawing.Point(35, 14);
this.ZZ_P010.Multiline = true;
this.ZZ_P010.Name = "ZZ_P010";
this.ZZ_P010.Size = new System.Drawing.Size(702, 120);
this.ZZ_P010.TabIndex = 7;
// 
// label136
// 
this.label136.AutoSize = true;
this.label136.Font = new System.Drawing.Font("Tahoma", 6.1F);
this.label136.Location = new System.Drawing.Point(3, 0);
this.label136.Name = "label136";
this.label136.Size = new System.Drawing.Size(147, 11);
this.label136.TabIndex = 4;
this.label136.Text = "10. Uzasadnienie złożenia wniosku";
// 
// panel150
// 
this.panel150.BackColor = System.Drawing.SystemColors.Window;
this.panel150.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel150.Controls.Add(this.ZZ_P008_4);
this.panel150.Controls.Add(this.ZZ_P008_3);
this.panel150.Controls.Add(this.ZZ_P008_2);
this.panel150.Controls.Add(this.ZZ_P008_1);
this.panel150.Controls.Add(this.label160);
this.panel150.Location = new System.Drawing.Point(16, 23);
this.panel150.Name = "panel150";
this.panel150.Size = new System.Drawing.Size(737, 143);
this.panel150.TabIndex = 31;
// 
// ZZ_P008_4
// 
this.ZZ_P008_4.AutoSize = true;
this.ZZ_P008_4.BackColor = System.Drawing.SystemColors.Window;
this.ZZ_P008_4.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
this.ZZ_P008_4.Location = new System.Drawing.Point(38, 96);
this.ZZ_P008_4.Name = "ZZ_P008_4";
this.ZZ_P008_4.Size = new System.Drawing.Size(699, 43);
this.ZZ_P008_4.TabIndex = 8;
this.ZZ_P008_4.Text = resources.GetString("ZZ_P008_4.Text");
this.ZZ_P008_4.UseVisualStyleBackColor = false;
this.ZZ_P008_4.CheckedChanged += new System.EventHandler(this.ZZ_P008_CheckedChanged);
// 
// ZZ_P008_3
// 
this.ZZ_P008_3.AutoSize = true;
this.ZZ_P008_3.BackColor = System.Drawing.SystemColors.Window;
this.ZZ_P008_3.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
this.ZZ_P008_3.Location = new System.Drawing.Point(38, 73);
this.ZZ_P008_3.Name = "ZZ_P008_3";
this.ZZ_P008_3.Size = new System.Drawing.Size(662, 17);
this.ZZ_P008_3.TabIndex = 7;
this.ZZ_P008_3.Text = "3) zwrot podatnikowi, który dokonał nabycia (importu) towarów lub usług finansowy" +
    "ch ze środków bezzwrotnej pomocy zagranicznej";
this.ZZ_P008_3.UseVisualStyleBackColor = false;
this.ZZ_P008_3.CheckedChanged += new System.EventHandler(this.ZZ_P008_CheckedChanged);
// 
// ZZ_P008_2
// 
this.ZZ_P008_2.AutoSize = true;
this.ZZ_P008_2.BackColor = System.Drawing.SystemColors.Window;
this.ZZ_P008_2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
this.ZZ_P008_2.Location = new System.Drawing.Point(38, 40);
this.ZZ_P008_2.Name = "ZZ_P008_2";
this.ZZ_P008_2.Size = new System.Drawing.Size(647, 30);
this.ZZ_P008_2.TabIndex = 6;
this.ZZ_P008_2.Text = "2) zwrot podatnikowi, który nie dokonał w okresie rozliczeniowym czynności opodat" +
    "kowanych na terytorium kraju oraz czynności, \r\no których mowa w art. 86 ust. 8 p" +
    "kt 1 ustawy";
this.ZZ_P008_2.UseVisualStyleBackColor = false;
this.ZZ_P008_2.CheckedChanged += new System.EventHandler(this.ZZ_P008_CheckedChanged);
// 
// ZZ_P008_1
// 
this.ZZ_P008_1.AutoSize = true;
this.ZZ_P008_1.BackColor = System.Drawing.SystemColors.Window;
this.ZZ_P008_1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
this.ZZ_P008_1.Location = new System.Drawing.Point(38, 17);
this.ZZ_P008_1.Name = "ZZ_P008_1";
this.ZZ_P008_1.Size = new System.Drawing.Size(638, 17);
this.ZZ_P008_1.TabIndex = 5;
this.ZZ_P008_1.Text = "1) zwrot podatnikowi, który dokonał dostawy lub świadczył usługi poza terytorium " +
    "kraju i nie dokonał sprzedaży opodatkowanej";
this.ZZ_P008_1.UseVisualStyleBackColor = false;
this.ZZ_P008_1.CheckedChanged += new System.EventHandler(this.ZZ_P008_CheckedChanged);
// 
// label160
// 
this.label160.AutoSize = true;
this.label160.Font = new System.Drawing.Font("Tahoma", 6.1F);
this.label160.Location = new System.Drawing.Point(3, 0);
this.label160.Name = "label160";
this.label160.Size = new System.Drawing.Size(76, 11);
this.label160.TabIndex = 4;
this.label160.Text = "8. Powód zwrotu";
// 
// panel152
// 
this.panel152.BackColor = System.Drawing.SystemColors.Window;
this.panel152.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel152.Controls.Add(this.ZZ_P009);
this.panel152.Controls.Add(this.label164);
this.panel152.Location = new System.Drawing.Point(16, 165);
this.panel152.Name = "panel152";
this.panel152.Size = new System.Drawing.Size(737, 36);
this.panel152.TabIndex = 29;
// 
// ZZ_P009
// 
this.ZZ_P009.Location = new System.Drawing.Point(279, 10);
this.ZZ_P009.Name = "ZZ_P009";
this.ZZ_P009.Size = new System.Drawing.Size(150, 21);
this.ZZ_P009.TabIndex = 6;
this.ZZ_P009.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// 
// label164
// 
this.label164.AutoSize = true;
this.label164.Font = new System.Drawing.Font("Tahoma", 6.1F);
this.label164.Location = new System.Drawing.Point(3, 0);
this.label164.Name = "label164";
this.label164.Size = new System.Drawing.Size(133, 11);
this.label164.TabIndex = 4;
this.label164.Text = "9. Wnioskowana kwota zwrotu";
// 
// label169
// 
this.label169.AutoSize = true;
this.label169.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.label169.Location = new System.Drawing.Point(3, 4);
this.label169.Name = "label169";
this.label169.Size = new System.Drawing.Size(124, 14);
this.label169.TabIndex = 3;
this.label169.Text = "B. TREŚĆ WNIOSKU";
// 
// tabp_VAT_ZT
// 
this.tabp_VAT_ZT.BackColor = System.Drawing.SystemColors.Control;
this.tabp_VAT_ZT.Controls.Add(this.panel138);
this.tabp_VAT_ZT.Location = new System.Drawing.Point(4, 22);
this.tabp_VAT_ZT.Name = "tabp_VAT_ZT";
this.tabp_VAT_ZT.Padding = new System.Windows.Forms.Padding(3);
this.tabp_VAT_ZT.Size = new System.Drawing.Size(771, 561);
this.tabp_VAT_ZT.TabIndex = 7;
this.tabp_VAT_ZT.Text = "VAT-ZT";
// 
// panel138
// 
this.panel138.BackColor = System.Drawing.SystemColors.ControlLight;
this.panel138.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel138.Controls.Add(this.panel139);
this.panel138.Controls.Add(this.panel141);
this.panel138.Controls.Add(this.label147);
this.panel138.Location = new System.Drawing.Point(3, 3);
this.panel138.Name = "panel138";
this.panel138.Size = new System.Drawing.Size(765, 192);
this.panel138.TabIndex = 1;
// 
// panel139
// 
this.panel139.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
this.panel139.BackColor = System.Drawing.SystemColors.Window;
this.panel139.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel139.Controls.Add(this.ZT_P011);
this.panel139.Controls.Add(this.label139);
this.panel139.Location = new System.Drawing.Point(16, 56);
this.panel139.Name = "panel139";
this.panel139.Size = new System.Drawing.Size(737, 135);
this.panel139.TabIndex = 32;
// 
// ZT_P011
// 
this.ZT_P011.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
this.ZT_P011.Location = new System.Drawing.Point(35, 14);
this.ZT_P011.Multiline = true;
this.ZT_P011.Name = "ZT_P011";
this.ZT_P011.Size = new System.Drawing.Size(702, 120);
this.ZT_P011.TabIndex = 7;
// 
// label139
// 
this.label139.AutoSize = true;
this.label139.Font = new System.Drawing.Font("Tahoma", 6.1F);
this.label139.Location = new System.Drawing.Point(3, 0);
this.label139.Name = "label139";
this.label139.Size = new System.Drawing.Size(112, 11);
this.label139.TabIndex = 4;
this.label139.Text = "11. Uzasadnienie wniosku";
// 
// panel141
// 
this.panel141.BackColor = System.Drawing.SystemColors.Window;
this.panel141.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel141.Controls.Add(this.ZT_P010);
this.panel141.Controls.Add(this.label146);
this.panel141.Location = new System.Drawing.Point(16, 21);
this.panel141.Name = "panel141";
this.panel141.Size = new System.Drawing.Size(737, 36);
this.panel141.TabIndex = 29;
// 
// ZT_P010
// 
this.ZT_P010.Location = new System.Drawing.Point(279, 10);
this.ZT_P010.Name = "ZT_P010";
this.ZT_P010.Size = new System.Drawing.Size(150, 21);
this.ZT_P010.TabIndex = 6;
this.ZT_P010.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
// 
// label146
// 
this.label146.AutoSize = true;
this.label146.Font = new System.Drawing.Font("Tahoma", 6.1F);
this.label146.Location = new System.Drawing.Point(3, 0);
this.label146.Name = "label146";
this.label146.Size = new System.Drawing.Size(337, 11);
this.label146.TabIndex = 4;
this.label146.Text = "10. Kwota zwrotu w terminie 25 dni, o której przyspieszenie wnioskuje podatnik";
// 
// label147
// 
this.label147.AutoSize = true;
this.label147.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.label147.Location = new System.Drawing.Point(3, 4);
this.label147.Name = "label147";
this.label147.Size = new System.Drawing.Size(124, 14);
this.label147.TabIndex = 3;
this.label147.Text = "B. TREŚĆ WNIOSKU";
// 
// tabp_VAT_ZD
// 
this.tabp_VAT_ZD.BackColor = System.Drawing.SystemColors.Control;
this.tabp_VAT_ZD.Controls.Add(this.panel140);
this.tabp_VAT_ZD.Location = new System.Drawing.Point(4, 22);
this.tabp_VAT_ZD.Name = "tabp_VAT_ZD";
this.tabp_VAT_ZD.Padding = new System.Windows.Forms.Padding(3);
this.tabp_VAT_ZD.Size = new System.Drawing.Size(771, 561);
this.tabp_VAT_ZD.TabIndex = 8;
this.tabp_VAT_ZD.Text = "VAT-ZD";
// 
// panel140
// 
this.panel140.BackColor = System.Drawing.SystemColors.ControlLight;
this.panel140.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
this.panel140.Controls.Add(this.dtg_vatzd);
this.panel140.Controls.Add(this.label149);
this.panel140.Location = new System.Drawing.Point(3, 3);
this.panel140.Name = "panel140";
this.panel140.Size = new System.Drawing.Size(765, 555);
this.panel140.TabIndex = 1;
// 
// dtg_vatzd
// 
this.dtg_vatzd.AllowUserToAddRows = false;
this.dtg_vatzd.AllowUserToDeleteRows = false;
this.dtg_vatzd.AllowUserToResizeColumns = false;
this.dtg_vatzd.AllowUserToResizeRows = false;
this.dtg_vatzd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
visualColors2.AppColor = System.Drawing.SystemColors.Control;
visualColors2.GridFirstRow = System.Drawing.Color.Empty;
visualColors2.GridSecondRow = System.Drawing.Color.Beige;
visualColors2.Nie_aktywny_kolor = System.Drawing.Color.Black;
this.dtg_vatzd.BackgroundColor = visualColors2.AppColor;
this.dtg_vatzd.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
dataGridViewCellStyle6.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dtg_vatzd.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
this.dtg_vatzd.ColumnHeadersHeight = 36;
this.dtg_vatzd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
this.dtg_vatzd.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
this.dtg_vatzd_lp,
this.dtg_vatzd_nazwa,
this.dtg_vatzd_nip,
this.dtg_vatzd_dokument,
this.dtg_vatzd_data_wys,
this.dtg_vatzd_data_pla,
this.dtg_vatzd_kwota_podstawy,
this.dtg_vatzd_kwota_podatku});
this.dtg_vatzd.DataBindings.Add(new System.Windows.Forms.Binding("BackgroundColor", visualColors2, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
dataGridViewCellStyle7.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
this.dtg_vatzd.DefaultCellStyle = dataGridViewCellStyle7;
this.dtg_vatzd.Location = new System.Drawing.Point(4, 35);
this.dtg_vatzd.Name = "dtg_vatzd";
this.dtg_vatzd.ReadOnly = true;
this.dtg_vatzd.RowHeadersVisible = false;
this.dtg_vatzd.RowHeadersWidth = 25;
this.dtg_vatzd.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
this.dtg_vatzd.RowTemplate.Height = 35;
this.dtg_vatzd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
this.dtg_vatzd.Size = new System.Drawing.Size(755, 514);
this.dtg_vatzd.TabIndex = 67;
this.dtg_vatzd.MouseClick += new System.Windows.Forms.MouseEventHandler(this.dtg_vatzd_MouseClick);
// 
// dtg_vatzd_lp
// 
this.dtg_vatzd_lp.DataPropertyName = "LP";
this.dtg_vatzd_lp.HeaderText = "Lp.";
this.dtg_vatzd_lp.Name = "dtg_vatzd_lp";
this.dtg_vatzd_lp.ReadOnly = true;
this.dtg_vatzd_lp.Width = 30;
// 
// dtg_vatzd_nazwa
// 
this.dtg_vatzd_nazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
this.dtg_vatzd_nazwa.DataPropertyName = "nazwa";
this.dtg_vatzd_nazwa.HeaderText = "Nazwa podatnika (dłużnika)";
this.dtg_vatzd_nazwa.Name = "dtg_vatzd_nazwa";
this.dtg_vatzd_nazwa.ReadOnly = true;
// 
// dtg_vatzd_nip
// 
this.dtg_vatzd_nip.HeaderText = "NIP";
this.dtg_vatzd_nip.Name = "dtg_vatzd_nip";
this.dtg_vatzd_nip.ReadOnly = true;
this.dtg_vatzd_nip.Width = 70;
// 
// dtg_vatzd_dokument
// 
this.dtg_vatzd_dokument.HeaderText = "Nr faktury";
this.dtg_vatzd_dokument.Name = "dtg_vatzd_dokument";
this.dtg_vatzd_dokument.ReadOnly = true;
this.dtg_vatzd_dokument.Width = 80;
// 
// dtg_vatzd_data_wys
// 
this.dtg_vatzd_data_wys.HeaderText = "Data wystawienia faktury";
this.dtg_vatzd_data_wys.Name = "dtg_vatzd_data_wys";
this.dtg_vatzd_data_wys.ReadOnly = true;
this.dtg_vatzd_data_wys.Width = 80;
// 
// dtg_vatzd_data_pla
// 
this.dtg_vatzd_data_pla.HeaderText = "Data upływu terminu płatności";
this.dtg_vatzd_data_pla.Name = "dtg_vatzd_data_pla";
this.dtg_vatzd_data_pla.ReadOnly = true;
this.dtg_vatzd_data_pla.Width = 80;
// 
// dtg_vatzd_kwota_podstawy
// 
this.dtg_vatzd_kwota_podstawy.DataPropertyName = "kwota_all";
dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
this.dtg_vatzd_kwota_podstawy.DefaultCellStyle = dataGridViewCellStyle8;
this.dtg_vatzd_kwota_podstawy.HeaderText = "Kwota korekty podstawy opodatkowania";
this.dtg_vatzd_kwota_podstawy.Name = "dtg_vatzd_kwota_podstawy";
this.dtg_vatzd_kwota_podstawy.ReadOnly = true;
this.dtg_vatzd_kwota_podstawy.Width = 110;
// 
// dtg_vatzd_kwota_podatku
// 
this.dtg_vatzd_kwota_podatku.DataPropertyName = "kwota_pre";
dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
this.dtg_vatzd_kwota_podatku.DefaultCellStyle = dataGridViewCellStyle9;
this.dtg_vatzd_kwota_podatku.HeaderText = "Kwota korekty podatku należnego";
this.dtg_vatzd_kwota_podatku.Name = "dtg_vatzd_kwota_podatku";
this.dtg_vatzd_kwota_podatku.ReadOnly = true;
this.dtg_vatzd_kwota_podatku.Width = 110;
// 
// label149
// 
this.label149.AutoSize = true;
this.label149.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.label149.Location = new System.Drawing.Point(3, 4);
this.label149.Name = "label149";
this.label149.Size = new System.Drawing.Size(523, 28);
this.label149.TabIndex = 3;
this.label149.Text = "B. DANE IDENTYFIKACYJNE DŁUŻNIKA ORAZ INFORMACJE DOTYCZĄCE KWOT KOREKT \r\nPODSTAWY " +
    "OPODATKOWANIA ORAZ PODATKU NALEŻNEGO";
// 
// glassPanel1
// 
this.glassPanel1.Controls.Add(this.btn_anuluj);
this.glassPanel1.Controls.Add(this.btn_ok);
this.glassPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
this.glassPanel1.Location = new System.Drawing.Point(0, 595);
this.glassPanel1.Name = "glassPanel1";
this.glassPanel1.Size = new System.Drawing.Size(788, 38);
this.glassPanel1.TabIndex = 5;
// 
// btn_anuluj
// 
this.btn_anuluj.BackImageColor = System.Drawing.Color.Khaki;
this.btn_anuluj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
this.btn_anuluj.Image = ((System.Drawing.Image)(resources.GetObject("btn_anuluj.Image")));
this.btn_anuluj.Location = new System.Drawing.Point(4, 4);
this.btn_anuluj.Name = "btn_anuluj";
this.btn_anuluj.Size = new System.Drawing.Size(120, 30);
this.btn_anuluj.TabIndex = 1;
this.btn_anuluj.Text = "Anuluj";
this.btn_anuluj.TextDescription = null;
this.btn_anuluj.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.Anuluj;
this.btn_anuluj.Click += new System.EventHandler(this.btn_anuluj_Click);
// 
// btn_ok
// 
this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
this.btn_ok.BackImageColor = System.Drawing.Color.LightGreen;
this.btn_ok.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
this.btn_ok.Image = ((System.Drawing.Image)(resources.GetObject("btn_ok.Image")));
this.btn_ok.Location = new System.Drawing.Point(664, 4);
this.btn_ok.Name = "btn_ok";
this.btn_ok.Size = new System.Drawing.Size(120, 30);
this.btn_ok.TabIndex = 0;
this.btn_ok.Text = "OK";
this.btn_ok.TextDescription = null;
this.btn_ok.Typ = ZenriBex.RalberiaPanelButton.PanelButtonType.OK;
this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
// 
// frm_dekvat_edit_18
// 
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
visualColors3.AppColor = System.Drawing.SystemColors.Control;
visualColors3.GridFirstRow = System.Drawing.Color.Empty;
visualColors3.GridSecondRow = System.Drawing.Color.Beige;
visualColors3.Nie_aktywny_kolor = System.Drawing.Color.Black;
this.BackColor = visualColors3.AppColor;
this.ClientSize = new System.Drawing.Size(788, 633);
this.Controls.Add(this.glassPanel1);
this.Controls.Add(this.TC1);
this.DataBindings.Add(new System.Windows.Forms.Binding("BackColor", visualColors3, "AppColor", true, System.Windows.Forms.DataSourceUpdateMode.Never));
this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
this.KeyPreview = true;
this.MaximizeBox = false;
this.MinimizeBox = false;
this.Name = "frm_dekvat_edit_18";
this.Rodzaj = SytaVo.Controls.BaseForm.FormListRodzaj.Edycja;
this.ShowIcon = false;
this.ShowInTaskbar = false;
this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
this.Text = "VAT7";
this.TC1.ResumeLayout(false);
this.TP1.ResumeLayout(false);
this.TP1.PerformLayout();
this.panel23.ResumeLayout(false);
this.panel23.PerformLayout();
this.panel22.ResumeLayout(false);
this.panel22.PerformLayout();
this.panel21.ResumeLayout(false);
this.panel21.PerformLayout();
this.panel8.ResumeLayout(false);
this.panel8.PerformLayout();
this.panel7.ResumeLayout(false);
this.panel7.PerformLayout();
this.panel4.ResumeLayout(false);
this.panel4.PerformLayout();
this.panel6.ResumeLayout(false);
this.panel6.PerformLayout();
this.panel5.ResumeLayout(false);
this.panel5.PerformLayout();
this.panel1.ResumeLayout(false);
this.panel1.PerformLayout();
this.panel3.ResumeLayout(false);
this.panel3.PerformLayout();
this.panel2.ResumeLayout(false);
this.panel2.PerformLayout();
this.TP2.ResumeLayout(false);
this.TP2.PerformLayout();
this.panel83.ResumeLayout(false);
this.panel83.PerformLayout();
this.panel20.ResumeLayout(false);
this.panel20.PerformLayout();
this.panel84.ResumeLayout(false);
this.panel36.ResumeLayout(false);
this.panel17.ResumeLayout(false);
this.panel17.PerformLayout();
this.panel16.ResumeLayout(false);
this.panel16.PerformLayout();
this.panel15.ResumeLayout(false);
this.panel14.ResumeLayout(false);
this.panel14.PerformLayout();
this.panel13.ResumeLayout(false);
this.panel11.ResumeLayout(false);
this.panel67.ResumeLayout(false);
this.panel67.PerformLayout();
this.panel66.ResumeLayout(false);
this.panel66.PerformLayout();
this.panel65.ResumeLayout(false);
this.panel65.PerformLayout();
this.panel64.ResumeLayout(false);
this.panel64.PerformLayout();
this.panel63.ResumeLayout(false);
this.panel63.PerformLayout();
this.panel62.ResumeLayout(false);
this.panel62.PerformLayout();
this.panel61.ResumeLayout(false);
this.panel61.PerformLayout();
this.panel60.ResumeLayout(false);
this.panel60.PerformLayout();
this.panel59.ResumeLayout(false);
this.panel59.PerformLayout();
this.panel58.ResumeLayout(false);
this.panel58.PerformLayout();
this.panel57.ResumeLayout(false);
this.panel57.PerformLayout();
this.panel56.ResumeLayout(false);
this.panel56.PerformLayout();
this.panel55.ResumeLayout(false);
this.panel55.PerformLayout();
this.panel54.ResumeLayout(false);
this.panel54.PerformLayout();
this.panel53.ResumeLayout(false);
this.panel53.PerformLayout();
this.panel52.ResumeLayout(false);
this.panel52.PerformLayout();
this.panel51.ResumeLayout(false);
this.panel51.PerformLayout();
this.panel50.ResumeLayout(false);
this.panel50.PerformLayout();
this.panel49.ResumeLayout(false);
this.panel49.PerformLayout();
this.panel48.ResumeLayout(false);
this.panel48.PerformLayout();
this.panel47.ResumeLayout(false);
this.panel47.PerformLayout();
this.panel46.ResumeLayout(false);
this.panel46.PerformLayout();
this.panel45.ResumeLayout(false);
this.panel45.PerformLayout();
this.panel44.ResumeLayout(false);
this.panel44.PerformLayout();
this.panel43.ResumeLayout(false);
this.panel43.PerformLayout();
this.panel40.ResumeLayout(false);
this.panel42.ResumeLayout(false);
this.panel42.PerformLayout();
this.panel41.ResumeLayout(false);
this.panel41.PerformLayout();
this.panel39.ResumeLayout(false);
this.panel38.ResumeLayout(false);
this.panel37.ResumeLayout(false);
this.panel35.ResumeLayout(false);
this.panel34.ResumeLayout(false);
this.panel33.ResumeLayout(false);
this.panel32.ResumeLayout(false);
this.panel31.ResumeLayout(false);
this.panel30.ResumeLayout(false);
this.panel29.ResumeLayout(false);
this.panel28.ResumeLayout(false);
this.panel27.ResumeLayout(false);
this.panel26.ResumeLayout(false);
this.panel25.ResumeLayout(false);
this.panel25.PerformLayout();
this.panel24.ResumeLayout(false);
this.TP3.ResumeLayout(false);
this.panel79.ResumeLayout(false);
this.panel79.PerformLayout();
this.panel82.ResumeLayout(false);
this.panel82.PerformLayout();
this.panel81.ResumeLayout(false);
this.panel81.PerformLayout();
this.panel80.ResumeLayout(false);
this.panel80.PerformLayout();
this.panel78.ResumeLayout(false);
this.panel78.PerformLayout();
this.panel94.ResumeLayout(false);
this.panel94.PerformLayout();
this.panel129.ResumeLayout(false);
this.panel129.PerformLayout();
this.panel18.ResumeLayout(false);
this.panel18.PerformLayout();
this.panel136.ResumeLayout(false);
this.panel136.PerformLayout();
this.panel19.ResumeLayout(false);
this.panel19.PerformLayout();
this.panel96.ResumeLayout(false);
this.panel96.PerformLayout();
this.panel95.ResumeLayout(false);
this.panel95.PerformLayout();
this.panel98.ResumeLayout(false);
this.panel98.PerformLayout();
this.panel99.ResumeLayout(false);
this.panel99.PerformLayout();
this.panel101.ResumeLayout(false);
this.panel101.PerformLayout();
this.panel102.ResumeLayout(false);
this.panel102.PerformLayout();
this.panel85.ResumeLayout(false);
this.panel85.PerformLayout();
this.panel91.ResumeLayout(false);
this.panel91.PerformLayout();
this.panel92.ResumeLayout(false);
this.panel92.PerformLayout();
this.panel93.ResumeLayout(false);
this.panel93.PerformLayout();
this.panel86.ResumeLayout(false);
this.panel86.PerformLayout();
this.panel87.ResumeLayout(false);
this.panel87.PerformLayout();
this.panel88.ResumeLayout(false);
this.panel88.PerformLayout();
this.panel89.ResumeLayout(false);
this.panel89.PerformLayout();
this.panel90.ResumeLayout(false);
this.panel90.PerformLayout();
this.panel76.ResumeLayout(false);
this.panel76.PerformLayout();
this.panel75.ResumeLayout(false);
this.panel77.ResumeLayout(false);
this.panel77.PerformLayout();
this.TP4.ResumeLayout(false);
this.panel127.ResumeLayout(false);
this.panel127.PerformLayout();
this.panel133.ResumeLayout(false);
this.panel133.PerformLayout();
this.panel132.ResumeLayout(false);
this.panel132.PerformLayout();
this.panel131.ResumeLayout(false);
this.panel131.PerformLayout();
this.panel130.ResumeLayout(false);
this.panel130.PerformLayout();
this.panel128.ResumeLayout(false);
this.panel128.PerformLayout();
this.panel125.ResumeLayout(false);
this.panel125.PerformLayout();
this.panel134.ResumeLayout(false);
this.panel134.PerformLayout();
this.panel10.ResumeLayout(false);
this.panel10.PerformLayout();
this.panel126.ResumeLayout(false);
this.panel126.PerformLayout();
this.panel120.ResumeLayout(false);
this.panel120.PerformLayout();
this.panel143.ResumeLayout(false);
this.panel143.PerformLayout();
this.panel142.ResumeLayout(false);
this.panel142.PerformLayout();
this.panel135.ResumeLayout(false);
this.panel135.PerformLayout();
this.panel124.ResumeLayout(false);
this.panel124.PerformLayout();
this.panel123.ResumeLayout(false);
this.panel123.PerformLayout();
this.panel122.ResumeLayout(false);
this.panel122.PerformLayout();
this.panel121.ResumeLayout(false);
this.panel121.PerformLayout();
this.panel97.ResumeLayout(false);
this.panel97.PerformLayout();
this.panel144.ResumeLayout(false);
this.panel144.PerformLayout();
this.panel119.ResumeLayout(false);
this.panel119.PerformLayout();
this.panel118.ResumeLayout(false);
this.panel118.PerformLayout();
this.panel117.ResumeLayout(false);
this.panel117.PerformLayout();
this.panel116.ResumeLayout(false);
this.panel116.PerformLayout();
this.panel115.ResumeLayout(false);
this.panel115.PerformLayout();
this.panel114.ResumeLayout(false);
this.panel114.PerformLayout();
this.panel113.ResumeLayout(false);
this.panel113.PerformLayout();
this.panel112.ResumeLayout(false);
this.panel112.PerformLayout();
this.panel111.ResumeLayout(false);
this.panel111.PerformLayout();
this.panel110.ResumeLayout(false);
this.panel110.PerformLayout();
this.panel109.ResumeLayout(false);
this.panel109.PerformLayout();
this.panel108.ResumeLayout(false);
this.panel108.PerformLayout();
this.panel107.ResumeLayout(false);
this.panel107.PerformLayout();
this.panel106.ResumeLayout(false);
this.panel106.PerformLayout();
this.panel105.ResumeLayout(false);
this.panel105.PerformLayout();
this.panel104.ResumeLayout(false);
this.panel104.PerformLayout();
this.panel103.ResumeLayout(false);
this.panel103.PerformLayout();
this.panel100.ResumeLayout(false);
this.panel100.PerformLayout();
this.tabp_vat_wsp.ResumeLayout(false);
((System.ComponentModel.ISupportInitialize)(this.dtg_vatwsp)).EndInit();
this.tabp_przyczyna.ResumeLayout(false);
this.tabp_przyczyna.PerformLayout();
this.tabp_VAT_ZZ.ResumeLayout(false);
this.panel9.ResumeLayout(false);
this.panel9.PerformLayout();
this.panel137.ResumeLayout(false);
this.panel137.PerformLayout();
this.panel150.ResumeLayout(false);
this.panel150.PerformLayout();
this.panel152.ResumeLayout(false);
this.panel152.PerformLayout();
this.tabp_VAT_ZT.ResumeLayout(false);
this.panel138.ResumeLayout(false);
this.panel138.PerformLayout();
this.panel139.ResumeLayout(false);
this.panel139.PerformLayout();
this.panel141.ResumeLayout(false);
this.panel141.PerformLayout();
this.tabp_VAT_ZD.ResumeLayout(false);
this.panel140.ResumeLayout(false);
this.panel140.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.dtg_vatzd)).EndInit();
this.glassPanel1.ResumeLayout(false);
this.ResumeLayout(false);

}
    }
}
