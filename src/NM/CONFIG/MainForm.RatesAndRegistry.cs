/*
 * Handles part of the main form's events: GPS output-rate choices, NMEA sentence check boxes,
 * adding and removing a device through the config server, and NTRIP server settings kept in the
 * current user's registry. Choosing a GPS frequency rebuilds the rate lists of eight message combo
 * boxes, and the handlers for boxes 1, 5 and 6 then move the other boxes to "1Hz" or "Off". The
 * register and deregister buttons go through Send2ConfigServer, which stores the sent fields in
 * mSentFields; SendNext and Resend later read those fields to report the outcome.
 * LoadRegistryValues fills the NTRIP controls, and the server combo handlers write the chosen
 * address back and rebuild gNTRIP. Shared state includes enableHighFreq, USER, mSentFields and
 * gNTRIP.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using Microsoft.Win32;
using OpenDNS;

using NM.SERIAL;
using NM.NTRIP;
using NM.UBLOX;
using NM.Server;

namespace NM.CONFIG
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Rebuilds the rate lists of all eight message boxes whenever the GPS frequency changes,
        /// and blocks choices the module can't use.
        /// </summary>
        void cmbGpsFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A value of -1 means the module has not been identified yet, so the lists are left as
            // they are; cmbGpsFreq_Click prompts for this case.
            if (enableHighFreq == -1) return;

            // When the value is 0, 30Hz and 20Hz are refused. Setting SelectedItem to "10Hz"
            // raises this handler again in a nested call, and the outer call then reads the new
            // index on the next step.
            if(enableHighFreq == 0) { //for standard module
                if (cmbGpsFreq.SelectedItem.Equals("30Hz") || cmbGpsFreq.SelectedItem.Equals("20Hz"))
                {
                    System.Windows.Forms.MessageBox.Show("This Frequncy is not accessible by current gps module!!");
                    cmbGpsFreq.SelectedItem = "10Hz";
                }
            }
            // The index is read only after any forced change above, so the lists are built for the
            // frequency that is actually selected.
            int freqIndex = cmbGpsFreq.SelectedIndex;
            cmbOutMsg1.Items.Clear();
            cmbOutMsg2.Items.Clear();
            cmbOutMsg3.Items.Clear();
            cmbOutMsg4.Items.Clear();
            cmbOutMsg5.Items.Clear();
            cmbOutMsg6.Items.Clear();
            cmbOutMsg7.Items.Clear();
            cmbOutMsg8.Items.Clear();


            // Boxes 1, 5 and 6 always get the list for the chosen frequency.
            cmbOutMsg1.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
            cmbOutMsg5.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
            cmbOutMsg6.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));

            // In enum order, any index from Hz30 through Hz10 gives the other five boxes only the
            // Hz1 list, so just boxes 1, 5 and 6 can run at the chosen rate. Any other index gives
            // all eight boxes the same list.
            if(TOPFREQ.Hz30 <= (TOPFREQ) freqIndex && (TOPFREQ)freqIndex <= TOPFREQ.Hz10 ) {
                cmbOutMsg2.Items.AddRange(UBXCFG.getFreqTxt((int)TOPFREQ.Hz1));
                cmbOutMsg3.Items.AddRange(UBXCFG.getFreqTxt((int)TOPFREQ.Hz1));
                cmbOutMsg4.Items.AddRange(UBXCFG.getFreqTxt((int)TOPFREQ.Hz1));
                cmbOutMsg7.Items.AddRange(UBXCFG.getFreqTxt((int)TOPFREQ.Hz1));
                cmbOutMsg8.Items.AddRange(UBXCFG.getFreqTxt((int)TOPFREQ.Hz1));
            } else {
                cmbOutMsg2.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
                cmbOutMsg3.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
                cmbOutMsg4.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
                cmbOutMsg7.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
                cmbOutMsg8.Items.AddRange(UBXCFG.getFreqTxt(freqIndex));
            }	

            // Resetting each box to index 0 also raises the handlers for boxes 1, 5 and 6. Those
            // handlers only act on index 1, so this reset does not change the other boxes.
            cmbOutMsg1.SelectedIndex = 0;
            cmbOutMsg2.SelectedIndex = 0;
            cmbOutMsg3.SelectedIndex = 0;
            cmbOutMsg4.SelectedIndex = 0;
            cmbOutMsg5.SelectedIndex = 0;
            cmbOutMsg6.SelectedIndex = 0;
            cmbOutMsg7.SelectedIndex = 0;
            cmbOutMsg8.SelectedIndex = 0;
        }

        /// <summary>
        /// The NMEA sentence check boxes are enabled only while this box shows exactly "NMEA". Any
        /// other choice, or no selection, disables all eight.
        /// </summary>
        private void cbToPC_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;
            if ((string)cb.SelectedItem == "NMEA")
            {
                this.chkNMEA_GGA.Enabled = true;
                this.chkNMEA_GSA.Enabled = true;
                this.chkNMEA_GSV.Enabled = true;
                this.chkNMEA_RMC.Enabled = true;
                this.chkNMEA_GST.Enabled = true;
                this.chkNMEA_VTG.Enabled = true;
                this.chkNMEA_GLL.Enabled = true;
                this.chkNMEA_GNS.Enabled = true;
            }
            else
            {
                this.chkNMEA_GGA.Enabled = false;
                this.chkNMEA_GSA.Enabled = false;
                this.chkNMEA_GSV.Enabled = false;
                this.chkNMEA_RMC.Enabled = false;
                this.chkNMEA_GST.Enabled = false;
                this.chkNMEA_VTG.Enabled = false;
                this.chkNMEA_GLL.Enabled = false;
                this.chkNMEA_GNS.Enabled = false;
            }
        }

        /// <summary>
        /// The serial text box must be filled first (the message points to the 'Update' button),
        /// and the user must confirm, before a REG_DEV packet with the serial is sent.
        /// </summary>
        private void btnRegDev_Click(object sender, EventArgs e)
        {
            if(tbLTE.Text == null || tbLTE.Text == "") {
                MessageBox.Show("Please, Get the LTE Serial# by pressing 'Update' button!!", "Registration!!");
                return;
            }

            DialogResult dr = 
                MessageBox.Show("Are you sure to register this device to Database??", "Registration!!", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
                return;

            // Element 1 holds the serial, which SendNext and Resend later read back through
            // mSentFields.
            string[] packet = new string[2]{"REG_DEV", tbLTE.Text};
            Send2ConfigServer(packet);

        }

        /// <summary>
        /// Works like btnRegDev_Click, but sends DEL_DEV so the serial is removed from the
        /// database.
        /// </summary>
        private void btnDeregDev_Click(object sender, EventArgs e)
        {
            if (tbLTE.Text == null || tbLTE.Text == "")
            {
                MessageBox.Show("Please, Get the LTE Serial# by pressing 'Update' button!!", "Registration!!");
                return;
            }

            DialogResult dr =
                MessageBox.Show("Are you sure to remove this device from Database??", "Registration!!", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
                return;

            string[] packet = new string[2] { "DEL_DEV", tbLTE.Text };
            Send2ConfigServer(packet);

        }

        /// <summary>
        /// Fills the NTRIP controls from the Ntrip subkey under the application's key in
        /// HKEY_CURRENT_USER\SOFTWARE, creating both keys when they are missing. Each value that is
        /// absent leaves its control unchanged.
        /// </summary>
        private void LoadRegistryValues()
        {
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem");
            if (key == null)
                key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey("SOFTWARE\\NtripModem");

            // The subkey is opened read-only, so this method only reads values. When the subkey is
            // missing it is created under a reopened parent with full control, and nothing is
            // loaded.
            key = key.OpenSubKey("Ntrip", false);
            if (key == null)
                key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem",
                    RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl)
                    .CreateSubKey("Ntrip");
            else
            {
                if(key.GetValue("IP") != null) {
                    string ip = key.GetValue("IP") as string;
                    // For the GENERAL user the stored address picks a combo entry: the two known
                    // hosts select indexes 1 and 2, an empty string selects 0, and any other host
                    // is written into item 3 and selected. Other users get the address in a plain
                    // text box.
                    if (USER.Equals("GENERAL"))
                    {
                        if (ip.Equals("RTS1.ngii.go.kr"))
                            cmbNTRIPServerIP.SelectedIndex = 1;
                        else if (ip.Equals("RTS2.ngii.go.kr"))
                            cmbNTRIPServerIP.SelectedIndex = 2;
                        else if (ip.Length == 0)
                            cmbNTRIPServerIP.SelectedIndex = 0;
                        else
                        {
                            // A change of index here raises cmbNTRIPServerIP_SelectedIndexChanged.
                            // For indexes 1 and 2 that handler saves the address, overwrites the
                            // port and password boxes and requests a source table over the network
                            // before loading continues.
                            cmbNTRIPServerIP.Items[3] = ip;
                            cmbNTRIPServerIP.SelectedIndex = 3;

                        }
                    }
                    else
                        tbNTRIPServerIP.Text = ip;   
                }
                // Port, password and mount point are read after the address, so stored values
                // replace whatever the combo handler just wrote into those boxes.
                if(key.GetValue("Port") != null)
                    tbNTRIPPort.Text = key.GetValue("Port") as string;
                if (key.GetValue("UserID") != null)
                    tbUserID.Text = key.GetValue("UserID") as string;
                if (key.GetValue("Password") != null)
                    tbPassword.Text = key.GetValue("Password") as string;
                if (key.GetValue("MountPoint") != null)
                    tbMountPoint.Text = key.GetValue("MountPoint") as string;
                if (key.GetValue("Latitude") != null)
                {
                    tbLatitude.Text = key.GetValue("Latitude") as string;
                }
                if (key.GetValue("Longitude") != null)
                    tbLongitude.Text = key.GetValue("Longitude") as string;
                if (key.GetValue("PreviousID") != null)
                    tbPreviousID.Text = key.GetValue("PreviousID") as string;
            }
            key.Close();
        }

        /// <summary>
        /// Starts configServer before every send. fields are kept in mSentFields so the reply
        /// handlers can name the serial.
        /// </summary>
        public void Send2ConfigServer(string[] fields)
        {
            configServer.Start();
            configServer.SendPacket("", "VS004", fields);
            mSentFields = fields;
        }

        /// <summary>
        /// Shows the success message for a reply to REG_DEV or DEL_DEV; other commands are ignored.
        /// It reads mSentFields[1], so Send2ConfigServer must have stored a two-element array
        /// first.
        /// </summary>
        public void SendNext(string cmd) {
            if(cmd.Equals("REG_DEV"))
                MessageBox.Show("Device registration for "+mSentFields[1]+" is successful!!", "Registration!!");
            else if(cmd.Equals("DEL_DEV"))
                MessageBox.Show(mSentFields[1] + " is removed successful!!", "Registration!!");
        }

        /// <summary>
        /// When box 1 is set to index 1 and the GPS frequency index is in the Hz30 through Hz10
        /// range, every other box is moved to "1Hz" if it had an index above 0, or to "Off"
        /// otherwise. For example, box 3 at index 2 becomes "1Hz", while box 4 at index 0, or with
        /// no selection (-1), becomes "Off".
        /// </summary>
        void cmbOutMsg1_SelectedIndexChanged(object sender, EventArgs e)
        {
            TOPFREQ freqIndex = (TOPFREQ)cmbGpsFreq.SelectedIndex;
            if (TOPFREQ.Hz30 <= freqIndex && freqIndex <= TOPFREQ.Hz10)
            {
                if (cmbOutMsg1.SelectedIndex == 1)
                {
                    if (cmbOutMsg2.SelectedIndex > 0)
                        cmbOutMsg2.SelectedItem = "1Hz";
                    else
                        cmbOutMsg2.SelectedItem = "Off";
                    if (cmbOutMsg3.SelectedIndex > 0)
                        cmbOutMsg3.SelectedItem = "1Hz";
                    else
                        cmbOutMsg3.SelectedItem = "Off";
                    if (cmbOutMsg4.SelectedIndex > 0)
                        cmbOutMsg4.SelectedItem = "1Hz";
                    else
                        cmbOutMsg4.SelectedItem = "Off";
                    if (cmbOutMsg5.SelectedIndex > 0)
                        cmbOutMsg5.SelectedItem = "1Hz";
                    else
                        cmbOutMsg5.SelectedItem = "Off";
                    if (cmbOutMsg6.SelectedIndex > 0)
                        cmbOutMsg6.SelectedItem = "1Hz";
                    else
                        cmbOutMsg6.SelectedItem = "Off";
                    if (cmbOutMsg7.SelectedIndex > 0)
                        cmbOutMsg7.SelectedItem = "1Hz";
                    else
                        cmbOutMsg7.SelectedItem = "Off";
                    if (cmbOutMsg8.SelectedIndex > 0)
                        cmbOutMsg8.SelectedItem = "1Hz";
                    else
                        cmbOutMsg8.SelectedItem = "Off";
                }
            }
        }

        /// <summary>
        /// Same rule as cmbOutMsg1_SelectedIndexChanged, triggered by box 5 and applied to the
        /// other seven boxes.
        /// </summary>
        void cmbOutMsg5_SelectedIndexChanged(object sender, EventArgs e)
        {
            TOPFREQ freqIndex = (TOPFREQ)cmbGpsFreq.SelectedIndex;
            if (TOPFREQ.Hz30 <= freqIndex && freqIndex <= TOPFREQ.Hz10)
            {
                if(cmbOutMsg5.SelectedIndex == 1) {
                    if (cmbOutMsg1.SelectedIndex > 0)
                        cmbOutMsg1.SelectedItem = "1Hz";
                    else
                        cmbOutMsg1.SelectedItem = "Off";
                    if (cmbOutMsg2.SelectedIndex > 0)
                        cmbOutMsg2.SelectedItem = "1Hz";
                    else
                        cmbOutMsg2.SelectedItem = "Off";
                    if (cmbOutMsg3.SelectedIndex > 0)
                        cmbOutMsg3.SelectedItem = "1Hz";
                    else
                        cmbOutMsg3.SelectedItem = "Off";
                    if (cmbOutMsg4.SelectedIndex > 0)
                        cmbOutMsg4.SelectedItem = "1Hz";
                    else
                        cmbOutMsg4.SelectedItem = "Off";
                    if (cmbOutMsg6.SelectedIndex > 0)
                        cmbOutMsg6.SelectedItem = "1Hz";
                    else
                        cmbOutMsg6.SelectedItem = "Off";
                    if (cmbOutMsg7.SelectedIndex > 0)
                        cmbOutMsg7.SelectedItem = "1Hz";
                    else
                        cmbOutMsg7.SelectedItem = "Off";
                    if (cmbOutMsg8.SelectedIndex > 0)
                        cmbOutMsg8.SelectedItem = "1Hz";
                    else
                        cmbOutMsg8.SelectedItem = "Off";
                }
            }
        }

        /// <summary>
        /// Same rule again, triggered by box 6 and applied to the other seven boxes.
        /// </summary>
        void cmbOutMsg6_SelectedIndexChanged(object sender, EventArgs e)
        {
            TOPFREQ freqIndex = (TOPFREQ)cmbGpsFreq.SelectedIndex;
            if (TOPFREQ.Hz30 <= freqIndex && freqIndex <= TOPFREQ.Hz10)
            {
                if (cmbOutMsg6.SelectedIndex == 1)
                {
                    if (cmbOutMsg1.SelectedIndex > 0)
                        cmbOutMsg1.SelectedItem = "1Hz";
                    else
                        cmbOutMsg1.SelectedItem = "Off";
                    if (cmbOutMsg2.SelectedIndex > 0)
                        cmbOutMsg2.SelectedItem = "1Hz";
                    else
                        cmbOutMsg2.SelectedItem = "Off";
                    if (cmbOutMsg3.SelectedIndex > 0)
                        cmbOutMsg3.SelectedItem = "1Hz";
                    else
                        cmbOutMsg3.SelectedItem = "Off";
                    if (cmbOutMsg4.SelectedIndex > 0)
                        cmbOutMsg4.SelectedItem = "1Hz";
                    else
                        cmbOutMsg4.SelectedItem = "Off";
                    if (cmbOutMsg5.SelectedIndex > 0)
                        cmbOutMsg5.SelectedItem = "1Hz";
                    else
                        cmbOutMsg5.SelectedItem = "Off";
                    if (cmbOutMsg7.SelectedIndex > 0)
                        cmbOutMsg7.SelectedItem = "1Hz";
                    else
                        cmbOutMsg7.SelectedItem = "Off";
                    if (cmbOutMsg8.SelectedIndex > 0)
                        cmbOutMsg8.SelectedItem = "1Hz";
                    else
                        cmbOutMsg8.SelectedItem = "Off";
                }
            }
        }

        /// <summary>
        /// Until enableHighFreq has been set by reading the module name, a click on the frequency
        /// box shows a prompt and sets the box to "Off".
        /// </summary>
        void cmbGpsFreq_Click(object sender, EventArgs e)
        {
            if (enableHighFreq == -1)
            {
                MessageBox.Show("please read the module name before frequncy setting from InfoMenu.");
                cmbGpsFreq.SelectedItem = "Off";
            }
        }

        /// <summary>
        /// Index 0 and index 3 (the editable custom entry) only change which controls can be
        /// edited. Any other index saves the choice and, for the GENERAL user, connects to the
        /// selected caster.
        /// </summary>
        void cmbNTRIPServerIP_SelectedIndexChanged(object sender, EventArgs e)
        {
            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem");
            if (cmbNTRIPServerIP.SelectedIndex != 0) 
            {
                if (cmbNTRIPServerIP.SelectedIndex == 3)
                {
                    // Index 3 makes the combo editable so a host can be typed, and unlocks port
                    // and password. The typed host is saved by cmbNTRIPServerIP_KeyDown when Enter
                    // is pressed.
                    cmbNTRIPServerIP.DropDownStyle = ComboBoxStyle.DropDown;
                    tbNTRIPPort.Enabled = true;
                    tbPassword.Enabled = true;
                }
                else
                {
                    // Nothing is saved if the parent or Ntrip key is missing; the subkey is opened
                    // writable here because LoadRegistryValues opens it read-only.
                    if (key != null)
                        key = key.OpenSubKey("Ntrip", true);
                    if (key != null)
                    {
                        key.SetValue("IP", (sender as ComboBox).Text, RegistryValueKind.String);
                        key.Close();
                    }
                    if (USER.Equals("GENERAL"))
                    {
                        // The GENERAL user gets a fixed port and password, and the boxes are
                        // locked. The port is parsed from this box just below, so it must hold a
                        // number.
                        tbNTRIPPort.Enabled = false;
                        tbNTRIPPort.Text = "2101";
                        tbPassword.Enabled = false;
                        tbPassword.Text = "ngii";
                        // The host name is first resolved through HostName2IP, and the previous
                        // client is disposed before it is replaced, so only one gNTRIP exists at a
                        // time.
                        IPAddress ip = IPAddress.Parse(HostName2IP(cmbNTRIPServerIP.Text.Trim()));
                        if (gNTRIP != null) gNTRIP.Dispose();
                        gNTRIP = new NTRIPClient(new IPEndPoint(ip, int.Parse(tbNTRIPPort.Text)), DEVICE);
                        // The source-table request passes true only when the host text starts with
                        // "fkp".
                        SourceTable st = gNTRIP.GetSourceTable(cmbNTRIPServerIP.Text.StartsWith("fkp"));
                        // The mount point of the last stream in the table is used. A failed request
                        // or a table without streams leaves the box as it is.
                        if (st != null && st.DataStreams.Count > 0)
                            tbMountPoint.Text = st.DataStreams[st.DataStreams.Count - 1].mount_point;
                        // The combo is locked back to a fixed list after the request returns.
                        cmbNTRIPServerIP.DropDownStyle = ComboBoxStyle.DropDownList;
                    }
                }
            }
            else
            {
                // Index 0 only locks the combo, port and password for the GENERAL user; nothing is
                // saved.
                if (USER.Equals("GENERAL"))
                {
                    cmbNTRIPServerIP.DropDownStyle = ComboBoxStyle.DropDownList;
                    tbNTRIPPort.Enabled = false;
                    tbPassword.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Only the Enter key is acted on. It saves the typed host as the stored IP and copies it
        /// into item 3, the same entry LoadRegistryValues fills.
        /// </summary>
        void cmbNTRIPServerIP_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData != Keys.Return)
                return;

            RegistryKey key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem");
            if (key != null)
                key = key.OpenSubKey("Ntrip", true);
            if (key != null)
            {
                key.SetValue("IP", (sender as ComboBox).Text, RegistryValueKind.String);
                key.Close();
                // An empty entry puts item 3 back to the "Edit...." placeholder. Item 3 changes
                // only when the registry key could be opened.
                if ((sender as ComboBox).Text.Equals(""))
                    (sender as ComboBox).Items[3] = "Edit....";
                else
                    (sender as ComboBox).Items[3] = (sender as ComboBox).Text;
            }
        }

        /// <summary>
        /// Shows the failure message for a reply to REG_DEV or DEL_DEV, with msg as the reason;
        /// other commands are ignored. Like SendNext, it depends on mSentFields holding the serial
        /// at index 1.
        /// </summary>
        public void Resend(string cmd, string msg) {
            if (cmd.Equals("REG_DEV"))
                MessageBox.Show("Device registration for " + mSentFields[1] + " failed due to the following reason.\r\n"+msg,
                    "Registration!!");
            else if (cmd.Equals("DEL_DEV"))
                MessageBox.Show(mSentFields[1] + " can't be removed from database due to the following reason.\r\n"+msg,
                    "Registration!!");
        }

        /// <summary>
        /// The components container is released only on an explicit dispose, not from finalization,
        /// and the base form is always disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
