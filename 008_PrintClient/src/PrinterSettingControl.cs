/*
 * A WinForms control that edits a printer's serial port, protocol and unique number in the
 * "Drukarka" section of an INI file. Assigning SettingFileName loads the stored values into the
 * fields with the change handlers detached. After that, every change in a field is written to the
 * file at once. errorProvider1 marks a missing or nonexistent port and an empty unique number.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Linq;

namespace PrintClient
{
    public partial class PrinterSettingControl : UserControl
    {
        /// <summary>
        /// INI keys by position. Key 0 is only read, as the group box title; keys 1, 2 and 3 are
        /// read on load and written by the handlers.
        /// </summary>
        private static string[] dane = { "Nazwa", "PortSzeregowy", "Protokol", "NrUnikatowy" };
        /// <summary>
        /// Only these two protocols are offered. The int key is what gets written to the file; for
        /// example, choosing POSNET stores the numeric value of Printer.Protokoly.PosnetThermal.
        /// </summary>
        public static KeyValuePair<int, string>[] ProtocolTypes = new[] { 
            new KeyValuePair<int, string>((int)Printer.Protokoly.PosnetThermal, "POSNET"),
            new KeyValuePair<int, string>((int)Printer.Protokoly.NovitusDelio, "NOVITUS") };

        private IniFile _settingsFile;

        #region settingFileName
        private string _settingFileName = "";
        /// <summary>
        /// Nazwa pliku z ustawieniami
        /// </summary>
        public string SettingFileName
        {
            get
            {
                return _settingFileName;
            }
            // Creates an empty file if none exists, then loads it. The name is kept only after
            // loading succeeds. Any exception, such as a non-numeric protocol value, leaves the
            // name empty.
            set
            {
                try
                {
                    if (!File.Exists(value)) File.CreateText(value).Close();
                    _settingsFile = new IniFile(value);
                    odczytParametrow();
                    _settingFileName = value;
                }
                catch
                {
                    _settingFileName = "";
                }
            }
        }
        #endregion

        public PrinterSettingControl()
        {
            InitializeComponent();

            // Lists COM1 to COM32 whether or not those ports exist. The first one is preselected
            // before the handler is attached, so that selection writes nothing.
            string[] PortCom = new string[32];
            for (int i = 0; i < PortCom.Length; i++)
            {
                PortCom[i] = "COM" + (i + 1).ToString();
            }
            this.cmbPortCom.Items.AddRange(PortCom);
            this.cmbPortCom.SelectedIndex = 0;
            this.cmbPortCom.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);


            cmbProtokol.DataSource = ProtocolTypes;
            cmbProtokol.ValueMember = "key";
            cmbProtokol.DisplayMember = "value";
            cmbProtokol.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
        }

        public PrinterSettingControl(string fileName)
            : this()
        {            
            SettingFileName = fileName;
        }

        void cmb_SelectedValueChanged(object sender, EventArgs e)
        {
            if (sender == cmbPortCom)
            {
                if (cmbPortCom.SelectedItem == null)
                {
                    errorProvider1.SetError(cmbPortCom, "Nie wybrano portu szeregowego");
                }
                else
                {
                    // The port is checked against the names the system reports but is saved even
                    // when missing; only a null selection is not written.
                    if (!SerialPort.GetPortNames().Contains(cmbPortCom.SelectedItem.ToString()))
                    {
                        errorProvider1.SetError(cmbPortCom, "Wybrany port szeregowy nie istnieje w systemie");
                    }
                    else
                    {
                        errorProvider1.SetError(cmbPortCom, null);
                    }
                }

                if (_settingsFile != null && cmbPortCom.SelectedItem != null)
                {
                    _settingsFile.WriteString("Drukarka", dane[1], cmbPortCom.SelectedItem.ToString());
                }
            }
            else if (sender == cmbProtokol)
            {
                if (_settingsFile != null)
                {
                    _settingsFile.WriteString("Drukarka", dane[2], cmbProtokol.SelectedValue.ToString());
                }
            }
        }

        private void txtNumerUnikatowy_TextChanged(object sender, EventArgs e)
        {
            // An empty number is flagged but still written to the file.
            if (string.IsNullOrEmpty(txtNumerUnikatowy.Text))
            {
                errorProvider1.SetError(txtNumerUnikatowy, "Nie podano numeru unikatowego");
            }
            else
            {
                errorProvider1.SetError(txtNumerUnikatowy, null);
            }

            if (_settingsFile != null)
            {
                _settingsFile.WriteString("Drukarka", dane[3], txtNumerUnikatowy.Text);
            }
        }

        private void odczytParametrow()
        {
            // The handlers are detached while the fields are filled, so loading does not write the
            // same values back. Removing with a new delegate works because delegates compare equal
            // by target and method.
            cmbProtokol.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            cmbPortCom.SelectedValueChanged -= new EventHandler(cmb_SelectedValueChanged);
            txtNumerUnikatowy.TextChanged -= new EventHandler(txtNumerUnikatowy_TextChanged);

            grbNazwa.Text = _settingsFile.ReadString("Drukarka", dane[0]);
            cmbPortCom.SelectedItem = _settingsFile.ReadString("Drukarka", dane[1]);
            if (!string.IsNullOrEmpty(_settingsFile.ReadString("Drukarka", dane[2])))
            {
                // Convert.ToInt32 throws on a non-numeric value.
                cmbProtokol.SelectedValue = Convert.ToInt32(_settingsFile.ReadString("Drukarka", dane[2]));
            }
            txtNumerUnikatowy.Text = _settingsFile.ReadString("Drukarka", dane[3]);

            txtNumerUnikatowy.TextChanged += new EventHandler(txtNumerUnikatowy_TextChanged);
            cmbPortCom.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
            cmbProtokol.SelectedValueChanged += new EventHandler(cmb_SelectedValueChanged);
        }
    }
}
