/*
 * Event handlers for the main form that turn button presses, text entry and USB device
 * notifications into framed commands for a serial device, and that keep NTRIP and COM choices in
 * the current user's registry. Command handlers build an optional character payload, often
 * comma-separated fields in a 256-character buffer. Most of them call SetTimeout first, then pass
 * the payload to send_packet. send_packet adds STX, a two-byte length, the command code, an XOR
 * checksum and ETX, pads with zeros and writes through DEVICE. It also clears cntdn_keep_running
 * after every attempt, so handlers that want a countdown call startCountDown afterwards. WndProc
 * queues device arrival and removal to StartScanFromWndProc and StopDeviceFromWndProc, which
 * rebuild the port and DFU lists, use m_nDeviceAddCount to open the port either delayed or at
 * once, and start, resume or stop firmwareUpdate.
 */
namespace NM.CONFIG {
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Drawing;
    using System.Windows.Forms;

    using NM.SERIAL;

    using System.Diagnostics;
    using System.Drawing.Text;
    using NM.CONFIG;
    using SyviTia;
    using Microsoft.Win32;
    using System.Net.NetworkInformation;
    using UCNLNMEA;

    public partial class MainForm : Form {


        /// <summary>
        /// Copies the double-clicked cell's value into the mount point box, whose text-changed
        /// handler then saves it to the registry.
        /// </summary>
        private void DataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            var myDataGridView = (DataGridView)sender;
            // A header has no cell, and an empty cell no value: neither names a mount point.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            // Convert.ToString turns a null cell value into an empty string.
            tbMountPoint.Text = Convert.ToString(myDataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        /// <summary>
        /// Frames msg as STX, 16-bit length (low byte first), command code, the first len payload
        /// characters, XOR checksum and ETX, then zero padding, and writes the frame to DEVICE. msg
        /// may be null with len 0 for commands without payload; len must not exceed msg.Length.
        /// </summary>
        void send_packet(DeviceEventType cmd, char[] msg, int len) {
            int tx_len = 0;
            // The buffer holds the payload, the six framing characters and the padding.
            char[] query_cmd = new char[(msg == null ? 0 : msg.Length) + 6 + USB_CHUNK_SIZE];
            query_cmd[tx_len++] = (char)QuanoriaProtocol.STX;
            query_cmd[tx_len++] = (char)0;
            query_cmd[tx_len++] = (char)0;
            query_cmd[tx_len++] = (char)(cmd);
            if (msg != null) {
                // Only the first len characters count, but CopyTo copies the whole msg array.
                msg.CopyTo(query_cmd, tx_len);
                tx_len += len;
            }
            // The length counts the command code plus payload. With a 2-character payload tx_len
            // is 6 here, so 3 is stored as low byte 3 and high byte 0.
            query_cmd[1] = (char)((tx_len - 3) & 0xff);
            query_cmd[2] = (char)((tx_len - 3) >> 8);
            // Util.CalcCharXor is called with (char)0, 3 and the current tx_len. Index 3 is the
            // command code and tx_len is the end of the payload, so this runs before the checksum
            // and ETX slots are filled.
            query_cmd[tx_len++] = Util.CalcCharXor(query_cmd, (char)0, 3, tx_len);
            query_cmd[tx_len++] = (char)QuanoriaProtocol.ETX;
            // Appends tx_len % USB_CHUNK_SIZE zero characters. The buffer's USB_CHUNK_SIZE spare
            // slots cover this because the remainder is always smaller than the chunk size.
            int remain = tx_len % USB_CHUNK_SIZE;

            while (remain-- > 0) {
                query_cmd[tx_len++] = '\0';
            }

            // Trims the buffer to the frame length, dropping the unused tail and any msg
            // characters beyond len that CopyTo placed after the payload.
            Array.Resize(ref query_cmd, tx_len);

            try {
                DEVICE.WriteToDevice(query_cmd);
            }
            catch (Exception ex) {
                // A failed write closes the port on a separate thread when a port object exists.
                // The error is only logged and the caller is not told.
                if (DEVICE.DevicePort != null) {
                    Thread startCloseSerial = new Thread(CloseSerialOnExit);
                    startCloseSerial.Start();
                }
                Console.WriteLine("send_packet: " + ex.Message);
            }
            // Cleared after every attempt, successful or not. BtnReg_Click, BtnWdgReset_Click and
            // BtnProgram_Click call startCountDown only after send_packet returns.
            cntdn_keep_running = false;
        }

        private void BtnReg_Click(object sender, EventArgs e)
        {
            var dlgConfirm = MessageBox.Show(@"Are you sure to proceed the setting of Ntrip Server and Login ??", @"Confirm Setting!!",
                                            MessageBoxButtons.YesNo);
            if (dlgConfirm == DialogResult.No) {
                return;
            }
            // The payload is '0' followed by five comma-separated fields: server, port, user ID,
            // password and mount point, as in '0,host,port,id,pw,mp'. The fields plus the six
            // fixed characters must fit in the 256-character buffer, or the copy throws.
            int tx_len = 0;
            char[] query_cmd = new char[256];
            query_cmd[tx_len++] = '0';
            query_cmd[tx_len++] = ',';
            // USER "GENERAL" takes the server from the combo box and any other user takes it from
            // the free text box. TbUserID_KeyDown makes the same choice.
            if (USER.Equals("GENERAL")) {
                cmbNTRIPServerIP.Text.CopyTo(0, query_cmd, tx_len, cmbNTRIPServerIP.Text.Length);
                tx_len += cmbNTRIPServerIP.Text.Length;
            }
            else {
                tbNTRIPServerIP.Text.CopyTo(0, query_cmd, tx_len, tbNTRIPServerIP.Text.Length);
                tx_len += tbNTRIPServerIP.Text.Length;
            }
            query_cmd[tx_len++] = ',';
            tbNTRIPPort.Text.CopyTo(0, query_cmd, tx_len, tbNTRIPPort.Text.Length);
            tx_len += tbNTRIPPort.Text.Length;

            query_cmd[tx_len++] = ',';
            tbUserID.Text.CopyTo(0, query_cmd, tx_len, tbUserID.Text.Length);
            tx_len += tbUserID.Text.Length;

            query_cmd[tx_len++] = ',';
            tbPassword.Text.CopyTo(0, query_cmd, tx_len, tbPassword.Text.Length);
            tx_len += tbPassword.Text.Length;

            query_cmd[tx_len++] = ',';
            tbMountPoint.Text.CopyTo(0, query_cmd, tx_len, tbMountPoint.Text.Length);
            tx_len += tbMountPoint.Text.Length;


            SetTimeout(4);
            send_packet(DeviceEventType.SERVER_INFO, query_cmd, tx_len);
        
            startCountDown();
            
        }

        private void BtnRelease_Click(object sender, EventArgs e) {
            var dlgConfirm = MessageBox.Show(@"Are you sure to delete the setting of Ntrip Server and Login ??", @"Delete Setting!!",
                                            MessageBoxButtons.YesNo);
            if (dlgConfirm == DialogResult.No) {
                return;
            }
            // Sends the same SERVER_INFO frame with every field empty, '0,,,,,' (six characters).
            // Unlike BtnReg_Click, it starts no countdown.
            int tx_len = 0;
            char[] query_cmd = new char[256];
            query_cmd[tx_len++] = '0';
            query_cmd[tx_len++] = ',';

            query_cmd[tx_len++] = ',';
            query_cmd[tx_len++] = ',';

            query_cmd[tx_len++] = ',';
            query_cmd[tx_len++] = ',';

            SetTimeout(4);
            send_packet(DeviceEventType.SERVER_INFO, query_cmd, tx_len);
           
            
        }

        private void TbMountPoint_TextChanged(object sender, EventArgs e)
        {
            // Saves on every text change, including changes made by DataGridView1_CellDoubleClick.
            // Only the Ntrip subkey is opened writable, and nothing is written when either key is
            // missing.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
            if (key != null) key = key.OpenSubKey(@"Ntrip", true);
            if (key != null)
            {
                key.SetValue("MountPoint", ((TextBox)sender).Text, RegistryValueKind.String);
                key.Close();
            }
        }

        private void TbNTRIPServerIP_KeyDown(object sender, KeyEventArgs e)
        {
                // KeyData includes modifier keys, so only a plain Enter saves the server text.
                if (e.KeyData != Keys.Enter) return;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Ntrip", true);
                if (key != null)
                {
                    key.SetValue("IP", ((TextBox)sender).Text, RegistryValueKind.String);
                    key.Close();
                }
            
        }

        /// <summary>
        /// Works like the server box, storing the port text as a string under "Port".
        /// </summary>
        private void TbNTRIPPort_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyData != Keys.Enter) return;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Ntrip", true);
                if (key != null)
                {
                    key.SetValue("Port", ((TextBox)sender).Text, RegistryValueKind.String);
                    key.Close();
                }
            
        }

