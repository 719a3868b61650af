/*
 * Lays out declaration sections D2 through H and the VAT coefficient tab, hooking amount fields to
 * keypress and sum handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using SytaVo.Controls;

namespace SytaVo.Ewidencja.DekVAT
{
    public partial class frm_dekvat_edit_18 : SytaVo.Controls.FormList
    {
        private void InitializeComponentPart3()
        {
            this.panel85.Controls.Add(this.panel89);
            this.panel85.Controls.Add(this.panel90);
            this.panel85.Controls.Add(this.label89);
            this.panel85.Location = new System.Drawing.Point(-1, 75);
            this.panel85.Name = "panel85";
            this.panel85.Size = new System.Drawing.Size(765, 93);
            this.panel85.TabIndex = 1;
            // 
            // panel91
            // 
            this.panel91.BackColor = System.Drawing.Color.White;
            this.panel91.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel91.Controls.Add(this.P045);
            this.panel91.Controls.Add(this.label87);
            this.panel91.Location = new System.Drawing.Point(409, 62);
            this.panel91.Name = "panel91";
            this.panel91.Size = new System.Drawing.Size(178, 30);
            this.panel91.TabIndex = 7;
            // 
            // P045
            // 
            this.P045.Location = new System.Drawing.Point(23, 8);
            this.P045.Name = "P045";
            this.P045.Size = new System.Drawing.Size(146, 21);
            this.P045.TabIndex = 1;
            this.P045.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P045.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label87
            // 
            this.label87.AutoSize = true;
            this.label87.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label87.Location = new System.Drawing.Point(3, 2);
            this.label87.Name = "label87";
            this.label87.Size = new System.Drawing.Size(18, 11);
            this.label87.TabIndex = 0;
            this.label87.Text = "45.";
            // 
            // panel92
            // 
            this.panel92.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel92.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel92.Controls.Add(this.label90);
            this.panel92.Location = new System.Drawing.Point(409, 16);
            this.panel92.Name = "panel92";
            this.panel92.Size = new System.Drawing.Size(178, 18);
            this.panel92.TabIndex = 1;
            // 
            // label90
            // 
            this.label90.AutoSize = true;
            this.label90.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label90.Location = new System.Drawing.Point(48, 2);
            this.label90.Name = "label90";
            this.label90.Size = new System.Drawing.Size(81, 11);
            this.label90.TabIndex = 0;
            this.label90.Text = "Wartośc netto w zł";
            // 
            // panel93
            // 
            this.panel93.BackColor = System.Drawing.Color.White;
            this.panel93.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel93.Controls.Add(this.P043);
            this.panel93.Controls.Add(this.label91);
            this.panel93.Location = new System.Drawing.Point(409, 33);
            this.panel93.Name = "panel93";
            this.panel93.Size = new System.Drawing.Size(178, 30);
            this.panel93.TabIndex = 4;
            // 
            // P043
            // 
            this.P043.Location = new System.Drawing.Point(23, 8);
            this.P043.Name = "P043";
            this.P043.Size = new System.Drawing.Size(146, 21);
            this.P043.TabIndex = 1;
            this.P043.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P043.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label91
            // 
            this.label91.AutoSize = true;
            this.label91.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label91.Location = new System.Drawing.Point(3, 2);
            this.label91.Name = "label91";
            this.label91.Size = new System.Drawing.Size(18, 11);
            this.label91.TabIndex = 0;
            this.label91.Text = "43.";
            // 
            // panel86
            // 
            this.panel86.BackColor = System.Drawing.Color.White;
            this.panel86.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel86.Controls.Add(this.P046);
            this.panel86.Controls.Add(this.label83);
            this.panel86.Location = new System.Drawing.Point(586, 62);
            this.panel86.Name = "panel86";
            this.panel86.Size = new System.Drawing.Size(178, 30);
            this.panel86.TabIndex = 8;
            // 
            // P046
            // 
            this.P046.Location = new System.Drawing.Point(27, 8);
            this.P046.Name = "P046";
            this.P046.Size = new System.Drawing.Size(143, 21);
            this.P046.TabIndex = 1;
            this.P046.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P046.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
            this.P046.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label83
            // 
            this.label83.AutoSize = true;
            this.label83.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label83.Location = new System.Drawing.Point(3, 2);
            this.label83.Name = "label83";
            this.label83.Size = new System.Drawing.Size(18, 11);
            this.label83.TabIndex = 0;
            this.label83.Text = "46.";
            // 
            // panel87
            // 
            this.panel87.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel87.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel87.Controls.Add(this.label84);
            this.panel87.Location = new System.Drawing.Point(27, 62);
            this.panel87.Name = "panel87";
            this.panel87.Size = new System.Drawing.Size(383, 30);
            this.panel87.TabIndex = 6;
            // 
            // label84
            // 
            this.label84.AutoSize = true;
            this.label84.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label84.Location = new System.Drawing.Point(3, 9);
            this.label84.Name = "label84";
            this.label84.Size = new System.Drawing.Size(159, 11);
            this.label84.TabIndex = 0;
            this.label84.Text = "Nabycie towarów i usług pozostałych";
            // 
            // panel88
            // 
            this.panel88.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel88.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel88.Controls.Add(this.label85);
            this.panel88.Location = new System.Drawing.Point(586, 16);
            this.panel88.Name = "panel88";
            this.panel88.Size = new System.Drawing.Size(178, 18);
            this.panel88.TabIndex = 2;
            // 
            // label85
            // 
            this.label85.AutoSize = true;
            this.label85.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label85.Location = new System.Drawing.Point(35, 2);
            this.label85.Name = "label85";
            this.label85.Size = new System.Drawing.Size(100, 11);
            this.label85.TabIndex = 0;
            this.label85.Text = "Podatek naliczony w zł";
            // 
            // panel89
            // 
            this.panel89.BackColor = System.Drawing.Color.White;
            this.panel89.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel89.Controls.Add(this.P044);
            this.panel89.Controls.Add(this.label86);
            this.panel89.Location = new System.Drawing.Point(586, 33);
            this.panel89.Name = "panel89";
            this.panel89.Size = new System.Drawing.Size(178, 30);
            this.panel89.TabIndex = 5;
            // 
            // P044
            // 
            this.P044.Location = new System.Drawing.Point(27, 8);
            this.P044.Name = "P044";
            this.P044.Size = new System.Drawing.Size(143, 21);
            this.P044.TabIndex = 1;
            this.P044.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P044.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
            this.P044.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label86
            // 
            this.label86.AutoSize = true;
            this.label86.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label86.Location = new System.Drawing.Point(3, 2);
            this.label86.Name = "label86";
            this.label86.Size = new System.Drawing.Size(18, 11);
            this.label86.TabIndex = 0;
            this.label86.Text = "44.";
            // 
            // panel90
            // 
            this.panel90.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel90.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel90.Controls.Add(this.label88);
            this.panel90.Location = new System.Drawing.Point(27, 33);
            this.panel90.Name = "panel90";
            this.panel90.Size = new System.Drawing.Size(383, 30);
            this.panel90.TabIndex = 3;
            // 
            // label88
            // 
            this.label88.AutoSize = true;
            this.label88.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label88.Location = new System.Drawing.Point(3, 8);
            this.label88.Name = "label88";
            this.label88.Size = new System.Drawing.Size(298, 11);
            this.label88.TabIndex = 0;
            this.label88.Text = "Nabycie towarów i usług zaliczanych u podatnika do środków trwałych";
            // 
            // label89
            // 
            this.label89.AutoSize = true;
            this.label89.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label89.Location = new System.Drawing.Point(3, 1);
            this.label89.Name = "label89";
            this.label89.Size = new System.Drawing.Size(526, 14);
            this.label89.TabIndex = 0;
            this.label89.Text = "D2. NABYCIE TOWARÓW I USŁUG ORAZ PODATEK NALICZONY Z UWZGLĘDNIENIEM KOREKT";
            // 
            // label75
            // 
            this.label75.AutoSize = true;
            this.label75.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label75.Location = new System.Drawing.Point(3, 2);
            this.label75.Name = "label75";
            this.label75.Size = new System.Drawing.Size(254, 14);
            this.label75.TabIndex = 0;
            this.label75.Text = "D. ROZLICZENIE PODATKU NALICZONEGO";
            // 
            // panel76
            // 
            this.panel76.BackColor = System.Drawing.Color.White;
            this.panel76.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel76.Controls.Add(this.P040);
            this.panel76.Controls.Add(this.label73);
            this.panel76.Location = new System.Drawing.Point(410, 34);
            this.panel76.Name = "panel76";
            this.panel76.Size = new System.Drawing.Size(181, 38);
            this.panel76.TabIndex = 0;
            // 
            // P040
            // 
            this.P040.Location = new System.Drawing.Point(27, 16);
            this.P040.Name = "P040";
            this.P040.Size = new System.Drawing.Size(146, 21);
            this.P040.TabIndex = 1;
            this.P040.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P040.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label73
            // 
            this.label73.AutoSize = true;
            this.label73.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label73.Location = new System.Drawing.Point(3, 2);
            this.label73.Name = "label73";
            this.label73.Size = new System.Drawing.Size(18, 11);
            this.label73.TabIndex = 0;
            this.label73.Text = "40.";
            // 
            // panel75
            // 
            this.panel75.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel75.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel75.Controls.Add(this.panel77);
            this.panel75.Controls.Add(this.label72);
            this.panel75.Location = new System.Drawing.Point(3, 34);
            this.panel75.Name = "panel75";
            this.panel75.Size = new System.Drawing.Size(765, 38);
            this.panel75.TabIndex = 0;
            // 
            // panel77
            // 
            this.panel77.BackColor = System.Drawing.Color.White;
            this.panel77.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel77.Controls.Add(this.P041);
            this.panel77.Controls.Add(this.label74);
            this.panel77.Location = new System.Drawing.Point(586, -1);
            this.panel77.Name = "panel77";
            this.panel77.Size = new System.Drawing.Size(178, 38);
            this.panel77.TabIndex = 1;
            // 
            // P041
            // 
            this.P041.Location = new System.Drawing.Point(27, 16);
            this.P041.Name = "P041";
            this.P041.Size = new System.Drawing.Size(143, 21);
            this.P041.TabIndex = 1;
            this.P041.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P041.TextChanged += new System.EventHandler(this.Sum_P052_TextChanged);
            this.P041.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label74
            // 
            this.label74.AutoSize = true;
            this.label74.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label74.Location = new System.Drawing.Point(3, 2);
            this.label74.Name = "label74";
            this.label74.Size = new System.Drawing.Size(18, 11);
            this.label74.TabIndex = 0;
            this.label74.Text = "41.";
            // 
            // label72
            // 
            this.label72.Font = new System.Drawing.Font("Tahoma", 6.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label72.Location = new System.Drawing.Point(-1, 1);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(389, 34);
            this.label72.TabIndex = 0;
            this.label72.Text = "Razem: (P.40=suma kwot z poz. 10, 11, 13, 15, 17, 19, 21, 22, 23, 25, 27,29, 31, " +
    "32 i 34; \r\nP.41= suma kwot z poz.16, 18, 20, 24, 26, 28, 30, 33, 35, 36 i 37 pom" +
    "niejszony o kwote z pozycji 38 i 39)";
            // 
            // TP4
            // 
            this.TP4.BackColor = System.Drawing.SystemColors.Control;
            this.TP4.Controls.Add(this.panel127);
            this.TP4.Controls.Add(this.panel125);
            this.TP4.Controls.Add(this.panel120);
            this.TP4.Controls.Add(this.panel97);
            this.TP4.Location = new System.Drawing.Point(4, 22);
            this.TP4.Name = "TP4";
            this.TP4.Size = new System.Drawing.Size(771, 561);
            this.TP4.TabIndex = 3;
            this.TP4.Text = "VAT-7(18)E-I";
            // 
            // panel127
            // 
            this.panel127.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel127.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel127.Controls.Add(this.panel133);
            this.panel127.Controls.Add(this.panel132);
            this.panel127.Controls.Add(this.panel131);
            this.panel127.Controls.Add(this.panel130);
            this.panel127.Controls.Add(this.panel128);
            this.panel127.Controls.Add(this.label140);
            this.panel127.Location = new System.Drawing.Point(3, 495);
            this.panel127.Name = "panel127";
            this.panel127.Size = new System.Drawing.Size(765, 63);
            this.panel127.TabIndex = 3;
            // 
            // panel133
            // 
            this.panel133.BackColor = System.Drawing.Color.White;
            this.panel133.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel133.Controls.Add(this.P074);
            this.panel133.Controls.Add(this.label143);
            this.panel133.Location = new System.Drawing.Point(538, 17);
            this.panel133.Name = "panel133";
            this.panel133.Size = new System.Drawing.Size(226, 45);
            this.panel133.TabIndex = 3;
            // 
            // P074
            // 
            this.P074.Location = new System.Drawing.Point(10, 23);
            this.P074.Name = "P074";
            this.P074.Size = new System.Drawing.Size(206, 21);
            this.P074.TabIndex = 1;
            // 
            // label143
            // 
            this.label143.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label143.Location = new System.Drawing.Point(3, 0);
            this.label143.Name = "label143";
            this.label143.Size = new System.Drawing.Size(207, 15);
            this.label143.TabIndex = 0;
            this.label143.Text = "74. Adres e-mail";
            // 
            // panel132
            // 
            this.panel132.BackColor = System.Drawing.Color.White;
            this.panel132.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel132.Controls.Add(this.P076);
            this.panel132.Controls.Add(this.label142);
            this.panel132.Location = new System.Drawing.Point(300, 39);
            this.panel132.Name = "panel132";
            this.panel132.Size = new System.Drawing.Size(239, 23);
            this.panel132.TabIndex = 5;
            // 
            // P076
            // 
            this.P076.CustomFormat = "dd.MM.yyyy";
            this.P076.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.P076.Location = new System.Drawing.Point(136, 1);
            this.P076.Name = "P076";
            this.P076.Size = new System.Drawing.Size(96, 21);
            this.P076.TabIndex = 1;
            // 
            // label142
            // 
            this.label142.AutoSize = true;
            this.label142.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label142.Location = new System.Drawing.Point(3, 4);
            this.label142.Name = "label142";
            this.label142.Size = new System.Drawing.Size(94, 11);
            this.label142.TabIndex = 0;
            this.label142.Text = "76. Data wypełnienia";
            // 
            // panel131
            // 
            this.panel131.BackColor = System.Drawing.Color.White;
            this.panel131.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel131.Controls.Add(this.P075);
            this.panel131.Controls.Add(this.label141);
            this.panel131.Location = new System.Drawing.Point(22, 39);
            this.panel131.Name = "panel131";
            this.panel131.Size = new System.Drawing.Size(279, 23);
            this.panel131.TabIndex = 4;
            // 
            // P075
            // 
            this.P075.Location = new System.Drawing.Point(100, 1);
            this.P075.Name = "P075";
            this.P075.Size = new System.Drawing.Size(172, 21);
            this.P075.TabIndex = 1;
            // 
            // label141
            // 
            this.label141.AutoSize = true;
            this.label141.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label141.Location = new System.Drawing.Point(3, 4);
            this.label141.Name = "label141";
            this.label141.Size = new System.Drawing.Size(91, 11);
            this.label141.TabIndex = 0;
            this.label141.Text = "75. Tel. Kontaktowy";
            // 
            // panel130
            // 
            this.panel130.BackColor = System.Drawing.Color.White;
            this.panel130.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel130.Controls.Add(this.P073);
            this.panel130.Controls.Add(this.label135);
            this.panel130.Location = new System.Drawing.Point(242, 17);
            this.panel130.Name = "panel130";
            this.panel130.Size = new System.Drawing.Size(297, 23);
            this.panel130.TabIndex = 2;
            // 
            // P073
            // 
            this.P073.Location = new System.Drawing.Point(62, 1);
            this.P073.Name = "P073";
            this.P073.Size = new System.Drawing.Size(228, 21);
            this.P073.TabIndex = 1;
            // 
            // label135
            // 
            this.label135.AutoSize = true;
            this.label135.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label135.Location = new System.Drawing.Point(3, 4);
            this.label135.Name = "label135";
            this.label135.Size = new System.Drawing.Size(61, 11);
            this.label135.TabIndex = 0;
            this.label135.Text = "73. Nazwisko";
            // 
            // panel128
            // 
            this.panel128.BackColor = System.Drawing.Color.White;
            this.panel128.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel128.Controls.Add(this.P072);
            this.panel128.Controls.Add(this.label134);
            this.panel128.Location = new System.Drawing.Point(22, 17);
            this.panel128.Name = "panel128";
            this.panel128.Size = new System.Drawing.Size(221, 23);
            this.panel128.TabIndex = 1;
            // 
            // P072
            // 
            this.P072.Location = new System.Drawing.Point(46, 1);
            this.P072.Name = "P072";
            this.P072.Size = new System.Drawing.Size(168, 21);
            this.P072.TabIndex = 1;
            // 
            // label134
            // 
            this.label134.AutoSize = true;
            this.label134.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label134.Location = new System.Drawing.Point(3, 4);
            this.label134.Name = "label134";
            this.label134.Size = new System.Drawing.Size(40, 11);
            this.label134.TabIndex = 0;
            this.label134.Text = "72. Imię";
            // 
            // label140
            // 
            this.label140.AutoSize = true;
            this.label140.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label140.Location = new System.Drawing.Point(3, 0);
            this.label140.Name = "label140";
            this.label140.Size = new System.Drawing.Size(486, 14);
            this.label140.TabIndex = 0;
            this.label140.Text = "H. DANE KONTAKTOWE PODATNIKA LUB OSOBY REPREZENTUJĄCEJ PODATNIKA";
            // 
            // panel125
            // 
            this.panel125.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel125.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel125.Controls.Add(this.panel134);
            this.panel125.Controls.Add(this.panel10);
            this.panel125.Controls.Add(this.panel126);
            this.panel125.Controls.Add(this.label137);
            this.panel125.Controls.Add(this.label138);
            this.panel125.Location = new System.Drawing.Point(3, 399);
            this.panel125.Name = "panel125";
            this.panel125.Size = new System.Drawing.Size(765, 93);
            this.panel125.TabIndex = 2;
            // 
            // panel134
            // 
            this.panel134.BackColor = System.Drawing.Color.White;
            this.panel134.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel134.Controls.Add(this.P071_2);
            this.panel134.Controls.Add(this.P071_1);
            this.panel134.Controls.Add(this.label15);
            this.panel134.Location = new System.Drawing.Point(22, 54);
            this.panel134.Name = "panel134";
            this.panel134.Size = new System.Drawing.Size(742, 38);
            this.panel134.TabIndex = 4;
            // 
            // P071_2
            // 
            this.P071_2.AutoSize = true;
            this.P071_2.BackColor = System.Drawing.Color.Transparent;
            this.P071_2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P071_2.Location = new System.Drawing.Point(426, 19);
            this.P071_2.Name = "P071_2";
            this.P071_2.Size = new System.Drawing.Size(49, 16);
            this.P071_2.TabIndex = 2;
            this.P071_2.Text = "2. Nie";
            this.P071_2.UseVisualStyleBackColor = false;
            this.P071_2.CheckedChanged += new System.EventHandler(this.P071_CheckedChanged);
            // 
            // P071_1
            // 
            this.P071_1.AutoSize = true;
            this.P071_1.BackColor = System.Drawing.Color.Transparent;
            this.P071_1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P071_1.Location = new System.Drawing.Point(266, 19);
            this.P071_1.Name = "P071_1";
            this.P071_1.Size = new System.Drawing.Size(52, 16);
            this.P071_1.TabIndex = 1;
            this.P071_1.Text = "1. Tak";
            this.P071_1.UseVisualStyleBackColor = false;
            this.P071_1.CheckedChanged += new System.EventHandler(this.P071_CheckedChanged);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label15.Location = new System.Drawing.Point(3, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(436, 11);
            this.label15.TabIndex = 0;
            this.label15.Text = "71. Zawiadomienie o skorygowaniu podstawy opodatkowania oraz kwoty podatku należn" +
    "ego (VAT-ZD)\r\n";
            // 
            // panel10
            // 
            this.panel10.BackColor = System.Drawing.Color.White;
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.P069_2);
            this.panel10.Controls.Add(this.P069_1);
            this.panel10.Controls.Add(this.label14);
            this.panel10.Location = new System.Drawing.Point(22, 17);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(372, 38);
            this.panel10.TabIndex = 2;
            // 
            // P069_2
            // 
            this.P069_2.AutoSize = true;
            this.P069_2.BackColor = System.Drawing.Color.Transparent;
            this.P069_2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P069_2.Location = new System.Drawing.Point(193, 20);
            this.P069_2.Name = "P069_2";
            this.P069_2.Size = new System.Drawing.Size(49, 16);
            this.P069_2.TabIndex = 2;
            this.P069_2.Text = "2. Nie";
            this.P069_2.UseVisualStyleBackColor = false;
            this.P069_2.CheckedChanged += new System.EventHandler(this.P069_CheckedChanged);
            // 
            // P069_1
            // 
            this.P069_1.AutoSize = true;
            this.P069_1.BackColor = System.Drawing.Color.Transparent;
            this.P069_1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P069_1.Location = new System.Drawing.Point(128, 19);
            this.P069_1.Name = "P069_1";
            this.P069_1.Size = new System.Drawing.Size(52, 16);
            this.P069_1.TabIndex = 1;
            this.P069_1.Text = "1. Tak";
            this.P069_1.UseVisualStyleBackColor = false;
            this.P069_1.CheckedChanged += new System.EventHandler(this.P069_CheckedChanged);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label14.Location = new System.Drawing.Point(3, 4);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(167, 11);
            this.label14.TabIndex = 0;
            this.label14.Text = "69. Wniosek o zwrot podatku (VAT-ZZ)";
            // 
            // panel126
            // 
            this.panel126.BackColor = System.Drawing.Color.White;
            this.panel126.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel126.Controls.Add(this.P070_2);
            this.panel126.Controls.Add(this.P070_1);
            this.panel126.Controls.Add(this.label133);
            this.panel126.Location = new System.Drawing.Point(393, 17);
            this.panel126.Name = "panel126";
            this.panel126.Size = new System.Drawing.Size(371, 38);
            this.panel126.TabIndex = 3;
            // 
            // P070_2
            // 
            this.P070_2.AutoSize = true;
            this.P070_2.BackColor = System.Drawing.Color.Transparent;
            this.P070_2.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P070_2.Location = new System.Drawing.Point(194, 19);
            this.P070_2.Name = "P070_2";
            this.P070_2.Size = new System.Drawing.Size(49, 16);
            this.P070_2.TabIndex = 2;
            this.P070_2.Text = "2. Nie";
            this.P070_2.UseVisualStyleBackColor = false;
            this.P070_2.CheckedChanged += new System.EventHandler(this.P070_CheckedChanged);
            // 
            // P070_1
            // 
            this.P070_1.AutoSize = true;
            this.P070_1.BackColor = System.Drawing.Color.Transparent;
            this.P070_1.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P070_1.Location = new System.Drawing.Point(126, 19);
            this.P070_1.Name = "P070_1";
            this.P070_1.Size = new System.Drawing.Size(52, 16);
            this.P070_1.TabIndex = 1;
            this.P070_1.Text = "1. Tak";
            this.P070_1.UseVisualStyleBackColor = false;
            this.P070_1.CheckedChanged += new System.EventHandler(this.P070_CheckedChanged);
            // 
            // label133
            // 
            this.label133.AutoSize = true;
            this.label133.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label133.Location = new System.Drawing.Point(3, 4);
            this.label133.Name = "label133";
            this.label133.Size = new System.Drawing.Size(269, 11);
            this.label133.TabIndex = 0;
            this.label133.Text = "70. Wniosek o przyspieszenie terminu zwrotu podatku (VAT-ZT)";
            // 
            // label137
            // 
            this.label137.AutoSize = true;
            this.label137.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label137.Location = new System.Drawing.Point(223, 2);
            this.label137.Name = "label137";
            this.label137.Size = new System.Drawing.Size(275, 11);
            this.label137.TabIndex = 1;
            this.label137.Text = "Do niniejszej deklaracji dołączono (zaznaczyć właściwy kwadrat).";
            // 
            // label138
            // 
            this.label138.AutoSize = true;
            this.label138.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label138.Location = new System.Drawing.Point(3, 0);
            this.label138.Name = "label138";
            this.label138.Size = new System.Drawing.Size(214, 14);
            this.label138.TabIndex = 0;
            this.label138.Text = "G. INFORMACJA O ZAŁĄCZNIKACH";
            // 
            // panel120
            // 
            this.panel120.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel120.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel120.Controls.Add(this.panel143);
            this.panel120.Controls.Add(this.panel142);
            this.panel120.Controls.Add(this.panel135);
            this.panel120.Controls.Add(this.panel124);
            this.panel120.Controls.Add(this.panel123);
            this.panel120.Controls.Add(this.panel122);
            this.panel120.Controls.Add(this.panel121);
            this.panel120.Controls.Add(this.label127);
            this.panel120.Location = new System.Drawing.Point(3, 303);
            this.panel120.Name = "panel120";
            this.panel120.Size = new System.Drawing.Size(765, 93);
            this.panel120.TabIndex = 1;
            // 
            // panel143
            // 
            this.panel143.BackColor = System.Drawing.Color.White;
            this.panel143.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel143.Controls.Add(this.P068);
            this.panel143.Controls.Add(this.label145);
            this.panel143.Location = new System.Drawing.Point(393, 54);
            this.panel143.Name = "panel143";
            this.panel143.Size = new System.Drawing.Size(372, 38);
            this.panel143.TabIndex = 7;
            // 
            // P068
            // 
            this.P068.AutoSize = true;
            this.P068.BackColor = System.Drawing.Color.Transparent;
            this.P068.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P068.Location = new System.Drawing.Point(161, 19);
            this.P068.Name = "P068";
            this.P068.Size = new System.Drawing.Size(43, 16);
            this.P068.TabIndex = 1;
            this.P068.Text = "TAK";
            this.P068.UseVisualStyleBackColor = false;
            // 
            // label145
            // 
            this.label145.AutoSize = true;
            this.label145.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label145.Location = new System.Drawing.Point(3, 4);
            this.label145.Name = "label145";
            this.label145.Size = new System.Drawing.Size(342, 11);
            this.label145.TabIndex = 0;
            this.label145.Text = "68. Podatnik wnioskuje o zwrot podatku na rachunek VAT (wykazany w poz.58)";
            // 
            // panel142
            // 
            this.panel142.BackColor = System.Drawing.Color.White;
            this.panel142.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel142.Controls.Add(this.P067);
            this.panel142.Controls.Add(this.label128);
            this.panel142.Location = new System.Drawing.Point(22, 54);
            this.panel142.Name = "panel142";
            this.panel142.Size = new System.Drawing.Size(372, 38);
            this.panel142.TabIndex = 6;
            // 
            // P067
            // 
            this.P067.AutoSize = true;
            this.P067.BackColor = System.Drawing.Color.Transparent;
            this.P067.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P067.Location = new System.Drawing.Point(275, 19);
            this.P067.Name = "P067";
            this.P067.Size = new System.Drawing.Size(43, 16);
            this.P067.TabIndex = 1;
            this.P067.Text = "TAK";
            this.P067.UseVisualStyleBackColor = false;
            // 
            // label128
            // 
            this.label128.AutoSize = true;
            this.label128.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label128.Location = new System.Drawing.Point(3, 4);
            this.label128.Name = "label128";
            this.label128.Size = new System.Drawing.Size(266, 22);
            this.label128.TabIndex = 0;
            this.label128.Text = "67. Podatnik korzysta z obniżenia zobowiązania podatkowego, \r\no którym mowa w ar" +
    "t. 108d ustawy";
            // 
            // panel135
            // 
            this.panel135.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel135.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel135.Controls.Add(this.label144);
            this.panel135.Location = new System.Drawing.Point(22, 17);
            this.panel135.Name = "panel135";
            this.panel135.Size = new System.Drawing.Size(229, 38);
            this.panel135.TabIndex = 1;
            // 
            // label144
            // 
            this.label144.AutoSize = true;
            this.label144.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label144.Location = new System.Drawing.Point(3, 3);
            this.label144.Name = "label144";
            this.label144.Size = new System.Drawing.Size(203, 33);
            this.label144.TabIndex = 0;
            this.label144.Text = "Podatnik wykonywał w okresie rozliczeniowym\r\nczynności, o których mowa w ( zaznac" +
    "zyć\r\nwłaściwe kwadraty):";
            // 
            // panel124
            // 
            this.panel124.BackColor = System.Drawing.Color.White;
            this.panel124.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel124.Controls.Add(this.P066);
            this.panel124.Controls.Add(this.label132);
            this.panel124.Location = new System.Drawing.Point(641, 17);
            this.panel124.Name = "panel124";
            this.panel124.Size = new System.Drawing.Size(123, 38);
            this.panel124.TabIndex = 5;
            // 
            // P066
            // 
            this.P066.AutoSize = true;
            this.P066.BackColor = System.Drawing.Color.Transparent;
            this.P066.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P066.Location = new System.Drawing.Point(15, 18);
            this.P066.Name = "P066";
            this.P066.Size = new System.Drawing.Size(89, 16);
            this.P066.TabIndex = 1;
            this.P066.Text = "art.136 ustawy";
            this.P066.UseVisualStyleBackColor = false;
            // 
            // label132
            // 
            this.label132.AutoSize = true;
            this.label132.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label132.Location = new System.Drawing.Point(3, 4);
            this.label132.Name = "label132";
            this.label132.Size = new System.Drawing.Size(18, 11);
            this.label132.TabIndex = 0;
            this.label132.Text = "66.";
            // 
            // panel123
            // 
            this.panel123.BackColor = System.Drawing.Color.White;
            this.panel123.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel123.Controls.Add(this.P065);
            this.panel123.Controls.Add(this.label131);
            this.panel123.Location = new System.Drawing.Point(525, 17);
            this.panel123.Name = "panel123";
            this.panel123.Size = new System.Drawing.Size(117, 38);
            this.panel123.TabIndex = 4;
            // 
            // P065
            // 
            this.P065.AutoSize = true;
            this.P065.BackColor = System.Drawing.Color.Transparent;
            this.P065.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P065.Location = new System.Drawing.Point(15, 18);
            this.P065.Name = "P065";
            this.P065.Size = new System.Drawing.Size(89, 16);
            this.P065.TabIndex = 1;
            this.P065.Text = "art.122 ustawy";
            this.P065.UseVisualStyleBackColor = false;
            // 
            // label131
            // 
            this.label131.AutoSize = true;
            this.label131.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label131.Location = new System.Drawing.Point(3, 4);
            this.label131.Name = "label131";
            this.label131.Size = new System.Drawing.Size(18, 11);
            this.label131.TabIndex = 0;
            this.label131.Text = "65.";
            // 
            // panel122
            // 
            this.panel122.BackColor = System.Drawing.Color.White;
            this.panel122.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel122.Controls.Add(this.P064);
            this.panel122.Controls.Add(this.label130);
            this.panel122.Location = new System.Drawing.Point(367, 17);
            this.panel122.Name = "panel122";
            this.panel122.Size = new System.Drawing.Size(159, 38);
            this.panel122.TabIndex = 3;
            // 
            // P064
            // 
            this.P064.AutoSize = true;
            this.P064.BackColor = System.Drawing.Color.Transparent;
            this.P064.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P064.Location = new System.Drawing.Point(15, 18);
            this.P064.Name = "P064";
            this.P064.Size = new System.Drawing.Size(138, 16);
            this.P064.TabIndex = 1;
            this.P064.Text = "art.120 ust.4 lub 5 ustawy";
            this.P064.UseVisualStyleBackColor = false;
            // 
            // label130
            // 
            this.label130.AutoSize = true;
            this.label130.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label130.Location = new System.Drawing.Point(3, 4);
            this.label130.Name = "label130";
            this.label130.Size = new System.Drawing.Size(18, 11);
            this.label130.TabIndex = 0;
            this.label130.Text = "64.";
            // 
            // panel121
            // 
            this.panel121.BackColor = System.Drawing.Color.White;
            this.panel121.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel121.Controls.Add(this.P063);
            this.panel121.Controls.Add(this.label129);
            this.panel121.Location = new System.Drawing.Point(250, 17);
            this.panel121.Name = "panel121";
            this.panel121.Size = new System.Drawing.Size(118, 38);
            this.panel121.TabIndex = 2;
            // 
            // P063
            // 
            this.P063.AutoSize = true;
            this.P063.BackColor = System.Drawing.Color.Transparent;
            this.P063.Font = new System.Drawing.Font("Tahoma", 7F);
            this.P063.Location = new System.Drawing.Point(15, 18);
            this.P063.Name = "P063";
            this.P063.Size = new System.Drawing.Size(89, 16);
            this.P063.TabIndex = 1;
            this.P063.Text = "art.119 ustawy";
            this.P063.UseVisualStyleBackColor = false;
            // 
            // label129
            // 
            this.label129.AutoSize = true;
            this.label129.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label129.Location = new System.Drawing.Point(3, 4);
            this.label129.Name = "label129";
            this.label129.Size = new System.Drawing.Size(18, 11);
            this.label129.TabIndex = 0;
            this.label129.Text = "63.";
            // 
            // label127
            // 
            this.label127.AutoSize = true;
            this.label127.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label127.Location = new System.Drawing.Point(3, 0);
            this.label127.Name = "label127";
            this.label127.Size = new System.Drawing.Size(182, 14);
            this.label127.TabIndex = 0;
            this.label127.Text = "F. INFORMACJE DODATKOWE";
            // 
            // panel97
            // 
            this.panel97.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel97.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel97.Controls.Add(this.panel144);
            this.panel97.Controls.Add(this.panel119);
            this.panel97.Controls.Add(this.panel118);
            this.panel97.Controls.Add(this.panel117);
            this.panel97.Controls.Add(this.panel116);
            this.panel97.Controls.Add(this.panel115);
            this.panel97.Controls.Add(this.panel114);
            this.panel97.Controls.Add(this.panel113);
            this.panel97.Controls.Add(this.panel112);
            this.panel97.Controls.Add(this.panel111);
            this.panel97.Controls.Add(this.panel110);
            this.panel97.Controls.Add(this.panel109);
            this.panel97.Controls.Add(this.panel108);
            this.panel97.Controls.Add(this.panel107);
            this.panel97.Controls.Add(this.panel106);
            this.panel97.Controls.Add(this.panel105);
            this.panel97.Controls.Add(this.panel104);
            this.panel97.Controls.Add(this.panel103);
            this.panel97.Controls.Add(this.panel100);
            this.panel97.Controls.Add(this.label97);
            this.panel97.Location = new System.Drawing.Point(3, 3);
            this.panel97.Name = "panel97";
            this.panel97.Size = new System.Drawing.Size(765, 297);
            this.panel97.TabIndex = 0;
            // 
            // panel144
            // 
            this.panel144.BackColor = System.Drawing.Color.White;
            this.panel144.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel144.Controls.Add(this.P058);
            this.panel144.Controls.Add(this.label148);
            this.panel144.Location = new System.Drawing.Point(409, 205);
            this.panel144.Name = "panel144";
            this.panel144.Size = new System.Drawing.Size(178, 35);
            this.panel144.TabIndex = 13;
            // 
            // P058
            // 
            this.P058.Location = new System.Drawing.Point(18, 13);
            this.P058.Name = "P058";
            this.P058.Size = new System.Drawing.Size(150, 21);
            this.P058.TabIndex = 1;
            this.P058.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P058.TextChanged += new System.EventHandler(this.P058_TextChanged);
            this.P058.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label148
            // 
            this.label148.AutoSize = true;
            this.label148.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label148.Location = new System.Drawing.Point(3, 2);
            this.label148.Name = "label148";
            this.label148.Size = new System.Drawing.Size(94, 11);
            this.label148.TabIndex = 0;
            this.label148.Text = "58. na rachunek VAT";
            // 
            // panel119
            // 
            this.panel119.BackColor = System.Drawing.Color.White;
            this.panel119.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel119.Controls.Add(this.P062);
            this.panel119.Controls.Add(this.label126);
            this.panel119.Location = new System.Drawing.Point(586, 273);
            this.panel119.Name = "panel119";
            this.panel119.Size = new System.Drawing.Size(178, 23);
            this.panel119.TabIndex = 19;
            // 
            // P062
            // 
            this.P062.Location = new System.Drawing.Point(18, 1);
            this.P062.Name = "P062";
            this.P062.Size = new System.Drawing.Size(150, 21);
            this.P062.TabIndex = 1;
            this.P062.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P062.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label126
            // 
            this.label126.AutoSize = true;
            this.label126.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label126.Location = new System.Drawing.Point(3, 2);
            this.label126.Name = "label126";
            this.label126.Size = new System.Drawing.Size(18, 11);
            this.label126.TabIndex = 0;
            this.label126.Text = "62.";
            // 
            // panel118
            // 
            this.panel118.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel118.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel118.Controls.Add(this.label125);
            this.panel118.Location = new System.Drawing.Point(69, 273);
            this.panel118.Name = "panel118";
            this.panel118.Size = new System.Drawing.Size(518, 23);
            this.panel118.TabIndex = 18;
            // 
            // label125
            // 
            this.label125.AutoSize = true;
            this.label125.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label125.Location = new System.Drawing.Point(3, 5);
            this.label125.Name = "label125";
            this.label125.Size = new System.Drawing.Size(447, 11);
            this.label125.TabIndex = 0;
            this.label125.Text = " Kwota do przeniesienia na następny okres rozliczeniowy. Od kwoty z poz.56 należy" +
    " odjąć kwotę z poz.57";
            // 
            // panel117
            // 
            this.panel117.BackColor = System.Drawing.Color.White;
            this.panel117.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel117.Controls.Add(this.P059);
            this.panel117.Controls.Add(this.label124);
            this.panel117.Location = new System.Drawing.Point(586, 205);
            this.panel117.Name = "panel117";
            this.panel117.Size = new System.Drawing.Size(178, 35);
            this.panel117.TabIndex = 14;
            // 
            // P059
            // 
            this.P059.Location = new System.Drawing.Point(18, 13);
            this.P059.Name = "P059";
            this.P059.Size = new System.Drawing.Size(150, 21);
            this.P059.TabIndex = 1;
            this.P059.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P059.TextChanged += new System.EventHandler(this.P059_TextChanged);
            this.P059.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label124
            // 
            this.label124.AutoSize = true;
            this.label124.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label124.Location = new System.Drawing.Point(3, 2);
            this.label124.Name = "label124";
            this.label124.Size = new System.Drawing.Size(155, 11);
            this.label124.TabIndex = 0;
            this.label124.Text = "59. w terminie 25 dni (art. 87 ust. 6)";
            // 
            // panel116
            // 
            this.panel116.BackColor = System.Drawing.Color.White;
            this.panel116.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel116.Controls.Add(this.P060);
            this.panel116.Controls.Add(this.label123);
            this.panel116.Location = new System.Drawing.Point(409, 239);
            this.panel116.Name = "panel116";
            this.panel116.Size = new System.Drawing.Size(178, 35);
            this.panel116.TabIndex = 15;
            // 
            // P060
            // 
            this.P060.Location = new System.Drawing.Point(18, 13);
            this.P060.Name = "P060";
            this.P060.Size = new System.Drawing.Size(150, 21);
            this.P060.TabIndex = 1;
            this.P060.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P060.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label123
            // 
            this.label123.AutoSize = true;
            this.label123.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label123.Location = new System.Drawing.Point(3, 2);
            this.label123.Name = "label123";
            this.label123.Size = new System.Drawing.Size(93, 11);
            this.label123.TabIndex = 0;
            this.label123.Text = "60. w terminie 60 dni";
            // 
            // panel115
            // 
            this.panel115.BackColor = System.Drawing.Color.White;
            this.panel115.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel115.Controls.Add(this.P061);
            this.panel115.Controls.Add(this.label122);
            this.panel115.Location = new System.Drawing.Point(586, 239);
            this.panel115.Name = "panel115";
            this.panel115.Size = new System.Drawing.Size(178, 35);
            this.panel115.TabIndex = 17;
            // 
            // P061
            // 
            this.P061.Location = new System.Drawing.Point(18, 13);
            this.P061.Name = "P061";
            this.P061.Size = new System.Drawing.Size(150, 21);
            this.P061.TabIndex = 1;
            this.P061.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P061.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label122
            // 
            this.label122.AutoSize = true;
            this.label122.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label122.Location = new System.Drawing.Point(3, 2);
            this.label122.Name = "label122";
            this.label122.Size = new System.Drawing.Size(98, 11);
            this.label122.TabIndex = 0;
            this.label122.Text = "61. w terminie 180 dni";
            // 
            // panel114
            // 
            this.panel114.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel114.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel114.Controls.Add(this.label121);
            this.panel114.Location = new System.Drawing.Point(56, 205);
            this.panel114.Name = "panel114";
            this.panel114.Size = new System.Drawing.Size(354, 69);
            this.panel114.TabIndex = 12;
            // 
            // label121
            // 
            this.label121.AutoSize = true;
            this.label121.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label121.Location = new System.Drawing.Point(2, 26);
            this.label121.Name = "label121";
            this.label121.Size = new System.Drawing.Size(106, 11);
            this.label121.TabIndex = 0;
            this.label121.Text = "w tym kwota do zwrotu";
            // 
            // panel113
            // 
            this.panel113.BackColor = System.Drawing.Color.White;
            this.panel113.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel113.Controls.Add(this.P057);
            this.panel113.Controls.Add(this.label120);
            this.panel113.Location = new System.Drawing.Point(586, 183);
            this.panel113.Name = "panel113";
            this.panel113.Size = new System.Drawing.Size(178, 23);
            this.panel113.TabIndex = 11;
            // 
            // P057
            // 
            this.P057.Location = new System.Drawing.Point(18, 1);
            this.P057.Name = "P057";
            this.P057.Size = new System.Drawing.Size(150, 21);
            this.P057.TabIndex = 1;
            this.P057.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P057.TextChanged += new System.EventHandler(this.P057_TextChanged);
            this.P057.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label120
            // 
            this.label120.AutoSize = true;
            this.label120.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label120.Location = new System.Drawing.Point(3, 2);
            this.label120.Name = "label120";
            this.label120.Size = new System.Drawing.Size(18, 11);
            this.label120.TabIndex = 0;
            this.label120.Text = "57.";
            // 
            // panel112
            // 
            this.panel112.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel112.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel112.Controls.Add(this.label119);
            this.panel112.Location = new System.Drawing.Point(35, 183);
            this.panel112.Name = "panel112";
            this.panel112.Size = new System.Drawing.Size(552, 23);
            this.panel112.TabIndex = 10;
            // 
            // label119
            // 
            this.label119.AutoSize = true;
            this.label119.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label119.Location = new System.Drawing.Point(3, 5);
            this.label119.Name = "label119";
            this.label119.Size = new System.Drawing.Size(286, 11);
            this.label119.TabIndex = 0;
            this.label119.Text = "Kwota do zwrotu na rachunek bankowy wskazany przez podatnika.";
            // 
            // panel111
            // 
            this.panel111.BackColor = System.Drawing.Color.White;
            this.panel111.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel111.Controls.Add(this.P056);
            this.panel111.Controls.Add(this.label118);
            this.panel111.Location = new System.Drawing.Point(586, 148);
            this.panel111.Name = "panel111";
            this.panel111.Size = new System.Drawing.Size(178, 36);
            this.panel111.TabIndex = 9;
            // 
            // P056
            // 
            this.P056.Enabled = false;
            this.P056.Location = new System.Drawing.Point(18, 14);
            this.P056.Name = "P056";
            this.P056.Size = new System.Drawing.Size(150, 21);
            this.P056.TabIndex = 1;
            this.P056.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P056.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label118
            // 
            this.label118.AutoSize = true;
            this.label118.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label118.Location = new System.Drawing.Point(3, 2);
            this.label118.Name = "label118";
            this.label118.Size = new System.Drawing.Size(18, 11);
            this.label118.TabIndex = 0;
            this.label118.Text = "56.";
            // 
            // panel110
            // 
            this.panel110.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel110.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel110.Controls.Add(this.label114);
            this.panel110.Controls.Add(this.label116);
            this.panel110.Controls.Add(this.label117);
            this.panel110.Location = new System.Drawing.Point(16, 148);
            this.panel110.Name = "panel110";
            this.panel110.Size = new System.Drawing.Size(571, 36);
            this.panel110.TabIndex = 8;
            // 
            // label114
            // 
            this.label114.AutoSize = true;
            this.label114.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label114.Location = new System.Drawing.Point(3, 22);
            this.label114.Name = "label114";
            this.label114.Size = new System.Drawing.Size(180, 11);
            this.label114.TabIndex = 2;
            this.label114.Text = "w przeciwnym wypadku należy wpisać 0.";
            // 
            // label116
            // 
            this.label116.AutoSize = true;
            this.label116.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label116.Location = new System.Drawing.Point(3, 11);
            this.label116.Name = "label116";
            this.label116.Size = new System.Drawing.Size(426, 11);
            this.label116.TabIndex = 1;
            this.label116.Text = "Jeżeli różnica kwot pomiędzy poz.51 i 41 jest większa od 0, wówczas poz.56=poz.51" +
    "-poz.41+poz.55, ";
            // 
            // label117
            // 
            this.label117.AutoSize = true;
            this.label117.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label117.Location = new System.Drawing.Point(3, 0);
            this.label117.Name = "label117";
            this.label117.Size = new System.Drawing.Size(197, 11);
            this.label117.TabIndex = 0;
            this.label117.Text = "Nadwyżka podatku naliczonego nad należnym";
            // 
            // panel109
            // 
            this.panel109.BackColor = System.Drawing.Color.White;
            this.panel109.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel109.Controls.Add(this.P055);
            this.panel109.Controls.Add(this.label113);
            this.panel109.Location = new System.Drawing.Point(586, 126);
            this.panel109.Name = "panel109";
            this.panel109.Size = new System.Drawing.Size(178, 23);
            this.panel109.TabIndex = 7;
            // 
            // P055
            // 
            this.P055.Location = new System.Drawing.Point(18, 1);
            this.P055.Name = "P055";
            this.P055.Size = new System.Drawing.Size(150, 21);
            this.P055.TabIndex = 1;
            this.P055.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P055.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
            this.P055.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label113
            // 
            this.label113.AutoSize = true;
            this.label113.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label113.Location = new System.Drawing.Point(3, 2);
            this.label113.Name = "label113";
            this.label113.Size = new System.Drawing.Size(18, 11);
            this.label113.TabIndex = 0;
            this.label113.Text = "55.";
            // 
            // panel108
            // 
            this.panel108.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel108.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel108.Controls.Add(this.label115);
            this.panel108.Location = new System.Drawing.Point(16, 126);
            this.panel108.Name = "panel108";
            this.panel108.Size = new System.Drawing.Size(571, 23);
            this.panel108.TabIndex = 6;
            // 
            // label115
            // 
            this.label115.AutoSize = true;
            this.label115.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label115.Location = new System.Drawing.Point(3, 5);
            this.label115.Name = "label115";
            this.label115.Size = new System.Drawing.Size(466, 11);
            this.label115.TabIndex = 0;
            this.label115.Text = "Kwota wydatkowana  na zakup kas rejestrujących, przysługująca do zwrotu w danym o" +
    "kresie rozliczeniowym.";
            // 
            // panel107
            // 
            this.panel107.BackColor = System.Drawing.Color.White;
            this.panel107.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel107.Controls.Add(this.P054);
            this.panel107.Controls.Add(this.label112);
            this.panel107.Location = new System.Drawing.Point(586, 91);
            this.panel107.Name = "panel107";
            this.panel107.Size = new System.Drawing.Size(178, 36);
            this.panel107.TabIndex = 5;
            // 
            // P054
            // 
            this.P054.Enabled = false;
            this.P054.Location = new System.Drawing.Point(18, 14);
            this.P054.Name = "P054";
            this.P054.Size = new System.Drawing.Size(150, 21);
            this.P054.TabIndex = 1;
            this.P054.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P054.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label112
            // 
            this.label112.AutoSize = true;
            this.label112.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label112.Location = new System.Drawing.Point(3, 2);
            this.label112.Name = "label112";
            this.label112.Size = new System.Drawing.Size(18, 11);
            this.label112.TabIndex = 0;
            this.label112.Text = "54.";
            // 
            // panel106
            // 
            this.panel106.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel106.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel106.Controls.Add(this.label109);
            this.panel106.Controls.Add(this.label110);
            this.panel106.Controls.Add(this.label111);
            this.panel106.Location = new System.Drawing.Point(16, 91);
            this.panel106.Name = "panel106";
            this.panel106.Size = new System.Drawing.Size(571, 36);
            this.panel106.TabIndex = 4;
            // 
            // label109
            // 
            this.label109.AutoSize = true;
            this.label109.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label109.Location = new System.Drawing.Point(3, 22);
            this.label109.Name = "label109";
            this.label109.Size = new System.Drawing.Size(180, 11);
            this.label109.TabIndex = 2;
            this.label109.Text = "w przeciwnym wypadku należy wpisać 0.";
            // 
            // label110
            // 
            this.label110.AutoSize = true;
            this.label110.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label110.Location = new System.Drawing.Point(3, 11);
            this.label110.Name = "label110";
            this.label110.Size = new System.Drawing.Size(464, 11);
            this.label110.TabIndex = 1;
            this.label110.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51 jest większa od 0, wówczas poz.54=poz.41" +
    " - poz.51 - poz.52 - poz.53";
            // 
            // label111
            // 
            this.label111.AutoSize = true;
            this.label111.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label111.Location = new System.Drawing.Point(3, 0);
            this.label111.Name = "label111";
            this.label111.Size = new System.Drawing.Size(260, 11);
            this.label111.TabIndex = 0;
            this.label111.Text = "Kwota podatku podlegającego wpłacie do urzędu skarbowego";
            // 
            // panel105
            // 
            this.panel105.BackColor = System.Drawing.Color.White;
            this.panel105.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel105.Controls.Add(this.P053);
            this.panel105.Controls.Add(this.label108);
            this.panel105.Location = new System.Drawing.Point(586, 56);
            this.panel105.Name = "panel105";
            this.panel105.Size = new System.Drawing.Size(178, 36);
            this.panel105.TabIndex = 3;
            // 
            // P053
            // 
            this.P053.Location = new System.Drawing.Point(18, 14);
            this.P053.Name = "P053";
            this.P053.Size = new System.Drawing.Size(150, 21);
            this.P053.TabIndex = 1;
            this.P053.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P053.TextChanged += new System.EventHandler(this.Sum_P053_TextChanged);
            this.P053.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label108
            // 
            this.label108.AutoSize = true;
            this.label108.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label108.Location = new System.Drawing.Point(3, 2);
            this.label108.Name = "label108";
            this.label108.Size = new System.Drawing.Size(18, 11);
            this.label108.TabIndex = 0;
            this.label108.Text = "53.";
            // 
            // panel104
            // 
            this.panel104.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel104.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel104.Controls.Add(this.label105);
            this.panel104.Controls.Add(this.label106);
            this.panel104.Controls.Add(this.label107);
            this.panel104.Location = new System.Drawing.Point(16, 56);
            this.panel104.Name = "panel104";
            this.panel104.Size = new System.Drawing.Size(571, 36);
            this.panel104.TabIndex = 2;
            // 
            // label105
            // 
            this.label105.AutoSize = true;
            this.label105.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label105.Location = new System.Drawing.Point(3, 22);
            this.label105.Name = "label105";
            this.label105.Size = new System.Drawing.Size(503, 11);
            this.label105.TabIndex = 2;
            this.label105.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51, pomniejszona o kwotę z poz.52 jest mniejs" +
    "za od 0, wówczas należy wpisać 0.";
            // 
            // label106
            // 
            this.label106.AutoSize = true;
            this.label106.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label106.Location = new System.Drawing.Point(3, 11);
            this.label106.Name = "label106";
            this.label106.Size = new System.Drawing.Size(407, 11);
            this.label106.TabIndex = 1;
            this.label106.Text = "Kwota ta nie może być wyższa niż różnica pomiędzy kwotą z poz.41 a sumą kwot z po" +
    "z. 51 i 52.";
            // 
            // label107
            // 
            this.label107.AutoSize = true;
            this.label107.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label107.Location = new System.Drawing.Point(3, 0);
            this.label107.Name = "label107";
            this.label107.Size = new System.Drawing.Size(186, 11);
            this.label107.TabIndex = 0;
            this.label107.Text = "Kwota podatku objęta zaniechaniem poboru";
            // 
            // panel103
            // 
            this.panel103.BackColor = System.Drawing.Color.White;
            this.panel103.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel103.Controls.Add(this.P052);
            this.panel103.Controls.Add(this.label103);
            this.panel103.Location = new System.Drawing.Point(586, 21);
            this.panel103.Name = "panel103";
            this.panel103.Size = new System.Drawing.Size(178, 36);
            this.panel103.TabIndex = 1;
            // 
            // P052
            // 
            this.P052.Location = new System.Drawing.Point(18, 14);
            this.P052.Name = "P052";
            this.P052.Size = new System.Drawing.Size(150, 21);
            this.P052.TabIndex = 1;
            this.P052.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.P052.TextChanged += new System.EventHandler(this.Sum_P052_TextChanged);
            this.P052.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
            // 
            // label103
            // 
            this.label103.AutoSize = true;
            this.label103.Font = new System.Drawing.Font("Tahoma", 6.25F);
            this.label103.Location = new System.Drawing.Point(3, 2);
            this.label103.Name = "label103";
            this.label103.Size = new System.Drawing.Size(18, 11);
            this.label103.TabIndex = 0;
            this.label103.Text = "52.";
            // 
            // panel100
            // 
            this.panel100.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel100.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel100.Controls.Add(this.label104);
            this.panel100.Controls.Add(this.label101);
            this.panel100.Controls.Add(this.label102);
            this.panel100.Location = new System.Drawing.Point(16, 21);
            this.panel100.Name = "panel100";
            this.panel100.Size = new System.Drawing.Size(571, 36);
            this.panel100.TabIndex = 8;
            // 
            // label104
            // 
            this.label104.AutoSize = true;
            this.label104.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label104.Location = new System.Drawing.Point(3, 22);
            this.label104.Name = "label104";
            this.label104.Size = new System.Drawing.Size(395, 11);
            this.label104.TabIndex = 2;
            this.label104.Text = "Jeżeli różnica kwot pomiędzy poz.41 i 51 jest mniejsza lub równa 0, wówczas należ" +
    "y wpisać 0";
            // 
            // label101
            // 
            this.label101.AutoSize = true;
            this.label101.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label101.Location = new System.Drawing.Point(3, 11);
            this.label101.Name = "label101";
            this.label101.Size = new System.Drawing.Size(344, 11);
            this.label101.TabIndex = 1;
            this.label101.Text = "Kwota wykazana w poz.52  nie może być wyższa od różnicy kwot z poz. 41 i 51.";
            // 
            // label102
            // 
            this.label102.AutoSize = true;
            this.label102.Font = new System.Drawing.Font("Tahoma", 6.1F);
            this.label102.Location = new System.Drawing.Point(3, 0);
            this.label102.Name = "label102";
            this.label102.Size = new System.Drawing.Size(412, 11);
            this.label102.TabIndex = 0;
            this.label102.Text = "Kwota wydatkowana na zakup kas rejestrujących, do odliczenia w danym okresie rozli" +
    "czeniowym";
            // 
            // label97
            // 
            this.label97.AutoSize = true;
            this.label97.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label97.Location = new System.Drawing.Point(3, 4);
            this.label97.Name = "label97";
            this.label97.Size = new System.Drawing.Size(548, 14);
            this.label97.TabIndex = 0;
            this.label97.Text = "E. OBLICZENIE WYSOKOŚCI ZOBOWIĄZANIA PODATKOWEGO LUB KWOTY ZWROTU ( w zł )";
            // 
            // tabp_vat_wsp
            // 
            this.tabp_vat_wsp.BackColor = System.Drawing.SystemColors.Control;
            this.tabp_vat_wsp.Controls.Add(this.dtg_vatwsp);
            this.tabp_vat_wsp.Location = new System.Drawing.Point(4, 22);
            this.tabp_vat_wsp.Name = "tabp_vat_wsp";
            this.tabp_vat_wsp.Padding = new System.Windows.Forms.Padding(3);
            this.tabp_vat_wsp.Size = new System.Drawing.Size(771, 561);
            this.tabp_vat_wsp.TabIndex = 4;
            this.tabp_vat_wsp.Text = "Współczynnik VAT";
            // 
            // dtg_vatwsp
            // 
            this.dtg_vatwsp.AllowUserToAddRows = false;
            this.dtg_vatwsp.AllowUserToDeleteRows = false;
            this.dtg_vatwsp.AllowUserToResizeColumns = false;
            this.dtg_vatwsp.AllowUserToResizeRows = false;
            this.dtg_vatwsp.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
        }

    }
}
