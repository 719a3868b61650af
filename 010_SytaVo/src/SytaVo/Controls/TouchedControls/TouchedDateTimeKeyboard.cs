/*
 * A touch keypad for entering a date or time. The digit buttons, the "-" button, the "C" button
 * and physical keys passed to PerformKey are turned into key events for the base class OnKey, or
 * they clear the shared _value and raise OnValueChanged. Number-pad digits become top-row digits
 * and both minus keys become Insert, so the base class sees one key for each action.
 * InitializeComponent lays the buttons out in a three-column, four-row grid, with the "-" button
 * inside a panel.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls
{
    public class TouchedDateTimeKeyboard : TouchedKeyboardBase
    {
        private TableLayoutPanel tlp_calc;
        private Panel panel1;
        private Button btn_pauza;
        private Button btn_calc_0;
        private Button btn_calc_3;
        private Button btn_calc_2;
        private Button btn_calc_1;
        private Button btn_calc_6;
        private Button btn_calc_5;
        private Button btn_calc_4;
        private Button btn_calc_9;
        private Button btn_calc_8;
        private Button btn_calc_7;
        private Button btn_czysc;

        /// <summary>
        /// Returns null whenever the stored _value is not a DateTime, including when it is null or
        /// holds some other type.
        /// </summary>
        public virtual DateTime? Value
        {
            get
            {
                return _value is DateTime ? (DateTime)_value : (DateTime?)null;
            }
        }

        /// <summary>
        /// A boxed DateTime goes to the typed overload; any other value goes straight to the base
        /// class unchanged.
        /// </summary>
        public override void SetValue(Object value)
        {
            if (value is DateTime)
                SetValue((DateTime)value);
            else
                base.SetValue(value);
        }

        public void SetValue(DateTime value)
        {
            base.SetValue(value);
        }

        public TouchedDateTimeKeyboard(TextBoxBase parent)
        {
            InitializeComponent();
        }

        public override bool PerformKey(Keys keyData)
        {
            // Returns true for each key it handles here; any other key returns false, even when it
            // is passed on.
            switch (keyData)
            {
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    {
                        OnKey(new KeyEventArgs(keyData));
                        return true;
                    }
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                    {
                        // Keys.D0 is 48, so NumPad7 gives an offset of 7 and the event carries 55,
                        // which is Keys.D7.
                        OnKey(new KeyEventArgs((Keys)(48 + (keyData - Keys.NumPad0))));
                        return true;

                    }
                case Keys.Subtract:
                case Keys.OemMinus:
                    {
                        // Both minus keys reach the base class as Insert, the same key the "-"
                        // button sends.
                        OnKey(new KeyEventArgs(Keys.Insert));
                        return true;
                    }

                case Keys.Back:
                case Keys.Delete:
                    {
                        // Backspace and Delete clear the whole value, not one character, and the
                        // event carries the key that was pressed.
                        _value = null;
                        OnValueChanged(new KeyEventArgs(keyData));
                        return true;
                    }
            }

            // The key code is cast to a char, so codes such as Enter (13) or Escape (27) count as
            // control characters and are passed to OnKey, yet the method still returns false for
            // them.
            if (Char.IsControl((Char)keyData))
                OnKey(new KeyEventArgs(keyData));

            return false;
        }

        private void InitializeComponent()
        {
            this.tlp_calc = new System.Windows.Forms.TableLayoutPanel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_pauza = new System.Windows.Forms.Button();
            this.btn_czysc = new System.Windows.Forms.Button();
            this.btn_calc_0 = new System.Windows.Forms.Button();
            this.btn_calc_3 = new System.Windows.Forms.Button();
            this.btn_calc_2 = new System.Windows.Forms.Button();
            this.btn_calc_1 = new System.Windows.Forms.Button();
            this.btn_calc_6 = new System.Windows.Forms.Button();
            this.btn_calc_5 = new System.Windows.Forms.Button();
            this.btn_calc_4 = new System.Windows.Forms.Button();
            this.btn_calc_9 = new System.Windows.Forms.Button();
            this.btn_calc_8 = new System.Windows.Forms.Button();
            this.btn_calc_7 = new System.Windows.Forms.Button();
            this.tlp_calc.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlp_calc
            // 
            this.tlp_calc.ColumnCount = 3;
            this.tlp_calc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_calc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_calc.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tlp_calc.Controls.Add(this.panel1, 1, 3);
            this.tlp_calc.Controls.Add(this.btn_czysc, 2, 3);
            this.tlp_calc.Controls.Add(this.btn_calc_0, 0, 3);
            this.tlp_calc.Controls.Add(this.btn_calc_3, 2, 2);
            this.tlp_calc.Controls.Add(this.btn_calc_2, 1, 2);
            this.tlp_calc.Controls.Add(this.btn_calc_1, 0, 2);
            this.tlp_calc.Controls.Add(this.btn_calc_6, 2, 1);
            this.tlp_calc.Controls.Add(this.btn_calc_5, 1, 1);
            this.tlp_calc.Controls.Add(this.btn_calc_4, 0, 1);
            this.tlp_calc.Controls.Add(this.btn_calc_9, 2, 0);
            this.tlp_calc.Controls.Add(this.btn_calc_8, 1, 0);
            this.tlp_calc.Controls.Add(this.btn_calc_7, 0, 0);
            this.tlp_calc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlp_calc.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tlp_calc.Location = new System.Drawing.Point(0, 0);
            this.tlp_calc.Name = "tlp_calc";
            this.tlp_calc.RowCount = 4;
            this.tlp_calc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_calc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_calc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_calc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tlp_calc.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlp_calc.Size = new System.Drawing.Size(255, 211);
            this.tlp_calc.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_pauza);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(88, 159);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(79, 49);
            this.panel1.TabIndex = 7;
            // 
            // btn_pauza
            // 
            this.btn_pauza.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_pauza.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_pauza.Location = new System.Drawing.Point(0, 0);
            this.btn_pauza.Name = "btn_pauza";
            this.btn_pauza.Size = new System.Drawing.Size(79, 49);
            this.btn_pauza.TabIndex = 12;
            this.btn_pauza.Text = "-";
            this.btn_pauza.UseVisualStyleBackColor = true;
            this.btn_pauza.Click += new System.EventHandler(this.btn_pauza_Click);
            //
            // btn_calc_1
            // 
            this.btn_calc_1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_1.Location = new System.Drawing.Point(3, 107);
            this.btn_calc_1.Name = "btn_calc_1";
            this.btn_calc_1.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_1.TabIndex = 7;
            this.btn_calc_1.Text = "1";
            this.btn_calc_1.UseVisualStyleBackColor = true;
            this.btn_calc_1.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_2
            // 
            this.btn_calc_2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_2.Location = new System.Drawing.Point(88, 107);
            this.btn_calc_2.Name = "btn_calc_2";
            this.btn_calc_2.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_2.TabIndex = 8;
            this.btn_calc_2.Text = "2";
            this.btn_calc_2.UseVisualStyleBackColor = true;
            this.btn_calc_2.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_3
            // 
            this.btn_calc_3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_3.Location = new System.Drawing.Point(173, 107);
            this.btn_calc_3.Name = "btn_calc_3";
            this.btn_calc_3.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_3.TabIndex = 9;
            this.btn_calc_3.Text = "3";
            this.btn_calc_3.UseVisualStyleBackColor = true;
            this.btn_calc_3.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_4
            // 
            this.btn_calc_4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_4.Location = new System.Drawing.Point(3, 55);
            this.btn_calc_4.Name = "btn_calc_4";
            this.btn_calc_4.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_4.TabIndex = 4;
            this.btn_calc_4.Text = "4";
            this.btn_calc_4.UseVisualStyleBackColor = true;
            this.btn_calc_4.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_5
            // 
            this.btn_calc_5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_5.Location = new System.Drawing.Point(88, 55);
            this.btn_calc_5.Name = "btn_calc_5";
            this.btn_calc_5.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_5.TabIndex = 5;
            this.btn_calc_5.Text = "5";
            this.btn_calc_5.UseVisualStyleBackColor = true;
            this.btn_calc_5.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_6
            // 
            this.btn_calc_6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_6.Location = new System.Drawing.Point(173, 55);
            this.btn_calc_6.Name = "btn_calc_6";
            this.btn_calc_6.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_6.TabIndex = 6;
            this.btn_calc_6.Text = "6";
            this.btn_calc_6.UseVisualStyleBackColor = true;
            this.btn_calc_6.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_7
            // 
            this.btn_calc_7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_7.Location = new System.Drawing.Point(3, 3);
            this.btn_calc_7.Name = "btn_calc_7";
            this.btn_calc_7.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_7.TabIndex = 1;
            this.btn_calc_7.Text = "7";
            this.btn_calc_7.UseVisualStyleBackColor = true;
            this.btn_calc_7.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_8
            // 
            this.btn_calc_8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_8.Location = new System.Drawing.Point(88, 3);
            this.btn_calc_8.Name = "btn_calc_8";
            this.btn_calc_8.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_8.TabIndex = 2;
            this.btn_calc_8.Text = "8";
            this.btn_calc_8.UseVisualStyleBackColor = true;
            this.btn_calc_8.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_9
            // 
            this.btn_calc_9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_9.Location = new System.Drawing.Point(173, 3);
            this.btn_calc_9.Name = "btn_calc_9";
            this.btn_calc_9.Size = new System.Drawing.Size(79, 46);
            this.btn_calc_9.TabIndex = 3;
            this.btn_calc_9.Text = "9";
            this.btn_calc_9.UseVisualStyleBackColor = true;
            this.btn_calc_9.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_calc_0
            // 
            this.btn_calc_0.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_calc_0.Location = new System.Drawing.Point(3, 159);
            this.btn_calc_0.Name = "btn_calc_0";
            this.btn_calc_0.Size = new System.Drawing.Size(79, 49);
            this.btn_calc_0.TabIndex = 10;
            this.btn_calc_0.Text = "0";
            this.btn_calc_0.UseVisualStyleBackColor = true;
            this.btn_calc_0.Click += new System.EventHandler(this.btn_num_Click);
            // 
            // btn_czysc
            // 
            this.btn_czysc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_czysc.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btn_czysc.ForeColor = System.Drawing.Color.DarkRed;
            this.btn_czysc.Location = new System.Drawing.Point(173, 159);
            this.btn_czysc.Name = "btn_czysc";
            this.btn_czysc.Size = new System.Drawing.Size(79, 49);
            this.btn_czysc.TabIndex = 11;
            this.btn_czysc.Text = "C";
            this.btn_czysc.UseVisualStyleBackColor = true;
            this.btn_czysc.Click += new System.EventHandler(this.btn_czysc_Click);
            // 
            // TouchedNumericKeyboard
            // 
            this.Controls.Add(this.tlp_calc);
            this.Name = "TouchedNumericKeyboard";
            this.Size = new System.Drawing.Size(255, 211);
            this.tlp_calc.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private void btn_num_Click(object sender, EventArgs e)
        {
            KeyEventArgs key = null;

            // The clicked button is matched by reference to choose the top-row digit key.
            if (sender.Equals(btn_calc_0))
                key = new KeyEventArgs(Keys.D0);
            else if (sender.Equals(btn_calc_1))
                key = new KeyEventArgs(Keys.D1);
            else if (sender.Equals(btn_calc_2))
                key = new KeyEventArgs(Keys.D2);
            else if (sender.Equals(btn_calc_3))
                key = new KeyEventArgs(Keys.D3);
            else if (sender.Equals(btn_calc_4))
                key = new KeyEventArgs(Keys.D4);
            else if (sender.Equals(btn_calc_5))
                key = new KeyEventArgs(Keys.D5);
            else if (sender.Equals(btn_calc_6))
                key = new KeyEventArgs(Keys.D6);
            else if (sender.Equals(btn_calc_7))
                key = new KeyEventArgs(Keys.D7);
            else if (sender.Equals(btn_calc_8))
                key = new KeyEventArgs(Keys.D8);
            else if (sender.Equals(btn_calc_9))
                key = new KeyEventArgs(Keys.D9);
            else if (sender.Equals(btn_pauza))
                key = new KeyEventArgs(Keys.OemMinus);

            if (key != null)
                OnKey(key);

            // Raised after every click, even when no button matched and no key was sent.
            OnValueChanged(EventArgs.Empty);
        }


        private void btn_czysc_Click(object sender, EventArgs e)
        {
            // Clears the value as Backspace does in PerformKey, but raises the event with empty
            // arguments.
            _value = null;
            OnValueChanged(EventArgs.Empty);
        }

        private void btn_pauza_Click(object sender, EventArgs e)
        {
            OnKey(new KeyEventArgs(Keys.Insert));
            OnValueChanged(EventArgs.Empty);
        }
    }
}
