/*
 * Shows a window with one button whose image comes from Resource.plus; InitializeComponent builds
 * the controls, and Dispose releases the components container when disposing.
 */
namespace ZenriBex {
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class Form1 : Form {

        public Form1() {
            InitializeComponent();
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private Button button1;

        private void InitializeComponent() {
            this.button1 = new Button();
            this.SuspendLayout();

            this.button1.Image = global::ZenriBex.Resource.plus;
            this.button1.Location = new Point(272, 78);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 0;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 261);
            this.Controls.Add(this.button1);
            this.Name = "Form1";
            this.Text = "Form1";
            this.ResumeLayout(false);
        }
    }
}