        private void TbUserID_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyData != Keys.Enter) return;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Ntrip", true);
                if (key != null)
                {
                    key.SetValue("UserID", ((TextBox)sender).Text, RegistryValueKind.String);
                    // Besides the user ID, fills in IP and Port the first time they are missing;
                    // existing values are left unchanged.
                    if (key.GetValue("IP") == null)
                    {
                        if (USER.Equals("GENERAL")) key.SetValue("IP", cmbNTRIPServerIP.Text, RegistryValueKind.String);
                        else key.SetValue("IP", tbNTRIPServerIP.Text, RegistryValueKind.String);
                    }
                    if (key.GetValue("Port") == null) key.SetValue("Port", tbNTRIPPort.Text, RegistryValueKind.String);
                    key.Close();
                }
            
        }

        /// <summary>
        /// Stores the password text as a registry string value on Enter, like the other fields.
        /// </summary>
        private void TbPassword_KeyDown(object sender, KeyEventArgs e)
        {
            
                if (e.KeyData != Keys.Enter) return;
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Ntrip", true);
                if (key != null)
                {
                    key.SetValue("Password", ((TextBox)sender).Text, RegistryValueKind.String);
                    key.Close();
                }
            
        }

        /// <summary>
        /// Enter sends the GGA box text as typed, without rebuilding it from latitude and
        /// longitude.
        /// </summary>
        private void TbGGA_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Enter) return;
            SendGGA();
        }

        /// <summary>
        /// Requires both coordinates, parses them, builds a GGA sentence and sends it. The
        /// auto-send timer also runs this on every tick, so missing or non-numeric values raise a
        /// message box each time.
        /// </summary>
        private void BtnGGA_Click(object sender, EventArgs e) {
            if (tbLatitude.Text.Length == 0 || tbLongitude.Text.Length == 0) {
                if (tbLatitude.Text.Length == 0 && tbLongitude.Text.Length == 0)
                    System.Windows.Forms.MessageBox.Show("Please describe desired latitude and longitude values!!!\r\n");
                else if (tbLatitude.Text.Length == 0)
                    System.Windows.Forms.MessageBox.Show("Please describe a desired latitude value!!!\r\n");
                else
                    System.Windows.Forms.MessageBox.Show("Please describe a desired longitued value!!!\r\n");
            } else {
                double latitude, longitude;
                // Double.TryParse uses the current culture, so the decimal separator follows the
                // system settings.
                if (!Double.TryParse(tbLatitude.Text, out latitude) || !Double.TryParse(tbLongitude.Text, out longitude)) {
                    System.Windows.Forms.MessageBox.Show("Please describe latitude and longitude values in numbers!!!\r\n");
                    return;
                }
                var cdatetime = System.DateTime.UtcNow;
                // Only latitude and longitude come from the user. The time is the current UTC
                // time, the hemisphere letters are fixed as "N" and "E", and the other fields are
                // fixed values.
                string ggaString = NMEAParser
                    .BuildSentence(TalkerIdentifiers.GP, SentenceIdentifiers.GGA
                        , cdatetime //UTC Time
                                    , latitude // Latitude					
                                                                               , "N"
                                    , longitude  // Longitude
                                                                                 , "E"
                                    , "GPS fix" // Fix
                                    , 37 // SVs used 
                                    , 0.5 // HDOP
                                    , 81.863  // Altitude
                                    , "M"
                                    , 22.721 // Ellipsoid
                                    , "M"
                                    , null // Age of correction 
                                    , null // Differential reference
                    );
                // The last character of the built sentence is dropped before display; SendGGA then
                // appends '\r' where needed.
                tbGGA.Text = ggaString.Remove(ggaString.Length - 1, 1);
                // A result under two characters is treated as a failed build and nothing is sent.
                if (tbGGA.Text.Length < 2) {
                    System.Windows.Forms.MessageBox.Show("Can't generate the right formmated GGA packet!!!\r\n");
                } else
                    SendGGA();
            }
        }
        /// <summary>
        /// Sends the GGA box text as an NTRIP frame. Unlike the other senders, it calls no
        /// SetTimeout.
        /// </summary>
        void SendGGA() {
            int tx_len = 0;
            char[] query_cmd = new char[256];

            if (tbGGA.Text.Length == 0) return;

            // Somehow the end of the string should be '\r'
            if (tbGGA.Text.ToCharArray()[tbGGA.Text.Length - 1] != '\r'
                && !(tbGGA.Text.Length > 1 && tbGGA.Text.ToCharArray()[tbGGA.Text.Length - 2] == '\r'))
                tbGGA.Text += "\r";

            // By this point 'ABC' has become 'ABC\r', while 'ABC\r\n' stays as it is. The box
            // itself holds the change, and its text must fit the 256-character buffer.
            tbGGA.Text.CopyTo(0, query_cmd, tx_len, tbGGA.Text.Length);
            tx_len += tbGGA.Text.Length;

            send_packet(NM.SERIAL.DeviceEventType.NTRIP, query_cmd, tx_len);
            Debug.WriteLine("SendGGA");
        }

        private void TbLatitude_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the latitude on Enter. BtnGGA_Click reads the box, not this registry value.
            if (e.KeyData != Keys.Enter) return;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
            if (key != null) key = key.OpenSubKey(@"Ntrip", true);
            if (key != null)
            {
                key.SetValue("Latitude", ((TextBox)sender).Text, RegistryValueKind.String);
                key.Close();
            }
        }

        private void TbLongitude_KeyDown(object sender, KeyEventArgs e)
        {
            // Saves the longitude on Enter, the same way as the latitude.
            if (e.KeyData != Keys.Enter) return;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
            if (key != null) key = key.OpenSubKey(@"Ntrip", true);
            if (key != null)
            {
                key.SetValue("Longitude", ((TextBox)sender).Text, RegistryValueKind.String);
                key.Close();
            }
        }

        private void BtnClear_Click(object sender, EventArgs e)
        {
            tbRawLog.Clear();
        }

        private void tmrWindowsFormsTimer_Tick(object sender, EventArgs e) {
            // Each tick reruns the whole button handler, including its validation message boxes.
            BtnGGA_Click(sender, e);
        }

        private void CkbAutoSend_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking adds the tick handler and unchecking removes one. Delegates match by target
            // and method, so each check and uncheck pair leaves no extra subscription.
            if (ckbAutoSend.Checked) {
                AutoSendTimer.Interval = TIMER_1SEC;
                AutoSendTimer.Tick += new EventHandler(tmrWindowsFormsTimer_Tick);
                AutoSendTimer.Start();
            } else {
                AutoSendTimer.Stop();
                AutoSendTimer.Tick -= new EventHandler(tmrWindowsFormsTimer_Tick);
            }
        }


        /// <summary>
        /// Arms toOpen to fire after delay milliseconds (2000 by default). It then enables the
        /// serial port only if m_nDeviceAddCount is still 1 and SCAN is still on.
        /// </summary>
        private void openDelayed(int delay = 2000) {
            toOpen.Enabled = true;
            toOpen.Stop();

            toOpen.Interval = delay;

            try {
                // Elapsed runs on a thread-pool thread, so the handler stops the timer to fire
                // once and reaches the controls through BeginInvoke.
                toOpen.Elapsed += new System.Timers.ElapsedEventHandler
                (
                    (s, a) => {
                        // free events
                        toOpen.Stop();
                        toOpen.Enabled = false;

                        if (m_nDeviceAddCount != 1 || !SCAN) return;
                        // alert to controls
                        this.BeginInvoke(new Action(() => EnableSerialPort()));
                    }
                );

       
                toOpen.Start();
            } catch (Exception ex) {
                Console.WriteLine(ex);
            }

        }
        /// <summary>
        /// Runs on the UI thread after a device removal. It closes the port if it is no longer
        /// alive, rebinds the port and DFU device lists, and stops a firmware update whose device
        /// has gone.
        /// </summary>
        public void StopDeviceFromWndProc() {
            // 1. close current port
            if (!PortAlive) {
                try {
                    Thread startCloseSerial = new Thread(CloseSerialOnExit);
                    startCloseSerial.Start();
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message);
                }
            }
            cmbPorts.ResetText();
            cmbPorts.DataSource = FrmGpsSettings.AvailablePORTS;
            // 2. Handling Upgrade
            cmbDevices.DataSource = firmwareUpdate.FindDFU();
            Thread.Sleep(500);
            if (cmbDevices.Items.Count == 0) {
                // && binds tighter than ||. The update stops when it is running, or when it is
                // pending while the saved tab bkSelectedPage is not the firmware tab.
                if (firmwareUpdate.IsRunning() 
                    || bkSelectedPage != NMEAtabs.TabPages.IndexOf(tabFwUpdate) && firmwareUpdate.IsPending()) {
                    Console.WriteLine("FWUpdate is stopped by StopDeviceFromWndProc!!");
                    cntdn_keep_running = false;
                    firmwareUpdate.Stop();
                }
                cmbDevices.ResetText();
            }
            // Resets the arrival counter to numOfPorts. DbtDevicearrival increments this base, and
            // StartScanFromWndProc and openDelayed compare it with 1.
            m_nDeviceAddCount = numOfPorts;
        }

        /// <summary>
        /// Runs on the UI thread after a device arrival, and a DFU device takes priority. It
        /// switches to the firmware tab and, when the saved tab is that tab, clears a pending
        /// update or starts one with the chosen file. Otherwise, with SCAN on and ports listed, a
        /// single counted arrival opens the port after openDelayed's delay and more than one opens
        /// it at once.
        /// </summary>
        public void StartScanFromWndProc() {
            cmbPorts.DataSource = FrmGpsSettings.PORTS;
            // Handling Upgrade
            cmbDevices.DataSource = firmwareUpdate.FindDFU();
            Console.WriteLine("DFU count" + cmbDevices.Items.Count);
            if (cmbDevices.Items.Count > 0) {
                cntdn_keep_running = false; // no matter cntdn_keep_running is running
                NMEAtabs.SelectedTab = tabFwUpdate;
                if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabFwUpdate)) {
                    Console.WriteLine("FWUpdate Thread is " + (firmwareUpdate.IsPending() ? "gending" : "not pending"));
                    // BtnProgram_Click sets the pending flag after sending FW_UPDATE. A DFU
                    // device's arrival clears it here instead of calling UpdateFirmware a second
                    // time.
                    if (firmwareUpdate.IsPending()) firmwareUpdate.SetPend(false);
                    else if (!firmwareUpdate.IsRunning()) {
                        try {
                            firmwareUpdate.UpdateFirmware(dlgOpenFile.FileName, false);
                        } catch (Exception e) {
                            Console.WriteLine("StartScanFromWndProc" + e.Message);
                        }
                    }
                } else Console.WriteLine("Current Tab is not FWUpdate");
            }
            else if (SCAN && cmbPorts.Items.Count > 0 && m_nDeviceAddCount > 0) {
                if (m_nDeviceAddCount == 1) openDelayed();
                else EnableSerialPort();
            }
        }

        /// <summary>
        /// The base class handles every message first; then this reacts to display changes and USB
        /// arrival or removal. Device work is queued with BeginInvoke, so it runs after this
        /// message returns.
        /// </summary>
        protected override void WndProc(ref Message m) {
            base.WndProc(ref m);

            switch (m.Msg) {
                case WM_DISPLAYCHANGE:
                    SetTitleColor(100);
                    break;
                case UsbNotification.WmDevicechange:
                    switch ((int)m.WParam) {
                        case UsbNotification.DbtDeviceremovecomplete:
                            myInst.BeginInvoke(new Action(() => myInst.StopDeviceFromWndProc()));
                            break;
                        case UsbNotification.DbtDevicearrival:
                            // The counter rises here, before the queued scan runs, so
                            // StartScanFromWndProc sees every arrival counted so far.
                            m_nDeviceAddCount += 1;
                            myInst.BeginInvoke(new Action(() => myInst.StartScanFromWndProc()));
                            break;
                        default:
                            break;
                    }
                    break;
                default:
                    break;
            }
            // SetTitleColor draws on the window handle taken from this stored message.
            this.m = m;
        }
        /// <summary>
        /// Paints the right half of the title bar: a black outline, then a fill whose colour
        /// follows the state. The fill is red while scanning, green when the port is open and black
        /// when it is closed, and the status bar text and colour are set to match.
        /// </summary>
        public void SetTitleColor(int percent = 100) {
            IntPtr w = GetWindowDC(m.HWnd); // Get DC from main form
            if ((int)w != 0) // Check appropriate Window form
            {
                Graphics g = Graphics.FromHdc(w); // turn the handle to a Graphic object 
                Rectangle r = this.RectangleToScreen(this.ClientRectangle);
                // The height is the distance from the window's top to the client area's top on
                // screen, so it includes the top border.
                int titleHeight = r.Top - this.Top;
                int titleWidth = r.Width;

                int x = titleWidth / 2;
                int width = titleWidth / 2;
                g.DrawRectangle(new Pen(Color.Black, 2), new Rectangle(x, 0, width, titleHeight));
                // While a countdown runs, the fill shrinks from the left by percent. With an
                // 800-pixel client width and percent 25, x = 400 + 100 = 500 and width = 400 - 100
                // = 300; at 100 the width is 0.
                if (cntdn_keep_running) {
                    x += (titleWidth / 2) * percent / 100;
                    width -= (titleWidth / 2) * percent / 100;
                }

                if (scan_running) {
                    if (DEVICE.IsPortOpen) statusBar1.Text = "Port Ready~~";
                    else // connecting 
                        statusBar1.Text = "Waiting Beacon";
                    statusBar1.BackColor = Color.Red;
                    g.FillRectangle(Brushes.Red, new Rectangle(x, 0, width, titleHeight));
                }
                else if (DEVICE.IsPortOpen) { // connected
                    // While runningASyncTask is set, the existing status text is kept and only the
                    // colour changes.
                    if (!runningASyncTask) statusBar1.Text = "Port Ready~~";
                    statusBar1.BackColor = Color.Green;
                    g.FillRectangle(Brushes.Green, new Rectangle(x, 0, width, titleHeight));
                }
                else { // Disconnected
                    statusBar1.Text = "Port Closed Manually~~";
                    statusBar1.BackColor = Color.Gray;
                    g.FillRectangle(Brushes.Black, new Rectangle(x, 0, width, titleHeight));

                }
                g.Flush();

                // The DC from GetWindowDC is released with the same handle it was taken from.
                ReleaseDC(m.HWnd, w); // release it 
            }
        }

        private void ChkSCAN_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox ckb = (sender as CheckBox);
            if (ckb.Checked)
                btnRefresh.Enabled = false;
            else
                btnRefresh.Enabled = true;

            // Refresh can be used only while SCAN is off. With ignoreEvent set, only that button
            // state changes, so setting the box from code neither opens the port nor touches the
            // registry.
            if (ignoreEvent) return;
            
            // The choice is stored under SOFTWARE\NtripModem\Com as "True" or "False". Checking
            // the box while the port is already open changes nothing else.
            if (ckb.Checked && !DEVICE.IsPortOpen) {
                EnableSerialPort();
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Com", true);
                if (key != null) {
                    key.SetValue("SCAN", ckb.Checked.ToString(), RegistryValueKind.String);
                    key.Close();
                }
            } else if (!ckb.Checked) {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem");
                if (key != null) key = key.OpenSubKey(@"Com", true);
                if (key != null) {
                    key.SetValue("SCAN", ckb.Checked.ToString(), RegistryValueKind.String);
                    key.Close();
                }
            }
        }

        private void CmbPorts_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cmb = sender as ComboBox;
            if (cmb.SelectedValue == null) return;
            selectedPort = cmb.SelectedValue.ToString();

            // A new selection acts only when no scan runs, ignoreEvent is clear and it differs
            // from the device's port. Then an open port is closed on a separate thread and
            // frmGpsSettings moves to the same index.
            if (!scan_running && !ignoreEvent && DEVICE.DevicePort != null && DEVICE.DevicePort.Port.CompareTo(selectedPort) != 0) {
                if (DEVICE.IsPortOpen) {
                    Thread startCloseSerial = new Thread(CloseSerialOnExit);
                    startCloseSerial.Start();
                }
                frmGpsSettings.SetSelectionIndex(cmb.SelectedIndex);
            }
        }

        /// <summary>
        /// Clears the device info fields and disables the DR status check box. BtnRESET_Click,
        /// BtnApplyThisAPN_Click and BtnWdgReset_Click call it.
        /// </summary>
        private void BtnInfoClear_Click(object sender, EventArgs e)
        {
            tbTech.Text = "";
            tbCarrier.Text = "";
            tbPhoneNumber.Text = "";
            tbIMSI.Text = "";
            tbAPN.Text = "";
            tbGpsModelName.Text = "";
            chkDRStatus.Enabled = false;
        }

        private void BtnRESET_Click(object sender, EventArgs e)
        {
            BtnInfoClear_Click(sender, e);
            
            SetTimeout(3);
            // A payload-less frame has length field 1, counting only the command code: tx_len is 4
            // before the checksum, and 4 - 3 = 1.
            send_packet(DeviceEventType.RESET, null, 0);
            
        }
        /// <summary>
        /// Toggles the connection: an open port is closed on a background thread, and otherwise
        /// EnableSerialPort opens one.
        /// </summary>
        public void BtnConnectDisconnect_Click(object sender, EventArgs e) {
            if (DEVICE.IsPortOpen) {
                Thread startCloseSerial = new Thread(CloseSerialOnExit);
                startCloseSerial.Start();
            }
            else
                EnableSerialPort();
        }
        /// <summary>
        /// Rebinds the port list to FrmGpsSettings.PORTS. The old selection counts as kept only if
        /// the same name sits at the same index; otherwise the first port is selected. With SCAN on
        /// and nothing selected, it does nothing.
        /// </summary>
        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            string[] availablePorts = FrmGpsSettings.PORTS;
            if (chkSCAN.Checked && cmbPorts.SelectedValue == null) return;

            bool foundExistPort = false;
            int i = 0;
            string prevPort = "";
            if (cmbPorts.SelectedValue != null) prevPort = cmbPorts.SelectedValue.ToString();
            
            foreach (string port in availablePorts) {
                if (port == prevPort && cmbPorts.SelectedIndex == i) foundExistPort = true;
                i++;
            }

            cmbPorts.DataSource = availablePorts;
            if (!foundExistPort && cmbPorts.Items.Count > 0) cmbPorts.SelectedIndex = 0;
        }

        private void BtnApplyThisAPN_Click(object sender, EventArgs e)
        {
            var dlgConfirm = MessageBox.Show(@"Are you sure to apply the current APN to Device??", @"Apply Setting!!",
                                            MessageBoxButtons.YesNo);
            if (dlgConfirm == DialogResult.No) {
                return;
            }

            int tx_len = 0;
            char[] query_cmd = new char[256];

            // The APN is sent as the whole payload without separators. BtnInfoClear_Click empties
            // tbAPN, so it runs only after send_packet.
            tbAPN.Text.CopyTo(0, query_cmd, tx_len, tbAPN.Text.Length);
            tx_len += tbAPN.Text.Length;

            SetTimeout(3);
            send_packet(DeviceEventType.APN_INFO, query_cmd, tx_len);

            BtnInfoClear_Click(sender, e);
        }


        private void TbBinaryRequest_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;

            // Allows control characters below space and hex digits, and rejects space and every
            // other printable character. Ctrl+V arrives as 0x16 and only sets bCheckValidation, so
            // a text-changed check can inspect the pasted text.
            if ((keyChar > ' ' && (keyChar < '0' || keyChar > '9') && (keyChar < 'A' || keyChar > 'F') && (keyChar < 'a' ||  keyChar > 'f')) || keyChar == ' ') {
                e.Handled = true;
            }
            else if (keyChar == 0x16) {
                bCheckValidation = true;
            }
        }

        private void TbBinaryResponse_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;

            // Uses the same filter as the request box.
            if ((keyChar > ' ' && (keyChar < '0' || keyChar > '9') && (keyChar < 'A' || keyChar > 'F') && (keyChar < 'a' || keyChar > 'f')) || keyChar == ' ') {
                e.Handled = true;
            } else if (keyChar == 0x16) {
                bCheckValidation = true;
            }
        }


        /// <summary>
        /// Checks the upper-cased text against the hex digits and reports the first other
        /// character; empty text passes.
        /// </summary>
        private bool ValidateTextBox(ref TextBox tb) {
            var hexCharacters = new List<char>() { 
                    '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 
					'A', 'B', 'C', 'D', 'E', 'F' };

            foreach (var c in tb.Text.ToUpper().ToCharArray()) {
                if (!hexCharacters.Contains(c)) {
                    MessageBox.Show(String.Format("'{0}' is not a hexadecimal character", c));
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Makes the same check with letters, digits, '-' and '.' as the allowed characters;
        /// TbAPN_TextChanged uses it for pasted text.
        /// </summary>
        private bool ValidateHostNameTextBox(ref TextBox tb) {
            var hexCharacters = new List<char>() { 
				'-', '.',
                    '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 
					'A', 'B', 'C', 'D', 'E', 'F', 'G', 'H', 'I', 'J',
					'K', 'L', 'M', 'N', 'O', 'P', 'Q', 'R', 'S', 'T',
					'U', 'V', 'W', 'X', 'Y', 'Z'	};

            foreach (var c in tb.Text.ToUpper().ToCharArray()) {
                if (!hexCharacters.Contains(c)) {
                    MessageBox.Show(String.Format("'{0}' is not a hexadecimal character", c));
                    return false;
                }
            }

            return true;
        }

        private void TbAPN_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);

            lbAPNLength.Text = tb.Text.Length.ToString();

            // Keystrokes are already filtered by TbAPN_KeyPress, so the full text is checked only
            // after a Ctrl+V. The flag is reset either way.
            if (bCheckValidation) {
                if (!ValidateHostNameTextBox(ref tb))
                    statusBar1.Text = "Pasted text contains invaid hexadecimal charater!!";

                bCheckValidation = false;
            }
        }

        private void TbAPN_KeyPress(object sender, KeyPressEventArgs e)
        {
            char keyChar = e.KeyChar;

            // Allows control characters, letters, digits, '-' and '.', the same set that
            // ValidateHostNameTextBox accepts.
            if ((keyChar > ' ' && (keyChar < '0' || keyChar > '9') && (keyChar < 'A' || keyChar > 'Z') && (keyChar < 'a' || keyChar > 'z') && (keyChar != '-') && (keyChar != '.')) || keyChar == ' ')   {
                e.Handled = true;
            } else if (keyChar == 0x16) {
                bCheckValidation = true;
            }
        }

        private void BtnWdgReset_Click(object sender, EventArgs e)
        {
            var dlgConfirm = MessageBox.Show(@"Are you sure to apply 'Watchdog Reset' to Device??", @"Apply Setting!!",
                                            MessageBoxButtons.YesNo);
            if (dlgConfirm == DialogResult.No) {
                return;
            }

            // After confirmation, sends WDG_RESET without payload, clears the info fields and
            // starts the countdown.
            SetTimeout(3);
            send_packet(DeviceEventType.WDG_RESET, null, 0);

            BtnInfoClear_Click(sender, e);
            startCountDown();
        }


        private void BtnLoadIDs_Click(object sender, EventArgs e)
        {
            SetTimeout(3);
            // The ID and version fields and strDevInfo are emptied after the request is written;
            // Remove(0, Length) yields an empty string.
            send_packet(DeviceEventType.DEVICES_LOAD, null, 0)  ;
            tbMCU.Text = "";
            tbBT.Text = "";
            tbUSIM.Text = "";
            tbLTE.Text = "";
            tbLteFwVer.Text = "";
            tbSysFwVer.Text = "";
            tbSysBuildDate.Text = "";
            tbExtUsbPathCurr.Text = "";
            tbExtUsbPathNext.Text = "";
            tbBTPathCurr.Text = "";
            tbBTPathNext.Text = "";
            tbLteIMEI.Text = "";
            strDevInfo = strDevInfo.Remove(0, strDevInfo.Length);
        }

        private void BtnProgram_Click(object sender, EventArgs e)
        {
			// Needs a file parsed by BtnLoadDFU_Click, which sets lbFilePath only on success. With
			// the port open and no update running, it sends FW_UPDATE, marks the update pending,
			// starts it and starts the countdown. With no DFU device but an update running, the
			// click stops it. With a DFU device and nothing running or pending, it starts the
			// update directly.
			if (lbFilePath.Text.Length == 0) {
				MessageBox.Show(".dfu file should be loaded first!!!");
			} else {
			
				try {
					if (DEVICE.IsPortOpen && !firmwareUpdate.IsRunning()) {
						SetTimeout(25);
						send_packet(DeviceEventType.FW_UPDATE, null, 0);
						firmwareUpdate.SetPend(true);
						try {
							firmwareUpdate.UpdateFirmware(dlgOpenFile.FileName, false);
						} catch (Exception ex) {
							Console.WriteLine("BtnProgram_Click" + ex.Message);
						}
						startCountDown();
					} else if(cmbDevices.Items.Count == 0  && firmwareUpdate.IsRunning()) {
						cntdn_keep_running = false;
						firmwareUpdate.Stop();
					}
					else if (cmbDevices.Items.Count > 0 && !firmwareUpdate.IsRunning() && !firmwareUpdate.IsPending()) {
						try {
							firmwareUpdate.UpdateFirmware(dlgOpenFile.FileName, false);
						} catch (Exception ex) {
							Console.WriteLine("BtnProgram_Click" + ex.Message);
						}
					}
				} catch (Exception ex) {
					Console.WriteLine("BtnProgram_Click" + ex.Message);
				}
			}

		}
 
       
        private void BtnLoadDFU_Click(object sender, EventArgs e)
        {
            try {
                if (DialogResult.OK == dlgOpenFile.ShowDialog()) {
                    ushort firmwareLength;
                    ushort crcValue;
                    ushort crc16;

                    // The length and CRC outputs are discarded. If parsing throws, lbFilePath
                    // keeps its old text.
                    firmwareUpdate.ParseDFU_File(dlgOpenFile.FileName, out firmwareLength, out crcValue, out crc16);
                    lbFilePath.Text = dlgOpenFile.FileName;
                }
            } catch (Exception ex) {
                Console.WriteLine("BtnLoadDFU_Click" + ex.Message);
            }
        }

        private void FirmwareUpdateProgressHandler(object sender, DFU_Example.FirmwareUpdateProgressEventArgs e)
        {
            // Progress arrives from firmwareUpdate. Off the UI thread, the handler re-enters
            // itself through Invoke, which waits until the controls are set.
            if( Progress.InvokeRequired ){
                Invoke( new EventHandler<DFU_Example.FirmwareUpdateProgressEventArgs>( FirmwareUpdateProgressHandler ) , sender, e );
            }else{
                lblMessage.Text = e.Message;
                // The percentage is truncated to an int for the progress bar.
                Progress.Value = (int)e.Percentage;

                if (e.Failed) {
                }
            }
        }
        
        private void BtnREAD_Click(object sender, EventArgs e)
        {
            SetTimeout(3);
            send_packet(DeviceEventType.LTE_INFO, null, 0);
            // strLteInfo is emptied after the LTE_INFO request is written.
            strLteInfo = strLteInfo.Remove(0, strLteInfo.Length);
        }

        private void BtnExtUsbPathSW_Click(object sender, EventArgs e)
        {
            int tx_len = 0;
            char[] query_cmd = new char[256];

            // Sends tbExtUsbPathNext as the payload, with no confirmation.
            tbExtUsbPathNext.Text.CopyTo(0, query_cmd, tx_len, tbExtUsbPathNext.Text.Length);
            tx_len += tbExtUsbPathNext.Text.Length;

            SetTimeout(3);
            send_packet(DeviceEventType.EXT_USB_PATH, query_cmd, tx_len);
        }

        private void BtnSiteRead_Click(object sender, EventArgs e)
        {

            SetTimeout(3);
            // Sends DNSQUERY_SITES with no payload, while BtnSiteApply_Click sends the same code
            // with the sites; it also empties strLteInfo.
            send_packet(DeviceEventType.DNSQUERY_SITES, null, 0);
            strLteInfo = strLteInfo.Remove(0, strLteInfo.Length);
        }

        private void BtnDnsQueryClear_Click(object sender, EventArgs e)
        {
            tbSite1.Text = "";
            tbSite2.Text = "";
            tbSite3.Text = "";
            rtbResult.Text = "";
        }

        private void BtnSiteApply_Click(object sender, EventArgs e)
        {
            var dlgConfirm = MessageBox.Show(@"Are you sure to change the sites for the DNS Query, to test Network Failure??", @"Confirm Setting!!",
                                            MessageBoxButtons.YesNo);
            if (dlgConfirm == DialogResult.No) {
                return;
            }
            int tx_len = 0;
            char[] query_cmd = new char[256];
            // The payload is 'one,two,three'. Empty boxes still leave their commas, so the payload
            // always holds three fields.
            tbSite1.Text.CopyTo(0, query_cmd, tx_len, tbSite1.Text.Length);
            tx_len += tbSite1.Text.Length;

            query_cmd[tx_len++] = ',';
            tbSite2.Text.CopyTo(0, query_cmd, tx_len, tbSite2.Text.Length);
            tx_len += tbSite2.Text.Length;

            query_cmd[tx_len++] = ',';
            tbSite3.Text.CopyTo(0, query_cmd, tx_len, tbSite3.Text.Length);
            tx_len += tbSite3.Text.Length;


            SetTimeout(3);
            send_packet(DeviceEventType.DNSQUERY_SITES, query_cmd, tx_len);
        }

        private void LblSite1Count_TextChanged(object sender, EventArgs e)
        {
            // Sets the first count label from the sender's text length; the sender must be a
            // TextBox.
            TextBox tb = (sender as TextBox);

            lblSite1Count.Text = tb.Text.Length.ToString();
        }

        private void LblSite2Count_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);

            lblSite2Count.Text = tb.Text.Length.ToString();
        }

        private void LblSite3Count_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            lblSite3Count.Text = tb.Text.Length.ToString();

        }

        private void TbSite1_TextChanged(object sender, EventArgs e)
        {
            // Shows the live length of the site text; the other two site boxes have matching
            // handlers.
            TextBox tb = (sender as TextBox);

            lblSite1Count.Text = tb.Text.Length.ToString();
        }

        private void TbSite2_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);

            lblSite2Count.Text = tb.Text.Length.ToString();
        }

        private void TbSite3_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            lblSite3Count.Text = tb.Text.Length.ToString();

        }

        private void TbSite1_Click(object sender, EventArgs e)
        {
            // Records the last clicked site box in SelectedControl; any other sender is ignored.
            TextBox tb = (sender as TextBox);
            if (tb != null) SelectedControl = tb;
        }
        private void TbSite2_Click(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            if (tb != null) SelectedControl = tb;
        }
        private void TbSite3_Click(object sender, EventArgs e)
        {
            TextBox tb = (sender as TextBox);
            if (tb != null) SelectedControl = tb;
        }
    }
}
