/*
 * Handles the events that the serial layer hands to the GUI thread. It also holds the form's menu,
 * tab, NTRIP and closing handlers. Each event is first echoed to the raw log when the raw tab is
 * open. Its comma-separated text or fixed-offset bytes are then copied into the matching controls.
 * Replies that arrive split across packets are gathered in the shared strLteInfo or strDevInfo
 * string until enough fields are present, and each handler that uses a buffer clears it after a
 * complete reply. Tab changes send start or stop requests so that the device streams only what the
 * visible tab shows. NTRIP requests build a new gNTRIP client from the server and port fields.
 * Closing the form while the port is open closes the port on a worker thread first.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace NM.CONFIG
{
    partial class MainForm
    {
        /// <summary>
        /// SerailHandler로부터 수신된 바이트 배열을 핸들러 쓰레드가 아닌 GUI 쓰레드가 처리하도록 보내진 메시지를 처리한다
        /// </summary>
        /// <param name="e"> 데이터 핸들러 쓰레드에 의해 생성된 이벤트</param>
        private void MainDataEventHandler(object sender, NM.SERIAL.SerialHandler.SerialEventArgs e)
        {
            try
            {
                if (e == null || DEVICE == null) return;
            }
            catch (Exception err)
            {
                Console.WriteLine("MainFrame/MainDataEventHandler : " + err.ToString());
                return;
            }

            // 비동기 작업을 알림
            runningASyncTask = true;

            // Only events that carry a packet, and whose type value is at or above PORT_BINARY in
            // the device event enum, reach the raw log or console echo. The type switch after this
            // block runs for every event, whether or not it was echoed here.
            if (e.packet != null && e.TypeOfEvent >= NM.SERIAL.DeviceEventType.PORT_BINARY)
            {
                // 비동기 입력이 완료되었음을 나타냄
                scan_running = false;
                // Receiving data ends any pending scan, so scan_running is cleared and the title
                // colour is refreshed before the packet is shown.
                SetTitleColor(100);  // col : 백그라운드 색상

                // Remember where the new text will start, so that only the text appended for this
                // packet is selected and tinted below.
                int current_pos = tbRawLog.Text.Length;
                // bkSelectedPage is the tab index recorded by NMEAtabs_SelectedIndexChanged, so
                // text is added to tbRawLog only while the raw tab is the current page.
                if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabRaw)) {
                    switch (e.TypeOfEvent)
                    {
                        case NM.SERIAL.DeviceEventType.PORT_ASCII:
                            string textData = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                            // A '$' at the start of a text packet begins a new sentence, so a line
                            // break is added first unless the log already ends with one. This
                            // keeps each sentence on its own line even when packets split it.
                            if (textData.StartsWith("$") && !tbRawLog.Text.EndsWith("\n")) 
                                tbRawLog.Text += "\r\n";
                            tbRawLog.Text += textData;
                            break;
                        case NM.SERIAL.DeviceEventType.PORT_BINARY:
                            // BitConverter gives "AA-01-FF" style text, and removing the dashes
                            // turns it into one run such as "AA01FF". A run that starts with "AA"
                            // opens a new line, in the same way as '$' does for text.
                            string hexadecimal = BitConverter.ToString(e.packet).Replace("-", "");
                            if (hexadecimal.StartsWith("AA") && !tbRawLog.Text.EndsWith("\n"))
                                tbRawLog.Text += "\r\n";
                            tbRawLog.Text += hexadecimal;
                            break;
                    }

                    // The log is capped at 20 MiB of characters (20,971,520). Above that, the
                    // first 10,485,760 characters are dropped and the line counter restarts. That
                    // packet then gets no tint, because the trimmed text no longer lines up with
                    // current_pos.
                    if (tbRawLog.Text.Length > (1024 * 1024 * 20))
                    {
                        tbRawLog.Text = tbRawLog.Text.Substring(1024 * 1024 * 10);
                        lines = 0;
                    }
                    else
                    {
                        // Select just the text added for this packet, from current_pos to the new
                        // end, so that the background colour applies to that chunk only.
                        tbRawLog.Select(current_pos, tbRawLog.Text.Length - current_pos);
                        tbRawLog.SelectionBackColor = ((lines++) % 2 == 1) ? Color.Aqua : Color.AliceBlue;
                    }

                    // With auto-scroll checked, the caret is moved to the end and scrolled into
                    // view, so that the newest data stays visible.
                    if (ckbAuto.Checked)
                    {
                        tbRawLog.SelectionStart = tbRawLog.TextLength;
                        tbRawLog.ScrollToCaret();
                    }
                }
                else if (e.TypeOfEvent == NM.SERIAL.DeviceEventType.PORT_BINARY)
                {
                    // When the raw tab is hidden, binary packets are still written to the console
                    // as spaced hex pairs. For example, bytes 0xAA,0x01 print as "AA 01 ".
                    StringBuilder hex = new StringBuilder(e.packet.Length * 2);
                    foreach (byte b in e.packet)
                        hex.AppendFormat("{0:X2} ", b);
                    Console.WriteLine(hex.ToString());
                }
            }

            // 이벤트 유형에 따라 적절히 처리
            switch (e.TypeOfEvent)
            {
                // LOGIN_INFO needs no action here. The runningASyncTask flag is still cleared
                // after the switch.
                case NM.SERIAL.DeviceEventType.LOGIN_INFO:
                    break;
                
                case NM.SERIAL.DeviceEventType.LTE_INFO:
                    {
                        // The LTE reply is text fields separated by commas. The fields are
                        // technology, carrier, phone number, IMSI, an unused fifth field, APN, GPS
                        // model name and a dead-reckoning flag.
                        String s_LteInfos = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                        String[] s_LteInfo = s_LteInfos.Split(new char[] { ',' });
                        // A packet with fewer than 6 fields is taken as part of a split reply. It
                        // is appended to strLteInfo and the whole buffer is split again. If the
                        // buffer still lacks 6 fields, the handler waits for the next packet. A
                        // packet that already has 6 or more fields is parsed on its own, and the
                        // buffer is not touched.
                        if (s_LteInfo.Length < 6)
                        {
                            strLteInfo += s_LteInfos;
                            s_LteInfo = strLteInfo.Split(new char[] { ',' });
                            if (s_LteInfo.Length < 6)
                            {
                                break;
                            }
                        }
                        // ind counts fields from 1, so each case below matches the field's
                        // position in the reply. Field 5 has no case, and any field past 8 is
                        // skipped.
                        int ind = 0;
                        

                        foreach (String str in s_LteInfo)
                        {
                            ind = ind + 1;

    				        switch (ind)
    					    {
    					    case 1:
                                    tbTech.Text = str;
						            break;
    					    case 2:
    						        tbCarrier.Text = str;
    						        break;
    					    case 3: 
                                    tbPhoneNumber.Text = str;
                                    break;
                            case 4:
                                    tbIMSI.Text = str;
                                    break;            
                            // Remove(0) drops everything from index 0, which empties the
                            // split-reply buffer. Field 6 is always reached once parsing starts,
                            // because at least 6 fields are required to get here.
                            case 6:
                                    tbAPN.Text = str;
                                    if(strLteInfo.Length>0)
                                        strLteInfo = strLteInfo.Remove(0);
                                break;
                            case 7:
                                    tbGpsModelName.Text = str;
                                break;
                            // Field 8 only matters when the model name from field 7 contains F9R
                            // or F9K. Those models turn on enableHighFreq and the DR checkbox,
                            // which is ticked only when the field is exactly "1". Any other model
                            // turns both off. This relies on field 7 being handled earlier in the
                            // same loop.
                            case 8:
                                    if(tbGpsModelName.Text.Contains("F9R") || tbGpsModelName.Text.Contains("F9K")){
                                        enableHighFreq = 1;
                                        chkDRStatus.Enabled = true;
                                        if(str.CompareTo("1")==0)
                                            chkDRStatus.Checked = true;
                                        else
                                            chkDRStatus.Checked = false;
                                    }
                                    else {
                                        enableHighFreq = 0;
                                        chkDRStatus.Enabled = false;
                                    }
                                    break;
                            }
                        }
                        break;
                    }
                case NM.SERIAL.DeviceEventType.NTRIP_INFO:
                    {
                        // Parsed like LTE_INFO, but the fields are caster host, port, user ID and
                        // mount point, and the buffer is cleared after the loop instead of inside
                        // it.
                        String s_LteInfos = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                        String[] s_LteInfo = s_LteInfos.Split(new char[] { ',' });
                        // NTRIP_INFO needs 4 fields. It shares the strLteInfo buffer with the
                        // LTE_INFO and SERVER_INFO handlers, and clears it once the reply is
                        // taken.
                        if (s_LteInfo.Length < 4)
                        {
                            strLteInfo += s_LteInfos;
                            s_LteInfo = strLteInfo.Split(new char[] { ',' });
                            if (s_LteInfo.Length < 4)
                            {
                                break;
                            }
                        }
                        int ind = 0;

                        foreach (String str in s_LteInfo) {
                            ind = ind + 1;

                            switch (ind)
                            {
                                case 1:
                                    // For the GENERAL user the host is shown in a combo box. The
                                    // two preset caster names select items 1 and 2, an empty host
                                    // selects item 0, and any other host becomes item 3. Other
                                    // users get a plain text box.
                                    if (USER.Equals("GENERAL"))
                                    {
                                        if(str.Equals("RTS1.ngii.go.kr"))
                                           cmbNTRIPServerIP.SelectedIndex = 1;
                                        else if (str.Equals("RTS2.ngii.go.kr"))
                                            cmbNTRIPServerIP.SelectedIndex = 2;
                                        else if (str.Length == 0)
                                            cmbNTRIPServerIP.SelectedIndex = 0;
                                        else
                                        {
                                            cmbNTRIPServerIP.SelectedIndex = 3;
                                            cmbNTRIPServerIP.Text = str;
                                            // Item 3 is overwritten with the custom host, so the
                                            // list keeps showing it when the selection changes.
                                            // The SERVER_INFO handler selects item 3 without doing
                                            // this.
                                            cmbNTRIPServerIP.Items[3] = str;
                                        }
                                    }
                                    else
                                    {
                                        tbNTRIPServerIP.Text = str;
                                    }
                                    break;
                                case 2:
                                    tbNTRIPPort.Text = str;
                                    break;
                               case 3:
                                    tbUserID.Text = str;
                                    break;
                               case 4:
                                    tbMountPoint.Text = str;
                                    break;
                            }
                        }
                        // The buffer is emptied even when this packet alone held all four fields,
                        // so a later split reply starts clean.
                        strLteInfo = "";
                        break;
                    }
                case NM.SERIAL.DeviceEventType.SERVER_INFO:
                    {
                        // userServerType is declared outside the field loop so that the value read
                        // from field 4 is still there when fields 5 and 6 are handled.
                        int userServerType=0;

                        String s_LteInfos = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                        String[] s_LteInfo = s_LteInfos.Split(new char[] { ',' });
                        // SERVER_INFO needs at least 4 fields and shares strLteInfo with the other
                        // info replies. Field 1 decides whether fields 2 to 7 describe the NTRIP
                        // caster or the user server.
                        if (s_LteInfo.Length < 4)
                        {
                            strLteInfo += s_LteInfos;
                            s_LteInfo = strLteInfo.Split(new char[] { ',' });
                            if (s_LteInfo.Length < 4)
                            {
                                break;
                            }
                        }
                        int ind = 0;
			            int serverKind = 0;
                        foreach (String str in s_LteInfo)
                        {
                            ind = ind + 1;
				
                            switch (ind)
                            {
                                // Field 1 becomes a number by masking its first byte to 7 bits and
                                // subtracting '0'. For example, "1" is 0x31, which gives 1. The
                                // inner switches act only on kinds 0 and 1, so any other kind
                                // leaves fields 2 to 7 unused.
                                case 1:
                                        //NTRIP=0/USER=1
                                        serverKind = (System.Text.Encoding.ASCII.GetBytes(str)[0]&0x7F)-'0';
                                        break;
                                case 2:
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                // Same host-to-combo mapping as NTRIP_INFO: the
                                                // preset names select items 1 and 2, empty selects
                                                // item 0, and anything else selects item 3 with the
                                                // typed text.
                                                if(USER.Equals("GENERAL")) {
                                                    if(str.Equals("RTS1.ngii.go.kr"))
                                                        cmbNTRIPServerIP.SelectedIndex = 1;
                                                    else if (str.Equals("RTS2.ngii.go.kr"))
                                                        cmbNTRIPServerIP.SelectedIndex = 2;
                                                    else if (str.Length == 0)
                                                        cmbNTRIPServerIP.SelectedIndex = 0;
                                                    else
                                                    {
                                                        cmbNTRIPServerIP.SelectedIndex = 3;
                                                        cmbNTRIPServerIP.Text = str;
                                                    }
                                                }
                                                else {
                                                    tbNTRIPServerIP.Text = str;
                                                }
                                                break;
                                            case 1: //USER
                                                tbUserServerIP.Text = str;
                                                break;
                                        }
                                        break;
                                case 3:
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                tbNTRIPPort.Text = str;
                                                break;
                                            case 1: //USER
												tbUserServerPort.Text = str;
                                                break;
                                        }
                                        
                                        break;
                               case 4:
                                        //User ID(NTRIP) or User Server Type(USER)
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                tbUserID.Text = str;
                                                break;
                                            case 1: //USER
                                                // The first digit of the field gives the user server
                                                // type. Types 2 and 3 tick one of the two
                                                // fixed-server checkboxes and lock the IP and port
                                                // boxes. Any other digit unticks both and lets the
                                                // user edit the IP and port.
                                                userServerType = System.Text.Encoding.ASCII.GetBytes(str)[0] - '0';

                                                // For example, "2" ticks the relay server box and
                                                // "3" ticks the position server box. Both lock
                                                // tbUserServerIP and tbUserServerPort, because those
                                                // server types do not use a user-entered address.
                                                if (userServerType == 2)
                                                {
                                                    chkRealyServer.Checked = true;
                                                    chkPositionServer.Checked = false;
                                                    tbUserServerIP.Enabled = false;
                                                    tbUserServerPort.Enabled = false;
                                                }
                                                else if (userServerType == 3)
                                                {
                                                    chkRealyServer.Checked = false;
                                                    chkPositionServer.Checked = true;
                                                    tbUserServerIP.Enabled = false;
                                                    tbUserServerPort.Enabled = false;
                                                }
                                                else
                                                {
                                                    chkRealyServer.Checked = false;
                                                    chkPositionServer.Checked = false;
                                                    tbUserServerIP.Enabled = true;
                                                    tbUserServerPort.Enabled = true;
                                                }
                                                break;
                                        }
                                        break;
                                case 5:
                                        //MountPoint(NTRIP) or Request Text(USER) 
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                tbMountPoint.Text = str;
                                                break;
                                            case 1: //USER
                                                // userServerType is set while field 4 is handled, so field
                                                // 5 and field 6 depend on field 4 coming first in
                                                // the same loop. Types 0 and 1 hold string and
                                                // binary request texts. Type 2 keeps only the text
                                                // after the last space.
                                                switch(userServerType)
                                                {
                                                    case 0:
                                                    case 1:
                                                            if(userServerType==1)
                                                                tbBinaryRequest.Text = str;
                                                            else
                                                                tbStringRequest.Text = str;
                                                            break;
                                                    case 2:
                                                            // For type 2 only the part after the last space is
                                                            // shown. For example, "GET /abc" shows "/abc". Text
                                                            // with no space is shown whole.
                                                            int indexV = str.LastIndexOf(' ');
                                                            if(indexV>=0)
                                                                tbStringRequest.Text = str.Substring(indexV+1);
                                                            else
                                                                tbStringRequest.Text = str;
                                                            break;
                                                    case 3:
                                                            break;
                                                }
                                                break;
                                        }
                                    
                                        break;
                                case 6:
                                        //UserID(NTRIP) or Response Text(USER)
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                break;
                                            case 1: //USER
                                                switch(userServerType)
                                                {
                                                    case 0:
                                                    case 1:
                                                            if(userServerType==1)
                                                                tbBinaryResponse.Text = str;
                                                            else
                                                                tbStringResponse.Text = str;
                                                            break;
                                                    case 2:
                                                            // For type 2 the response is shown from just after
                                                            // the "CONNECTED GGA" marker. For example,
                                                            // "CONNECTED GGA OK" shows " OK", keeping the
                                                            // leading space. Text without the marker is shown
                                                            // whole.
                                                            int indexV = str.IndexOf("CONNECTED GGA");
                                                            if(indexV>=0)
                                                                tbStringResponse.Text = str.Substring(indexV+"CONNECTED GGA".Length);
                                                            else
                                                                tbStringResponse.Text = str;
                                                            break;
                                                    case 3:
                                                            break;
                                                }
                                                break;
                                        }
                                        break;
                                case 7:
                                        //Password(NTRIP) or GNSS Out Msg(USER)
                                        switch(serverKind)
                                        {
                                            case 0: //NTRIP
                                                break;
                                            case 1: //USER
                                                // An empty GNSS output field leaves every output
                                                // control as it was.
                                                if(str.Length==0)
                                                    break;

                                                // The field is a decimal bit mask. Bit 0 enables
                                                // output to the server, with bits 4 and 5 picking
                                                // its option. Bit 1 enables output to the PC, with
                                                // bits 6 and 7 picking its option. Bits 8 to 15 tick
                                                // the eight NMEA sentence boxes.
                                                int GNSSOut = Int32.Parse(str);
                                                // Index 0 means off, otherwise the two-bit option is
                                                // shifted down and offset by 1. For example, mask
                                                // 0x0111 (273) has bit 0 set and bits 4 and 5 equal
                                                // to 1, so cbToServer gets index 2. Its bit 8 ticks
                                                // GGA.
                                                if ((GNSSOut & 0x01) == 0)
                                                    cbToServer.SelectedIndex = 0;
                                                else
                                                    cbToServer.SelectedIndex = ((GNSSOut & 0x30) >> 4) + 1;

                                                // The PC selector follows the same scheme with bit 1
                                                // and bits 6 and 7. For example, 0x00C2 gives
                                                // ((0xC0>>6)+1) = index 4.
                                                if ((GNSSOut & 0x02) == 0)
                                                    cbToPC.SelectedIndex = 0;
                                                else
                                                    cbToPC.SelectedIndex = ((GNSSOut & 0xC0) >> 6) + 1;

                                                // Bits 8 through 15 map in order to GGA, GSA, GSV,
                                                // RMC, GST, VTG, GLL and GNS. A set bit ticks its
                                                // box and a clear bit unticks it.
                                                if ((GNSSOut & 0x0100) == 0)
                                                    chkNMEA_GGA.Checked = false;
                                                else
                                                    chkNMEA_GGA.Checked = true;

                                                if ((GNSSOut & 0x0200) == 0)
                                                    chkNMEA_GSA.Checked = false;
                                                else
                                                    chkNMEA_GSA.Checked = true;

                                                if ((GNSSOut & 0x0400) == 0)
                                                    chkNMEA_GSV.Checked = false;
                                                else
                                                    chkNMEA_GSV.Checked = true;

                                                if ((GNSSOut & 0x0800) == 0)
                                                    chkNMEA_RMC.Checked = false;
                                                else
                                                    chkNMEA_RMC.Checked = true;

                                                if ((GNSSOut & 0x1000) == 0)
                                                    chkNMEA_GST.Checked = false;
                                                else
                                                    chkNMEA_GST.Checked = true;

                                                if ((GNSSOut & 0x2000) == 0)
                                                    chkNMEA_VTG.Checked = false;
                                                else
                                                    chkNMEA_VTG.Checked = true;

                                                if ((GNSSOut & 0x4000) == 0)
                                                    chkNMEA_GLL.Checked = false;
                                                else
                                                    chkNMEA_GLL.Checked = true;

                                                if ((GNSSOut & 0x8000) == 0)
                                                    chkNMEA_GNS.Checked = false;
                                                else
                                                    chkNMEA_GNS.Checked = true;
                                        
                                                break;
                                            // These cases switch on serverKind, which only ever reaches
                                            // the 0/1 values handled above.
                                            case 2: //Reserved
                                                break;
                                            case 3: //Reserved
                                                break;
                                       }
                                        break;
                               // Field 8 is the device ID, whatever the server kind. An empty
                               // value means the LTE serial number is used, so the box is ticked
                               // and the custom ID is cleared. Otherwise the custom ID is shown
                               // and the box is unticked.
                               case 8:
                                        // Device ID
                                        if(str.Length==0) {
                                            chkLTESerialNumAsDeviceID.Checked = true;
                                            tbCustomID.Text = "";
                                        }
                                        else {
                                            chkLTESerialNumAsDeviceID.Checked = false;
                                            tbCustomID.Text = str;
                                        }
                                        break;
                               // Field 9 is the transmit interval. An empty value ticks sync to
                               // GPS and clears the custom box. A value must parse as a ushort (0
                               // to 65535) to be shown. Anything else raises a message box and
                               // leaves both controls unchanged.
                               case 9:
                                        // Tx Interval
                                        if(str.Length==0) {
                                            chkTxInterval_SyncToGPS.Checked = true;
                                            tbCustomTxInterval.Text = "";
                                        }
                                        else {
                                            ushort num;
                                            if(ushort.TryParse (str, out num)) {
                                                chkTxInterval_SyncToGPS.Checked = false;
                                                tbCustomTxInterval.Text = str;
                                            }
                                            else
                                                MessageBox.Show(str+" is not allowed!!\r\nOnly number is allowed.");
                                        }
                                        break;
                                
                            }
                        }
                        // The shared buffer is cleared after any parse that reached the loop, even
                        // when no buffering happened.
                        strLteInfo = "";
                    }
                    break;
                    
                case NM.SERIAL.DeviceEventType.DEVICES_LOAD:
                    {
                        // The device load reply needs at least 9 fields: MCU, LTE, USIM, BT, LTE
                        // firmware, system firmware, build date, external USB path and LTE IMEI.
                        // An optional tenth field gives the BT path. Split replies are gathered in
                        // strDevInfo.
                        String s_Stats = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);

                        String[] s_Stat = s_Stats.Split(new char[] { ',' });
                        // Fewer than 9 fields means a partial reply. It is appended to strDevInfo
                        // and parsed only once the joined text reaches 9 fields.
                        if (s_Stat.Length < 9)
                        {
                            strDevInfo += s_Stats;
                            s_Stat = strDevInfo.Split(new char[] { ',' });
                            if (s_Stat.Length < 9)
                            {
                                break;
                            }
                        }
                        int ind = 0;
                        foreach (String str in s_Stat)
                        {
                            ind = ind + 1;
                            switch (ind)
                            {
                                case 1:
                                    tbMCU.Text = str;
                                    break;
                                case 2:
                                    tbLTE.Text = str;
                                    break;
                                case 3:
                                    tbUSIM.Text = str;
                                    break;
                                case 4:
                                    tbBT.Text = str;
                                    break;
                                case 5:
                                    tbLteFwVer.Text = str;
                                    break;
                                case 6:
                                    tbSysFwVer.Text = str;
                                    break;
                                case 7:
                                    tbSysBuildDate.Text = str;
                                    break;
                                case 8:
                                    tbExtUsbPathCurr.Text = str;
                                    // The next path shown is the opposite of the current one.
                                    // "LTE" gives "GPS", and any other value, including an empty
                                    // one, gives "LTE". The ACK handler later swaps these two
                                    // boxes once the device confirms a switch.
                                    if (str == "LTE")
                                        tbExtUsbPathNext.Text = "GPS";
                                    else
                                        tbExtUsbPathNext.Text = "LTE";
                                    break;
                                case 9:
                                    tbLteIMEI.Text = str;
                                    // Field 9 is always present once parsing starts, so the buffer
                                    // is emptied here. A tenth field in the same reply is still
                                    // handled below, because the loop works on the array that was
                                    // already split.
                                    if (strDevInfo.Length > 0)
                                        strDevInfo = strDevInfo.Remove(0);
                                    break;
                                case 10:
                                    // The BT path uses the same opposite-path rule as the USB path
                                    // in field 8.
                                    tbBTPathCurr.Text = str;
                                    if (str == "LTE")
                                        tbBTPathNext.Text = "GPS";
                                    else
                                        tbBTPathNext.Text = "LTE";
                                    break;
                            }
                        }
                        break;
                    }

                case NM.SERIAL.DeviceEventType.GPS_OUTFREQ:
                {
                    // Byte 0 names the GPS port this reply is for. The reply is applied only when
                    // it matches the port selected in cmbGpsCom, so replies for other ports are
                    // ignored.
                    if (cmbGpsCom.SelectedIndex == e.packet[0]) {
                        int ind = 0;
                        // Bytes 1 to 8 are taken directly as selected indices for the eight output
                        // message combos. Each label takes its name from TBL_NMEA_OUTMSG at the
                        // same position, from 0 to 7.
                        cmbOutMsg1.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg1.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg2.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg2.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg3.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg3.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg4.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg4.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg5.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg5.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg6.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg6.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg7.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg7.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                        cmbOutMsg8.SelectedIndex = e.packet[1 + ind];
                        lblOutMsg8.Text = TBL_NMEA_OUTMSG[ind];
                        ind++;
                    }
                    break;
                }

                case NM.SERIAL.DeviceEventType.DEVICE_MONITOR:
                    {
                        // The monitor reply needs 6 fields: fix type, LTE state, NTRIP state, and
                        // then east, north and vertical error. It shares strDevInfo with the
                        // device load and manufacture replies and empties it when done.
                        String s_DeviceMonitors = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                        String[] s_DeviceMonitor = s_DeviceMonitors.Split(new char[] { ',' });
                        if (s_DeviceMonitor.Length < 6)
                        {
                            strDevInfo += s_DeviceMonitors;
                            s_DeviceMonitor = strDevInfo.Split(new char[] { ',' });
                            if (s_DeviceMonitor.Length < 6)
                            {
                                break;
                            }
                        }
                        int ind = 0;

                        foreach (String str in s_DeviceMonitor)
                        {
                            ind = ind + 1;
                            switch (ind)
                            {
                                case 1:
                                    // Only the first character of the status fields is read. Fix
                                    // codes '0' to '4' map to No Gps through RTK Fixed. Any other
                                    // character leaves the previous text in place.
                                    switch (str[0])
                                    {
                                        case '0':
                                            tbGpsFix.Text = "No Gps";
                                            break;
                                        case '1':
                                            tbGpsFix.Text = "GPS";
                                            break;
                                        case '2':
                                            tbGpsFix.Text = "DGPS";
                                            break;
                                        case '3':
                                            tbGpsFix.Text = "RTK Float";
                                            break;
                                        case '4':
                                            tbGpsFix.Text = "RTK Fixed";
                                            break;
                                    }
                                    break;
                                case 2:
                                    // LTE state codes '0' to '2' map to Initializing, failed or
                                    // not started, and Ready. Any other code leaves the text
                                    // unchanged.
                                    switch (str[0])
                                    {
                                        case '0':
                                            tbLteStatus.Text = "Initializing";
                                            break;
                                        case '1':
                                            tbLteStatus.Text = "Init Fail or Not Started";
                                            break;
                                        case '2':
                                            tbLteStatus.Text = "Ready";
                                            break;
                                    }
                                    break;
                                case 3:
                                    switch (str[0])
                                    {
                                        case '0':
                                            tbNtripStatus.Text = "Initializing";
                                            break;
                                        case '1':
                                            tbNtripStatus.Text = "Init Fail or Not Started";
                                            break;
                                        case '2':
                                            tbNtripStatus.Text = "Ready";
                                            break;
                                    }
                                    break;
                                case 4:
                                    tbEastError.Text = str;
                                    break;
                                case 5:
                                    tbNorthError.Text = str;
                                    break;
                                case 6:
                                    tbVerticalError.Text = str;
                                    break;
                            }
                        }
                        strDevInfo = "";
                        break;
                    }

                // ACK and NACK only update the status bar when requiredDisplayResult is set.
                // Otherwise they are ignored, and the timeout keeps running.
                case NM.SERIAL.DeviceEventType.ACK:
                    if (!requiredDisplayResult) break;             
                    statusBar1.Text = "단말에 정상적으로 적용되었습니다.";
                    statusBar1.BackColor = Color.Green;
                    StopTimeout();
                    
                    // Byte 4 identifies which command was acknowledged. EXT_USB_PATH and BT_PATH
                    // swap the USB and BT current/next paths to show the switch that just happened.
                    if (e.packet.Length > 4)
                    {
                        switch ((NM.SERIAL.DeviceEventType)e.packet[4])
                        {
                            case NM.SERIAL.DeviceEventType.DR_STATUS_CHECK:
                                break;
                            
                            case NM.SERIAL.DeviceEventType.EXT_USB_PATH:
                                 if (tbExtUsbPathNext.Text == "LTE")
                                 {
                                    tbExtUsbPathCurr.Text = "LTE";
                                    tbExtUsbPathNext.Text = "GPS";
                                 }
                                else 
                                {
                                   tbExtUsbPathCurr.Text = "GPS";
                                   tbExtUsbPathNext.Text = "LTE";
                                }
                                break;

                            case NM.SERIAL.DeviceEventType.RESET:
                            case NM.SERIAL.DeviceEventType.WDG_RESET:
                                // A confirmed reset or watchdog reset closes the serial port on a
                                // worker thread. close_pending is not set here, so
                                // CloseSerialOnExit closes the port without closing the form,
                                // unless a form close is already pending.
                                if (DEVICE.IsPortOpen)
                                {
                                    Thread t = new Thread(new ThreadStart(CloseSerialOnExit));
                                    t.Start();
                                }
                                break;

                            case NM.SERIAL.DeviceEventType.BT_PATH:
                                if (tbBTPathNext.Text == "LTE")
                                {
                                    tbBTPathCurr.Text = "LTE";
                                    tbBTPathNext.Text = "GPS";
                                }
                                else
                                {
                                    tbBTPathCurr.Text = "GPS";
                                    tbBTPathNext.Text = "LTE";
                                }
                                break;
                        }
                    }
            
                    break;

                case NM.SERIAL.DeviceEventType.NACK:
                    if (!requiredDisplayResult) break;
                    // NACK shows the not-applied message in orange and stops the device timeout
                    // that StopTimeout manages, the same timeout the ACK branch stops.
                    statusBar1.Text = "단말에 적용되지 않았습니다.";
                    statusBar1.BackColor = Color.Orange;
                    StopTimeout();
                    
                    break;

                case NM.SERIAL.DeviceEventType.DNSQUERY_SITES:
                    {
                        // DNS query replies list three site names separated by commas, shown in
                        // tbSite1 to tbSite3. Any further fields are skipped.
                        String s_DnsSites = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
                        String[] s_DnsLists = s_DnsSites.Split(new char[] { ',' });

                        // Site lists need 3 fields and share the strLteInfo buffer, which this
                        // handler clears once the reply is taken.
                        if (s_DnsLists.Length < 3)
                        {
                            strLteInfo += s_DnsSites;
                            s_DnsLists = strLteInfo.Split(new char[] { ',' });
                            if (s_DnsLists.Length < 3)
                            {
                                break; 
                            }
                        }

                        int ind = 0;
                        foreach (String str in s_DnsLists)
                        {
                            ind++;
                            if (ind == 1)
                            {
                                tbSite1.Text = str;
                            }
                            else if (ind == 2)
                            {
                                tbSite2.Text = str;
                            }
                            else if (ind == 3)
                            {
                                tbSite3.Text = str;
                            }
                        }
                        strLteInfo = "";
                    }
                    break;

                case NM.SERIAL.DeviceEventType.GPS:
                    {
                        // The packet is copied into a 256-byte buffer, so that the fixed offsets
                        // read below, up to byte 60, stay within bounds even for shorter packets.
                        // Unused bytes read as zero.
                        byte[] packet = new byte[256];
                        byte[] cls_id = new byte[2];
                        int freq = 0;

                        e.packet.CopyTo(packet, 0);
                        // Bytes 2 and 3 act as a class and ID pair that picks one of three reply
                        // types: a configuration dump, an applied acknowledgement or a rejection.
                        cls_id[0] = packet[2];
                        cls_id[1] = packet[3];
 
                        if (cls_id[0] == 0x6 && cls_id[1] == 0x8B) 
                        {
                            // A byte-60 value of 11 or more is treated as a Hz rate. Only 20 and
                            // 30 are kept, and any other value there becomes 20. Below 11, the
                            // period in milliseconds is read from bytes 14 and 15, low byte first.
                            // Example: 0xE8,0x03 gives 1000, shown as 1Hz.
                            if (packet[60] >= 11)
                            {
                                freq = packet[60];
                                if (freq != 20 && freq != 30) freq = 20;
                            }
                            else freq = (packet[15] << 8) | packet[14];

                            // The period in milliseconds maps to a rate item. For example, 200 ms
                            // shows "5Hz" and 2000 ms shows "2Sec", while the Hz values 20 and 30
                            // map to their own items. A zero period selects index 0. Any other
                            // value leaves the current selection.
                            switch (freq) {
                                case 2000:
                                    cmbGpsFreq.SelectedItem = "2Sec";
                                    break;
                                case 1000:
                                    cmbGpsFreq.SelectedItem = "1Hz";
                                    break;
                                case 500:
                                    cmbGpsFreq.SelectedItem = "2Hz";
                                    break;
                                case 200:
                                    cmbGpsFreq.SelectedItem = "5Hz";
                                    break;
                                case 100:
                                    cmbGpsFreq.SelectedItem = "10Hz";
                                    break;
                                case 30:
                                    cmbGpsFreq.SelectedItem = "30Hz";
                                    break;
                                case 20:
                                    cmbGpsFreq.SelectedItem = "20Hz";
                                    break;
                                case 0:
                                    cmbGpsFreq.SelectedIndex = 0;
                                    break;
                            }

                            // Byte 16 selects the GPS port in cmbGpsCom: 0xBB, 0xBC and 0xBD give
                            // indices 0, 1 and 2. Other values leave the selection unchanged.
                            switch(packet[16]) {
                                case 0xBB:
                                    cmbGpsCom.SelectedIndex = 0;
                                    break;
                                case 0xBC:
                                    cmbGpsCom.SelectedIndex = 1;
                                    break;
                                case 0xBD:
                                    cmbGpsCom.SelectedIndex = 2;
                                    break;
                            }
                            
                            // The rate index chosen above is stored in prevRATEFreq and also cast
                            // to TOPFREQ. This means cmbGpsFreq must be set before the output
                            // combos are filled below.
                            UBLOX.UBXCFG.prevRATEFreq = cmbGpsFreq.SelectedIndex;
                            UBLOX.TOPFREQ freq_idx = (UBLOX.TOPFREQ)cmbGpsFreq.SelectedIndex;


                            
                            // The eight per-message output values sit 5 bytes apart, at offsets
                            // 20, 25 and so on up to 55. Each is converted by getRetrnFreq
                            // together with the current rate index into a combo index.
                            cmbOutMsg1.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[20], freq_idx);

                            cmbOutMsg2.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[25], freq_idx);

                            cmbOutMsg3.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[30], freq_idx);

                            cmbOutMsg4.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[35], freq_idx);

                            cmbOutMsg5.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[40], freq_idx);

                            cmbOutMsg6.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[45], freq_idx);

                            cmbOutMsg7.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[50], freq_idx);

                            cmbOutMsg8.SelectedIndex = UBLOX.UBXCFG.getRetrnFreq(packet[55], freq_idx);

                        }
                        else if (cls_id[0] == 0x05 && cls_id[1] == 0x01) 
                        {
                            // This class and ID pair means the GPS module applied the setting. The
                            // status bar turns green and the GPS timeout is stopped, a separate
                            // timeout from the device one handled by ACK and NACK.
                            statusBar1.Text = "GPS 모듈에 정상적으로 적용되었습니다.";
                            statusBar1.BackColor = Color.Green;
                            StopGpsTimeout();
                        }
                        else if (cls_id[0] == 0x05 && cls_id[1] == 0x00)
                        {
                            // This pair means the GPS module rejected the setting. The status bar
                            // shows the not-applied message in orange and the GPS timeout is
                            // stopped.
                            statusBar1.Text = "GPS 모듈에 적용되지 않았습니다.";
                            statusBar1.BackColor = Color.Orange;
                            StopGpsTimeout();
                        }
                    }
                    break;

								case NM.SERIAL.DeviceEventType.MANUFACTURE:
									{
											String s_DeviceMonitors = System.Text.Encoding.UTF8.GetString(e.packet, 0, e.packet.Length);
											String[] s_DeviceMonitor = s_DeviceMonitors.Split(new char[] { ',' });
											// Manufacture replies need at least 11 fields and are
											// gathered in strDevInfo like the other device
											// replies. Fields 12 and 13 are optional battery
											// readings. Any field past 13 is ignored.
											if (s_DeviceMonitor.Length < 11)
											{
													strDevInfo += s_DeviceMonitors;
													s_DeviceMonitor = strDevInfo.Split(new char[] { ',' });
													if (s_DeviceMonitor.Length < 11)
													{
															break;
													}
											}
											int ind = 0;

											foreach (String str in s_DeviceMonitor)
											{
													ind = ind + 1;
													switch (ind)
													{
															case 1: tbMfgSysVer.Text = str; break;
															case 2: tbMfgLTE.Text = str; break;
															case 3: tbMfgLteService.Text = str; break;
															case 4: tbMfgLteFwVer.Text = str; break;
															case 5: tbMfgLteNoti.Text = str; break;
															case 6: tbMfgLteIMEI.Text = str; break;
															case 7: tbMfgLtePhoneNumber.Text = str; break;
															case 8: tbMfgLteUSIM.Text = str; break;
															case 9: tbMfgBT.Text = str; break;
															case 10: tbMfgGPS.Text = str; break;
															// Field 11 is read but not shown.
															case 11: break;
															case 12: tbMfgBattVolt.Text = str; break;
															case 13: tbMfgBattAdc.Text = str; break;
													}
											}
											// The shared device buffer is emptied once a full
											// manufacture reply has been shown.
											strDevInfo = "";
											break;
									}

            }
            // A break inside the switch leaves only the switch, so this line runs after every
            // event type. It marks the asynchronous work as finished.
            runningASyncTask = false;
        }

        private void menuItem_File_Exit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        private void menuItemGPS_Settings_Click(object sender, System.EventArgs e)
        {
            // The settings dialog is read-only while the serial port is open, and it can be edited
            // when the port is closed.
            if (DEVICE.IsPortOpen) frmGpsSettings.DisableConfig();
            else frmGpsSettings.EnableConfig();
            frmGpsSettings.Show(this);
        }

        private void NMEAtabs_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // bkSelectedPage still holds the previous tab here. It lets each block below tell
            // whether a tab is being entered or left, and it is updated only at the end.
            System.Windows.Forms.TabControl tabControl = sender as System.Windows.Forms.TabControl;
            int packetId = 0;
            // Only the first character of this buffer is sent, as a one-character on/off flag: '1'
            // starts a stream and '0' stops it.
            char[] input = new char[16];
            
            // Reselecting the same page sends nothing. Each page is checked separately, so one
            // change can send a stop for the old page and a start for the new page.
            if (tabControl.SelectedIndex != bkSelectedPage)
            {
                // Entering the monitor tab asks the device to start monitor reports, and leaving
                // it asks the device to stop them.
                if (tabControl.SelectedIndex == NMEAtabs.TabPages.IndexOf(tabMon))
                {
                    input[packetId] = '1';
                    send_packet(SERIAL.DeviceEventType.DEVICE_MONITOR, input, 1);
                }
                else if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabMon))
                {
                    input[packetId] = '0';
                    send_packet(SERIAL.DeviceEventType.DEVICE_MONITOR, input, 1);
                }
                // The raw tab turns the stream on and off with the NTRIP event type, using the
                // same one-character flag as the monitor tab.
                if (tabControl.SelectedIndex == NMEAtabs.TabPages.IndexOf(tabRaw))
                {
                    input[packetId] = '1';
                    send_packet(SERIAL.DeviceEventType.NTRIP, input, 1);
                }
                else if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabRaw))
                {
                    input[packetId] = '0';
                    send_packet(SERIAL.DeviceEventType.NTRIP, input, 1);
                }

                // The GPS tab works the opposite way from the others: entering it stops the GNSS
                // stream and leaving it starts the stream again.
                if (tabControl.SelectedIndex == NMEAtabs.TabPages.IndexOf(tabGPS))
                {
                    sendGnssStop();
                }
                else if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabGPS))
                {
                    sendGnssStart();
                }

				// Entering the manufacture tab turns on the stream behind the MANUFACTURE replies,
				// and leaving it turns that stream off.
				if (tabControl.SelectedIndex == NMEAtabs.TabPages.IndexOf(tabMfg))
				{
							input[packetId] = '1';
    					send_packet(SERIAL.DeviceEventType.MANUFACTURE, input, 1);
				}
				else if (bkSelectedPage == NMEAtabs.TabPages.IndexOf(tabMfg))
				{
							input[packetId] = '0';
    					send_packet(SERIAL.DeviceEventType.MANUFACTURE, input, 1);
				}
            }

            // Recording the new page here also controls whether MainDataEventHandler writes
            // incoming packets to the raw log.
            bkSelectedPage = tabControl.SelectedIndex;
        }

        private string HostName2IP(string hostname) {
            try {
                // A DNS lookup returns the first address in the host entry. Any failure is logged
                // to the console and gives null, which IPAddress.Parse then rejects with an
                // exception in the callers.
                System.Net.IPHostEntry ipHostInfo  = System.Net.Dns.GetHostEntry(hostname);
                System.Net.IPAddress[] ipa         = ipHostInfo.AddressList;
                return ipa[0].ToString();
            }
            catch (Exception err) {
                Console.WriteLine("HostName2IP: " + err.Message);
                return null;
            }
        }

        /// <summary>
        /// The caster port typed in the Mode tab, when it is a port number.
        /// </summary>
        private bool TryGetNtripPort(out int port) {
            // Accepts only text that parses as an integer in 0 through 65535, the bounds defined
            // by IPEndPoint. For example, "2101" passes, while "70000" and "abc" fail.
            return Int32.TryParse(tbNTRIPPort.Text, out port) && port >= System.Net.IPEndPoint.MinPort && port <= System.Net.IPEndPoint.MaxPort;
        }

        private void btnNTRIPGetSourceTable_Click(object sender, System.EventArgs e)
        {
            String ip;
            // The GENERAL user picks the caster from a combo box, and the selected index is kept
            // in line with the typed text. The two preset names force items 1 and 2. A custom name
            // typed while a preset item is selected moves the selection to item 3.
            if (USER.Equals("GENERAL"))
            {
                if (cmbNTRIPServerIP.Text.Equals("RTS1.ngii.go.kr"))
                {
                    if (cmbNTRIPServerIP.SelectedIndex != 1) cmbNTRIPServerIP.SelectedIndex = 1;
                }
                else if (cmbNTRIPServerIP.Text.Equals("RTS2.ngii.go.kr"))
                {
                    if (cmbNTRIPServerIP.SelectedIndex != 2) cmbNTRIPServerIP.SelectedIndex = 2;
                }
                else
                {
                    if (!cmbNTRIPServerIP.Text.Equals("RTS1.ngii.go.kr") && !cmbNTRIPServerIP.Text.Equals("RTS2.ngii.go.kr"))
                    {
                        if (cmbNTRIPServerIP.SelectedIndex == 1 || cmbNTRIPServerIP.SelectedIndex == 2) cmbNTRIPServerIP.SelectedIndex = 3;                       
                    }
                }
                ip = cmbNTRIPServerIP.Text;
            }
            else {
                ip = tbNTRIPServerIP.Text;
            }

            System.Net.IPAddress destIp;
            // The host text is first tried as a literal IP address. If that fails, it is resolved
            // through DNS. If resolving also fails, a message box is shown and no request is made.
            try {
                destIp = System.Net.IPAddress.Parse(ip.Trim());
            }
            catch (Exception) {
                try {
                    destIp = System.Net.IPAddress.Parse(HostName2IP(ip.Trim()));
                }
                catch (Exception) {
                    MessageBox.Show("Host Name is not correct!!!");
                    return;
                }
            }

            int port;
            if (!TryGetNtripPort(out port))
            {
                MessageBox.Show("Port is not correct!!!");
                return;
            }
            // Each request replaces gNTRIP, and the previous client is disposed first.
            if (gNTRIP != null) gNTRIP.Dispose();
            gNTRIP = new NTRIP.NTRIPClient(
                new System.Net.IPEndPoint(destIp, port),
                DEVICE);

            // The flag passed to GetSourceTable is true when the host text starts with "fkp". A
            // null table means the request or parsing failed. An empty stream list is reported
            // separately from a failure.
            NTRIP.SourceTable table = gNTRIP.GetSourceTable(ip.StartsWith("fkp"));
            if (table != null)
            {
                if (table.DataStreams.Count > 0)
                {
                    dataGridView1.DataSource = table.DataStreams;
                }
                else
                    MessageBox.Show("Sourcetable doesn't contain any Source");
            }
            else
                MessageBox.Show("Failed to request or parse the DataSource Table");
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // With the port still open, the first close attempt restarts the GNSS stream, waits
            // 100 ms, cancels the close and closes the port on a worker thread. That thread then
            // closes the form again. On that second attempt the port is closed, so the form really
            // closes.
            if (DEVICE.IsPortOpen) {
                sendGnssStart(); 
                System.Threading.Thread.Sleep(100);

                e.Cancel = true;
                close_pending = true;
                Thread t = new Thread(new ThreadStart(CloseSerialOnExit));
                t.Start();
            }
            
            scan_running = false;
            // These lines run on both close attempts, including the first one that is cancelled.
            if (gNTRIP != null) gNTRIP.Dispose();
        }

        private void CloseSerialOnExit()
        {
            try
            {
                // DEVICE.Close runs on this worker thread. Any error is shown in a message box and
                // does not stop the form from closing when a close is pending.
                DEVICE.Close();
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }

            // Close has to run on the GUI thread, so the second close attempt is sent back to the
            // GUI thread with Invoke.
            if (close_pending)
                this.Invoke(new System.EventHandler(NowClose));
        }

        private void NowClose(object sender, System.EventArgs e)
        {
            Close();
        }

        private void BtnLoginTest_Click(object sender, System.EventArgs e)
        {
            String ip;
            if (USER.Equals("GENERAL"))
            {
                if (cmbNTRIPServerIP.Text.Equals("RTS1.ngii.go.kr"))
                {
                    if (cmbNTRIPServerIP.SelectedIndex != 1) cmbNTRIPServerIP.SelectedIndex = 1;
                }
                else if (cmbNTRIPServerIP.Text.Equals("RTS2.ngii.go.kr"))
                {
                    if (cmbNTRIPServerIP.SelectedIndex != 2) cmbNTRIPServerIP.SelectedIndex = 2;
                }
                else
                {
                    if (!cmbNTRIPServerIP.Text.Equals("RTS1.ngii.go.kr") && !cmbNTRIPServerIP.Text.Equals("RTS2.ngii.go.kr"))
                    {
                        if (cmbNTRIPServerIP.SelectedIndex == 1 || cmbNTRIPServerIP.SelectedIndex == 2) cmbNTRIPServerIP.SelectedIndex = 3;
                    }
                }
                ip = cmbNTRIPServerIP.Text;
            }
            else {
                ip = tbNTRIPServerIP.Text;
            }

            StringBuilder error_msg = new StringBuilder();
            // Every missing field is added to one message. The password is checked only when a
            // user ID is present, so one dialog can list several problems before anything is sent.
            if (tbMountPoint.TextLength == 0)
                error_msg.Append("MountPoint is not selected!!!\r\n");

            if (tbUserID.TextLength == 0)
                error_msg.Append("User ID is not designated!!!\r\n");
            else if (tbPassword.TextLength == 0)
                error_msg.Append("Password is not designated!!!\r\n");

            int port;
            if (!TryGetNtripPort(out port))
                error_msg.Append("Port is not correct!!!\r\n");

            if (error_msg.Length > 0)
            {
                MessageBox.Show(error_msg.ToString());
                return;
            }

            System.Net.IPAddress destIp;
            try {
                destIp = System.Net.IPAddress.Parse(ip.Trim());
            }
            catch (Exception) {
                try {
                    destIp = System.Net.IPAddress.Parse(HostName2IP(ip.Trim()));
                }
                catch (Exception) {
                    MessageBox.Show("IP Address is not Invalid!!\r\n");
                    return;
                }
            }

            // A new client replaces any previous one and gets the user ID and password. The login
            // button is passed in as Result and greyed before StartNTRIP, so the client can show
            // the outcome on the button.
            if (gNTRIP != null) gNTRIP.Dispose();
            gNTRIP = new NTRIP.NTRIPClient(
                new System.Net.IPEndPoint(destIp, port),
                tbUserID.Text,
                tbPassword.Text,
                DEVICE);

            gNTRIP.Result = btnLoginTest;
            btnLoginTest.BackColor = Color.Gray;
            gNTRIP.StartNTRIP(tbMountPoint.Text);
        }
    }
}
