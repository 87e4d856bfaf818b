/*
 * Keeps the serial port choice and baud rate in the current user's registry and edits them through
 * a small dialog. The constructor ensures the key exists, binds the port list captured at class
 * load, then fills the controls from the saved values. OK checks the baud text and, unless the
 * controls are locked, writes both values back, then hides. The int and bool properties read the
 * registry on each get and fall back to defaults when a value is missing or does not parse.
 */
namespace NM.CONFIG {
    using System;
    using System.Windows.Forms;
    using Microsoft.Win32;

    /// <summary>
    /// The serial-port settings dialog (File > Settings). Its values live under
    /// HKCU\SOFTWARE\NtripModem\Com, the key MainForm also writes SCAN into.
    /// </summary>
    public class FrmGpsSettings : Form {
        private const string COM_KEY = @"SOFTWARE\NtripModem\Com";

        /// <summary>
        /// The port names captured once, when the class is first used.
        /// </summary>
        public static readonly string[] AvailablePORTS = System.IO.Ports.SerialPort.GetPortNames();

        /// <summary>
        /// The port names present now.
        /// </summary>
        public static string[] PORTS { get { return System.IO.Ports.SerialPort.GetPortNames(); } }

        private System.Windows.Forms.ComboBox cmbPort;
        private System.Windows.Forms.ComboBox cmbBaudRate;
        private System.Windows.Forms.Button btnOK;

        public FrmGpsSettings() {
            InitializeComponent();
            // Creating and closing the key at once makes sure it exists for later reads, without
            // touching its values.
            Registry.CurrentUser.CreateSubKey(COM_KEY).Close();
            cmbPort.DataSource = AvailablePORTS;
            // This runs after DataSource so the index refers to the bound list; -1 when there is
            // no port clears the selection.
            cmbPort.SelectedIndex = SelectedIndex;
            cmbBaudRate.Text = BaudRate.ToString();
        }

        /// <summary>
        /// The saved port index where it is valid for AvailablePORTS, else 0; -1 when there is no
        /// port.
        /// </summary>
        public int SelectedIndex {
            get {
                if (AvailablePORTS.Length == 0) return -1;
                int index;
                // A saved index past the list end, such as 3 when two ports exist now, falls back
                // to 0.
                if (int.TryParse(GetValue("PortIndex", "0"), out index) && index >= 0 && index < AvailablePORTS.Length)
                    return index;
                return 0;
            }
        }

        public bool SCAN {
            get {
                bool scan;
                // Text that is not a bool, such as "yes", counts as false.
                return bool.TryParse(GetValue("SCAN", "False"), out scan) && scan;
            }
        }

        public int BaudRate {
            get {
                int baud;
                // A non-numeric saved value, such as "fast", yields 115200.
                return int.TryParse(GetValue("BaudRate", "115200"), out baud) ? baud : 115200;
            }
        }

        public void SetSelectionIndex(int index) {
            SetValue("PortIndex", index.ToString());
        }

        /// <summary>
        /// Locks the port and baud rate while the port is open.
        /// </summary>
        public void DisableConfig() {
            cmbPort.Enabled = false;
            cmbBaudRate.Enabled = false;
        }

        public void EnableConfig() {
            cmbPort.Enabled = true;
            cmbBaudRate.Enabled = true;
        }

        private string GetValue(string name, string defaultValue) {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(COM_KEY)) {
                // A missing key and a missing value both give defaultValue.
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        private void SetValue(string name, string value) {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(COM_KEY)) {
                key.SetValue(name, value, RegistryValueKind.String);
            }
        }

        private void BtnOK_Click(object sender, EventArgs e) {
            int baud;
            // The baud combo box accepts free text, so input such as "abc" is refused here and the
            // dialog stays open.
            if (!int.TryParse(cmbBaudRate.Text, out baud)) {
                MessageBox.Show("The baud rate should be a number!!!");
                return;
            }
            // While DisableConfig has locked the controls, OK saves nothing, so the settings
            // cannot change under an open port.
            if (cmbPort.Enabled) {
                SetSelectionIndex(cmbPort.SelectedIndex);
                SetValue("BaudRate", baud.ToString());
            }
            Hide();
        }

        /// <summary>
        /// The dialog is kept for the next Show, so closing it only hides it.
        /// </summary>
        private void FrmGpsSettings_FormClosing(object sender, FormClosingEventArgs e) {
            // Only a close by the user becomes a hide; other reasons, such as application exit,
            // let the form close.
            if (e.CloseReason != CloseReason.UserClosing) return;
            e.Cancel = true;
            Hide();
        }

        private void InitializeComponent() {
            System.Windows.Forms.Label lblPort = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lblBaudRate = new System.Windows.Forms.Label();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.cmbBaudRate = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            lblPort.Location = new System.Drawing.Point(12, 15);
            lblPort.Size = new System.Drawing.Size(70, 20);
            lblPort.Text = "Port";
            // 
            // cmbPort
            // 
            this.cmbPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbPort.Location = new System.Drawing.Point(90, 12);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(130, 20);
            // 
            // lblBaudRate
            // 
            lblBaudRate.Location = new System.Drawing.Point(12, 45);
            lblBaudRate.Size = new System.Drawing.Size(70, 20);
            lblBaudRate.Text = "Baud rate";
            // 
            // cmbBaudRate
            // 
            this.cmbBaudRate.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200",
            "230400",
            "460800",
            "921600"});
            this.cmbBaudRate.Location = new System.Drawing.Point(90, 42);
            this.cmbBaudRate.Name = "cmbBaudRate";
            this.cmbBaudRate.Size = new System.Drawing.Size(130, 20);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(145, 75);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.BtnOK_Click);
            // 
            // FrmGpsSettings
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(234, 112);
            this.Controls.Add(lblPort);
            this.Controls.Add(this.cmbPort);
            this.Controls.Add(lblBaudRate);
            this.Controls.Add(this.cmbBaudRate);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmGpsSettings";
            this.ShowInTaskbar = false;
            this.Text = "Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmGpsSettings_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
