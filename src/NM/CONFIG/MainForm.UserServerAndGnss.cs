/*
 * Windows Forms event handlers for a device configuration window. Most of them build a short char
 * payload and hand it to send_packet with a DeviceEventType, usually after SetTimeout or
 * SetGpsTimeout arms a reply timer. User-server settings are packed into one comma-separated
 * message. GNSS output-message settings are built as binary frames: a fixed prefix, per-message
 * blocks, a length field and a checksum, then escaping of 0x5c, STX and ETX. A DNS lookup test
 * reads whichever site box was last chosen through SelectedControl. LabelList, tgGpsHangup,
 * bCheckValidation and the two timers hold state that these handlers share.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;

using System.IO.Ports;

using OpenDNS;
using Microsoft.Win32;
using NM.SERIAL;

namespace NM.CONFIG
{
	public partial class MainForm : System.Windows.Forms.Form
	{
        /// <summary>
        /// Double-clicking a site box only records it as SelectedControl. BtnDnsQueryTest_Click
        /// later reads the domain from that box, so the test uses whichever box was picked last.
        /// </summary>
        private void TbSite1_DoubleClick(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null) SelectedControl = tb;
        }

        private void TbSite2_DoubleClick(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null) SelectedControl = tb;
        }

        private void TbSite3_DoubleClick(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            if (tb != null) SelectedControl = tb;
        }

        /// <summary>
        /// Pressing Enter in a site box selects that box and runs the DNS test at once, so Enter
        /// does in one step what a double-click plus the test button does.
        /// </summary>
        private void TbSite1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectedControl = (TextBox)sender;
                BtnDnsQueryTest_Click(sender, e);
            }
        }

        private void TbSite2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectedControl = (TextBox)sender;
                BtnDnsQueryTest_Click(sender, e);
            }
        }

        private void TbSite3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                SelectedControl = (TextBox)sender;
                BtnDnsQueryTest_Click(sender, e);
            }
        }

        /// <summary>
        /// Sends SERVER_INFO with the single payload char '0' and a three-second reply timeout.
        /// </summary>
        private void BtnReadNtripAccount_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[256];
            buf[i++] = '0';

            SetTimeout(3);
            send_packet(DeviceEventType.SERVER_INFO, buf, i);
            // Strings are immutable, so the empty result is assigned back; strLteInfo is cleared
            // after the request is handed to send_packet.
            strLteInfo = strLteInfo.Remove(0, strLteInfo.Length);
        }

        private void btnGpsHangup_Click(object sender, EventArgs e)
        {
            Button btn = sender as Button;
            int idx = 0;
            char[] buf = new char[16];

            // tgGpsHangup holds the button's on/off state. Turning it on paints the button green
            // and sends 0x01; turning it off paints it gray and sends 0x00. The flag is flipped
            // after the payload is chosen, so it always describes the state just sent.
            if (!tgGpsHangup)
            {
                btn.BackColor = Color.Green;
                buf[idx++] = (char)0x01;
            }
            else
            {
                btn.BackColor = Color.Gray;
                buf[idx++] = (char)0x00;
            }
            tgGpsHangup = !tgGpsHangup;

            SetTimeout(2);
            send_packet(DeviceEventType.FUNCTION_BLOCKING, buf, idx);
        }

        /// <summary>
        /// Unlike the GPS button, this handler keeps no toggle state: every click sends the same
        /// fixed code 0x02. The NTRIP button below works the same way with 0x04.
        /// </summary>
        private void btnLteHangup_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[16];
            buf[i++] = (char)0x02;

            SetTimeout(2);
            send_packet(DeviceEventType.FUNCTION_BLOCKING, buf, i);
        }

        private void btnNtripHangup_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[16];
            buf[i++] = (char)0x04;

            SetTimeout(2);
            send_packet(DeviceEventType.FUNCTION_BLOCKING, buf, i);
        }

        /// <summary>
        /// Sends DEVICE_MONITOR with payload '1'. No SetTimeout call comes before this send, unlike
        /// most handlers here.
        /// </summary>
        private void btnReportRequest_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[16];
            buf[i++] = '1';

            send_packet(DeviceEventType.DEVICE_MONITOR, buf, i);
        }

        private void btnRunApp_Click(object sender, EventArgs e)
        {
            firmwareUpdate.Leave();
        }

        private void btnReload_Click(object sender, EventArgs e)
        {
            LoadRegistryValues();
        }

		private void BtnDnsQueryTest_Click(object sender, System.EventArgs e)
		{
            // The result box is cleared first, so each run shows only this run's NS, A and MX
            // lines.
            rtbResult.Text = "";
            DnsQuery q = new DnsQuery();

            // The query goes only to these two fixed servers, in this order.
            q.Servers.Add("168.126.63.1");
            q.Servers.Add("168.126.63.2");

            try
            {
                // If no site box has been double-clicked, SelectedControl may be null. The catch
                // shows a message, and no query is sent.
                q.Domain = SelectedControl.Text.Trim();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Site Name should be typed at first.");
                return;
            }

            // One DnsQuery object is reused for all three lookups, and only QueryType changes
            // between sends. When Send returns false, the "NS:" label stays without a line break,
            // so the next label follows on the same line.
            q.QueryType = Types.NS;
            rtbResult.Text += "NS:";
            if (q.Send())
            {
                DnsResponse r = q.Response;
                try
                {
                    // An exception while the answers are listed is swallowed. The line may then be
                    // left partly written, and the next lookup still runs.
                    foreach (ResourceRecord rr in r.Answers)
                    {
                        rtbResult.Text += rr.RText + ", ";
                    }
                    rtbResult.Text += "\r\n";
                }
                catch (Exception) { }
            }

            q.QueryType = Types.A;
            rtbResult.Text += "A:";
            if (q.Send())
            {
                DnsResponse r = q.Response;
                try
                {
                    foreach (ResourceRecord rr in r.Answers)
                    {
                        rtbResult.Text += rr.RText + ", ";
                    }
                    rtbResult.Text += "\r\n";
                }
                catch (Exception) { }
            }
            q.QueryType = Types.MX;
            rtbResult.Text += "MX:";
            if (q.Send())
            {
                DnsResponse r = q.Response;
                try
                {
                    // Answers other than MX records (a CNAME, say) are passed over.
                    foreach (ResourceRecord rr in r.Answers)
                    {
                        MX mx = rr as MX;
                        if (mx != null) rtbResult.Text += mx.Preference + " / " + mx.Exchange + ", ";
                    }
                    rtbResult.Text += "\r\n";
                }
                catch (Exception) { }
            }
		}

        /// <summary>
        /// The position-server and relay-server boxes exclude each other: checking one unchecks the
        /// other. IP and port stay editable only while neither is checked. Unchecking one
        /// re-enables them only if the other is also clear.
        /// </summary>
        private void chkPositionServer_Click(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if(cb.Checked)
            {
                tbUserServerIP.Enabled = false;
                tbUserServerPort.Enabled = false;
                chkRealyServer.Checked = false;
            }
            else
            {
                if (!chkRealyServer.Checked)
                {
                    tbUserServerIP.Enabled = true;
                    tbUserServerPort.Enabled = true;
                }
            }
        }

        private void chkRealyServer_Click(object sender, EventArgs e)
        {
            CheckBox cb = sender as CheckBox;
            if (cb.Checked)
            {
                tbUserServerIP.Enabled = false;
                tbUserServerPort.Enabled = false;
                chkPositionServer.Checked = false;
            }
            else
            {
                if (!chkPositionServer.Checked)
                {
                    tbUserServerIP.Enabled = true;
                    tbUserServerPort.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Builds one SERVER_INFO message of comma-separated fields in a fixed order: mode, IP,
        /// port, request type, request, response, proxy byte, NMEA mask, device ID, send interval.
        /// An empty field still gets its comma, so every field keeps its position.
        /// </summary>
        private void BtnUserServerSet_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Are you sure to proceed the setting of User Server and Login info.??", "Confirm Setting!!", MessageBoxButtons.YesNo);
            // Both combo boxes fall back to index 0 before the No answer is checked, so they end
            // up at 0 even when the user cancels.
            if (cbToServer.SelectedIndex == -1) cbToServer.SelectedIndex = 0;
            if (cbToPC.SelectedIndex == -1) cbToPC.SelectedIndex = 0;
            if (dr == DialogResult.No)
            {
                return;
            }

            // Trace for normal mode with string request "AB", response "CD" and every later option
            // off: the message is "1,<ip>,<port>,0,AB,CD,,,," with the empty interval field last.
            int i = 0;
            // Room for every box at its MaxLength (the binary request alone takes 256).
            char[] buf = new char[512];

            //1. Client Mode(0x31, 0x32, 0x33)
            if (chkRealyServer.Checked)
                buf[i++] = '2';
            else if (chkPositionServer.Checked)
                buf[i++] = '3';
            else
                buf[i++] = '1';

            //2. IP String
            buf[i++] = ',';
            // In relay or position mode the IP and port fields are left empty. Only their commas
            // are written.
            if(!(chkRealyServer.Checked || chkPositionServer.Checked))
            {
                tbUserServerIP.Text.CopyTo(0, buf, i, tbUserServerIP.Text.Length);
                i += tbUserServerIP.Text.Length;
            }

            //3. Port
            buf[i++] = ',';
            if (!(chkRealyServer.Checked || chkPositionServer.Checked))
            {
                tbUserServerPort.Text.CopyTo(0, buf, i, tbUserServerPort.Text.Length);
                i += tbUserServerPort.Text.Length;
            }

            //4. Request type
            buf[i++] = ',';
            // The string request takes precedence: '0' is written if it has text, otherwise '1' if
            // the binary request has text. With both empty, the type field is empty.
            if (tbStringRequest.Text.Length > 0) buf[i++] = '0';
            else if (tbBinaryRequest.Text.Length > 0) buf[i++] = '1';

            //5. Request 
            buf[i++] = ',';
            // The string layout is used when a string request exists or when relay or position
            // mode is on, even with no string text. In that case the request and response fields
            // are written, each possibly empty.
            if ((tbStringRequest.Text.Length > 0) || chkRealyServer.Checked || chkPositionServer.Checked)
            {
                if (tbStringRequest.Text.Length > 0)
                {
                    tbStringRequest.Text.CopyTo(0, buf, i, tbStringRequest.Text.Length);
                    i += tbStringRequest.Text.Length;
                }
                //6. Response
                buf[i++] = ',';
                if (tbStringResponse.Text.Length > 0)
                {
                    tbStringResponse.Text.CopyTo(0, buf, i, tbStringResponse.Text.Length);
                    i += tbStringResponse.Text.Length;
                }
            }
            else if (tbBinaryRequest.Text.Length > 0)
            {
                // The binary layout writes the binary request and response separated by a comma.
                // When neither layout applies, a lone comma is written so the field count still
                // matches.
                tbBinaryRequest.Text.CopyTo(0, buf, i, tbBinaryRequest.Text.Length);
                i += tbBinaryRequest.Text.Length;
                buf[i++] = ',';
                tbBinaryResponse.Text.CopyTo(0, buf, i, tbBinaryResponse.Text.Length);
                i += tbBinaryResponse.Text.Length;
            }
            else
                buf[i++] = ',';

            //7. Proxy Server
            buf[i++] = ',';
            // One byte packs both proxy choices. Server index s>0 sets bit 0 and puts (s-1) at bit
            // 4; PC index p>0 sets bit 1 and puts (p-1) at bit 6. For example, s=2 and p=2 give
            // 0x11 | 0x42 = 0x53.
            byte[] hex = new byte[1];
            if (cbToServer.SelectedIndex != 0 )
                hex[0] |= (byte)(0x01 | ((cbToServer.SelectedIndex-1)<<4));
            //8. Proxy PC
            if (cbToPC.SelectedIndex != 0)
                hex[0] |= (byte)(0x02 | ((cbToPC.SelectedIndex - 1) << 6));
            // When both combos are at index 0, the byte stays zero and the proxy field is left
            // empty.
            if (hex[0] != 0)
            {
                string str = SyviTia.Util.ByteArrayToHexDumpString(hex, 1);
                str.CopyTo(0, buf, i, str.Length);
                i += str.Length;
            }
            buf[i++] = ',';

            //9. NMEA messages
            if(cbToPC.SelectedIndex==1) { 
                // The NMEA mask is written only when the PC combo is at index 1, and each checked
                // sentence sets one bit. For example, GGA plus RMC gives 0x01 | 0x08 = 0x09. A
                // zero mask leaves the field empty.
                hex[0] = 0;
                if(chkNMEA_GGA.Checked) hex[0] |= 0x01;
                if(chkNMEA_GSA.Checked) hex[0] |= 0x02;
                if (chkNMEA_GSV.Checked) hex[0] |= 0x04;
                if (chkNMEA_RMC.Checked) hex[0] |= 0x08;
                if (chkNMEA_GST.Checked) hex[0] |= 0x10;
                if(chkNMEA_VTG.Checked) hex[0] |= 0x20;
                if(chkNMEA_GLL.Checked) hex[0] |= 0x40;
                if(chkNMEA_GNS.Checked) hex[0] |= 0x80;

                if(hex[0] != 0) { 
                    string str = SyviTia.Util.ByteArrayToHexDumpString(hex, 1);
                    str.CopyTo(0, buf, i, str.Length);
                    i += str.Length;
                }
            }
            buf[i++] = ',';

            //10. Device ID
            if ((!chkLTESerialNumAsDeviceID.Checked) && (tbCustomID.Text.Trim().Length != 0)  )
            {
                // A custom ID is sent only when the LTE serial number is not being used as the ID
                // and the box holds more than whitespace. The text is copied untrimmed.
                tbCustomID.Text.CopyTo(0, buf, i, tbCustomID.Text.Length);
                i += tbCustomID.Text.Length;

                //automatic prev id 
                RegistryKey os = Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem");
                // OpenSubKey returns null for a missing key, so PreviousID is stored only when
                // both SOFTWARE\NtripModem and its Ntrip subkey already exist. The inner key is
                // opened writable so that SetValue can succeed.
                if (os != null)
                    os = os.OpenSubKey("Ntrip", true);
                if(os != null) {
                    os.SetValue("PreviousID", tbCustomID.Text, RegistryValueKind.String);
                    os.Close();
                }
            }
            buf[i++] = ',';

            //11. Send Interval
            if ( (!chkTxInterval_SyncToGPS.Checked) && (tbCustomTxInterval.Text.Trim().Length != 0) )
            {
                // The interval is sent only when it is not synced to GPS and the box holds more
                // than whitespace. It is the last field, so no comma follows it.
                tbCustomTxInterval.Text.CopyTo(0, buf, i, tbCustomTxInterval.Text.Length);
                i += tbCustomTxInterval.Text.Length;
            }

            // Trims the buffer to the i chars actually written, so the array passed to send_packet
            // matches the count.
            Array.Resize<char>(ref buf, i);
            SetTimeout(3);
            send_packet(DeviceEventType.SERVER_INFO, buf, i);
        }

        /// <summary>
        /// Resets only the server, mode and request/response inputs. The proxy combos, NMEA boxes,
        /// device ID and interval keep their values.
        /// </summary>
        private void BtnUserServerClear_Click(object sender, EventArgs e)
        {
            tbUserServerIP.Text = "";
            tbUserServerPort.Text = "";
            chkRealyServer.Checked = false;
            chkPositionServer.Checked = false;
            tbStringRequest.Text = "";
            tbStringResponse.Text = "";
            tbBinaryRequest.Text = "";
            tbBinaryResponse.Text = "";
        }

        /// <summary>
        /// These handlers show the current text length next to each request and response box.
        /// </summary>
        private void TbStringRequest_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            lbStringRequestLength.Text = tb.Text.Length.ToString();
        }

        private void TbStringResponse_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            lbStringResponseLength.Text = tb.Text.Length.ToString();
        }

        /// <summary>
        /// Validation runs only while bCheckValidation is set and clears the flag afterwards, so it
        /// happens once each time the flag is raised rather than on every keystroke. A failed check
        /// only writes a status-bar message and leaves the text in place.
        /// </summary>
        private void TbBinaryRequest_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            lbBinaryRequestLength.Text = tb.Text.Length.ToString();

            //check length
            if (bCheckValidation)
            {
                if (!ValidateTextBox(ref tb))
                    statusBar1.Text = "Pasted text contains invaid hexadecimal charater!!";

                bCheckValidation = false;
            }
        }
        private void TbBinaryResponse_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;
            lbBinaryResponseLength.Text = tb.Text.Length.ToString();

            //check length
            if (bCheckValidation)
            {
                if (!ValidateTextBox(ref tb))
                    statusBar1.Text = "Pasted text contains invaid hexadecimal charater!!";

                bCheckValidation = false;
            }
        }

        /// <summary>
        /// Sends SERVER_INFO with the single char '1', then empties the server and request/response
        /// boxes.
        /// </summary>
        private void btnUserServer_Read_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[256];
            buf[i++] = '1';

            Array.Resize<char>(ref buf, i);

            SetTimeout(3);
            send_packet(DeviceEventType.SERVER_INFO, buf, i);

            tbUserServerIP.Text = "";
            tbUserServerPort.Text = "";
            tbStringRequest.Text = "";
            tbStringResponse.Text = "";
            tbBinaryRequest.Text = "";
            tbBinaryResponse.Text = "";
        }

        /// <summary>
        /// After confirmation, sends a six-char SERVER_INFO message: mode '1' followed by five
        /// empty comma-separated fields, with no IP, port or request data.
        /// </summary>
        private void btnUserRelease_Click(object sender, EventArgs e)
        {
            DialogResult dr;
            dr = MessageBox.Show("Are you sure that Host controls the connection of User Server??", "Confirm Setting!!", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
            {
                return;
            }

            int i = 0;
            char[] buf = new char[256];
            
            buf[i++] = '1'; //0x31;
            buf[i++] = ',';
            buf[i++] = ',';
            buf[i++] = ',';
            buf[i++] = ',';
            buf[i++] = ',';

            Array.Resize<char>(ref buf, i);
            SetTimeout(3);

            send_packet(DeviceEventType.SERVER_INFO, buf, i);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Environment.Exit(0) ends the process right after the message loop is told to exit,
            // so lingering threads cannot keep it alive.
            Application.Exit();
            Environment.Exit(0);
        }

        /// <summary>
        /// Sends the text of tbBTPathNext as the BT_PATH payload. Empty text sends a zero-length
        /// payload.
        /// </summary>
        private void btnBTPathSW_Click(object sender, EventArgs e)
        {
            int idx = 0;
            char[] buf = new char[256];
            tbBTPathNext.Text.CopyTo(0, buf, idx, tbBTPathNext.Text.Length);
            idx += tbBTPathNext.Text.Length;

            SetTimeout(3);
            send_packet(DeviceEventType.BT_PATH, buf, idx);
        }

        /// <summary>
        /// These two handlers disable the custom ID and custom interval boxes while their automatic
        /// option is checked, matching the conditions BtnUserServerSet_Click uses to skip those
        /// fields.
        /// </summary>
        private void chkLTESerialNumAsDeviceID_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;

            if(chk.Checked) {
                tbCustomID.Enabled = false;
            }
            else {
                tbCustomID.Enabled = true;
            }
        }

        private void chkTxInterval_SyncToGPS_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if(chk.Checked) { 
                tbCustomTxInterval.Enabled = false;
            }
            else { 
                tbCustomTxInterval.Enabled = true;
            }
        }

        private void tbCustomTxInterval_TextChanged(object sender, EventArgs e)
        {
            TextBox tb = sender as TextBox;

            //check number
            ushort value;
            // ushort.TryParse accepts only values from 0 to 65535, so "70000", "-1" or "12a"
            // triggers the warning. The text itself is left unchanged.
            if (tb.TextLength > 0 && (!ushort.TryParse(tb.Text, out value)))
            {
                MessageBox.Show("Only number is allowed here!!!");
            }
        }

		/// <summary>
		/// LabelList is filled with the eight output-message labels only when it is empty, and each
		/// matching combo is reset to index 0 at the same time. Clearing the list is therefore what
		/// forces a full reset.
		/// </summary>
		private void setOutputMessage()
		{
			if(LabelList.Count == 0) {
				LabelList.Add(lblOutMsg1);
				cmbOutMsg1.SelectedIndex=0;
				LabelList.Add(lblOutMsg2);
				cmbOutMsg2.SelectedIndex=0;
				LabelList.Add(lblOutMsg3);
				cmbOutMsg3.SelectedIndex=0;
				LabelList.Add(lblOutMsg4);
				cmbOutMsg4.SelectedIndex=0;
				LabelList.Add(lblOutMsg5);
				cmbOutMsg5.SelectedIndex=0;
				LabelList.Add(lblOutMsg6);
				cmbOutMsg6.SelectedIndex=0;
				LabelList.Add(lblOutMsg7);
				cmbOutMsg7.SelectedIndex=0;
				LabelList.Add(lblOutMsg8);
				cmbOutMsg8.SelectedIndex=0;
			}

			// The loop indexes LabelList by the table's length, so TBL_NMEA_OUTMSG must hold at
			// most eight entries.
			for(int i=0;i<TBL_NMEA_OUTMSG.Length;i++) { 
				LabelList[i].Text = TBL_NMEA_OUTMSG[i];
			}
			
		}
        private void btnOutMsgRead_Click(object sender, EventArgs e)
        {
            // Any request still waiting on either timer makes this a no-op, so two GPS requests
            // never overlap.
            if (toTimer.Enabled || gpsTimer.Enabled)
                return;

            // Fixed frame prefix. Chars 4 and 5 are overwritten below with the computed length.
            char[] preUart = new char[] { 'µ', 'b', (char)0x06, (char)0x8b, (char)0x00, (char)0x00, (char)0x00, (char)0x02, (char)0x00, (char)0x00 };
            char[] crc = new char[2];
            // The port combo index is cast to the enum. UART2 and USB have their own blocks, and
            // every other value falls back to the UART1 blocks.
            UBLOX.NMEAPORT nPort = (UBLOX.NMEAPORT)cmbGpsCom.SelectedIndex;

            List<char> payload = new List<char>();
            //preu
            payload.AddRange(preUart);
            //meas
            payload.AddRange(UBLOX.UBXCFG.cRATE_MEAS);
            //nmea
            switch (nPort)
            {
                case UBLOX.NMEAPORT.UART2:
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GGA_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSA_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GST_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSV_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_RMC_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_VTG_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GLL_UART2);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GNS_UART2);
                    break;
                case UBLOX.NMEAPORT.USB:
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GGA_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSA_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GST_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSV_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_RMC_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_VTG_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GLL_USB);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GNS_USB);
                    break;
                default:
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GGA_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSA_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GST_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GSV_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_RMC_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_VTG_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GLL_UART1);
                    payload.AddRange(UBLOX.UBXCFG.cNMEA_ID_GNS_UART1);
                    break;
            }
            //nav
            payload.AddRange(UBLOX.UBXCFG.cRATE_NAV_PRIO);

            //update length
            int len = payload.Count - 6;
            // The length excludes the first six chars and is stored low byte first. For example,
            // 40 chars give len 34, so payload[4]=0x22 and payload[5]=0x00.
            payload[4] = (char)(len & 0xff);
            payload[5] = (char)((len >> 8) & 0xff);
            // The checksum is computed after the length is patched in but before any escaping, so
            // it covers the unescaped bytes.
            crc = UBLOX.UBXCFG.calCRC(payload.ToArray(), payload.Count);
            payload.AddRange(crc);

            // Each 0x5c becomes 0x5c followed by 0x5c XOR 0x5c, which is 0x00. The search restarts
            // one past the escape char, landing on the inserted 0x00, so no byte is escaped twice.
            int index = -1;
            while ((index = payload.IndexOf((char)0x5c, index + 1)) >= 0)
            {
                char[] val = new char[] { (char)0x5c, payload[index] };
                val[1] ^= (char)0x5c;
                payload.RemoveAt(index);
                payload.InsertRange(index, val);
            }

            // Each STX or ETX char becomes 0x5c followed by that char XOR 0x5c. This pass runs
            // after the 0x5c pass, so the escape chars it inserts are not escaped again.
            while (payload.Contains((char)QuanoriaProtocol.STX) || payload.Contains((char)QuanoriaProtocol.ETX))
            {
                index = payload.FindIndex(x => x == QuanoriaProtocol.STX || x == QuanoriaProtocol.ETX);
                char[] val = new char[] { (char)0x5c, payload[index] };
                val[1] ^= (char)0x5c;
                payload.RemoveAt(index);
                payload.InsertRange(index, val);
            }

            // Arms the GPS reply timer that the guard at the top of both output-message handlers
            // checks.
            SetGpsTimeout(3);
            send_packet(DeviceEventType.GPS, payload.ToArray(), payload.Count);
        }

		/// <summary>
		/// Writes the chosen output-message rates: the eight combos map in order to GGA, GSA, GST,
		/// GSV, RMC, VTG, GLL and GNS for the selected port, all under the chosen top frequency.
		/// </summary>
		private void btnOutMsgApply_Click(object sender, System.EventArgs e)
        {
            if (toTimer.Enabled || gpsTimer.Enabled)
                return;

            DialogResult dr;
            dr = MessageBox.Show("Are you sure to change the freq of GPS output messages?", "Confirm Setting!!", MessageBoxButtons.YesNo);
            
            if (dr == DialogResult.No)
            {
                return;
            }

            char[] preUart = new char[] { 'µ', 'b', (char)6, (char)0x8a, (char)0, (char)0, (char)0x00, (char)0x07, (char)0x00, (char)0 };
            char[] crc = new char[2];
            UBLOX.TOPFREQ freq = (UBLOX.TOPFREQ)cmbGpsFreq.SelectedIndex;

            UBLOX.NMEAPORT nPort = (UBLOX.NMEAPORT)cmbGpsCom.SelectedIndex;

            // curRATEFreq is stored before setRATEFreq and the per-message setters run, and it is
            // the value compared with prevRATEFreq after sending.
            UBLOX.UBXCFG.curRATEFreq = (int)freq;
            UBLOX.UBXCFG.setRATEFreq(freq);

            UBLOX.UBXCFG.setGGAFreq(nPort, cmbOutMsg1.SelectedIndex, freq);
            UBLOX.UBXCFG.setGSAFreq(nPort, cmbOutMsg2.SelectedIndex, freq);
            UBLOX.UBXCFG.setGSTFreq(nPort, cmbOutMsg3.SelectedIndex, freq);
            UBLOX.UBXCFG.setGSVFreq(nPort, cmbOutMsg4.SelectedIndex, freq);
            UBLOX.UBXCFG.setRMCFreq(nPort, cmbOutMsg5.SelectedIndex, freq);
            UBLOX.UBXCFG.setVTGFreq(nPort, cmbOutMsg6.SelectedIndex, freq);
            UBLOX.UBXCFG.setGLLFreq(nPort, cmbOutMsg7.SelectedIndex, freq);
            UBLOX.UBXCFG.setGNSFreq(nPort, cmbOutMsg8.SelectedIndex, freq);

            List<char> payload = new List<char>();
            //preu
            payload.AddRange(preUart);
            //nmea
            payload.AddRange(UBLOX.UBXCFG.WriteNMEAFreq());
            //nav
            payload.AddRange(UBLOX.UBXCFG.cRATE_NAV_PRIO);
            // One trailing rate char is appended: 30 for Hz30, 20 for Hz20, and 0 for every other
            // choice. It is counted in the length and covered by the checksum.
            if (freq == UBLOX.TOPFREQ.Hz30) payload.Add((char)30);
            else if (freq == UBLOX.TOPFREQ.Hz20) payload.Add((char)20);
            else payload.Add((char)0x00);

                //update length
            int len = payload.Count - 6;
            payload[4] = (char)(len & 0xff);
            payload[5] = (char)((len >> 8) & 0xff);
            crc = UBLOX.UBXCFG.calCRC(payload.ToArray(), payload.Count);
            payload.AddRange(crc);


            int index = -1;
            while((index = payload.IndexOf((char)0x5C, index + 1)) >= 0){
                char[] val = new char[]{(char)0x5c, payload[index]};
                val[1]^=(char)0x5c;
                payload.RemoveAt(index);
                payload.InsertRange(index, val);
            }

            while (payload.Contains((char)QuanoriaProtocol.STX) || payload.Contains((char)QuanoriaProtocol.ETX))
            {
                index = payload.FindIndex(x => x == QuanoriaProtocol.STX || x == QuanoriaProtocol.ETX);
                char[] val = new char[]{(char)0x5c, payload[index]};
                val[1]^=(char)0x5c;
                payload.RemoveAt(index);
                payload.InsertRange(index, val);
            }

            SetGpsTimeout(3);
            send_packet(DeviceEventType.GPS, payload.ToArray(), payload.Count);

            // When the top frequency now differs from prevRATEFreq, the user is told to check the
            // other port's settings as well.
            if (UBLOX.UBXCFG.prevRATEFreq != UBLOX.UBXCFG.curRATEFreq)
            {
                MessageBox.Show("You changes Top OutFrequcny. Please check other port.");
            }
        }

        /// <summary>
        /// Sends fixed 13-char GPS commands only when the device port is open; the start command
        /// below works the same way. These commands go out as-is, without the length patching,
        /// checksum or escaping used by the output-message handlers.
        /// </summary>
        private void sendGnssStop()
        {
            if (!DEVICE.IsPortOpen) return;
            char[] cmd = new char[] { '1', (char)0xb5, 'b', (char)0x06, (char)0x04, (char)0x04, (char)0x00, (char)0x00, (char)0x00, (char)0x08, (char)0x00, (char)0x16, (char)0x74 };
            SetGpsTimeout(3);
            send_packet(DeviceEventType.GPS, cmd, 13);
        }

        private void sendGnssStart()
        {
            if (!DEVICE.IsPortOpen) return;
            char[] cmd = new char[] { '0', (char)0xb5, 'b', (char)0x06, (char)0x04, (char)0x04, (char)0x00, (char)0x00, (char)0x00, (char)0x09, (char)0x00, (char)0x17, (char)0x76 };
            SetGpsTimeout(3);
            send_packet(DeviceEventType.GPS, cmd, 13);
        }

        /// <summary>
        /// Emptying LabelList makes setOutputMessage rebuild it, which resets every output-message
        /// combo to index 0 and reloads the label texts.
        /// </summary>
        private void btnOutMsgClear_Click(object sender, EventArgs e)
        {
            LabelList.Clear();
            setOutputMessage();
        }

		private void cmbGpsCom_SelectedIndexChanged(object sender, EventArgs e)
		{
            // The read request for the newly chosen port is sent first, and it returns at once if
            // a request is still pending. The port label is then updated, and finally the
            // output-message combos are reset.
            btnOutMsgRead_Click(sender, e);

			ComboBox cmbBox = sender as ComboBox;
			switch(cmbBox.SelectedIndex) { 
				case 0:
					lblGpsCom.Text = "Port connected to MCU";
					break;
				case 1:
					lblGpsCom.Text = "Port connected to External COM connector";
					break;
				case 2:
					lblGpsCom.Text = "Port connected to External USB(Sharing with LTE USB)";
					break;
			}
			btnOutMsgClear_Click(sender, e);
		}

        /// <summary>
        /// Answering No flips the checkbox back, undoing the click. Answering Yes sends '1' for
        /// enable or '0' for disable and then clears the info display.
        /// </summary>
        private void chkDrStatus_Click(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            string strStatus = chk.Checked ? "enable" : "disable";
            DialogResult dr;

            dr = MessageBox.Show("Are you sure to " + strStatus + " DR status check??", "Apply Setting!!", MessageBoxButtons.YesNo);
            if (dr == DialogResult.No)
            {
                chk.Checked = !chk.Checked;
            }
            else
            {
                int idx = 0;
                char[] buf = new char[256];
                buf[0]=chk.Checked?'1':'0';
                idx++;

                SetTimeout(3);
                send_packet(DeviceEventType.DR_STATUS_CHECK, buf, idx);
                BtnInfoClear_Click(sender, e);
            }
        }

        /// <summary>
        /// Sends MANUFACTURE with payload '1'. No reply timeout is armed first.
        /// </summary>
        private void tbMfgUpdate_Click(object sender, EventArgs e)
        {
            int i = 0;
            char[] buf = new char[16];
            buf[i++] = '1';

            send_packet(DeviceEventType.MANUFACTURE, buf, i);
        }
	}
}
