/*
 * Provides a touch numeric keypad that turns on-screen buttons and physical keys into key events
 * for its keyboard base, and reports its value type as decimal. Digit buttons, digit keys and
 * numpad keys all reach OnKey as D0–D9, while the decimal and comma keys and the separator button
 * become Keys.Snapshot. OnKey intercepts Snapshot to move the caret past an existing comma in a
 * TextBox source. SetValue coerces incoming values to decimal, and Delete or the C button clears
 * the shared _value field before raising OnValueChanged.
 */
using System;
using System.Windows.Forms;

namespace SytaVo.Controls.TouchedControls {
public class TouchedNumericKeyboard : TouchedKeyboardBase {
    private System.Windows.Forms.TableLayoutPanel tlp_calc;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Button btn_przecinek;
    private System.Windows.Forms.Button btn_calc_0;
    private System.Windows.Forms.Button btn_calc_3;
    private System.Windows.Forms.Button btn_calc_2;
    private System.Windows.Forms.Button btn_calc_1;
    private System.Windows.Forms.Button btn_calc_6;
    private System.Windows.Forms.Button btn_calc_5;
    private System.Windows.Forms.Button btn_calc_4;
    private System.Windows.Forms.Button btn_calc_9;
    private System.Windows.Forms.Button btn_calc_8;
    private System.Windows.Forms.Button btn_calc_7;
    private System.Windows.Forms.Button btn_czysc;

    /// <summary>
    /// Anything unparseable reaches the base as an empty string rather than a decimal.
    /// </summary>
    public override void SetValue(object value) {
        object v = "";
        // Throws if value is null, because ToString is called on it directly.
        if (value.ToString() != "") {
            decimal d = 0;

            // If the full text fails to parse, one retry drops the last character, so "7a" fails
            // but "7" yields 7; a one-character failure retries on "" and also ends as "".
            if (decimal.TryParse(value.ToString(), out d))
                v = d;
            else if (decimal.TryParse(value.ToString().Substring(0, value.ToString().Length - 1), out d))
                v = d;
        }
        base.SetValue(v);
    }

    public override Type ValueType {
        get { return typeof(decimal); }
    }

    public TouchedNumericKeyboard() {
        InitializeComponent();
    }

    public override bool PerformKey(Keys keyData) {

        switch (keyData) {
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
                OnKey(new KeyEventArgs(keyData));
                return true;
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
                // Shifts the numpad code onto the digit row, e.g. NumPad3 - NumPad0 = 3, so D0 + 3
                // gives D3.
                OnKey(new KeyEventArgs(Keys.D0 + (int)keyData - (int)Keys.NumPad0));
                return true;
            case Keys.Decimal:
            case Keys.Oemcomma:
                // Keys.Snapshot serves here as the internal token for the decimal separator, which
                // OnKey and the separator button also use.
                OnKey(new KeyEventArgs(Keys.Snapshot));
                return true;
            // Clears the value without sending a key, and still reports it as handled.
            case Keys.Delete:
                _value = null;
                OnValueChanged(new KeyEventArgs(keyData));
                return true;
        }
        // Unhandled keys return false so the caller can process them itself.
        return false;
    }

    protected override void OnKey(KeyEventArgs e) {
        // Only the separator token is intercepted; every other key goes straight to the base.
        if (e.KeyData == Keys.Snapshot) {
            Control sc = null;
            if (Parent is TouchedKeyboardDropDown)
                sc = (Parent as TouchedKeyboardDropDown).Source;

            // A second comma is not passed on: the caret is placed just after the existing one
            // instead, and the method returns.
            if (sc is TextBox && sc.Text.Contains(",")) {
                (sc as TextBox).SelectionStart = (sc.Text.IndexOf(",") + 1);
                return;
            }
        }

        base.OnKey(e);
    }

