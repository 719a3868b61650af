/*
 * Positions the tax form's numbered amount boxes and captions, and hooks most boxes to
 * input-filtering and sum-recalculating handlers.
 */
using SytaVo.Controls;
using SytaVo.Items;
using SytaVo.SQL;
using ZenriBex;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SytaVo.Ewidencja.DekVAT
{
	public partial class frm_dekvat_edit_18 : FormList
	{
		/// <summary>
		/// Every referenced control must already be constructed, or these property assignments
		/// throw.
		/// </summary>
		private void InitializeComponentPart2()
		{
			panel67.Location = new System.Drawing.Point(494, 418);
			panel67.Name = "panel67";
			panel67.Size = new System.Drawing.Size(137, 24);
			panel67.TabIndex = 51;
			
			P034.Location = new System.Drawing.Point(24, 2);
			P034.Name = "P034";
			P034.Size = new System.Drawing.Size(100, 21);
			P034.TabIndex = 1;
			P034.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P034.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P034.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label71.AutoSize = true;
			label71.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label71.Location = new System.Drawing.Point(3, 2);
			label71.Name = "label71";
			label71.Size = new System.Drawing.Size(18, 11);
			label71.TabIndex = 0;
			label71.Text = "34.";
			
			panel66.BackColor = System.Drawing.Color.White;
			panel66.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel66.Controls.Add(this.P033);
			panel66.Controls.Add(this.label70);
			panel66.Location = new System.Drawing.Point(630, 394);
			panel66.Name = "panel66";
			panel66.Size = new System.Drawing.Size(137, 24);
			panel66.TabIndex = 49;
			
			P033.Location = new System.Drawing.Point(24, 2);
			P033.Name = "P033";
			P033.Size = new System.Drawing.Size(100, 21);
			P033.TabIndex = 1;
			P033.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P033.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P033.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label70.AutoSize = true;
			label70.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label70.Location = new System.Drawing.Point(3, 2);
			label70.Name = "label70";
			label70.Size = new System.Drawing.Size(18, 11);
			label70.TabIndex = 0;
			label70.Text = "33.";
			
			panel65.BackColor = System.Drawing.Color.White;
			panel65.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel65.Controls.Add(this.P032);
			panel65.Controls.Add(this.label69);
			panel65.Location = new System.Drawing.Point(494, 394);
			panel65.Name = "panel65";
			panel65.Size = new System.Drawing.Size(137, 24);
			panel65.TabIndex = 48;
			
			P032.Location = new System.Drawing.Point(24, 2);
			P032.Name = "P032";
			P032.Size = new System.Drawing.Size(100, 21);
			P032.TabIndex = 1;
			P032.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P032.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P032.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label69.AutoSize = true;
			label69.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label69.Location = new System.Drawing.Point(3, 2);
			label69.Name = "label69";
			label69.Size = new System.Drawing.Size(18, 11);
			label69.TabIndex = 0;
			label69.Text = "32.";
			
			panel64.BackColor = System.Drawing.Color.White;
			panel64.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel64.Controls.Add(this.P030);
			panel64.Controls.Add(this.label68);
			panel64.Location = new System.Drawing.Point(630, 346);
			panel64.Name = "panel64";
			panel64.Size = new System.Drawing.Size(137, 24);
			panel64.TabIndex = 43;
			
			P030.Location = new System.Drawing.Point(24, 2);
			P030.Name = "P030";
			P030.Size = new System.Drawing.Size(100, 21);
			P030.TabIndex = 1;
			P030.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P030.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P030.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label68.AutoSize = true;
			label68.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label68.Location = new System.Drawing.Point(3, 2);
			label68.Name = "label68";
			label68.Size = new System.Drawing.Size(18, 11);
			label68.TabIndex = 0;
			label68.Text = "30.";
			
			panel63.BackColor = System.Drawing.Color.White;
			panel63.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel63.Controls.Add(this.P028);
			panel63.Controls.Add(this.label67);
			panel63.Location = new System.Drawing.Point(630, 322);
			panel63.Name = "panel63";
			panel63.Size = new System.Drawing.Size(137, 24);
			panel63.TabIndex = 39;
			
			P028.Location = new System.Drawing.Point(24, 2);
			P028.Name = "P028";
			P028.Size = new System.Drawing.Size(100, 21);
			P028.TabIndex = 1;
			P028.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P028.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P028.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label67.AutoSize = true;
			label67.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label67.Location = new System.Drawing.Point(3, 2);
			label67.Name = "label67";
			label67.Size = new System.Drawing.Size(18, 11);
			label67.TabIndex = 0;
			label67.Text = "28.";
			
			panel62.BackColor = System.Drawing.Color.White;
			panel62.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel62.Controls.Add(this.P026);
			panel62.Controls.Add(this.label66);
			panel62.Location = new System.Drawing.Point(630, 298);
			panel62.Name = "panel62";
			panel62.Size = new System.Drawing.Size(137, 24);
			panel62.TabIndex = 36;
			
			P026.Location = new System.Drawing.Point(24, 2);
			P026.Name = "P026";
			P026.Size = new System.Drawing.Size(100, 21);
			P026.TabIndex = 1;
			P026.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P026.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P026.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label66.AutoSize = true;
			label66.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label66.Location = new System.Drawing.Point(3, 2);
			label66.Name = "label66";
			label66.Size = new System.Drawing.Size(18, 11);
			label66.TabIndex = 0;
			label66.Text = "26.";
			
			panel61.BackColor = System.Drawing.Color.White;
			panel61.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel61.Controls.Add(this.P024);
			panel61.Controls.Add(this.label65);
			panel61.Location = new System.Drawing.Point(630, 274);
			panel61.Name = "panel61";
			panel61.Size = new System.Drawing.Size(137, 24);
			panel61.TabIndex = 33;
			
			P024.Location = new System.Drawing.Point(24, 2);
			P024.Name = "P024";
			P024.Size = new System.Drawing.Size(100, 21);
			P024.TabIndex = 1;
			P024.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P024.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P024.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label65.AutoSize = true;
			label65.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label65.Location = new System.Drawing.Point(3, 2);
			label65.Name = "label65";
			label65.Size = new System.Drawing.Size(18, 11);
			label65.TabIndex = 0;
			label65.Text = "24.";
			
			panel60.BackColor = System.Drawing.Color.White;
			panel60.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel60.Controls.Add(this.P020);
			panel60.Controls.Add(this.label64);
			panel60.Location = new System.Drawing.Point(630, 202);
			panel60.Name = "panel60";
			panel60.Size = new System.Drawing.Size(137, 24);
			panel60.TabIndex = 24;
			
			P020.Location = new System.Drawing.Point(24, 2);
			P020.Name = "P020";
			P020.Size = new System.Drawing.Size(100, 21);
			P020.TabIndex = 1;
			P020.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P020.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P020.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label64.AutoSize = true;
			label64.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label64.Location = new System.Drawing.Point(3, 2);
			label64.Name = "label64";
			label64.Size = new System.Drawing.Size(18, 11);
			label64.TabIndex = 0;
			label64.Text = "20.";
			
			panel59.BackColor = System.Drawing.Color.White;
			panel59.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel59.Controls.Add(this.P018);
			panel59.Controls.Add(this.label63);
			panel59.Location = new System.Drawing.Point(630, 178);
			panel59.Name = "panel59";
			panel59.Size = new System.Drawing.Size(137, 24);
			panel59.TabIndex = 21;
			
			P018.Location = new System.Drawing.Point(24, 2);
			P018.Name = "P018";
			P018.Size = new System.Drawing.Size(100, 21);
			P018.TabIndex = 1;
			P018.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P018.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P018.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label63.AutoSize = true;
			label63.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label63.Location = new System.Drawing.Point(3, 2);
			label63.Name = "label63";
			label63.Size = new System.Drawing.Size(18, 11);
			label63.TabIndex = 0;
			label63.Text = "18.";
			
			panel58.BackColor = System.Drawing.Color.White;
			panel58.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel58.Controls.Add(this.P016);
			panel58.Controls.Add(this.label62);
			panel58.Location = new System.Drawing.Point(630, 154);
			panel58.Name = "panel58";
			panel58.Size = new System.Drawing.Size(137, 24);
			panel58.TabIndex = 18;
			
			P016.Location = new System.Drawing.Point(24, 2);
			P016.Name = "P016";
			P016.Size = new System.Drawing.Size(100, 21);
			P016.TabIndex = 1;
			P016.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P016.TextChanged += new System.EventHandler(this.Sum_P041_TextChanged);
			P016.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label62.AutoSize = true;
			label62.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label62.Location = new System.Drawing.Point(3, 2);
			label62.Name = "label62";
			label62.Size = new System.Drawing.Size(18, 11);
			label62.TabIndex = 0;
			label62.Text = "16.";
			
			panel57.BackColor = System.Drawing.Color.White;
			panel57.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel57.Controls.Add(this.P031);
			panel57.Controls.Add(this.label61);
			panel57.Location = new System.Drawing.Point(494, 370);
			panel57.Name = "panel57";
			panel57.Size = new System.Drawing.Size(137, 24);
			panel57.TabIndex = 45;
			
			P031.Location = new System.Drawing.Point(24, 2);
			P031.Name = "P031";
			P031.Size = new System.Drawing.Size(100, 21);
			P031.TabIndex = 1;
			P031.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P031.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P031.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label61.AutoSize = true;
			label61.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label61.Location = new System.Drawing.Point(3, 2);
			label61.Name = "label61";
			label61.Size = new System.Drawing.Size(18, 11);
			label61.TabIndex = 0;
			label61.Text = "31.";
			
			panel56.BackColor = System.Drawing.Color.White;
			panel56.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel56.Controls.Add(this.P029);
			panel56.Controls.Add(this.label60);
			panel56.Location = new System.Drawing.Point(494, 346);
			panel56.Name = "panel56";
			panel56.Size = new System.Drawing.Size(137, 24);
			panel56.TabIndex = 42;
			
			P029.Location = new System.Drawing.Point(24, 2);
			P029.Name = "P029";
			P029.Size = new System.Drawing.Size(100, 21);
			P029.TabIndex = 1;
			P029.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P029.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P029.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label60.AutoSize = true;
			label60.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label60.Location = new System.Drawing.Point(3, 2);
			label60.Name = "label60";
			label60.Size = new System.Drawing.Size(18, 11);
			label60.TabIndex = 0;
			label60.Text = "29.";
			
			panel55.BackColor = System.Drawing.Color.White;
			panel55.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel55.Controls.Add(this.P027);
			panel55.Controls.Add(this.label59);
			panel55.Location = new System.Drawing.Point(494, 322);
			panel55.Name = "panel55";
			panel55.Size = new System.Drawing.Size(137, 24);
			panel55.TabIndex = 38;
			
			P027.Location = new System.Drawing.Point(24, 2);
			P027.Name = "P027";
			P027.Size = new System.Drawing.Size(100, 21);
			P027.TabIndex = 1;
			P027.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P027.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P027.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label59.AutoSize = true;
			label59.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label59.Location = new System.Drawing.Point(3, 2);
			label59.Name = "label59";
			label59.Size = new System.Drawing.Size(18, 11);
			label59.TabIndex = 0;
			label59.Text = "27.";
			
			panel54.BackColor = System.Drawing.Color.White;
			panel54.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel54.Controls.Add(this.P025);
			panel54.Controls.Add(this.label58);
			panel54.Location = new System.Drawing.Point(494, 298);
			panel54.Name = "panel54";
			panel54.Size = new System.Drawing.Size(137, 24);
			panel54.TabIndex = 35;
			
			P025.Location = new System.Drawing.Point(24, 2);
			P025.Name = "P025";
			P025.Size = new System.Drawing.Size(100, 21);
			P025.TabIndex = 1;
			P025.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P025.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P025.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label58.AutoSize = true;
			label58.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label58.Location = new System.Drawing.Point(3, 2);
			label58.Name = "label58";
			label58.Size = new System.Drawing.Size(18, 11);
			label58.TabIndex = 0;
			label58.Text = "25.";
			
			panel53.BackColor = System.Drawing.Color.White;
			panel53.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel53.Controls.Add(this.P023);
			panel53.Controls.Add(this.label57);
			panel53.Location = new System.Drawing.Point(494, 274);
			panel53.Name = "panel53";
			panel53.Size = new System.Drawing.Size(137, 24);
			panel53.TabIndex = 32;
			
			P023.Location = new System.Drawing.Point(24, 2);
			P023.Name = "P023";
			P023.Size = new System.Drawing.Size(100, 21);
			P023.TabIndex = 1;
			P023.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P023.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P023.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label57.AutoSize = true;
			label57.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label57.Location = new System.Drawing.Point(3, 2);
			label57.Name = "label57";
			label57.Size = new System.Drawing.Size(18, 11);
			label57.TabIndex = 0;
			label57.Text = "23.";
			
			panel52.BackColor = System.Drawing.Color.White;
			panel52.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel52.Controls.Add(this.P022);
			panel52.Controls.Add(this.label56);
			panel52.Location = new System.Drawing.Point(494, 250);
			panel52.Name = "panel52";
			panel52.Size = new System.Drawing.Size(137, 24);
			panel52.TabIndex = 29;
			
			P022.Location = new System.Drawing.Point(24, 2);
			P022.Name = "P022";
			P022.Size = new System.Drawing.Size(100, 21);
			P022.TabIndex = 1;
			P022.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P022.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P022.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label56.AutoSize = true;
			label56.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label56.Location = new System.Drawing.Point(3, 2);
			label56.Name = "label56";
			label56.Size = new System.Drawing.Size(18, 11);
			label56.TabIndex = 0;
			label56.Text = "22.";
			
			panel51.BackColor = System.Drawing.Color.White;
			panel51.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel51.Controls.Add(this.P021);
			panel51.Controls.Add(this.label55);
			panel51.Location = new System.Drawing.Point(494, 226);
			panel51.Name = "panel51";
			panel51.Size = new System.Drawing.Size(137, 24);
			panel51.TabIndex = 26;
			
			P021.Location = new System.Drawing.Point(24, 2);
			P021.Name = "P021";
			P021.Size = new System.Drawing.Size(100, 21);
			P021.TabIndex = 1;
			P021.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P021.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P021.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label55.AutoSize = true;
			label55.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label55.Location = new System.Drawing.Point(3, 2);
			label55.Name = "label55";
			label55.Size = new System.Drawing.Size(18, 11);
			label55.TabIndex = 0;
			label55.Text = "21.";
			
			panel50.BackColor = System.Drawing.Color.White;
			panel50.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel50.Controls.Add(this.P019);
			panel50.Controls.Add(this.label54);
			panel50.Location = new System.Drawing.Point(494, 202);
			panel50.Name = "panel50";
			panel50.Size = new System.Drawing.Size(137, 24);
			panel50.TabIndex = 23;
			
			P019.Location = new System.Drawing.Point(24, 2);
			P019.Name = "P019";
			P019.Size = new System.Drawing.Size(100, 21);
			P019.TabIndex = 1;
			P019.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P019.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P019.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label54.AutoSize = true;
			label54.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label54.Location = new System.Drawing.Point(3, 2);
			label54.Name = "label54";
			label54.Size = new System.Drawing.Size(18, 11);
			label54.TabIndex = 0;
			label54.Text = "19.";
			
			panel49.BackColor = System.Drawing.Color.White;
			panel49.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel49.Controls.Add(this.P017);
			panel49.Controls.Add(this.label53);
			panel49.Location = new System.Drawing.Point(494, 178);
			panel49.Name = "panel49";
			panel49.Size = new System.Drawing.Size(137, 24);
			panel49.TabIndex = 20;
			
			P017.Location = new System.Drawing.Point(24, 2);
			P017.Name = "P017";
			P017.Size = new System.Drawing.Size(100, 21);
			P017.TabIndex = 1;
			P017.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P017.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P017.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label53.AutoSize = true;
			label53.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label53.Location = new System.Drawing.Point(3, 2);
			label53.Name = "label53";
			label53.Size = new System.Drawing.Size(18, 11);
			label53.TabIndex = 0;
			label53.Text = "17.";
			
			panel48.BackColor = System.Drawing.Color.White;
			panel48.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel48.Controls.Add(this.P015);
			panel48.Controls.Add(this.label52);
			panel48.Location = new System.Drawing.Point(494, 154);
			panel48.Name = "panel48";
			panel48.Size = new System.Drawing.Size(137, 24);
			panel48.TabIndex = 17;
			
			P015.Location = new System.Drawing.Point(24, 2);
			P015.Name = "P015";
			P015.Size = new System.Drawing.Size(100, 21);
			P015.TabIndex = 1;
			P015.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P015.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P015.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label52.AutoSize = true;
			label52.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label52.Location = new System.Drawing.Point(3, 2);
			label52.Name = "label52";
			label52.Size = new System.Drawing.Size(18, 11);
			label52.TabIndex = 0;
			label52.Text = "15.";
			
			panel47.BackColor = System.Drawing.Color.White;
			panel47.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel47.Controls.Add(this.P014);
			panel47.Controls.Add(this.label51);
			panel47.Location = new System.Drawing.Point(494, 130);
			panel47.Name = "panel47";
			panel47.Size = new System.Drawing.Size(137, 24);
			panel47.TabIndex = 15;
			
			P014.Location = new System.Drawing.Point(24, 2);
			P014.Name = "P014";
			P014.Size = new System.Drawing.Size(100, 21);
			P014.TabIndex = 1;
			P014.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P014.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label51.AutoSize = true;
			label51.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label51.Location = new System.Drawing.Point(3, 2);
			label51.Name = "label51";
			label51.Size = new System.Drawing.Size(18, 11);
			label51.TabIndex = 0;
			label51.Text = "14.";
			
			panel46.BackColor = System.Drawing.Color.White;
			panel46.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel46.Controls.Add(this.P013);
			panel46.Controls.Add(this.label50);
			panel46.Location = new System.Drawing.Point(494, 106);
			panel46.Name = "panel46";
			panel46.Size = new System.Drawing.Size(137, 24);
			panel46.TabIndex = 12;
			
			P013.Location = new System.Drawing.Point(24, 2);
			P013.Name = "P013";
			P013.Size = new System.Drawing.Size(100, 21);
			P013.TabIndex = 1;
			P013.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P013.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P013.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label50.AutoSize = true;
			label50.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label50.Location = new System.Drawing.Point(3, 2);
			label50.Name = "label50";
			label50.Size = new System.Drawing.Size(18, 11);
			label50.TabIndex = 1;
			label50.Text = "13.";
			
			panel45.BackColor = System.Drawing.Color.White;
			panel45.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel45.Controls.Add(this.P012);
			panel45.Controls.Add(this.label49);
			panel45.Location = new System.Drawing.Point(494, 82);
			panel45.Name = "panel45";
			panel45.Size = new System.Drawing.Size(137, 24);
			panel45.TabIndex = 9;
			
			P012.Location = new System.Drawing.Point(24, 2);
			P012.Name = "P012";
			P012.Size = new System.Drawing.Size(100, 21);
			P012.TabIndex = 1;
			P012.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P012.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label49.AutoSize = true;
			label49.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label49.Location = new System.Drawing.Point(3, 2);
			label49.Name = "label49";
			label49.Size = new System.Drawing.Size(18, 11);
			label49.TabIndex = 1;
			label49.Text = "12.";
			
			panel44.BackColor = System.Drawing.Color.White;
			panel44.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel44.Controls.Add(this.P011);
			panel44.Controls.Add(this.label48);
			panel44.Location = new System.Drawing.Point(494, 58);
			panel44.Name = "panel44";
			panel44.Size = new System.Drawing.Size(137, 24);
			panel44.TabIndex = 6;
			
			P011.Location = new System.Drawing.Point(24, 2);
			P011.Name = "P011";
			P011.Size = new System.Drawing.Size(100, 21);
			P011.TabIndex = 1;
			P011.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P011.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P011.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label48.AutoSize = true;
			label48.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label48.Location = new System.Drawing.Point(3, 2);
			label48.Name = "label48";
			label48.Size = new System.Drawing.Size(18, 11);
			label48.TabIndex = 1;
			label48.Text = "11.";
			
			panel43.BackColor = System.Drawing.Color.White;
			panel43.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel43.Controls.Add(this.P010);
			panel43.Controls.Add(this.label47);
			panel43.Location = new System.Drawing.Point(494, 34);
			panel43.Name = "panel43";
			panel43.Size = new System.Drawing.Size(137, 24);
			panel43.TabIndex = 3;
			
			P010.Location = new System.Drawing.Point(24, 2);
			P010.Name = "P010";
			P010.Size = new System.Drawing.Size(100, 21);
			P010.TabIndex = 1;
			P010.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P010.TextChanged += new System.EventHandler(this.Sum_P040_TextChanged);
			P010.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label47.AutoSize = true;
			label47.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label47.Location = new System.Drawing.Point(3, 2);
			label47.Name = "label47";
			label47.Size = new System.Drawing.Size(18, 11);
			label47.TabIndex = 1;
			label47.Text = "10.";
			
			panel40.BackColor = System.Drawing.SystemColors.ControlLight;
			panel40.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel40.Controls.Add(this.label44);
			panel40.Location = new System.Drawing.Point(26, 490);
			panel40.Name = "panel40";
			panel40.Size = new System.Drawing.Size(605, 24);
			panel40.TabIndex = 57;
			
			label44.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label44.Location = new System.Drawing.Point(3, -1);
			label44.Name = "label44";
			label44.Size = new System.Drawing.Size(589, 23);
			label44.TabIndex = 0;
			label44.Text = "18. Kwota podatku należnego od wewnątrzwspólnotowego nabycia środków transportu, " +
				"wskazanego w poz.24, podlegająca wpłacie w terminie, o którym mowa w art.103 ust" +
				".3, w związku z ust.4 ustawy";
			
			panel42.BackColor = System.Drawing.SystemColors.ControlLight;
			panel42.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel42.Controls.Add(this.label46);
			panel42.Location = new System.Drawing.Point(630, 17);
			panel42.Name = "panel42";
			panel42.Size = new System.Drawing.Size(137, 19);
			panel42.TabIndex = 0;
			
			label46.AutoSize = true;
			label46.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label46.Location = new System.Drawing.Point(3, 1);
			label46.Name = "label46";
			label46.Size = new System.Drawing.Size(94, 11);
			label46.TabIndex = 0;
			label46.Text = "Podatek należny w zł";
			
			panel41.BackColor = System.Drawing.SystemColors.ControlLight;
			panel41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel41.Controls.Add(this.label45);
			panel41.Location = new System.Drawing.Point(494, 17);
			panel41.Name = "panel41";
			panel41.Size = new System.Drawing.Size(137, 19);
			panel41.TabIndex = 1;
			
			label45.AutoSize = true;
			label45.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label45.Location = new System.Drawing.Point(3, 1);
			label45.Name = "label45";
			label45.Size = new System.Drawing.Size(132, 11);
			label45.TabIndex = 0;
			label45.Text = "Podstawa opodatkowania w zł";
			
			panel39.BackColor = System.Drawing.SystemColors.ControlLight;
			panel39.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel39.Controls.Add(this.label43);
			panel39.Location = new System.Drawing.Point(26, 442);
			panel39.Name = "panel39";
			panel39.Size = new System.Drawing.Size(605, 24);
			panel39.TabIndex = 53;
			
			label43.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label43.Location = new System.Drawing.Point(3, 3);
			label43.Name = "label43";
			label43.Size = new System.Drawing.Size(508, 22);
			label43.TabIndex = 0;
			label43.Text = "16. Kwota podatku należnego od towarów i usług objętych spisem z natury, o którym" +
				" mowa w art.14 ust.5 ustawy";
			
			panel38.BackColor = System.Drawing.SystemColors.ControlLight;
			panel38.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel38.Controls.Add(this.label42);
			panel38.Location = new System.Drawing.Point(26, 346);
			panel38.Name = "panel38";
			panel38.Size = new System.Drawing.Size(469, 24);
			panel38.TabIndex = 41;
			
			label42.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label42.Location = new System.Drawing.Point(3, -1);
			label42.Name = "label42";
			label42.Size = new System.Drawing.Size(455, 23);
			label42.TabIndex = 0;
			label42.Text = "12. Import usług nabywanych od podatników podatku od wartości dodanej, do któr" +
				"ej stosuje się art. 28b ustawy";
			
			panel37.BackColor = System.Drawing.SystemColors.ControlLight;
			panel37.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel37.Controls.Add(this.label40);
			panel37.Location = new System.Drawing.Point(26, 322);
			panel37.Name = "panel37";
			panel37.Size = new System.Drawing.Size(469, 24);
			panel37.TabIndex = 37;
			
			label40.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label40.Location = new System.Drawing.Point(3, -1);
			label40.Name = "label40";
			label40.Size = new System.Drawing.Size(461, 22);
			label40.TabIndex = 0;
			label40.Text = "11. Import usług z wyłączeniem usług nabywanych od podatników podatku od wartośc" +
				"i dodanej, do których stosuje się art. 28b ustawy";
			
			panel35.BackColor = System.Drawing.SystemColors.ControlLight;
			panel35.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel35.Controls.Add(this.label38);
			panel35.Location = new System.Drawing.Point(26, 298);
			panel35.Name = "panel35";
			panel35.Size = new System.Drawing.Size(469, 24);
			panel35.TabIndex = 34;
			
			label38.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label38.Location = new System.Drawing.Point(3, 3);
			label38.Name = "label38";
			label38.Size = new System.Drawing.Size(462, 18);
			label38.TabIndex = 0;
			label38.Text = "10. Import towarów podlegający rozliczeniu zgodnie z art. 33a ustawy";
			
			panel34.BackColor = System.Drawing.SystemColors.ControlLight;
			panel34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel34.Controls.Add(this.label37);
			panel34.Location = new System.Drawing.Point(26, 274);
			panel34.Name = "panel34";
			panel34.Size = new System.Drawing.Size(469, 24);
			panel34.TabIndex = 31;
			
			label37.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label37.Location = new System.Drawing.Point(3, 1);
			label37.Name = "label37";
			label37.Size = new System.Drawing.Size(274, 25);
			label37.TabIndex = 0;
			label37.Text = "9. Wewnątrzwspólnotowe nabycie towarów";
			
			panel33.BackColor = System.Drawing.SystemColors.ControlLight;
			panel33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel33.Controls.Add(this.label36);
			panel33.Location = new System.Drawing.Point(26, 250);
			panel33.Name = "panel33";
			panel33.Size = new System.Drawing.Size(469, 24);
			panel33.TabIndex = 28;
			
			label36.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label36.Location = new System.Drawing.Point(3, 1);
			label36.Name = "label36";
			label36.Size = new System.Drawing.Size(274, 25);
			label36.TabIndex = 0;
			label36.Text = "8. Eksport towarów";
			
			panel32.BackColor = System.Drawing.SystemColors.ControlLight;
			panel32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel32.Controls.Add(this.label35);
			panel32.Location = new System.Drawing.Point(26, 226);
			panel32.Name = "panel32";
			panel32.Size = new System.Drawing.Size(469, 24);
			panel32.TabIndex = 25;
			
			label35.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label35.Location = new System.Drawing.Point(3, 3);
			label35.Name = "label35";
			label35.Size = new System.Drawing.Size(274, 25);
			label35.TabIndex = 0;
			label35.Text = "7. Wewnątrzwspólnotowa dostawa towarów";
			
			panel31.BackColor = System.Drawing.SystemColors.ControlLight;
			panel31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel31.Controls.Add(this.label34);
			panel31.Location = new System.Drawing.Point(26, 202);
			panel31.Name = "panel31";
			panel31.Size = new System.Drawing.Size(469, 24);
			panel31.TabIndex = 22;
			
			label34.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label34.Location = new System.Drawing.Point(3, 0);
			label34.Name = "label34";
			label34.Size = new System.Drawing.Size(455, 25);
			label34.TabIndex = 0;
			label34.Text = "6. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opodatkowane staw" +
				"ką odpowiednio 22% albo 23%";
			
			panel30.BackColor = System.Drawing.SystemColors.ControlLight;
			panel30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel30.Controls.Add(this.label33);
			panel30.Location = new System.Drawing.Point(26, 178);
			panel30.Name = "panel30";
			panel30.Size = new System.Drawing.Size(469, 24);
			panel30.TabIndex = 19;
			
			label33.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label33.Location = new System.Drawing.Point(3, 0);
			label33.Name = "label33";
			label33.Size = new System.Drawing.Size(455, 21);
			label33.TabIndex = 0;
			label33.Text = "5. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opodatkowane staw" +
				"ką odpowiednio 7% albo 8%";
			
			panel29.BackColor = System.Drawing.SystemColors.ControlLight;
			panel29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel29.Controls.Add(this.label32);
			panel29.Location = new System.Drawing.Point(26, 154);
			panel29.Name = "panel29";
			panel29.Size = new System.Drawing.Size(469, 24);
			panel29.TabIndex = 16;
			
			label32.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label32.Location = new System.Drawing.Point(3, 0);
			label32.Name = "label32";
			label32.Size = new System.Drawing.Size(433, 22);
			label32.TabIndex = 0;
			label32.Text = "4. Dostawa towarów oraz świadczenie usług, na terytorium kraju, \r\n    opodatkowane st" +
				"awką 5%";
			
			panel28.BackColor = System.Drawing.SystemColors.ControlLight;
			panel28.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel28.Controls.Add(this.label31);
			panel28.Location = new System.Drawing.Point(62, 130);
			panel28.Name = "panel28";
			panel28.Size = new System.Drawing.Size(433, 24);
			panel28.TabIndex = 14;
			
			label31.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label31.Location = new System.Drawing.Point(3, 0);
			label31.Name = "label31";
			label31.Size = new System.Drawing.Size(274, 25);
			label31.TabIndex = 0;
			label31.Text = "3a. w tym dostawa towarów , o której mowa w art.129 ustawy";
			
			panel27.BackColor = System.Drawing.SystemColors.ControlLight;
			panel27.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel27.Controls.Add(this.label30);
			panel27.Location = new System.Drawing.Point(26, 106);
			panel27.Name = "panel27";
			panel27.Size = new System.Drawing.Size(469, 24);
			panel27.TabIndex = 11;
			
			label30.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label30.Location = new System.Drawing.Point(3, 1);
			label30.Name = "label30";
			label30.Size = new System.Drawing.Size(410, 19);
			label30.TabIndex = 0;
			label30.Text = "3. Dostawa towarów oraz świadczenie usług, na terytorium kraju, opodatkowane stawk" +
				"ą 0%";
			
			panel26.BackColor = System.Drawing.SystemColors.ControlLight;
			panel26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel26.Controls.Add(this.label29);
			panel26.Location = new System.Drawing.Point(62, 82);
			panel26.Name = "panel26";
			panel26.Size = new System.Drawing.Size(433, 24);
			panel26.TabIndex = 8;
			
			label29.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label29.Location = new System.Drawing.Point(3, 1);
			label29.Name = "label29";
			label29.Size = new System.Drawing.Size(374, 20);
			label29.TabIndex = 0;
			label29.Text = "2a. w tym świadczenie usług, o których mowa w art.100 ust.1 pkt 4 ustawy";
			
			panel25.BackColor = System.Drawing.SystemColors.ControlLight;
			panel25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel25.Controls.Add(this.label41);
			panel25.Controls.Add(this.label28);
			panel25.Location = new System.Drawing.Point(26, 58);
			panel25.Name = "panel25";
			panel25.Size = new System.Drawing.Size(469, 24);
			panel25.TabIndex = 5;
			
			label41.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label41.Location = new System.Drawing.Point(3, 1);
			label41.Name = "label41";
			label41.Size = new System.Drawing.Size(391, 14);
			label41.TabIndex = 0;
			label41.Text = "2. Dostawa towarów oraz świadczenie usług poza terytorium kraju";
			
			label28.AutoSize = true;
			label28.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label28.Location = new System.Drawing.Point(3, 1);
			label28.Name = "label28";
			label28.Size = new System.Drawing.Size(0, 11);
			label28.TabIndex = 3;
			
			panel24.BackColor = System.Drawing.SystemColors.ControlLight;
			panel24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel24.Controls.Add(this.label27);
			panel24.Location = new System.Drawing.Point(26, 34);
			panel24.Name = "panel24";
			panel24.Size = new System.Drawing.Size(469, 24);
			panel24.TabIndex = 2;
			
			label27.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label27.Location = new System.Drawing.Point(3, 1);
			label27.Name = "label27";
			label27.Size = new System.Drawing.Size(410, 20);
			label27.TabIndex = 0;
			label27.Text = "1. Dostawa towarów oraz świadczenie usług, na terytorium kraju, zwolnione od podatk" +
				"u";
			
			label26.AutoSize = true;
			label26.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label26.Location = new System.Drawing.Point(6, 3);
			label26.Name = "label26";
			label26.Size = new System.Drawing.Size(231, 14);
			label26.TabIndex = 0;
			label26.Text = "C. ROLICZENIE PODATKU NALEŻNEGO";
			
			TP3.BackColor = System.Drawing.SystemColors.Control;
			TP3.Controls.Add(this.panel79);
			TP3.Controls.Add(this.panel78);
			TP3.Controls.Add(this.panel76);
			TP3.Controls.Add(this.panel75);
			TP3.Location = new System.Drawing.Point(4, 22);
			TP3.Name = "TP3";
			TP3.Size = new System.Drawing.Size(771, 561);
			TP3.TabIndex = 2;
			TP3.Text = "VAT-7(18)D";
			
			panel79.BackColor = System.Drawing.SystemColors.ControlLight;
			panel79.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel79.Controls.Add(this.panel82);
			panel79.Controls.Add(this.panel81);
			panel79.Controls.Add(this.panel80);
			panel79.Controls.Add(this.label76);
			panel79.Location = new System.Drawing.Point(3, 101);
			panel79.Name = "panel79";
			panel79.Size = new System.Drawing.Size(765, 55);
			panel79.TabIndex = 2;
			
			panel82.BackColor = System.Drawing.SystemColors.ControlLight;
			panel82.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel82.Controls.Add(this.label81);
			panel82.Location = new System.Drawing.Point(586, -1);
			panel82.Name = "panel82";
			panel82.Size = new System.Drawing.Size(178, 26);
			panel82.TabIndex = 1;
			
			label81.AutoSize = true;
			label81.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label81.Location = new System.Drawing.Point(32, 7);
			label81.Name = "label81";
			label81.Size = new System.Drawing.Size(114, 11);
			label81.TabIndex = 0;
			label81.Text = "Podatek do odliczenia w zł";
			
			panel81.BackColor = System.Drawing.Color.White;
			panel81.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel81.Controls.Add(this.P042);
			panel81.Controls.Add(this.label79);
			panel81.Location = new System.Drawing.Point(586, 24);
			panel81.Name = "panel81";
			panel81.Size = new System.Drawing.Size(178, 30);
			panel81.TabIndex = 3;
			
			P042.Location = new System.Drawing.Point(27, 8);
			P042.Name = "P042";
			P042.Size = new System.Drawing.Size(143, 21);
			P042.TabIndex = 1;
			P042.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P042.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
			P042.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label79.AutoSize = true;
			label79.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label79.Location = new System.Drawing.Point(3, 2);
			label79.Name = "label79";
			label79.Size = new System.Drawing.Size(18, 11);
			label79.TabIndex = 0;
			label79.Text = "42.";
			
			panel80.BackColor = System.Drawing.SystemColors.ControlLight;
			panel80.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel80.Controls.Add(this.label78);
			panel80.Controls.Add(this.label77);
			panel80.Location = new System.Drawing.Point(27, 24);
			panel80.Name = "panel80";
			panel80.Size = new System.Drawing.Size(560, 30);
			panel80.TabIndex = 2;
			
			label78.AutoSize = true;
			label78.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label78.Location = new System.Drawing.Point(3, 15);
			label78.Name = "label78";
			label78.Size = new System.Drawing.Size(503, 11);
			label78.TabIndex = 1;
			label78.Text = "Kwota z poz.\"Kwota do przeniesienia na następny okres rozliczeniowy\"z poprzedniej " +
				"deklaracji lub wynikająca z decyzji.";
			
			label77.AutoSize = true;
			label77.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label77.Location = new System.Drawing.Point(3, 1);
			label77.Name = "label77";
			label77.Size = new System.Drawing.Size(174, 11);
			label77.TabIndex = 0;
			label77.Text = "Kwota nadwyżki z poprzedniej deklaracji";
			
			label76.AutoSize = true;
			label76.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label76.Location = new System.Drawing.Point(3, 1);
			label76.Name = "label76";
			label76.Size = new System.Drawing.Size(115, 14);
			label76.TabIndex = 0;
			label76.Text = "D1. PRZENIESIENIA";
			
			panel78.BackColor = System.Drawing.SystemColors.ControlLight;
			panel78.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel78.Controls.Add(this.panel94);
			panel78.Controls.Add(this.panel85);
			panel78.Controls.Add(this.label75);
			panel78.Location = new System.Drawing.Point(3, 79);
			panel78.Name = "panel78";
			panel78.Size = new System.Drawing.Size(765, 345);
			panel78.TabIndex = 1;
			
			panel94.BackColor = System.Drawing.SystemColors.ControlLight;
			panel94.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel94.Controls.Add(this.panel129);
			panel94.Controls.Add(this.panel18);
			panel94.Controls.Add(this.panel136);
			panel94.Controls.Add(this.panel19);
			panel94.Controls.Add(this.panel96);
			panel94.Controls.Add(this.panel95);
			panel94.Controls.Add(this.panel98);
			panel94.Controls.Add(this.panel99);
			panel94.Controls.Add(this.panel101);
			panel94.Controls.Add(this.panel102);
			panel94.Controls.Add(this.label100);
			panel94.Location = new System.Drawing.Point(-1, 167);
			panel94.Name = "panel94";
			panel94.Size = new System.Drawing.Size(765, 177);
			panel94.TabIndex = 2;
			
			panel129.BackColor = System.Drawing.Color.White;
			panel129.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel129.Controls.Add(this.P050);
			panel129.Controls.Add(this.label82);
			panel129.Location = new System.Drawing.Point(586, 117);
			panel129.Name = "panel129";
			panel129.Size = new System.Drawing.Size(178, 30);
			panel129.TabIndex = 8;
			
			P050.Location = new System.Drawing.Point(27, 8);
			P050.Name = "P050";
			P050.Size = new System.Drawing.Size(143, 21);
			P050.TabIndex = 1;
			P050.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P050.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
			P050.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label82.AutoSize = true;
			label82.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label82.Location = new System.Drawing.Point(3, 2);
			label82.Name = "label82";
			label82.Size = new System.Drawing.Size(18, 11);
			label82.TabIndex = 0;
			label82.Text = "50.";
			
			panel18.BackColor = System.Drawing.Color.White;
			panel18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel18.Controls.Add(this.P047);
			panel18.Controls.Add(this.label21);
			panel18.Location = new System.Drawing.Point(586, 31);
			panel18.Name = "panel18";
			panel18.Size = new System.Drawing.Size(178, 30);
			panel18.TabIndex = 2;
			
			P047.Location = new System.Drawing.Point(27, 8);
			P047.Name = "P047";
			P047.Size = new System.Drawing.Size(143, 21);
			P047.TabIndex = 1;
			P047.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P047.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
			P047.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimalPlusMinus_KeyPress);
			
			label21.AutoSize = true;
			label21.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label21.Location = new System.Drawing.Point(3, 2);
			label21.Name = "label21";
			label21.Size = new System.Drawing.Size(18, 11);
			label21.TabIndex = 0;
			label21.Text = "47.";
			
			panel136.BackColor = System.Drawing.SystemColors.ControlLight;
			panel136.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel136.Controls.Add(this.label99);
			panel136.Location = new System.Drawing.Point(27, 117);
			panel136.Name = "panel136";
			panel136.Size = new System.Drawing.Size(560, 30);
			panel136.TabIndex = 7;
			
			label99.AutoSize = true;
			label99.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label99.Location = new System.Drawing.Point(3, 8);
			label99.Name = "label99";
			label99.Size = new System.Drawing.Size(302, 11);
			label99.TabIndex = 0;
			label99.Text = "Korekta podatku naliczonego, o którym mowa w art. 89b ust. 4 ustawy";
			
			panel19.BackColor = System.Drawing.SystemColors.ControlLight;
			panel19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel19.Controls.Add(this.label22);
			panel19.Location = new System.Drawing.Point(27, 31);
			panel19.Name = "panel19";
			panel19.Size = new System.Drawing.Size(560, 30);
			panel19.TabIndex = 1;
			
			label22.AutoSize = true;
			label22.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label22.Location = new System.Drawing.Point(3, 8);
			label22.Name = "label22";
			label22.Size = new System.Drawing.Size(248, 11);
			label22.TabIndex = 0;
			label22.Text = "Korekta podatku naliczonego od nabycia środków trwałych";
			
			panel96.BackColor = System.Drawing.Color.White;
			panel96.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel96.Controls.Add(this.P051);
			panel96.Controls.Add(this.label94);
			panel96.Location = new System.Drawing.Point(586, 146);
			panel96.Name = "panel96";
			panel96.Size = new System.Drawing.Size(178, 30);
			panel96.TabIndex = 10;
			
			P051.Location = new System.Drawing.Point(27, 8);
			P051.Name = "P051";
			P051.Size = new System.Drawing.Size(143, 21);
			P051.TabIndex = 1;
			P051.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P051.TextChanged += new System.EventHandler(this.Sum_P052_TextChanged);
			P051.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimal_KeyPress);
			
			label94.AutoSize = true;
			label94.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label94.Location = new System.Drawing.Point(3, 2);
			label94.Name = "label94";
			label94.Size = new System.Drawing.Size(18, 11);
			label94.TabIndex = 0;
			label94.Text = "51.";
			
			panel95.BackColor = System.Drawing.SystemColors.ControlLight;
			panel95.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel95.Controls.Add(this.label93);
			panel95.Controls.Add(this.label92);
			panel95.Location = new System.Drawing.Point(27, 146);
			panel95.Name = "panel95";
			panel95.Size = new System.Drawing.Size(560, 30);
			panel95.TabIndex = 9;
			
			label93.AutoSize = true;
			label93.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label93.Location = new System.Drawing.Point(3, 16);
			label93.Name = "label93";
			label93.Size = new System.Drawing.Size(255, 11);
			label93.TabIndex = 1;
			label93.Text = "Należy wpisać sumę kwot z poz. 42, 44, 46, 47, 48, 49 i 50.";
			
			label92.AutoSize = true;
			label92.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label92.Location = new System.Drawing.Point(3, 3);
			label92.Name = "label92";
			label92.Size = new System.Drawing.Size(203, 11);
			label92.TabIndex = 0;
			label92.Text = "Razem kwota podatku naliczonego do odliczenia";
			
			panel98.BackColor = System.Drawing.Color.White;
			panel98.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel98.Controls.Add(this.P049);
			panel98.Controls.Add(this.label95);
			panel98.Location = new System.Drawing.Point(586, 88);
			panel98.Name = "panel98";
			panel98.Size = new System.Drawing.Size(178, 30);
			panel98.TabIndex = 6;
			
			P049.Location = new System.Drawing.Point(27, 8);
			P049.Name = "P049";
			P049.Size = new System.Drawing.Size(143, 21);
			P049.TabIndex = 1;
			P049.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P049.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
			P049.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimalPlusMinus_KeyPress);
			
			label95.AutoSize = true;
			label95.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label95.Location = new System.Drawing.Point(3, 2);
			label95.Name = "label95";
			label95.Size = new System.Drawing.Size(18, 11);
			label95.TabIndex = 0;
			label95.Text = "49.";
			
			panel99.BackColor = System.Drawing.SystemColors.ControlLight;
			panel99.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel99.Controls.Add(this.label23);
			panel99.Location = new System.Drawing.Point(27, 88);
			panel99.Name = "panel99";
			panel99.Size = new System.Drawing.Size(560, 30);
			panel99.TabIndex = 5;
			
			label23.AutoSize = true;
			label23.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label23.Location = new System.Drawing.Point(3, 9);
			label23.Name = "label23";
			label23.Size = new System.Drawing.Size(302, 11);
			label23.TabIndex = 0;
			label23.Text = "Korekta podatku naliczonego, o którym mowa w art. 89b ust. 1 ustawy";
			
			panel101.BackColor = System.Drawing.Color.White;
			panel101.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel101.Controls.Add(this.P048);
			panel101.Controls.Add(this.label98);
			panel101.Location = new System.Drawing.Point(586, 59);
			panel101.Name = "panel101";
			panel101.Size = new System.Drawing.Size(178, 30);
			panel101.TabIndex = 4;
			
			P048.Location = new System.Drawing.Point(27, 8);
			P048.Name = "P048";
			P048.Size = new System.Drawing.Size(143, 21);
			P048.TabIndex = 1;
			P048.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			P048.TextChanged += new System.EventHandler(this.Sum_P051_TextChanged);
			P048.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.decimalPlusMinus_KeyPress);
			
			label98.AutoSize = true;
			label98.Font = new System.Drawing.Font("Tahoma", 6.25f);
			label98.Location = new System.Drawing.Point(3, 3);
			label98.Name = "label98";
			label98.Size = new System.Drawing.Size(18, 11);
			label98.TabIndex = 0;
			label98.Text = "48.";
			
			panel102.BackColor = System.Drawing.SystemColors.ControlLight;
			panel102.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel102.Controls.Add(this.label96);
			panel102.Location = new System.Drawing.Point(27, 59);
			panel102.Name = "panel102";
			panel102.Size = new System.Drawing.Size(560, 30);
			panel102.TabIndex = 3;
			
			label96.AutoSize = true;
			label96.Font = new System.Drawing.Font("Tahoma", 6.5f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label96.Location = new System.Drawing.Point(3, 9);
			label96.Name = "label96";
			label96.Size = new System.Drawing.Size(215, 11);
			label96.TabIndex = 0;
			label96.Text = "Korekta podatku naliczonego od pozostałych nabyć";
			
			label100.AutoSize = true;
			label100.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			label100.Location = new System.Drawing.Point(3, 1);
			label100.Name = "label100";
			label100.Size = new System.Drawing.Size(297, 14);
			label100.TabIndex = 0;
			label100.Text = "D3. PODATEK NALICZONY - DO ODLICZENIA ( w zł )";
			
			panel85.BackColor = System.Drawing.SystemColors.ControlLight;
			panel85.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			panel85.Controls.Add(this.panel91);
			panel85.Controls.Add(this.panel92);
			panel85.Controls.Add(this.panel93);
			panel85.Controls.Add(this.panel86);
			panel85.Controls.Add(this.panel87);
			panel85.Controls.Add(this.panel88);
		}
	}
}