    /// <summary>
    /// Lays out a 3-column, 4-row grid: 7–9, 4–6 and 1–3 on top, then 0, the separator panel and
    /// the clear button on the bottom row.
    /// </summary>
    private void InitializeComponent() {
        this.tlp_calc = new System.Windows.Forms.TableLayoutPanel();
        this.panel1 = new System.Windows.Forms.Panel();
        this.btn_przecinek = new System.Windows.Forms.Button();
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
        this.panel1.Controls.Add(this.btn_przecinek);
        this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.panel1.Location = new System.Drawing.Point(88, 159);
        this.panel1.Name = "panel1";
        this.panel1.Size = new System.Drawing.Size(79, 49);
        this.panel1.TabIndex = 7;
        // 
        // btn_przecinek
        // 
        this.btn_przecinek.Dock = System.Windows.Forms.DockStyle.Fill;
        this.btn_przecinek.ForeColor = System.Drawing.SystemColors.ControlText;
        this.btn_przecinek.Location = new System.Drawing.Point(0, 0);
        this.btn_przecinek.Name = "btn_przecinek";
        this.btn_przecinek.Size = new System.Drawing.Size(79, 49);
        this.btn_przecinek.TabIndex = 12;
        this.btn_przecinek.Text = ",";
        this.btn_przecinek.UseVisualStyleBackColor = true;
        this.btn_przecinek.Click += new System.EventHandler(this.btn_przecinek_Click);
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
        // TouchedNumericKeyboard
        // 
        this.Controls.Add(this.tlp_calc);
        this.Name = "TouchedNumericKeyboard";
        this.Size = new System.Drawing.Size(255, 211);
        this.tlp_calc.ResumeLayout(false);
        this.panel1.ResumeLayout(false);
        this.ResumeLayout(false);
        }

    /// <summary>
    /// A sender that matches no digit button leaves cyfra at -1 and ev null, so no key is sent, but
    /// OnValueChanged is still raised.
    /// </summary>
    private void btn_num_Click(object sender, EventArgs e) {
        int cyfra = -1;
        if (sender.Equals(btn_calc_0))
            cyfra = 0;
        else if (sender.Equals(btn_calc_1))
            cyfra = 1;
        else if (sender.Equals(btn_calc_2))
            cyfra = 2;
        else if (sender.Equals(btn_calc_3))
            cyfra = 3;
        else if (sender.Equals(btn_calc_4))
            cyfra = 4;
        else if (sender.Equals(btn_calc_5))
            cyfra = 5;
        else if (sender.Equals(btn_calc_6))
            cyfra = 6;
        else if (sender.Equals(btn_calc_7))
            cyfra = 7;
        else if (sender.Equals(btn_calc_8))
            cyfra = 8;
        else if (sender.Equals(btn_calc_9))
            cyfra = 9;

        KeyEventArgs ev = null;
        switch (cyfra) {
            case 0: ev = new KeyEventArgs(Keys.D0); break;
            case 1: ev = new KeyEventArgs(Keys.D1); break;
            case 2: ev = new KeyEventArgs(Keys.D2); break;
            case 3: ev = new KeyEventArgs(Keys.D3); break;
            case 4: ev = new KeyEventArgs(Keys.D4); break;
            case 5: ev = new KeyEventArgs(Keys.D5); break;
            case 6: ev = new KeyEventArgs(Keys.D6); break;
            case 7: ev = new KeyEventArgs(Keys.D7); break;
            case 8: ev = new KeyEventArgs(Keys.D8); break;
            case 9: ev = new KeyEventArgs(Keys.D9); break;
        }

        if (ev != null)
            OnKey(ev);

        OnValueChanged(EventArgs.Empty);
    }

    private void btn_czysc_Click(object sender, EventArgs e) {
        // Clearing sets _value to null, the same as the Delete key in PerformKey.
        _value = null;
        OnValueChanged(EventArgs.Empty);
        OnValueChanged(EventArgs.Empty);
    }

    private void btn_przecinek_Click(object sender, EventArgs e) {
        OnKey(new KeyEventArgs(Keys.Snapshot));
    }
}
}
