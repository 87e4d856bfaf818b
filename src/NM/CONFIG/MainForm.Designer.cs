using System;
using System.IO.Ports;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Security.Authentication;
using System.Threading;
using System.Web;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Diagnostics;
using System.Management;


namespace NM.CONFIG
{
	public partial class MainForm : System.Windows.Forms.Form
	{



#if MGTE
		/// <summary>
		/// Constructor
		/// </summary>
		public MainForm()
		{
			InitializeComponent();
		}
		
		#region infoTab
		void CmbPorts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the selected port sends a reset request to the device.
			btnMGTE_SendHandler(MgDevice.TestCommandType.ResetRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
		}

		
		void ChkSCAN_CheckedChanged(object sender, EventArgs e)
		{
			if (chkSCAN.Checked == true)
			{
				cmbPorts.Enabled = false;
				// Turning scanning on drops an open connection so the scanner can take over the
				// ports. The port list stays disabled while scanning.
				if (isConnected == true)
				{
					btnMGTE_DisconnectHandler();
				}
			}
			else
			{
				// The scan is stopped before the port list is re-enabled for manual choice.
				ScanStop();
				cmbPorts.Enabled = true;
			}

		}

      void BtnLoadIDs_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.StartInformation, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }

      void TbAPN_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
      {
         // Enter (13) applies the APN only when the box is not empty.
         if (e.KeyChar == 13)
         {
            if (tbAPN.Text.Length>0)
            {
               BtnApplyThisAPN_Click(null, null);
            }
         }
      }


      void TbAPN_TextChanged(object sender, EventArgs e)
      {
         lbAPNLength.Text = ($"{tbAPN.Text.Length}");

         if (tbAPN.Text.Length > 36) lbAPNLength.BackColor = SystemColors.Info;
         else lbAPNLength.BackColor = SystemColors.Control;
      }


      void BtnApplyThisAPN_Click(object sender, EventArgs e)
      {
         if (tbAPN.Text.Length > 0)
         {
            //Update The APN Inormation string and Send
            byte[] rawData = Encoding.ASCII.GetBytes(tbAPN.Text);

            // APNs longer than 36 ASCII bytes are dropped silently; this matches tbAPN.MaxLength.
            if (rawData.Length > 36) return;

            btnMGTE_SendHandler(MgDevice.TestCommandType.SetAPNRequest, 0, rawData);
         }
      }


      ///<summary>
      ///Connetion MGDevice Command spec 
      ///</summary>
      void BtnRESET_Click(object sender, System.EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.ResetRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      void BtnInfoClear_Click(object sender, EventArgs e)
      {
         tbLTE.Text = "";
         tbMCU.Text = "";
         tbBT.Text = "";
         tbPhoneNumber.Text = "";
         tbIMSI.Text = "";
         tbCarrier.Text = "";
         tbTech.Text = "";
         tbSysFwVer.Text = "";
         tbSysBuildDate.Text = "";
         tbLteFwVer.Text = "";
         tbUSIM.Text = "";

      }


      void BtnRefresh_Click(object sender, EventArgs e)
      {
         // In FW-update mode the update-mode state is requested; in every other mode the
         // field-test state is requested.
         if (deviceMode == DEVICE_MODE.FWUPDATE)
         {
            Debug.Print("Request : FWUPDATE");
            btnMGTE_SendHandler(MgDevice.TestCommandType.GetFwUpdateModeRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
         }
         else
         {
            Debug.Print("Request : FieldTest");
            btnMGTE_SendHandler(MgDevice.TestCommandType.GetFieldTestModeRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
         }
      }
      #endregion infoTab



      #region ntripTab
      void btnNTRIPGetSourceTable_Click(object sender, System.EventArgs e)
		{
			GetSourceTable();
		}

      void btnReload_Click(object sender, System.EventArgs e)
      {
         LoadNtripProfile(mgtSettings.NtripProfile);
      }

      void BtnReadNtripAccount_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.ReadNtripAccountRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
       
      }

      void BtnReg_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.RegStandAloneRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      void BtnRelease_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.ReleaseRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }

      void BtnLoginTest_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.LoginTestRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      void BtnSNAPShot_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.SnapShotRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }

    
      void CbNMEA_CheckedChangedHandler(object sender, System.EventArgs e)
      {
         byte[] rawData = new byte[8];

         for (int i = 0; i < 8; i++)
         {
            // The check box is looked up by name from nmea_Names[i], so the order of nmea_Names
            // sets the byte order of the payload. Indexing [0] throws if no control with that name
            // exists on tabUserServer.
            CheckBox cb = (CheckBox)this.tabUserServer.Controls.Find($"chkNMEA_{nmea_Names[i]}", true)[0];

            if (cb.Checked == true)
               rawData[i] = 1;
            else
               rawData[i] = 0;
         }


         // The payload is eight bytes, each 1 for checked and 0 for unchecked.
         btnMGTE_SendHandler(MgDevice.TestCommandType.SetNmeaSentence, 0, rawData);
      }

      void btnUserServer_Read_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.GetUserServerConfigRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }

      void BtnUserServerSet_Click(object sender, EventArgs e)
      {
         // The user-server mode goes in the command mode byte, while the payload stays as six zero
         // bytes. The "To Slave" button sends SVR_MODE_RELEASE in the same slot.
         btnMGTE_SendHandler(MgDevice.TestCommandType.SetUserServerConfigRequest, (MgDevice.SVR_MODE_STANDALONE), new byte[] { 0, 0, 0, 0, 0, 0 });
      }

      void btnUserRelease_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.SetUserServerConfigRequest, (MgDevice.SVR_MODE_RELEASE), new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      void btnOutMsgRead_Click(object sender, EventArgs e)
      {
         GPS gpsPelravik = new GPS();

         // Each query fills one slot of usOutMsgFreq, in the same order as cmbOutMsg1..8. Slot 8
         // is never written here, and slot 9 holds the overall output rate.
         byte[] query = new byte[5] { 0x02, 0x80, 0x02, 0x3f, 0x00 };
         usOutMsgFreq[0] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0x00, 0x02, 0x3c, 0x00 };
         usOutMsgFreq[1] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0x20, 0x02, 0x3d, 0x00 };
         usOutMsgFreq[2] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0xa0, 0x02, 0x40, 0x00 };
         usOutMsgFreq[3] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0x40, 0x02, 0x3e, 0x00 };
         usOutMsgFreq[4] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0x60, 0x02, 0x3f, 0x00 };
         usOutMsgFreq[5] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0xc0, 0x02, 0x42, 0x00 };
         usOutMsgFreq[6] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         query = new byte[5] { 0x02, 0xe0, 0x02, 0x43, 0x00 };
         usOutMsgFreq[7] = GetMessageFreq(gpsPelravik.QueryMessage(query, 10));

         // The mode the receiver reports is kept as GpsModeBeforeUpdate so that
         // btnOutMsgApply_Click can send it back in its mode frame.
         query = new byte[5] { 0x02, 0xa0, 0x00, 0x3c, 0x00 };
         GpsModeBeforeUpdate = gpsPelravik.QueryMode(query, 10);
         GPSMODE mode = (GPSMODE)GpsModeBeforeUpdate;
         Debug.Print($"GpsMode = {mode}");


         query = new byte[5] { 0x02, 0xa0, 0x01, 0x3d, 0x00 };
         usOutMsgFreq[9] = GetGpsFreq(gpsPelravik.QueryMessage(query, 10));

         // FindString returns -1 when the reply text matches no item, which leaves the combo box
         // with no selection.
         cmbOutMsg1.SelectedIndex = cmbOutMsg1.FindString(usOutMsgFreq[0]);
         cmbOutMsg2.SelectedIndex = cmbOutMsg2.FindString(usOutMsgFreq[1]);
         cmbOutMsg3.SelectedIndex = cmbOutMsg3.FindString(usOutMsgFreq[2]);
         cmbOutMsg4.SelectedIndex = cmbOutMsg4.FindString(usOutMsgFreq[3]);
         cmbOutMsg5.SelectedIndex = cmbOutMsg5.FindString(usOutMsgFreq[4]);
         cmbOutMsg6.SelectedIndex = cmbOutMsg6.FindString(usOutMsgFreq[5]);
         cmbOutMsg7.SelectedIndex = cmbOutMsg7.FindString(usOutMsgFreq[6]);
         cmbOutMsg8.SelectedIndex = cmbOutMsg8.FindString(usOutMsgFreq[7]);
         cmbGpsFreq.SelectedIndex = cmbGpsFreq.FindString(usOutMsgFreq[9]);
      }

      void btnOutMsgApply_Click(object sender, EventArgs e)
      {
         GPS gpsPelravik = new GPS();

         // Each frame has its last byte overwritten with the rate chosen in the matching combo
         // box. The frames run in the same order as cmbOutMsg1..8, which are labelled GGA, GSA,
         // GST, GSV, RMC, VTG, GLL and GNS.
         byte[] message = new byte[5] { 0x02, 0x80, 0x01, 0x3d, 0x01};
         // SelectedItem is null when nothing is selected, and that null is what GetMgFreq
         // receives.
         message[4] = GetMgFreq((string)cmbOutMsg1.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0x00, 0x01, 0x3a, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg2.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0x20, 0x01, 0x3b, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg3.SelectedItem);
         gpsPelravik.SetMessage(message, 10);
        
         message = new byte[5] { 0x02, 0xa0, 0x01, 0x3e, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg4.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0x40, 0x01, 0x3c, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg5.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0x60, 0x01, 0x3d, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg6.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0xc0, 0x01, 0x40, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg7.SelectedItem);
         gpsPelravik.SetMessage(message, 10);

         message = new byte[5] { 0x02, 0xe0, 0x01, 0x41, 0x01 };
         message[4] = GetMgFreq((string)cmbOutMsg8.SelectedItem);
         gpsPelravik.SetMessage(message, 10);
      
         // Bits 8–11 of GPS.INSMSG_EXPORT_MODE are moved to the low nibble and the top bit is set.
         // For example, 0x0300 gives 0x83.
         byte msg = (byte)(((GPS.INSMSG_EXPORT_MODE & 0xf00) >> 8) | 0x80);
         // GpsModeBeforeUpdate is only assigned in btnOutMsgRead_Click, so READ must run before
         // APPLY for this mode frame to carry the value read there. Only its low 16 bits are sent,
         // high byte first.
         message = new byte[5] { 0x02, msg, (byte)(GpsModeBeforeUpdate >> 8), (byte)GpsModeBeforeUpdate, 0 };
         gpsPelravik.SetMode(message, 10);
      }

      void btnOutMsgClear_Click(object sender, EventArgs e)
      {
         cmbOutMsg1.SelectedIndex = 0;
         cmbOutMsg2.SelectedIndex = 0;
         cmbOutMsg3.SelectedIndex = 0;
         cmbOutMsg4.SelectedIndex = 0;
         cmbOutMsg5.SelectedIndex = 0;
         cmbOutMsg6.SelectedIndex = 0;
         cmbOutMsg7.SelectedIndex = 0;
         cmbOutMsg8.SelectedIndex = 0;
      }


      void chkLTESerialNumAsDeviceID_CheckedChanged(object sender, EventArgs e)
      {
         if (chkLTESerialNumAsDeviceID.Checked)
         {
            // Choosing the LTE serial number as the device ID sends six zero bytes and locks the
            // custom ID box. Unchecking only unlocks the box and sends nothing.
            byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };

            this.tbCustomID.Enabled = false;
            btnMGTE_SendHandler(MgDevice.TestCommandType.SetCustomIDRequest, 0, data);
         }
         else
         {
            this.tbCustomID.Enabled = true;
         }
      }

      void tbCustomTxInterval_TextChanged(object sender, EventArgs e)
      {
         byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };
         byte value;

         if (tbCustomTxInterval.Text.Length == 0) value = 0;
         else value = (byte)NumericValue(tbCustomTxInterval.Text);

         // The payload is 'S' followed by the interval; an empty box sends 0.
         data[0] = (byte)'S';
         data[1] = (byte)value;

         btnMGTE_SendHandler(MgDevice.TestCommandType.SetCustomRxInterval, 0, data);
      }

      void chkTxInterval_SyncToGPS_CheckedChanged(object sender, EventArgs e)
      {
         if (chkTxInterval_SyncToGPS.Checked)
         {
            byte[] data = new byte[6] { 0, 0, 0, 0, 0, 0 };

            this.tbCustomTxInterval.Enabled = false;
            btnMGTE_SendHandler(MgDevice.TestCommandType.SetCustomRxInterval, 0, data);
         }
         else
         {
            this.tbCustomTxInterval.Enabled = true;
        }
      }

      void BtnUserServerClear_Click(object sender, EventArgs e)
      {
         tbUserServerIP.Text = "";
         tbUserServerPort.Text = "";
      }


      void chkRealyServer_Click(object sender, EventArgs e)
      {
      }

      void chkPositionServer_Click(object sender, EventArgs e)
      {
      }

      void cbToPC_SelectedIndexChanged(object sender, EventArgs e)
      {
         // Byte 0 stays 0 and byte 1 carries the selected index, where 0 = OFF, 1 = NMEA and 2 =
         // GRACTOR.
         byte[] rawData = new byte[2] { 0, 0 };

         rawData[1] = (byte)cbToPC.SelectedIndex;

         // Index 5 is never sent; nothing is sent for it.
         if (cbToPC.SelectedIndex == 5) return;

         btnMGTE_SendHandler(MgDevice.TestCommandType.UserServerToPcChanged, 0, rawData);
      }

      void cbToServer_SelectedIndexChanged(object sender, EventArgs e)
      {
         byte[] rawData = new byte[2] { 0, 0 };

         rawData[1] = (byte)cbToServer.SelectedIndex;

         // Index 5 is never sent here either.
         if (cbToServer.SelectedIndex == 5) return;

         btnMGTE_SendHandler(MgDevice.TestCommandType.UserServerToServerChanged, 0, rawData);
      }
      #endregion commTab

      #region fwtab
      void BtnLoadDFU_Click(object sender, EventArgs e)
		{
			// Show the open dialog and if a filename is returned, show it
			DialogResult result = dlgOpenFile.ShowDialog();
			if ( DialogResult.OK == result ) {
				lbFilePath.Text = dlgOpenFile.FileName;
			}
		}

      void BtnProgram_Click(object sender, EventArgs e)
		{
			// The checks run in order: a connection first, then FW-update mode, then a chosen
			// file. The first one that fails shows its message and stops.
			if( isConnected == false ){
				showInfo( "Connect is required." );
				return;
			}
			
			if( deviceMode == DEVICE_MODE.OFF )
			{
				showInfo( "Device is not in FW-Update Mode" );
				return;
			}
			

 			if( string.IsNullOrEmpty( lbFilePath.Text ) ){
				showInfo( "Not Specified the file" );
				return;
			}

			// The path is stored before the start command is sent, so the download that follows
			// the command can find the file.
			mgDownloadFirmwarePath = lbFilePath.Text;

			btnMGTE_SendHandler(MgDevice.TestCommandType.DownloadFirwareStart, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
		}

		void BtnConnectDisconnect_Click(object sender, System.EventArgs e)
		{

			if (isConnected == false)
			{
				// Unchecking SCAN first stops any port scan, so the scan and this connect do not
				// both try to open a port.
				chkSCAN.Checked = false;
				btnMGTE_ConnectHandler();
			}
			else
			{
				btnMGTE_DisconnectHandler();
			}
		}

      void btnRunApp_Click( object sender, EventArgs e)
		{
			// Run App sends StartInformation only while a connection is open.
			if (isConnected == true)
			{
            btnMGTE_SendHandler(MgDevice.TestCommandType.StartInformation, (0), new byte[] { 0, 0, 0, 0, 0, 0 });
         }
		}


   
      void BtnWdgReset_Click(object sender, EventArgs e)
      {
         //Soft Reset Function
         MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

         string writeData;

         StringBuilder hexEncodedString = new StringBuilder();

         // The frame is built with start byte 0x8C, a command code, mode 0 and six zero payload
         // bytes. Both check values are cleared before CalcEVC and CalcBCCVC fill them in.
         sendPromise.startByte = 0x8C;
         sendPromise.commandCode = (byte)MgDevice.TestCommandType.WDog_Set_Request;
         sendPromise.commandMode = 0;
         sendPromise.payloadData = new byte[] { 0, 0, 0, 0, 0, 0 };
         sendPromise.evc = 0;
         sendPromise.bccvc = 0;

         sendPromise.CalcEVC();
         sendPromise.CalcBCCVC();

         // Swap Endian
         byte[] HexBytes = sendPromise.swapEndian();

         // Byte to HexString
         foreach (byte b in HexBytes)
            hexEncodedString.Append(string.Format("{0:X2}", b));

         String msgPayload = hexEncodedString.ToString();

         writeData = msgPayload;
         // This writes straight to serialPort1, not through btnMGTE_SendHandler, so only while
         // the port is open.
         if (serialPort1.IsOpen == true) serialPort1.WriteLine(writeData);
      }


      void btnLteHangup_Click(object sender, EventArgs e)
		{
			MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

			String writeData;

			StringBuilder hexEncodedString = new StringBuilder();

			sendPromise.startByte = 0x8C;
			sendPromise.commandCode = (byte)MgDevice.TestCommandType.LteHangup;
			sendPromise.commandMode = 0;
			sendPromise.payloadData = new byte[] { 0, 0, 0, 0, 0, 0 };
			sendPromise.evc = 0;
			sendPromise.bccvc = 0;

			sendPromise.CalcEVC();
			sendPromise.CalcBCCVC();

			// Swap Endian
			byte[] HexBytes = sendPromise.swapEndian();

			// Byte to HexString
			foreach (byte b in HexBytes)
				hexEncodedString.Append(string.Format("{0:X2}", b));

			String msgPayload = hexEncodedString.ToString();

			writeData = msgPayload;
			if (serialPort1.IsOpen == true) serialPort1.WriteLine(writeData);
		}

		void btnGpsHangup_Click(object sender, EventArgs e)
		{
			MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

			String writeData;

			StringBuilder hexEncodedString = new StringBuilder();

			sendPromise.startByte = 0x8C;
			sendPromise.commandCode = (byte)MgDevice.TestCommandType.GpsHangup;
			sendPromise.commandMode = 0;
			sendPromise.payloadData = new byte[] { 0, 0, 0, 0, 0, 0 };
			sendPromise.evc = 0;
			sendPromise.bccvc = 0;

			sendPromise.CalcEVC();
			sendPromise.CalcBCCVC();

			// Swap Endian
			byte[] HexBytes = sendPromise.swapEndian();

			// Byte to HexString
			foreach (byte b in HexBytes)
				hexEncodedString.Append(string.Format("{0:X2}", b));

			String msgPayload = hexEncodedString.ToString();

			writeData = msgPayload;
			if (serialPort1.IsOpen == true) serialPort1.WriteLine(writeData);
		}

		void btnNtripHangup_Click(object sender, EventArgs e)
		{
			MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

			String writeData;

			StringBuilder hexEncodedString = new StringBuilder();

			sendPromise.startByte = 0x8C;
			sendPromise.commandCode = (byte)MgDevice.TestCommandType.NtripHangup;
			sendPromise.commandMode = 0;
			sendPromise.payloadData = new byte[] { 0, 0, 0, 0, 0, 0 };
			sendPromise.evc = 0;
			sendPromise.bccvc = 0;

			sendPromise.CalcEVC();
			sendPromise.CalcBCCVC();

			// Swap Endian
			byte[] HexBytes = sendPromise.swapEndian();

			// Byte to HexString
			foreach (byte b in HexBytes)
				hexEncodedString.Append(string.Format("{0:X2}", b));

			String msgPayload = hexEncodedString.ToString();

			writeData = msgPayload;
			if (serialPort1.IsOpen == true) serialPort1.WriteLine(writeData);
		}
      #endregion fwtab


      #region SiteTab
      void BtnDnsQueryTest_Click(object sender, EventArgs e)
      {
         Stopwatch mySW = new Stopwatch();

         string dnsTarget = this.tbSite1.Text;
         string nameFail = "Fail";
         string nameSkip = "Skip";

         // This starts the new results on a fresh line when earlier output did not end with one.
         if (!this.rtbResult.Text.EndsWith("\n") && (0 < this.rtbResult.Text.Length))
         {
            this.rtbResult.AppendText("\n");
         }

         // Each site is resolved three times, so one slow or failed lookup can be told apart from
         // a steady one.
         for ( int i = 0; i < 3; i ++)
         { 
            // A site is not looked up when its text is exactly "Skip" (case-sensitive) or parses
            // as an IP address literal, and a "Skip" line is logged instead.
            if (  ( tbSite1.Text.CompareTo(nameSkip)!=0)  &&
                  (!IPAddress.TryParse(this.tbSite1.Text, out IPAddress convertedIP)))
            {
               // The stopwatch restarts on every try, so the time logged is for that lookup alone.
               // Skip lines show the time left over from the previous try.
               mySW.Restart();

               dnsTarget = this.tbSite1.Text;

               try
               {
                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite1.Text,-40}: complete, Result = ");
                  // Dns.GetHostAddresses blocks the UI thread until it resolves or throws. Any
                  // exception is logged as "Fail".
                  Array ipArr = Dns.GetHostAddresses(dnsTarget);
                  foreach (IPAddress a in ipArr)
                  {
                     rtbResult.AppendText($"{a},");
                  }
                  rtbResult.AppendText($"  consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
               catch (Exception ex)
               {
                  _ = ex.Message;

                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite1.Text,-40}: complete, Result = {nameFail},  consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
            }
            else rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite1.Text,-40}: complete, Result = {nameSkip},  consumed Time: {mySW.ElapsedMilliseconds} ms\n");
         }

         for (int i = 0; i < 3; i++)
         {
            if ( (tbSite2.Text.CompareTo(nameSkip) != 0) &&
                 (!IPAddress.TryParse(tbSite2.Text, out IPAddress convertedIP)))
            {
               mySW.Restart();

               dnsTarget = tbSite2.Text;

               try
               {
                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite2.Text,-40}: complete, Result=");
                  Array ipArr = Dns.GetHostAddresses(dnsTarget);

                  foreach (IPAddress a in ipArr)
                  {
                     rtbResult.AppendText($"{a},");
                  }
                  rtbResult.AppendText($" consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
               catch (Exception ex)
               {
                  _ = ex.Message;

                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite2.Text,-40}: complete, Result = {nameFail}, consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
            }else rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite2.Text,-40}: complete, Result = {nameSkip},   consumed Time: {mySW.ElapsedMilliseconds} ms\n");

         }

         for (int i = 0; i < 3; i++)
         {
            if ((tbSite3.Text.CompareTo(nameSkip) != 0) &&
                 (!IPAddress.TryParse(tbSite3.Text, out IPAddress convertedIP)))
            {
               mySW.Restart();

               dnsTarget = tbSite3.Text;

               try
               {
                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite3.Text,-40}: complete, Result=");
                  Array ipArr = Dns.GetHostAddresses(dnsTarget);
                  foreach (IPAddress a in ipArr)
                  {
                     rtbResult.AppendText($"{a},");
                  }
                  rtbResult.AppendText($" consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
               catch (Exception ex)
               {
                  _ = ex.Message;

                  rtbResult.AppendText($"T.{1 + i}. DNS Query {this.tbSite3.Text,-40}: complete, Result = {nameFail},    consumed Time: {mySW.ElapsedMilliseconds} ms\n");
               }
            }else rtbResult.AppendText($"T.{1+i}. DNS Query {this.tbSite3.Text,-40}: complete, Result = {nameSkip},    consumed Time: {mySW.ElapsedMilliseconds} ms\n");

         }
      }

      void BtnDnsQueryClear_Click(object sender, EventArgs e)
      {
         this.rtbResult.Clear();
      }


      void BtnSiteRead_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.GetSiteInformation, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      void BtnSiteApply_Click(object sender, EventArgs e)
      {
         // A site with fewer than 4 characters aborts the whole apply without a message, and
         // nothing is sent.
         if ( tbSite1.Text.Length < 4 || tbSite2.Text.Length < 4 || tbSite3.Text.Length < 4)
            return;

         // The three texts plus 3 must not exceed 128. The three separators are counted as one
         // byte each here, so this limit is tighter than the buffer size computed below.
         if( 128 < (tbSite1.Text.Length + tbSite2.Text.Length + tbSite3.Text.Length + 3) )
            return;


         // The buffer holds each site's bytes plus 2 + 2 + 3 zero bytes, which is where the +7
         // comes from. Sites of 10, 12 and 8 characters give a 37-byte payload.
         byte[] rawData = new byte[tbSite1.Text.Length+ tbSite2.Text.Length+ tbSite3.Text.Length+7];

         // ASCII encoding gives one byte per character, with non-ASCII characters replaced by '?'.
         // That keeps data.Length equal to Text.Length, so the copy loops stay inside the array.
         byte[] data = Encoding.ASCII.GetBytes(tbSite1.Text);

         int ptr = 0;

         for (int i = 0; i < tbSite1.Text.Length; i++)
         {
            rawData[ptr++] = data[i];
         }

         // Site 1 is closed by two zero bytes, site 2 by two and site 3 by three. The device reads
         // fields by these zeros, so the counts must stay in step with the +7 above.
         rawData[ptr++] = 0;  // Added a Null termination
         rawData[ptr++] = 0;  // Added a Null termination

         data = Encoding.ASCII.GetBytes(tbSite2.Text);

         for (int i = 0; i < tbSite2.Text.Length; i++)
         {
            rawData[ptr++] = data[i];
         }

         rawData[ptr++] = 0;  // Added a Null termination
         rawData[ptr++] = 0;  // Added a Null termination

         data = Encoding.ASCII.GetBytes(tbSite3.Text);

         for (int i = 0; i < tbSite3.Text.Length; i++)
         {
            rawData[ptr++] = data[i];
         }

         rawData[ptr++] = 0;  // Added a Null termination
         rawData[ptr++] = 0;  // Added a Null termination
         rawData[ptr++] = 0;  // Added a Null termination

         btnMGTE_SendHandler(MgDevice.TestCommandType.SetSiteInformation, 0, rawData);
      }

      void TbSite1_TextChanged(object sender, EventArgs e)
      {
         lblSite1Count.Text = ($"{tbSite1.Text.Length}");

         if (tbSite1.Text.Length > 127) lblSite1Count.BackColor = SystemColors.Info;
         else lblSite1Count.BackColor = SystemColors.Control;

      }

      void TbSite1_Click(object sender, EventArgs e)
      {
         // Clicking an empty site box seeds it with "#" and puts the caret at the end, so typing
         // continues after it.
         if (tbSite1.Text.Length < 1)
            tbSite1.Text = "#";

         tbSite1.SelectionStart = (tbSite1.Text.Length);
         tbSite1.Focus();
         tbSite1.SelectionLength = 0;
      }

      void TbSite1_KeyPress(object sender, KeyPressEventArgs e)
      {
         // '@' is swallowed and the default host name is appended in its place, wherever the caret
         // is.
         if (e.KeyChar == '@')
         {
            tbSite1.Text += "HubNMCS.ngii.go.kr";
            e.Handled = true;
         }
      }

      void TbSite1_DoubleClick(object sender, EventArgs e)
      {
         // A double-click records which site box (0, 1 or 2) is the current target in cmbSite.
         cmbSite = 0;
      }

      void TbSite2_TextChanged(object sender, EventArgs e)
      {
         lblSite2Count.Text = ($"{tbSite2.Text.Length}");

         if (tbSite2.Text.Length > 127) lblSite2Count.BackColor = SystemColors.Info;
         else lblSite2Count.BackColor = SystemColors.Control;

      }

      void TbSite2_Click(object sender, EventArgs e)
      {

         if (tbSite2.Text.Length < 1)
            tbSite2.Text = "#";

         tbSite2.SelectionStart = (tbSite2.Text.Length);
         tbSite2.Focus();
         tbSite2.SelectionLength = 0;

      }

      void TbSite2_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == '@')
         {
            tbSite2.Text += "HubNMCS.ngii.go.kr";
            e.Handled = true;
         }
      }

      void TbSite2_DoubleClick(object sender, EventArgs e)
      {
         cmbSite = 1;
      }


      void TbSite3_TextChanged(object sender, EventArgs e)
      {
         lblSite3Count.Text = ($"{tbSite3.Text.Length}");

         if (tbSite3.Text.Length > 127) lblSite3Count.BackColor = SystemColors.Info;
         else lblSite3Count.BackColor = SystemColors.Control;

      }

      void TbSite3_Click(object sender, EventArgs e)
      {
         if (tbSite3.Text.Length < 1)
            tbSite3.Text = "#";

         tbSite3.SelectionStart = (tbSite3.Text.Length);
         tbSite3.Focus();
         tbSite3.SelectionLength = 0;

      }


      void TbSite3_KeyPress(object sender, KeyPressEventArgs e)
      {
         if (e.KeyChar == '@')
         {
            tbSite3.Text += "HubNMCS.ngii.go.kr";
            e.Handled = true;
         }
      }

      void TbSite3_DoubleClick(object sender, EventArgs e)
      {
         cmbSite = 2 ;
      }

      #endregion SiteTab


      #region monTab
      private void btnReportRequest_Click(object sender, EventArgs e)
      {
         btnMGTE_SendHandler(MgDevice.TestCommandType.ReportRequest, 0, new byte[] { 0, 0, 0, 0, 0, 0 });
      }


      #endregion monTab

      #region rawTab
      void TbGGA_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            // Pressing Enter in the GGA, latitude or longitude box acts like clicking Send GGA.
            btnGGA.PerformClick();
         }
      }

      void TbLongitude_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            btnGGA.PerformClick();
         }
      }

      void TbLatitude_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            btnGGA.PerformClick();
         }
      }

      void BtnClear_Click(object sender, EventArgs e)
		{
			tbRawLog.Text = "";
		}

		void BtnGGA_Click(object sender, EventArgs e)
		{
         String msgGGA = tbGGA.Text + "\r\n";
         String log = "<SEND> " + msgGGA;

         AppendText(tbRawLog, log);

         
         // When the port is closed the message is still logged but not sent.
         if (serialPort1.IsOpen == true)
         {
            // The log line shows CR LF, but the port sends the raw text followed by
            // serialPort1.NewLine.
            serialPort1.WriteLine(tbGGA.Text);
         }
      }

      void CkbAutoSend_CheckStateChanged(object sender, EventArgs e)
      {
         if (ckbAutoSend.Checked)
         {
            // Auto Send only switches the timer on and off; the timer's own handler does the
            // sending.
            btnGGA_Send_timer.Enabled = true;
         }
         else
         {
            btnGGA_Send_timer.Enabled = false;
         }
      }

      #endregion rawTab

      #region testingTab
      void BtnBinaryResponse_Click(object sender, EventArgs e)
      {
         tbBinaryResponse.Text = "";
      }


      void BtnStringRequest_Click(object sender, EventArgs e)
      {
         if (tbStringRequest.Text.Length == 0)
         {
            return; // Nothing to send
         }

         MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

         string writeData;

         StringBuilder hexEncodedString = new StringBuilder();

         // String requests are sent only once the hardware version is known and is 1 or 2;
         // otherwise the method returns without any message.
         if (false == mgConfData.ISSET_MGTE_HW_VER)
         {
            return; // just return quietly
         }

         if ((mgConfData.mgteHwVer != 1) && (mgConfData.mgteHwVer != 2))
         {
            return; // just return quietly
         }

         sendPromise.startByte = 0x8C;
         sendPromise.commandCode = (byte)MgDevice.TestCommandType.StringRequest;
         sendPromise.commandMode = 0;
         // The payload is the ASCII bytes of the text, so its length varies with the input, up to
         // the box's MaxLength of 128.
         sendPromise.payloadData = Encoding.ASCII.GetBytes(tbStringRequest.Text);
         sendPromise.evc = 0;
         sendPromise.bccvc = 0;

         sendPromise.CalcEVC();
         sendPromise.CalcBCCVC();

         // Swap Endian
         byte[] HexBytes = sendPromise.swapEndian();

         // Byte to HexString
         foreach (byte b in HexBytes)
            hexEncodedString.Append(string.Format("{0:X2}", b));

         String msgPayload = hexEncodedString.ToString();

         writeData = msgPayload;
         serialPort1.WriteLine(writeData);
      }



      void BtnBinaryRequest_Click(object sender, EventArgs e)
      {
         if (tbBinaryRequest.Text.Length == 0)
         {
            return; // Nothing to send
         }

         MG_DEVICE_HDR sendPromise = new MG_DEVICE_HDR();

         String writeData;

         StringBuilder hexEncodedString = new StringBuilder();

         // Without a known hardware version nothing is sent. Versions other than 1 and 2 are also
         // dropped, by the final else.
         if (false == mgConfData.ISSET_MGTE_HW_VER)
         {
            return; // just return quietly
         }

         if (mgConfData.mgteHwVer == 1) // For MGTE-50x
         {
            sendPromise.startByte = 0x8C;
            sendPromise.commandCode = (byte)MgDevice.TestCommandType.BinaryRequest;
            sendPromise.commandMode = 0;
            sendPromise.evc = 0;
            sendPromise.bccvc = 0;
            // The hex text in the box is turned into the payload bytes; for example, "A0FF" gives
            // two bytes, 0xA0 and 0xFF.
            sendPromise.payloadData = HexStringToByteArray(tbBinaryRequest.Text);

            sendPromise.CalcEVC();
            sendPromise.CalcBCCVC();
            
            // Swap Endian
            byte[] HexBytes = sendPromise.swapEndian();

            // Byte to HexString
            foreach (byte b in HexBytes)
               hexEncodedString.Append(string.Format("{0:X2}", b));

            String msgPayload = hexEncodedString.ToString();

            writeData = msgPayload;
            serialPort1.WriteLine(writeData);
         }
         else if(mgConfData.mgteHwVer==2) // For the HW2.0 Product
         {
            sendPromise.startByte = 0x8C;
            sendPromise.commandCode = (byte)MgDevice.TestCommandType.BinaryRequest;
            sendPromise.commandMode = 0;
            sendPromise.evc = 0;
            sendPromise.bccvc = 0;
            sendPromise.payloadData = HexStringToByteArray(tbBinaryRequest.Text);

            sendPromise.CalcEVC();
            sendPromise.CalcBCCVC();

            // Swap Endian
            byte[] HexBytes = sendPromise.swapEndian();

            // Byte to HexString
            foreach (byte b in HexBytes)
               hexEncodedString.Append(string.Format("{0:X2}", b));

            String msgPayload = hexEncodedString.ToString();

            writeData = msgPayload;

            serialPort1.WriteLine(writeData);
         }
         else
         {
            return;
         }
      }


      void TbStringRequest_TextChanged(object sender, EventArgs e)
      {
         lbStringRequestLength.Text = ($"{tbStringRequest.Text.Length}");

         if (tbStringRequest.Text.Length > 128) lbStringRequestLength.BackColor = SystemColors.Info;
         else lbStringRequestLength.BackColor = SystemColors.Control;

      }

      void TbStringResponse_TextChanged(object sender, EventArgs e)
      {
         lbStringResponseLength.Text = ($"{tbStringResponse.Text.Length}");

         if (tbStringResponse.Text.Length > 32) lbStringResponseLength.BackColor = SystemColors.Info;
         else lbStringResponseLength.BackColor = SystemColors.Control;

      }


      void TbBinaryResponse_TextChanged(object sender, EventArgs e)
      {
         lbBinaryResponseLength.Text = ($"{tbBinaryResponse.Text.Length}");

         if (tbBinaryResponse.Text.Length > 64) lbBinaryResponseLength.BackColor = SystemColors.Info;
         else lbBinaryResponseLength.BackColor = SystemColors.Control;
      }

      void TbBinaryRequest_TextChanged(object sender, EventArgs e)
      {
         lbBinaryRequestLength.Text = ($"{tbBinaryRequest.Text.Length}");

         if (tbBinaryRequest.Text.Length > 256) lbBinaryRequestLength.BackColor = SystemColors.Info;
         else lbBinaryRequestLength.BackColor = SystemColors.Control;


      }

      void TbStringRequest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            // Enter sends the string request and goes through the same checks as the button.
            BtnStringRequest_Click(null, null);
         }
      }
      void TbStringResponse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
         }
      }

      void TbBinaryRequest_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
            BtnBinaryRequest_Click(null, null);
         }
      }

      void TbBinaryResponse_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
      {
         if (e.KeyCode == Keys.Enter)
         {
         }
      }

      /// <summary>
      /// Restrict the BinaryString letter range
      /// HexaString
      /// 1. up to 16 [0|1|2|3|4|5|6|7|8|9|A|B|C|D|E|F] + NULL
      /// 2. Must be double Ex[ A0Ff ]
      /// 3. Total length must be Even number.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      void TbBinaryResponse_KeyPress(object sender, KeyPressEventArgs e)
      {
         //24 is Control+X(Cut), 3 is Control+C(Copy), 22 is Control+V(Paste)
         if ((e.KeyChar == 22) || (e.KeyChar == 24) || (e.KeyChar == 3))
         {
            return;
         }
         else if (e.KeyChar == 8)
         {
            return;
         }
         else if (this.tbBinaryResponse.SelectionLength > 0)
         {
            this.tbBinaryResponse.SelectedText = "";
         }
         else if (this.tbBinaryResponse.Text.Length >= 64)
         {
            e.Handled = true;
            return;
         }

         // Only digits and uppercase A–F get through. Lowercase a–f and every other character are
         // swallowed.
         if (e.KeyChar >= '0' && e.KeyChar <= '9')
         {
            e.Handled = false;
         }
         else if (e.KeyChar >= 'A' && e.KeyChar <= 'F')
         {
            e.Handled = false;
         }
         else
         {
            e.Handled = true;
         }
      }

      #endregion testingTab

      void Timer1Tick(object sender, EventArgs e)
		{
			// Each tick blocks the calling thread for one second.
			System.Threading.Thread.Sleep(1000);

		}
#endif


      #region Windows Forms Designer generated code
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
         this.NMEAtabs = new System.Windows.Forms.TabControl();
         this.tabSTATUS = new System.Windows.Forms.TabPage();
         this.chkDRStatus = new System.Windows.Forms.CheckBox();
         this.tbGpsModelName = new System.Windows.Forms.TextBox();
         this.label33 = new System.Windows.Forms.Label();
         this.label31 = new System.Windows.Forms.Label();
         this.btnREAD = new System.Windows.Forms.Button();
         this.lbAPNLength = new System.Windows.Forms.Label();
         this.btnApplyThisAPN = new System.Windows.Forms.Button();
         this.btnRefresh = new System.Windows.Forms.Button();
         this.tbAPN = new System.Windows.Forms.TextBox();
         this.label10 = new System.Windows.Forms.Label();
         this.chkSCAN = new System.Windows.Forms.CheckBox();
         this.btnConnectDisconnect = new System.Windows.Forms.Button();
         this.cmbPorts = new System.Windows.Forms.ComboBox();
         this.btnRESET = new System.Windows.Forms.Button();
         this.btnInfoClear = new System.Windows.Forms.Button();
         this.label5 = new System.Windows.Forms.Label();
         this.tbTech = new System.Windows.Forms.TextBox();
         this.tbIMSI = new System.Windows.Forms.TextBox();
         this.tbPhoneNumber = new System.Windows.Forms.TextBox();
         this.label4 = new System.Windows.Forms.Label();
         this.label3 = new System.Windows.Forms.Label();
         this.label2 = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.tbCarrier = new System.Windows.Forms.TextBox();
         this.tabNTRIP = new System.Windows.Forms.TabPage();
         this.cmbNTRIPServerIP = new System.Windows.Forms.ComboBox();
         this.btnReload = new System.Windows.Forms.Button();
         this.btnReadNtripAccount = new System.Windows.Forms.Button();
         this.btnRelease = new System.Windows.Forms.Button();
         this.btnReg = new System.Windows.Forms.Button();
         this.btnLoginTest = new System.Windows.Forms.Button();
         this.tbPassword = new System.Windows.Forms.TextBox();
         this.label38 = new System.Windows.Forms.Label();
         this.tbUserID = new System.Windows.Forms.TextBox();
         this.label37 = new System.Windows.Forms.Label();
         this.tbMountPoint = new System.Windows.Forms.TextBox();
         this.label36 = new System.Windows.Forms.Label();
         this.panel1 = new System.Windows.Forms.Panel();
         this.dataGridView1 = new System.Windows.Forms.DataGridView();
         this.tbNTRIPPort = new System.Windows.Forms.TextBox();
         this.tbNTRIPServerIP = new System.Windows.Forms.TextBox();
         this.label34 = new System.Windows.Forms.Label();
         this.label8 = new System.Windows.Forms.Label();
         this.btnNTRIPGetSourceTable = new System.Windows.Forms.Button();
         this.tabRaw = new System.Windows.Forms.TabPage();
         this.ckbAutoSend = new System.Windows.Forms.CheckBox();
         this.panel2 = new System.Windows.Forms.Panel();
         this.tbRawLog = new System.Windows.Forms.RichTextBox();
         this.ckbAuto = new System.Windows.Forms.CheckBox();
         this.btnClear = new System.Windows.Forms.Button();
         this.label7 = new System.Windows.Forms.Label();
         this.label6 = new System.Windows.Forms.Label();
         this.tbLongitude = new System.Windows.Forms.TextBox();
         this.tbLatitude = new System.Windows.Forms.TextBox();
         this.btnGGA = new System.Windows.Forms.Button();
         this.tbGGA = new System.Windows.Forms.TextBox();
         this.tabFAULT = new System.Windows.Forms.TabPage();
         this.label14 = new System.Windows.Forms.Label();
         this.btnNtripHangup = new System.Windows.Forms.Button();
         this.label13 = new System.Windows.Forms.Label();
         this.btnGpsHangup = new System.Windows.Forms.Button();
         this.label12 = new System.Windows.Forms.Label();
         this.label11 = new System.Windows.Forms.Label();
         this.btnLteHangup = new System.Windows.Forms.Button();
         this.btnWdgReset = new System.Windows.Forms.Button();
         this.label9 = new System.Windows.Forms.Label();
         this.tabDevices = new System.Windows.Forms.TabPage();
         this.btnDeregDev = new System.Windows.Forms.Button();
         this.btnRegDev = new System.Windows.Forms.Button();
         this.tbBTPathNext = new System.Windows.Forms.TextBox();
         this.btnBTPathSW = new System.Windows.Forms.Button();
         this.tbBTPathCurr = new System.Windows.Forms.TextBox();
         this.label28 = new System.Windows.Forms.Label();
         this.tbLteIMEI = new System.Windows.Forms.TextBox();
         this.label23 = new System.Windows.Forms.Label();
         this.tbExtUsbPathNext = new System.Windows.Forms.TextBox();
         this.btnExtUsbPathSW = new System.Windows.Forms.Button();
         this.tbExtUsbPathCurr = new System.Windows.Forms.TextBox();
         this.label22 = new System.Windows.Forms.Label();
         this.tbSysBuildDate = new System.Windows.Forms.TextBox();
         this.label19 = new System.Windows.Forms.Label();
         this.tbLteFwVer = new System.Windows.Forms.TextBox();
         this.tbSysFwVer = new System.Windows.Forms.TextBox();
         this.label20 = new System.Windows.Forms.Label();
         this.label21 = new System.Windows.Forms.Label();
         this.tbUSIM = new System.Windows.Forms.TextBox();
         this.label18 = new System.Windows.Forms.Label();
         this.btnLoadIDs = new System.Windows.Forms.Button();
         this.tbMCU = new System.Windows.Forms.TextBox();
         this.tbLTE = new System.Windows.Forms.TextBox();
         this.label15 = new System.Windows.Forms.Label();
         this.label16 = new System.Windows.Forms.Label();
         this.label17 = new System.Windows.Forms.Label();
         this.tbBT = new System.Windows.Forms.TextBox();
         this.tabFwUpdate = new System.Windows.Forms.TabPage();
         this.btnRunApp = new System.Windows.Forms.Button();
         this.cmbDevices = new System.Windows.Forms.ComboBox();
         this.lbFilePath = new System.Windows.Forms.Label();
         this.btnLoadDFU = new System.Windows.Forms.Button();
         this.lblMessage = new System.Windows.Forms.Label();
         this.Progress = new System.Windows.Forms.ProgressBar();
         this.btnProgram = new System.Windows.Forms.Button();
         this.tabSites = new System.Windows.Forms.TabPage();
         this.rtbResult = new System.Windows.Forms.RichTextBox();
         this.lblSite3Count = new System.Windows.Forms.Label();
         this.lblSite2Count = new System.Windows.Forms.Label();
         this.lblSite1Count = new System.Windows.Forms.Label();
         this.btnDnsQueryClear = new System.Windows.Forms.Button();
         this.btnDnsQueryTest = new System.Windows.Forms.Button();
         this.tbSite3 = new System.Windows.Forms.TextBox();
         this.lblSite3 = new System.Windows.Forms.Label();
         this.tbSite2 = new System.Windows.Forms.TextBox();
         this.lblSite2 = new System.Windows.Forms.Label();
         this.tbSite1 = new System.Windows.Forms.TextBox();
         this.lblSite1 = new System.Windows.Forms.Label();
         this.btnSiteRead = new System.Windows.Forms.Button();
         this.btnSiteApply = new System.Windows.Forms.Button();
         this.tabMon = new System.Windows.Forms.TabPage();
         this.btnReportRequest = new System.Windows.Forms.Button();
         this.label55 = new System.Windows.Forms.Label();
         this.label56 = new System.Windows.Forms.Label();
         this.label57 = new System.Windows.Forms.Label();
         this.tbVerticalError = new System.Windows.Forms.TextBox();
         this.tbNorthError = new System.Windows.Forms.TextBox();
         this.label53 = new System.Windows.Forms.Label();
         this.label54 = new System.Windows.Forms.Label();
         this.label48 = new System.Windows.Forms.Label();
         this.tbGpsFix = new System.Windows.Forms.TextBox();
         this.tbEastError = new System.Windows.Forms.TextBox();
         this.tbNtripStatus = new System.Windows.Forms.TextBox();
         this.label49 = new System.Windows.Forms.Label();
         this.label50 = new System.Windows.Forms.Label();
         this.label51 = new System.Windows.Forms.Label();
         this.label52 = new System.Windows.Forms.Label();
         this.tbLteStatus = new System.Windows.Forms.TextBox();
         this.tabUserServer = new System.Windows.Forms.TabPage();
         this.label62 = new System.Windows.Forms.Label();
         this.cbToPC = new System.Windows.Forms.ComboBox();
         this.cbToServer = new System.Windows.Forms.ComboBox();
         this.lblPC = new System.Windows.Forms.Label();
         this.lblToServer = new System.Windows.Forms.Label();
         this.label32 = new System.Windows.Forms.Label();
         this.tbCustomTxInterval = new System.Windows.Forms.TextBox();
         this.chkTxInterval_SyncToGPS = new System.Windows.Forms.CheckBox();
         this.label30 = new System.Windows.Forms.Label();
         this.tbPreviousID = new System.Windows.Forms.TextBox();
         this.tbCustomID = new System.Windows.Forms.TextBox();
         this.label29 = new System.Windows.Forms.Label();
         this.chkLTESerialNumAsDeviceID = new System.Windows.Forms.CheckBox();
         this.btnUserRelease = new System.Windows.Forms.Button();
         this.btnUserServer_Read = new System.Windows.Forms.Button();
         this.chkPositionServer = new System.Windows.Forms.CheckBox();
         this.chkRealyServer = new System.Windows.Forms.CheckBox();
         this.btnUserServerClear = new System.Windows.Forms.Button();
         this.btnUserServerSet = new System.Windows.Forms.Button();
         this.tbUserServerPort = new System.Windows.Forms.TextBox();
         this.tbUserServerIP = new System.Windows.Forms.TextBox();
         this.lbUserServerPort = new System.Windows.Forms.Label();
         this.lbUserServerIP = new System.Windows.Forms.Label();
         this.groupBox3 = new System.Windows.Forms.GroupBox();
         this.chkNMEA_GGA = new System.Windows.Forms.CheckBox();
         this.chkNMEA_GSA = new System.Windows.Forms.CheckBox();
         this.chkNMEA_GSV = new System.Windows.Forms.CheckBox();
         this.chkNMEA_RMC = new System.Windows.Forms.CheckBox();
         this.chkNMEA_GNS = new System.Windows.Forms.CheckBox();
         this.chkNMEA_GLL = new System.Windows.Forms.CheckBox();
         this.chkNMEA_VTG = new System.Windows.Forms.CheckBox();
         this.chkNMEA_GST = new System.Windows.Forms.CheckBox();
         this.grpNMEA = new System.Windows.Forms.GroupBox();
         this.tabGPS = new System.Windows.Forms.TabPage();
         this.lblOutMsg5 = new System.Windows.Forms.Label();
         this.cmbOutMsg5 = new System.Windows.Forms.ComboBox();
         this.btnOutMsgClear = new System.Windows.Forms.Button();
         this.lblOutMsg = new System.Windows.Forms.Label();
         this.btnOutMsgRead = new System.Windows.Forms.Button();
         this.btnOutMsgApply = new System.Windows.Forms.Button();
         this.label35 = new System.Windows.Forms.Label();
         this.lblGpsCom = new System.Windows.Forms.Label();
         this.cmbGpsCom = new System.Windows.Forms.ComboBox();
         this.lblOutMsg8 = new System.Windows.Forms.Label();
         this.lblOutMsg7 = new System.Windows.Forms.Label();
         this.lblOutMsg6 = new System.Windows.Forms.Label();
         this.cmbOutMsg8 = new System.Windows.Forms.ComboBox();
         this.cmbOutMsg7 = new System.Windows.Forms.ComboBox();
         this.cmbOutMsg6 = new System.Windows.Forms.ComboBox();
         this.lblOutMsg4 = new System.Windows.Forms.Label();
         this.lblOutMsg3 = new System.Windows.Forms.Label();
         this.lblOutMsg2 = new System.Windows.Forms.Label();
         this.lblOutMsg1 = new System.Windows.Forms.Label();
         this.cmbOutMsg4 = new System.Windows.Forms.ComboBox();
         this.cmbOutMsg3 = new System.Windows.Forms.ComboBox();
         this.cmbGpsFreq = new System.Windows.Forms.ComboBox();
         this.cmbOutMsg2 = new System.Windows.Forms.ComboBox();
         this.cmbOutMsg1 = new System.Windows.Forms.ComboBox();
         this.tabMfg = new System.Windows.Forms.TabPage();
         this.tbMfgLteUSIM = new System.Windows.Forms.TextBox();
         this.tbMfgGPS = new System.Windows.Forms.TextBox();
         this.label60 = new System.Windows.Forms.Label();
         this.tbMfgBT = new System.Windows.Forms.TextBox();
         this.label58 = new System.Windows.Forms.Label();
         this.tbMfgLtePhoneNumber = new System.Windows.Forms.TextBox();
         this.label43 = new System.Windows.Forms.Label();
         this.tbMfgLteIMEI = new System.Windows.Forms.TextBox();
         this.label45 = new System.Windows.Forms.Label();
         this.label39 = new System.Windows.Forms.Label();
         this.tbMfgLteFwVer = new System.Windows.Forms.TextBox();
         this.label42 = new System.Windows.Forms.Label();
         this.tbMfgSysVer = new System.Windows.Forms.TextBox();
         this.tbMfgBattAdc = new System.Windows.Forms.TextBox();
         this.tbMfgLTE = new System.Windows.Forms.TextBox();
         this.label46 = new System.Windows.Forms.Label();
         this.label64 = new System.Windows.Forms.Label();
         this.label41 = new System.Windows.Forms.Label();
         this.tbMfgBattVolt = new System.Windows.Forms.TextBox();
         this.label63 = new System.Windows.Forms.Label();
         this.tbMfgLteNoti = new System.Windows.Forms.TextBox();
         this.label44 = new System.Windows.Forms.Label();
         this.tbMfgLteService = new System.Windows.Forms.TextBox();
         this.label59 = new System.Windows.Forms.Label();
         this.label40 = new System.Windows.Forms.Label();
         this.label47 = new System.Windows.Forms.Label();
         this.label61 = new System.Windows.Forms.Label();
         this.tbMfgUpdate = new System.Windows.Forms.Button();
         this.ManuTech = new System.Windows.Forms.Label();
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.lbBinaryResponseLength = new System.Windows.Forms.Label();
         this.label24 = new System.Windows.Forms.Label();
         this.lbBinaryRequestLength = new System.Windows.Forms.Label();
         this.tbBinaryRequest = new System.Windows.Forms.TextBox();
         this.tbBinaryResponse = new System.Windows.Forms.TextBox();
         this.label25 = new System.Windows.Forms.Label();
         this.tbStringResponse = new System.Windows.Forms.TextBox();
         this.label26 = new System.Windows.Forms.Label();
         this.tbStringRequest = new System.Windows.Forms.TextBox();
         this.label27 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.lbStringResponseLength = new System.Windows.Forms.Label();
         this.lbStringRequestLength = new System.Windows.Forms.Label();
         this.statusBar1 = new System.Windows.Forms.StatusBar();
         this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
         this.menuItem1 = new System.Windows.Forms.MenuItem();
         this.menuItem_File_Exit = new System.Windows.Forms.MenuItem();
         this.menuItemGPS_Settings = new System.Windows.Forms.MenuItem();
         this.dlgOpenFile = new System.Windows.Forms.OpenFileDialog();
         this.NMEAtabs.SuspendLayout();
         this.tabSTATUS.SuspendLayout();
         this.tabNTRIP.SuspendLayout();
         this.panel1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
         this.tabRaw.SuspendLayout();
         this.panel2.SuspendLayout();
         this.tabFAULT.SuspendLayout();
         this.tabDevices.SuspendLayout();
         this.tabFwUpdate.SuspendLayout();
         this.tabSites.SuspendLayout();
         this.tabMon.SuspendLayout();
         this.tabUserServer.SuspendLayout();
         this.tabGPS.SuspendLayout();
         this.tabMfg.SuspendLayout();
         this.groupBox2.SuspendLayout();
         this.groupBox1.SuspendLayout();
         this.SuspendLayout();
         // 
         // NMEAtabs
         // 
         this.NMEAtabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.NMEAtabs.Controls.Add(this.tabSTATUS);
         this.NMEAtabs.Controls.Add(this.tabNTRIP);
         this.NMEAtabs.Controls.Add(this.tabRaw);
         this.NMEAtabs.Controls.Add(this.tabFAULT);
         this.NMEAtabs.Controls.Add(this.tabDevices);
         this.NMEAtabs.Controls.Add(this.tabFwUpdate);
         this.NMEAtabs.Controls.Add(this.tabSites);
         this.NMEAtabs.Controls.Add(this.tabMon);
         this.NMEAtabs.Controls.Add(this.tabUserServer);
         this.NMEAtabs.Controls.Add(this.tabGPS);
         this.NMEAtabs.Controls.Add(this.tabMfg);
         this.NMEAtabs.Location = new System.Drawing.Point(0, 0);
         this.NMEAtabs.Name = "NMEAtabs";
         this.NMEAtabs.SelectedIndex = 0;
         this.NMEAtabs.Size = new System.Drawing.Size(574, 371);
         this.NMEAtabs.TabIndex = 1;
         this.NMEAtabs.SelectedIndexChanged += new System.EventHandler(this.NMEAtabs_SelectedIndexChanged);
         // 
         // tabSTATUS
         // 
         this.tabSTATUS.AutoScroll = true;
         this.tabSTATUS.Controls.Add(this.chkDRStatus);
         this.tabSTATUS.Controls.Add(this.tbGpsModelName);
         this.tabSTATUS.Controls.Add(this.label33);
         this.tabSTATUS.Controls.Add(this.label31);
         this.tabSTATUS.Controls.Add(this.btnREAD);
         this.tabSTATUS.Controls.Add(this.lbAPNLength);
         this.tabSTATUS.Controls.Add(this.btnApplyThisAPN);
         this.tabSTATUS.Controls.Add(this.btnRefresh);
         this.tabSTATUS.Controls.Add(this.tbAPN);
         this.tabSTATUS.Controls.Add(this.label10);
         this.tabSTATUS.Controls.Add(this.chkSCAN);
         this.tabSTATUS.Controls.Add(this.btnConnectDisconnect);
         this.tabSTATUS.Controls.Add(this.cmbPorts);
         this.tabSTATUS.Controls.Add(this.btnRESET);
         this.tabSTATUS.Controls.Add(this.btnInfoClear);
         this.tabSTATUS.Controls.Add(this.label5);
         this.tabSTATUS.Controls.Add(this.tbTech);
         this.tabSTATUS.Controls.Add(this.tbIMSI);
         this.tabSTATUS.Controls.Add(this.tbPhoneNumber);
         this.tabSTATUS.Controls.Add(this.label4);
         this.tabSTATUS.Controls.Add(this.label3);
         this.tabSTATUS.Controls.Add(this.label2);
         this.tabSTATUS.Controls.Add(this.label1);
         this.tabSTATUS.Controls.Add(this.tbCarrier);
         this.tabSTATUS.Location = new System.Drawing.Point(4, 22);
         this.tabSTATUS.Name = "tabSTATUS";
         this.tabSTATUS.Size = new System.Drawing.Size(566, 345);
         this.tabSTATUS.TabIndex = 0;
         this.tabSTATUS.Text = "Info.";
         // 
         // chkDRStatus
         // 
         this.chkDRStatus.AutoSize = true;
         this.chkDRStatus.Location = new System.Drawing.Point(413, 289);
         this.chkDRStatus.Margin = new System.Windows.Forms.Padding(2);
         this.chkDRStatus.Name = "chkDRStatus";
         this.chkDRStatus.Size = new System.Drawing.Size(117, 16);
         this.chkDRStatus.TabIndex = 31;
         this.chkDRStatus.Text = "check DR Status";
         this.chkDRStatus.UseVisualStyleBackColor = true;
         this.chkDRStatus.Click += new System.EventHandler(this.chkDrStatus_Click);
         // 
         // tbGpsModelName
         // 
         this.tbGpsModelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbGpsModelName.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbGpsModelName.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbGpsModelName.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbGpsModelName.Location = new System.Drawing.Point(129, 289);
         this.tbGpsModelName.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbGpsModelName.Name = "tbGpsModelName";
         this.tbGpsModelName.ReadOnly = true;
         this.tbGpsModelName.Size = new System.Drawing.Size(270, 23);
         this.tbGpsModelName.TabIndex = 29;
         // 
         // label33
         // 
         this.label33.Location = new System.Drawing.Point(7, 294);
         this.label33.Name = "label33";
         this.label33.Size = new System.Drawing.Size(114, 20);
         this.label33.TabIndex = 30;
         this.label33.Text = "Model Name";
         // 
         // label31
         // 
         this.label31.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
         this.label31.Location = new System.Drawing.Point(7, 269);
         this.label31.Name = "label31";
         this.label31.Size = new System.Drawing.Size(125, 20);
         this.label31.TabIndex = 28;
         this.label31.Text = "GPS Module";
         // 
         // btnREAD
         // 
         this.btnREAD.Location = new System.Drawing.Point(227, 60);
         this.btnREAD.Margin = new System.Windows.Forms.Padding(2);
         this.btnREAD.Name = "btnREAD";
         this.btnREAD.Size = new System.Drawing.Size(73, 18);
         this.btnREAD.TabIndex = 27;
         this.btnREAD.Text = "READ";
         this.btnREAD.UseVisualStyleBackColor = true;
         this.btnREAD.Click += new System.EventHandler(this.BtnREAD_Click);
         // 
         // lbAPNLength
         // 
         this.lbAPNLength.Location = new System.Drawing.Point(365, 212);
         this.lbAPNLength.Name = "lbAPNLength";
         this.lbAPNLength.Size = new System.Drawing.Size(33, 20);
         this.lbAPNLength.TabIndex = 25;
         this.lbAPNLength.Text = "0";
         this.lbAPNLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // btnApplyThisAPN
         // 
         this.btnApplyThisAPN.Location = new System.Drawing.Point(413, 235);
         this.btnApplyThisAPN.Margin = new System.Windows.Forms.Padding(2);
         this.btnApplyThisAPN.Name = "btnApplyThisAPN";
         this.btnApplyThisAPN.Size = new System.Drawing.Size(96, 18);
         this.btnApplyThisAPN.TabIndex = 24;
         this.btnApplyThisAPN.Text = "Apply this APN";
         this.btnApplyThisAPN.UseVisualStyleBackColor = true;
         this.btnApplyThisAPN.Click += new System.EventHandler(this.BtnApplyThisAPN_Click);
         // 
         // btnRefresh
         // 
         this.btnRefresh.Location = new System.Drawing.Point(227, 15);
         this.btnRefresh.Margin = new System.Windows.Forms.Padding(2);
         this.btnRefresh.Name = "btnRefresh";
         this.btnRefresh.Size = new System.Drawing.Size(60, 18);
         this.btnRefresh.TabIndex = 23;
         this.btnRefresh.Text = "Refresh";
         this.btnRefresh.UseVisualStyleBackColor = true;
         this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
         // 
         // tbAPN
         // 
         this.tbAPN.Location = new System.Drawing.Point(129, 234);
         this.tbAPN.Margin = new System.Windows.Forms.Padding(2);
         this.tbAPN.MaxLength = 36;
         this.tbAPN.Name = "tbAPN";
         this.tbAPN.Size = new System.Drawing.Size(270, 21);
         this.tbAPN.TabIndex = 22;
         this.tbAPN.TextChanged += new System.EventHandler(this.TbAPN_TextChanged);
         this.tbAPN.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbAPN_KeyPress);
         // 
         // label10
         // 
         this.label10.Location = new System.Drawing.Point(8, 234);
         this.label10.Name = "label10";
         this.label10.Size = new System.Drawing.Size(114, 20);
         this.label10.TabIndex = 21;
         this.label10.Text = "APN (max.36)";
         // 
         // chkSCAN
         // 
         this.chkSCAN.AutoSize = true;
         this.chkSCAN.Location = new System.Drawing.Point(43, 17);
         this.chkSCAN.Margin = new System.Windows.Forms.Padding(2);
         this.chkSCAN.Name = "chkSCAN";
         this.chkSCAN.Size = new System.Drawing.Size(84, 16);
         this.chkSCAN.TabIndex = 20;
         this.chkSCAN.Text = "Port SCAN";
         this.chkSCAN.UseVisualStyleBackColor = true;
         this.chkSCAN.CheckedChanged += new System.EventHandler(this.ChkSCAN_CheckedChanged);
         // 
         // btnConnectDisconnect
         // 
         this.btnConnectDisconnect.Location = new System.Drawing.Point(294, 15);
         this.btnConnectDisconnect.Margin = new System.Windows.Forms.Padding(2);
         this.btnConnectDisconnect.Name = "btnConnectDisconnect";
         this.btnConnectDisconnect.Size = new System.Drawing.Size(103, 18);
         this.btnConnectDisconnect.TabIndex = 19;
         this.btnConnectDisconnect.Text = "CONNECT";
         this.btnConnectDisconnect.UseVisualStyleBackColor = true;
         this.btnConnectDisconnect.Click += new System.EventHandler(this.BtnConnectDisconnect_Click);
         // 
         // cmbPorts
         // 
         this.cmbPorts.Location = new System.Drawing.Point(129, 15);
         this.cmbPorts.Name = "cmbPorts";
         this.cmbPorts.Size = new System.Drawing.Size(93, 20);
         this.cmbPorts.TabIndex = 18;
         this.cmbPorts.SelectedIndexChanged += new System.EventHandler(this.CmbPorts_SelectedIndexChanged);
         // 
         // btnRESET
         // 
         this.btnRESET.Location = new System.Drawing.Point(129, 60);
         this.btnRESET.Margin = new System.Windows.Forms.Padding(2);
         this.btnRESET.Name = "btnRESET";
         this.btnRESET.Size = new System.Drawing.Size(73, 18);
         this.btnRESET.TabIndex = 17;
         this.btnRESET.Text = "RESET";
         this.btnRESET.UseVisualStyleBackColor = true;
         this.btnRESET.Click += new System.EventHandler(this.BtnRESET_Click);
         // 
         // btnInfoClear
         // 
         this.btnInfoClear.Location = new System.Drawing.Point(325, 60);
         this.btnInfoClear.Margin = new System.Windows.Forms.Padding(2);
         this.btnInfoClear.Name = "btnInfoClear";
         this.btnInfoClear.Size = new System.Drawing.Size(73, 18);
         this.btnInfoClear.TabIndex = 16;
         this.btnInfoClear.Text = "CLEAR";
         this.btnInfoClear.UseVisualStyleBackColor = true;
         this.btnInfoClear.Click += new System.EventHandler(this.BtnInfoClear_Click);
         // 
         // label5
         // 
         this.label5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
         this.label5.Location = new System.Drawing.Point(7, 62);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(125, 20);
         this.label5.TabIndex = 0;
         this.label5.Text = "LTE Modem Infomation";
         // 
         // tbTech
         // 
         this.tbTech.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbTech.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbTech.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbTech.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbTech.Location = new System.Drawing.Point(129, 97);
         this.tbTech.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbTech.Name = "tbTech";
         this.tbTech.ReadOnly = true;
         this.tbTech.Size = new System.Drawing.Size(270, 23);
         this.tbTech.TabIndex = 3;
         // 
         // tbIMSI
         // 
         this.tbIMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbIMSI.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbIMSI.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbIMSI.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbIMSI.Location = new System.Drawing.Point(129, 190);
         this.tbIMSI.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbIMSI.Name = "tbIMSI";
         this.tbIMSI.ReadOnly = true;
         this.tbIMSI.Size = new System.Drawing.Size(270, 23);
         this.tbIMSI.TabIndex = 4;
         // 
         // tbPhoneNumber
         // 
         this.tbPhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbPhoneNumber.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbPhoneNumber.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbPhoneNumber.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbPhoneNumber.Location = new System.Drawing.Point(129, 159);
         this.tbPhoneNumber.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbPhoneNumber.Name = "tbPhoneNumber";
         this.tbPhoneNumber.ReadOnly = true;
         this.tbPhoneNumber.Size = new System.Drawing.Size(270, 23);
         this.tbPhoneNumber.TabIndex = 5;
         // 
         // label4
         // 
         this.label4.Location = new System.Drawing.Point(7, 102);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(114, 20);
         this.label4.TabIndex = 6;
         this.label4.Text = "Tech";
         // 
         // label3
         // 
         this.label3.Location = new System.Drawing.Point(7, 196);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(114, 20);
         this.label3.TabIndex = 7;
         this.label3.Text = "IMSI";
         // 
         // label2
         // 
         this.label2.Location = new System.Drawing.Point(7, 165);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(114, 20);
         this.label2.TabIndex = 8;
         this.label2.Text = "Phone Number";
         // 
         // label1
         // 
         this.label1.Location = new System.Drawing.Point(7, 134);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(114, 20);
         this.label1.TabIndex = 9;
         this.label1.Text = "Carrier";
         // 
         // tbCarrier
         // 
         this.tbCarrier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbCarrier.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbCarrier.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbCarrier.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbCarrier.Location = new System.Drawing.Point(129, 128);
         this.tbCarrier.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbCarrier.Name = "tbCarrier";
         this.tbCarrier.ReadOnly = true;
         this.tbCarrier.Size = new System.Drawing.Size(270, 23);
         this.tbCarrier.TabIndex = 10;
         // 
         // tabNTRIP
         // 
         this.tabNTRIP.AutoScroll = true;
         this.tabNTRIP.Controls.Add(this.cmbNTRIPServerIP);
         this.tabNTRIP.Controls.Add(this.btnReload);
         this.tabNTRIP.Controls.Add(this.btnReadNtripAccount);
         this.tabNTRIP.Controls.Add(this.btnRelease);
         this.tabNTRIP.Controls.Add(this.btnReg);
         this.tabNTRIP.Controls.Add(this.btnLoginTest);
         this.tabNTRIP.Controls.Add(this.tbPassword);
         this.tabNTRIP.Controls.Add(this.label38);
         this.tabNTRIP.Controls.Add(this.tbUserID);
         this.tabNTRIP.Controls.Add(this.label37);
         this.tabNTRIP.Controls.Add(this.tbMountPoint);
         this.tabNTRIP.Controls.Add(this.label36);
         this.tabNTRIP.Controls.Add(this.panel1);
         this.tabNTRIP.Controls.Add(this.tbNTRIPPort);
         this.tabNTRIP.Controls.Add(this.tbNTRIPServerIP);
         this.tabNTRIP.Controls.Add(this.label34);
         this.tabNTRIP.Controls.Add(this.label8);
         this.tabNTRIP.Controls.Add(this.btnNTRIPGetSourceTable);
         this.tabNTRIP.Location = new System.Drawing.Point(4, 22);
         this.tabNTRIP.Name = "tabNTRIP";
         this.tabNTRIP.Size = new System.Drawing.Size(566, 345);
         this.tabNTRIP.TabIndex = 7;
         this.tabNTRIP.Text = "Mode";
         // 
         // cmbNTRIPServerIP
         // 
         this.cmbNTRIPServerIP.FormattingEnabled = true;
         this.cmbNTRIPServerIP.Items.AddRange(new object[] {
            "Choose...",
            "RTS1.ngii.go.kr",
            "RTS2.ngii.go.kr",
            "Edit...."});
         this.cmbNTRIPServerIP.Location = new System.Drawing.Point(10, 25);
         this.cmbNTRIPServerIP.Name = "cmbNTRIPServerIP";
         this.cmbNTRIPServerIP.Size = new System.Drawing.Size(150, 20);
         this.cmbNTRIPServerIP.TabIndex = 16;
         this.cmbNTRIPServerIP.SelectedIndexChanged += new System.EventHandler(this.cmbNTRIPServerIP_SelectedIndexChanged);
         this.cmbNTRIPServerIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbNTRIPServerIP_KeyDown);
         // 
         // btnReload
         // 
         this.btnReload.Location = new System.Drawing.Point(444, 25);
         this.btnReload.Name = "btnReload";
         this.btnReload.Size = new System.Drawing.Size(34, 45);
         this.btnReload.TabIndex = 15;
         this.btnReload.Text = "Reload";
         this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
         // 
         // btnReadNtripAccount
         // 
         this.btnReadNtripAccount.Location = new System.Drawing.Point(444, 3);
         this.btnReadNtripAccount.Name = "btnReadNtripAccount";
         this.btnReadNtripAccount.Size = new System.Drawing.Size(114, 20);
         this.btnReadNtripAccount.TabIndex = 14;
         this.btnReadNtripAccount.Text = "Read Ntrip Account";
         this.btnReadNtripAccount.Click += new System.EventHandler(this.BtnReadNtripAccount_Click);
         // 
         // btnRelease
         // 
         this.btnRelease.Location = new System.Drawing.Point(484, 50);
         this.btnRelease.Name = "btnRelease";
         this.btnRelease.Size = new System.Drawing.Size(74, 20);
         this.btnRelease.TabIndex = 13;
         this.btnRelease.Text = "To Slave";
         this.btnRelease.Click += new System.EventHandler(this.BtnRelease_Click);
         // 
         // btnReg
         // 
         this.btnReg.Location = new System.Drawing.Point(484, 25);
         this.btnReg.Name = "btnReg";
         this.btnReg.Size = new System.Drawing.Size(74, 20);
         this.btnReg.TabIndex = 12;
         this.btnReg.Text = "StandAlone";
         this.btnReg.Click += new System.EventHandler(this.BtnReg_Click);
         // 
         // btnLoginTest
         // 
         this.btnLoginTest.Location = new System.Drawing.Point(128, 51);
         this.btnLoginTest.Name = "btnLoginTest";
         this.btnLoginTest.Size = new System.Drawing.Size(110, 20);
         this.btnLoginTest.TabIndex = 11;
         this.btnLoginTest.Text = "Login Test";
         this.btnLoginTest.Click += new System.EventHandler(this.BtnLoginTest_Click);
         // 
         // tbPassword
         // 
         this.tbPassword.Location = new System.Drawing.Point(347, 24);
         this.tbPassword.MaxLength = 32;
         this.tbPassword.Name = "tbPassword";
         this.tbPassword.Size = new System.Drawing.Size(91, 21);
         this.tbPassword.TabIndex = 9;
         this.tbPassword.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbPassword_KeyDown);
         // 
         // label38
         // 
         this.label38.Location = new System.Drawing.Point(347, 7);
         this.label38.Name = "label38";
         this.label38.Size = new System.Drawing.Size(90, 20);
         this.label38.TabIndex = 10;
         this.label38.Text = "Password";
         this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // tbUserID
         // 
         this.tbUserID.Location = new System.Drawing.Point(216, 25);
         this.tbUserID.MaxLength = 32;
         this.tbUserID.Name = "tbUserID";
         this.tbUserID.Size = new System.Drawing.Size(122, 21);
         this.tbUserID.TabIndex = 7;
         this.tbUserID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbUserID_KeyDown);
         // 
         // label37
         // 
         this.label37.Location = new System.Drawing.Point(216, 8);
         this.label37.Name = "label37";
         this.label37.Size = new System.Drawing.Size(121, 20);
         this.label37.TabIndex = 8;
         this.label37.Text = "User ID";
         this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // tbMountPoint
         // 
         this.tbMountPoint.Location = new System.Drawing.Point(317, 51);
         this.tbMountPoint.Name = "tbMountPoint";
         this.tbMountPoint.Size = new System.Drawing.Size(122, 21);
         this.tbMountPoint.TabIndex = 5;
         this.tbMountPoint.TextChanged += new System.EventHandler(this.TbMountPoint_TextChanged);
         // 
         // label36
         // 
         this.label36.Location = new System.Drawing.Point(242, 51);
         this.label36.Name = "label36";
         this.label36.Size = new System.Drawing.Size(74, 20);
         this.label36.TabIndex = 6;
         this.label36.Text = "Mount Point";
         this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // panel1
         // 
         this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.panel1.Controls.Add(this.dataGridView1);
         this.panel1.Location = new System.Drawing.Point(9, 79);
         this.panel1.Name = "panel1";
         this.panel1.Size = new System.Drawing.Size(553, 290);
         this.panel1.TabIndex = 0;
         // 
         // dataGridView1
         // 
         this.dataGridView1.AllowUserToAddRows = false;
         this.dataGridView1.AllowUserToDeleteRows = false;
         this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
         this.dataGridView1.Location = new System.Drawing.Point(1, 3);
         this.dataGridView1.Margin = new System.Windows.Forms.Padding(2);
         this.dataGridView1.Name = "dataGridView1";
         this.dataGridView1.ReadOnly = true;
         this.dataGridView1.RowHeadersWidth = 51;
         this.dataGridView1.RowTemplate.Height = 27;
         this.dataGridView1.Size = new System.Drawing.Size(550, 283);
         this.dataGridView1.TabIndex = 1;
         this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.DataGridView1_CellDoubleClick);
         // 
         // tbNTRIPPort
         // 
         this.tbNTRIPPort.Location = new System.Drawing.Point(171, 24);
         this.tbNTRIPPort.MaxLength = 6;
         this.tbNTRIPPort.Name = "tbNTRIPPort";
         this.tbNTRIPPort.Size = new System.Drawing.Size(33, 21);
         this.tbNTRIPPort.TabIndex = 2;
         this.tbNTRIPPort.Text = "2201";
         this.tbNTRIPPort.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbNTRIPPort_KeyDown);
         // 
         // tbNTRIPServerIP
         // 
         this.tbNTRIPServerIP.Location = new System.Drawing.Point(9, 25);
         this.tbNTRIPServerIP.MaxLength = 32;
         this.tbNTRIPServerIP.Name = "tbNTRIPServerIP";
         this.tbNTRIPServerIP.Size = new System.Drawing.Size(151, 21);
         this.tbNTRIPServerIP.TabIndex = 1;
         this.tbNTRIPServerIP.Text = "fkp.ngii.go.kr";
         this.tbNTRIPServerIP.Visible = false;
         this.tbNTRIPServerIP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbNTRIPServerIP_KeyDown);
         // 
         // label34
         // 
         this.label34.Location = new System.Drawing.Point(171, 8);
         this.label34.Name = "label34";
         this.label34.Size = new System.Drawing.Size(33, 20);
         this.label34.TabIndex = 3;
         this.label34.Text = "Port";
         this.label34.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label8
         // 
         this.label8.Location = new System.Drawing.Point(9, 8);
         this.label8.Name = "label8";
         this.label8.Size = new System.Drawing.Size(151, 20);
         this.label8.TabIndex = 4;
         this.label8.Text = "NTRIP Server IP";
         // 
         // btnNTRIPGetSourceTable
         // 
         this.btnNTRIPGetSourceTable.Location = new System.Drawing.Point(9, 51);
         this.btnNTRIPGetSourceTable.Name = "btnNTRIPGetSourceTable";
         this.btnNTRIPGetSourceTable.Size = new System.Drawing.Size(110, 20);
         this.btnNTRIPGetSourceTable.TabIndex = 0;
         this.btnNTRIPGetSourceTable.Text = "Get Sourcetable";
         this.btnNTRIPGetSourceTable.Click += new System.EventHandler(this.btnNTRIPGetSourceTable_Click);
         // 
         // tabRaw
         // 
         this.tabRaw.Controls.Add(this.ckbAutoSend);
         this.tabRaw.Controls.Add(this.panel2);
         this.tabRaw.Controls.Add(this.ckbAuto);
         this.tabRaw.Controls.Add(this.btnClear);
         this.tabRaw.Controls.Add(this.label7);
         this.tabRaw.Controls.Add(this.label6);
         this.tabRaw.Controls.Add(this.tbLongitude);
         this.tabRaw.Controls.Add(this.tbLatitude);
         this.tabRaw.Controls.Add(this.btnGGA);
         this.tabRaw.Controls.Add(this.tbGGA);
         this.tabRaw.Location = new System.Drawing.Point(4, 22);
         this.tabRaw.Name = "tabRaw";
         this.tabRaw.Size = new System.Drawing.Size(566, 345);
         this.tabRaw.TabIndex = 6;
         this.tabRaw.Text = "Operation";
         // 
         // ckbAutoSend
         // 
         this.ckbAutoSend.AutoSize = true;
         this.ckbAutoSend.Location = new System.Drawing.Point(86, 8);
         this.ckbAutoSend.Margin = new System.Windows.Forms.Padding(2);
         this.ckbAutoSend.Name = "ckbAutoSend";
         this.ckbAutoSend.Size = new System.Drawing.Size(82, 16);
         this.ckbAutoSend.TabIndex = 19;
         this.ckbAutoSend.Text = "Auto Send";
         this.ckbAutoSend.UseVisualStyleBackColor = true;
         this.ckbAutoSend.CheckStateChanged += new System.EventHandler(this.CkbAutoSend_CheckStateChanged);
         // 
         // panel2
         // 
         this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.panel2.Controls.Add(this.tbRawLog);
         this.panel2.Location = new System.Drawing.Point(-2, 51);
         this.panel2.Margin = new System.Windows.Forms.Padding(2);
         this.panel2.Name = "panel2";
         this.panel2.Size = new System.Drawing.Size(570, 318);
         this.panel2.TabIndex = 18;
         // 
         // tbRawLog
         // 
         this.tbRawLog.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbRawLog.Location = new System.Drawing.Point(2, 0);
         this.tbRawLog.Name = "tbRawLog";
         this.tbRawLog.ReadOnly = true;
         this.tbRawLog.Size = new System.Drawing.Size(561, 315);
         this.tbRawLog.TabIndex = 3;
         this.tbRawLog.Text = "";
         this.tbRawLog.WordWrap = false;
         // 
         // ckbAuto
         // 
         this.ckbAuto.AutoSize = true;
         this.ckbAuto.Checked = true;
         this.ckbAuto.CheckState = System.Windows.Forms.CheckState.Checked;
         this.ckbAuto.Location = new System.Drawing.Point(517, 30);
         this.ckbAuto.Margin = new System.Windows.Forms.Padding(2);
         this.ckbAuto.Name = "ckbAuto";
         this.ckbAuto.Size = new System.Drawing.Size(49, 16);
         this.ckbAuto.TabIndex = 16;
         this.ckbAuto.Text = "Auto";
         this.ckbAuto.UseVisualStyleBackColor = true;
         // 
         // btnClear
         // 
         this.btnClear.Location = new System.Drawing.Point(494, 5);
         this.btnClear.Margin = new System.Windows.Forms.Padding(2);
         this.btnClear.Name = "btnClear";
         this.btnClear.Size = new System.Drawing.Size(73, 18);
         this.btnClear.TabIndex = 15;
         this.btnClear.Text = "Clear";
         this.btnClear.UseVisualStyleBackColor = true;
         this.btnClear.Click += new System.EventHandler(this.BtnClear_Click);
         // 
         // label7
         // 
         this.label7.Location = new System.Drawing.Point(320, 3);
         this.label7.Name = "label7";
         this.label7.Size = new System.Drawing.Size(75, 20);
         this.label7.TabIndex = 14;
         this.label7.Text = "Longitude : ";
         this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // label6
         // 
         this.label6.Location = new System.Drawing.Point(167, 3);
         this.label6.Name = "label6";
         this.label6.Size = new System.Drawing.Size(67, 20);
         this.label6.TabIndex = 13;
         this.label6.Text = "Latitude : ";
         this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbLongitude
         // 
         this.tbLongitude.Location = new System.Drawing.Point(407, 3);
         this.tbLongitude.Name = "tbLongitude";
         this.tbLongitude.Size = new System.Drawing.Size(77, 21);
         this.tbLongitude.TabIndex = 12;
         this.tbLongitude.Text = "126.8847217";
         this.tbLongitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbLongitude_KeyDown);
         // 
         // tbLatitude
         // 
         this.tbLatitude.Location = new System.Drawing.Point(238, 3);
         this.tbLatitude.Name = "tbLatitude";
         this.tbLatitude.Size = new System.Drawing.Size(77, 21);
         this.tbLatitude.TabIndex = 11;
         this.tbLatitude.Text = "37.4727396";
         this.tbLatitude.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbLatitude_KeyDown);
         // 
         // btnGGA
         // 
         this.btnGGA.Location = new System.Drawing.Point(3, 5);
         this.btnGGA.Margin = new System.Windows.Forms.Padding(2);
         this.btnGGA.Name = "btnGGA";
         this.btnGGA.Size = new System.Drawing.Size(78, 18);
         this.btnGGA.TabIndex = 10;
         this.btnGGA.Text = "Send GGA";
         this.btnGGA.UseVisualStyleBackColor = true;
         this.btnGGA.Click += new System.EventHandler(this.BtnGGA_Click);
         // 
         // tbGGA
         // 
         this.tbGGA.Location = new System.Drawing.Point(3, 26);
         this.tbGGA.Name = "tbGGA";
         this.tbGGA.Size = new System.Drawing.Size(509, 21);
         this.tbGGA.TabIndex = 9;
         this.tbGGA.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TbGGA_KeyDown);
         // 
         // tabFAULT
         // 
         this.tabFAULT.BackColor = System.Drawing.SystemColors.Control;
         this.tabFAULT.Controls.Add(this.label14);
         this.tabFAULT.Controls.Add(this.btnNtripHangup);
         this.tabFAULT.Controls.Add(this.label13);
         this.tabFAULT.Controls.Add(this.btnGpsHangup);
         this.tabFAULT.Controls.Add(this.label12);
         this.tabFAULT.Controls.Add(this.label11);
         this.tabFAULT.Controls.Add(this.btnLteHangup);
         this.tabFAULT.Controls.Add(this.btnWdgReset);
         this.tabFAULT.Controls.Add(this.label9);
         this.tabFAULT.Location = new System.Drawing.Point(4, 22);
         this.tabFAULT.Margin = new System.Windows.Forms.Padding(2);
         this.tabFAULT.Name = "tabFAULT";
         this.tabFAULT.Padding = new System.Windows.Forms.Padding(2);
         this.tabFAULT.Size = new System.Drawing.Size(566, 345);
         this.tabFAULT.TabIndex = 8;
         this.tabFAULT.Text = "Fault";
         // 
         // label14
         // 
         this.label14.Location = new System.Drawing.Point(214, 219);
         this.label14.Name = "label14";
         this.label14.Size = new System.Drawing.Size(322, 25);
         this.label14.TabIndex = 34;
         this.label14.Text = "Ntrip Server로 부터 어떤한 응답도 없는 것으로 Emulation.\r\n단말에서는 재접속을 시도한다.";
         // 
         // btnNtripHangup
         // 
         this.btnNtripHangup.Font = new System.Drawing.Font("Gulim", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.btnNtripHangup.Location = new System.Drawing.Point(22, 219);
         this.btnNtripHangup.Margin = new System.Windows.Forms.Padding(2);
         this.btnNtripHangup.Name = "btnNtripHangup";
         this.btnNtripHangup.Size = new System.Drawing.Size(157, 25);
         this.btnNtripHangup.TabIndex = 33;
         this.btnNtripHangup.Text = "NTRIP HangUp";
         this.btnNtripHangup.UseVisualStyleBackColor = true;
         this.btnNtripHangup.Click += new System.EventHandler(this.btnNtripHangup_Click);
         // 
         // label13
         // 
         this.label13.Location = new System.Drawing.Point(214, 118);
         this.label13.Name = "label13";
         this.label13.Size = new System.Drawing.Size(322, 27);
         this.label13.TabIndex = 32;
         this.label13.Text = "GPS Fix값을 0으로 고정하여 NTRIP서버 접속을 못하게 함. LTE Soft Reset이 뒤따름.";
         // 
         // btnGpsHangup
         // 
         this.btnGpsHangup.Font = new System.Drawing.Font("Gulim", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.btnGpsHangup.Location = new System.Drawing.Point(22, 117);
         this.btnGpsHangup.Margin = new System.Windows.Forms.Padding(2);
         this.btnGpsHangup.Name = "btnGpsHangup";
         this.btnGpsHangup.Size = new System.Drawing.Size(157, 25);
         this.btnGpsHangup.TabIndex = 31;
         this.btnGpsHangup.Text = "GPS Fix 0";
         this.btnGpsHangup.UseVisualStyleBackColor = true;
         this.btnGpsHangup.Click += new System.EventHandler(this.btnGpsHangup_Click);
         // 
         // label12
         // 
         this.label12.Location = new System.Drawing.Point(214, 170);
         this.label12.Name = "label12";
         this.label12.Size = new System.Drawing.Size(322, 25);
         this.label12.TabIndex = 30;
         this.label12.Text = "AT@NSI 와 AT@SOCKSTAT 에 대한 응답을 수신하지 못 하도록 강제하여 LTE 모듈 Hangup을 Emulation";
         // 
         // label11
         // 
         this.label11.Location = new System.Drawing.Point(214, 66);
         this.label11.Name = "label11";
         this.label11.Size = new System.Drawing.Size(322, 27);
         this.label11.TabIndex = 29;
         this.label11.Text = "특정 Thread에서 while(true);를 실행시켜 Watchdog Reset을 발생시킨다.";
         // 
         // btnLteHangup
         // 
         this.btnLteHangup.Font = new System.Drawing.Font("Gulim", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.btnLteHangup.Location = new System.Drawing.Point(22, 168);
         this.btnLteHangup.Margin = new System.Windows.Forms.Padding(2);
         this.btnLteHangup.Name = "btnLteHangup";
         this.btnLteHangup.Size = new System.Drawing.Size(157, 25);
         this.btnLteHangup.TabIndex = 28;
         this.btnLteHangup.Text = "LTE HangUp";
         this.btnLteHangup.UseVisualStyleBackColor = true;
         this.btnLteHangup.Click += new System.EventHandler(this.btnLteHangup_Click);
         // 
         // btnWdgReset
         // 
         this.btnWdgReset.Font = new System.Drawing.Font("Gulim", 10.2F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.btnWdgReset.Location = new System.Drawing.Point(22, 66);
         this.btnWdgReset.Margin = new System.Windows.Forms.Padding(2);
         this.btnWdgReset.Name = "btnWdgReset";
         this.btnWdgReset.Size = new System.Drawing.Size(157, 25);
         this.btnWdgReset.TabIndex = 27;
         this.btnWdgReset.Text = "Device HangUp";
         this.btnWdgReset.UseVisualStyleBackColor = true;
         this.btnWdgReset.Click += new System.EventHandler(this.BtnWdgReset_Click);
         // 
         // label9
         // 
         this.label9.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label9.Location = new System.Drawing.Point(18, 12);
         this.label9.Name = "label9";
         this.label9.Size = new System.Drawing.Size(329, 20);
         this.label9.TabIndex = 21;
         this.label9.Text = "Simulation of various exception state";
         // 
         // tabDevices
         // 
         this.tabDevices.BackColor = System.Drawing.SystemColors.Control;
         this.tabDevices.Controls.Add(this.btnDeregDev);
         this.tabDevices.Controls.Add(this.btnRegDev);
         this.tabDevices.Controls.Add(this.tbBTPathNext);
         this.tabDevices.Controls.Add(this.btnBTPathSW);
         this.tabDevices.Controls.Add(this.tbBTPathCurr);
         this.tabDevices.Controls.Add(this.label28);
         this.tabDevices.Controls.Add(this.tbLteIMEI);
         this.tabDevices.Controls.Add(this.label23);
         this.tabDevices.Controls.Add(this.tbExtUsbPathNext);
         this.tabDevices.Controls.Add(this.btnExtUsbPathSW);
         this.tabDevices.Controls.Add(this.tbExtUsbPathCurr);
         this.tabDevices.Controls.Add(this.label22);
         this.tabDevices.Controls.Add(this.tbSysBuildDate);
         this.tabDevices.Controls.Add(this.label19);
         this.tabDevices.Controls.Add(this.tbLteFwVer);
         this.tabDevices.Controls.Add(this.tbSysFwVer);
         this.tabDevices.Controls.Add(this.label20);
         this.tabDevices.Controls.Add(this.label21);
         this.tabDevices.Controls.Add(this.tbUSIM);
         this.tabDevices.Controls.Add(this.label18);
         this.tabDevices.Controls.Add(this.btnLoadIDs);
         this.tabDevices.Controls.Add(this.tbMCU);
         this.tabDevices.Controls.Add(this.tbLTE);
         this.tabDevices.Controls.Add(this.label15);
         this.tabDevices.Controls.Add(this.label16);
         this.tabDevices.Controls.Add(this.label17);
         this.tabDevices.Controls.Add(this.tbBT);
         this.tabDevices.Location = new System.Drawing.Point(4, 22);
         this.tabDevices.Margin = new System.Windows.Forms.Padding(2);
         this.tabDevices.Name = "tabDevices";
         this.tabDevices.Padding = new System.Windows.Forms.Padding(2);
         this.tabDevices.Size = new System.Drawing.Size(566, 345);
         this.tabDevices.TabIndex = 9;
         this.tabDevices.Text = "Devices";
         // 
         // btnDeregDev
         // 
         this.btnDeregDev.Enabled = false;
         this.btnDeregDev.Image = ((System.Drawing.Image)(resources.GetObject("btnDeregDev.Image")));
         this.btnDeregDev.Location = new System.Drawing.Point(75, 64);
         this.btnDeregDev.Margin = new System.Windows.Forms.Padding(2);
         this.btnDeregDev.Name = "btnDeregDev";
         this.btnDeregDev.Size = new System.Drawing.Size(46, 55);
         this.btnDeregDev.TabIndex = 39;
         this.btnDeregDev.UseVisualStyleBackColor = true;
         this.btnDeregDev.Visible = false;
         this.btnDeregDev.Click += new System.EventHandler(this.btnDeregDev_Click);
         // 
         // btnRegDev
         // 
         this.btnRegDev.Enabled = false;
         this.btnRegDev.Image = ((System.Drawing.Image)(resources.GetObject("btnRegDev.Image")));
         this.btnRegDev.Location = new System.Drawing.Point(18, 64);
         this.btnRegDev.Margin = new System.Windows.Forms.Padding(2);
         this.btnRegDev.Name = "btnRegDev";
         this.btnRegDev.Size = new System.Drawing.Size(46, 55);
         this.btnRegDev.TabIndex = 38;
         this.btnRegDev.UseVisualStyleBackColor = true;
         this.btnRegDev.Visible = false;
         this.btnRegDev.Click += new System.EventHandler(this.btnRegDev_Click);
         // 
         // tbBTPathNext
         // 
         this.tbBTPathNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbBTPathNext.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbBTPathNext.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbBTPathNext.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbBTPathNext.Location = new System.Drawing.Point(462, 177);
         this.tbBTPathNext.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbBTPathNext.Name = "tbBTPathNext";
         this.tbBTPathNext.ReadOnly = true;
         this.tbBTPathNext.Size = new System.Drawing.Size(98, 23);
         this.tbBTPathNext.TabIndex = 37;
         // 
         // btnBTPathSW
         // 
         this.btnBTPathSW.Location = new System.Drawing.Point(370, 177);
         this.btnBTPathSW.Margin = new System.Windows.Forms.Padding(2);
         this.btnBTPathSW.Name = "btnBTPathSW";
         this.btnBTPathSW.Size = new System.Drawing.Size(58, 24);
         this.btnBTPathSW.TabIndex = 36;
         this.btnBTPathSW.Text = "==>";
         this.btnBTPathSW.UseVisualStyleBackColor = true;
         this.btnBTPathSW.Click += new System.EventHandler(this.btnBTPathSW_Click);
         // 
         // tbBTPathCurr
         // 
         this.tbBTPathCurr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbBTPathCurr.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbBTPathCurr.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbBTPathCurr.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbBTPathCurr.Location = new System.Drawing.Point(243, 179);
         this.tbBTPathCurr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbBTPathCurr.Name = "tbBTPathCurr";
         this.tbBTPathCurr.ReadOnly = true;
         this.tbBTPathCurr.Size = new System.Drawing.Size(98, 23);
         this.tbBTPathCurr.TabIndex = 34;
         // 
         // label28
         // 
         this.label28.Location = new System.Drawing.Point(100, 179);
         this.label28.Name = "label28";
         this.label28.Size = new System.Drawing.Size(115, 20);
         this.label28.TabIndex = 35;
         this.label28.Text = "BT Path";
         this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbLteIMEI
         // 
         this.tbLteIMEI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbLteIMEI.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbLteIMEI.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbLteIMEI.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbLteIMEI.Location = new System.Drawing.Point(247, 81);
         this.tbLteIMEI.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbLteIMEI.Name = "tbLteIMEI";
         this.tbLteIMEI.ReadOnly = true;
         this.tbLteIMEI.Size = new System.Drawing.Size(314, 23);
         this.tbLteIMEI.TabIndex = 32;
         // 
         // label23
         // 
         this.label23.Location = new System.Drawing.Point(100, 82);
         this.label23.Name = "label23";
         this.label23.Size = new System.Drawing.Size(115, 20);
         this.label23.TabIndex = 33;
         this.label23.Text = "IMEI";
         this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbExtUsbPathNext
         // 
         this.tbExtUsbPathNext.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbExtUsbPathNext.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbExtUsbPathNext.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbExtUsbPathNext.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbExtUsbPathNext.Location = new System.Drawing.Point(462, 306);
         this.tbExtUsbPathNext.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbExtUsbPathNext.Name = "tbExtUsbPathNext";
         this.tbExtUsbPathNext.ReadOnly = true;
         this.tbExtUsbPathNext.Size = new System.Drawing.Size(98, 23);
         this.tbExtUsbPathNext.TabIndex = 31;
         // 
         // btnExtUsbPathSW
         // 
         this.btnExtUsbPathSW.Location = new System.Drawing.Point(370, 306);
         this.btnExtUsbPathSW.Margin = new System.Windows.Forms.Padding(2);
         this.btnExtUsbPathSW.Name = "btnExtUsbPathSW";
         this.btnExtUsbPathSW.Size = new System.Drawing.Size(58, 24);
         this.btnExtUsbPathSW.TabIndex = 30;
         this.btnExtUsbPathSW.Text = "==>";
         this.btnExtUsbPathSW.UseVisualStyleBackColor = true;
         this.btnExtUsbPathSW.Click += new System.EventHandler(this.BtnExtUsbPathSW_Click);
         // 
         // tbExtUsbPathCurr
         // 
         this.tbExtUsbPathCurr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbExtUsbPathCurr.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbExtUsbPathCurr.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbExtUsbPathCurr.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbExtUsbPathCurr.Location = new System.Drawing.Point(243, 308);
         this.tbExtUsbPathCurr.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbExtUsbPathCurr.Name = "tbExtUsbPathCurr";
         this.tbExtUsbPathCurr.ReadOnly = true;
         this.tbExtUsbPathCurr.Size = new System.Drawing.Size(98, 23);
         this.tbExtUsbPathCurr.TabIndex = 28;
         // 
         // label22
         // 
         this.label22.Location = new System.Drawing.Point(100, 314);
         this.label22.Name = "label22";
         this.label22.Size = new System.Drawing.Size(115, 20);
         this.label22.TabIndex = 29;
         this.label22.Text = "Ext. USB Path";
         this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbSysBuildDate
         // 
         this.tbSysBuildDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbSysBuildDate.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbSysBuildDate.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbSysBuildDate.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbSysBuildDate.Location = new System.Drawing.Point(247, 273);
         this.tbSysBuildDate.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbSysBuildDate.Name = "tbSysBuildDate";
         this.tbSysBuildDate.ReadOnly = true;
         this.tbSysBuildDate.Size = new System.Drawing.Size(314, 23);
         this.tbSysBuildDate.TabIndex = 26;
         // 
         // label19
         // 
         this.label19.Location = new System.Drawing.Point(100, 278);
         this.label19.Name = "label19";
         this.label19.Size = new System.Drawing.Size(115, 20);
         this.label19.TabIndex = 27;
         this.label19.Text = "System Build Date";
         this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbLteFwVer
         // 
         this.tbLteFwVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbLteFwVer.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbLteFwVer.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbLteFwVer.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbLteFwVer.Location = new System.Drawing.Point(247, 50);
         this.tbLteFwVer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbLteFwVer.Name = "tbLteFwVer";
         this.tbLteFwVer.ReadOnly = true;
         this.tbLteFwVer.Size = new System.Drawing.Size(314, 23);
         this.tbLteFwVer.TabIndex = 20;
         // 
         // tbSysFwVer
         // 
         this.tbSysFwVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbSysFwVer.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbSysFwVer.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbSysFwVer.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbSysFwVer.Location = new System.Drawing.Point(247, 242);
         this.tbSysFwVer.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbSysFwVer.Name = "tbSysFwVer";
         this.tbSysFwVer.ReadOnly = true;
         this.tbSysFwVer.Size = new System.Drawing.Size(314, 23);
         this.tbSysFwVer.TabIndex = 21;
         // 
         // label20
         // 
         this.label20.Location = new System.Drawing.Point(100, 50);
         this.label20.Name = "label20";
         this.label20.Size = new System.Drawing.Size(115, 20);
         this.label20.TabIndex = 22;
         this.label20.Text = "F/W Ver.";
         this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // label21
         // 
         this.label21.Location = new System.Drawing.Point(100, 247);
         this.label21.Name = "label21";
         this.label21.Size = new System.Drawing.Size(115, 20);
         this.label21.TabIndex = 23;
         this.label21.Text = "System F/W Ver.";
         this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // tbUSIM
         // 
         this.tbUSIM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbUSIM.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbUSIM.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbUSIM.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbUSIM.Location = new System.Drawing.Point(247, 112);
         this.tbUSIM.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbUSIM.Name = "tbUSIM";
         this.tbUSIM.ReadOnly = true;
         this.tbUSIM.Size = new System.Drawing.Size(314, 23);
         this.tbUSIM.TabIndex = 18;
         // 
         // label18
         // 
         this.label18.Location = new System.Drawing.Point(150, 113);
         this.label18.Name = "label18";
         this.label18.Size = new System.Drawing.Size(65, 20);
         this.label18.TabIndex = 19;
         this.label18.Text = "USIM";
         this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // btnLoadIDs
         // 
         this.btnLoadIDs.Location = new System.Drawing.Point(17, 21);
         this.btnLoadIDs.Margin = new System.Windows.Forms.Padding(2);
         this.btnLoadIDs.Name = "btnLoadIDs";
         this.btnLoadIDs.Size = new System.Drawing.Size(88, 24);
         this.btnLoadIDs.TabIndex = 17;
         this.btnLoadIDs.Text = "Update";
         this.btnLoadIDs.UseVisualStyleBackColor = true;
         this.btnLoadIDs.Click += new System.EventHandler(this.BtnLoadIDs_Click);
         // 
         // tbMCU
         // 
         this.tbMCU.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMCU.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMCU.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMCU.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMCU.Location = new System.Drawing.Point(105, 210);
         this.tbMCU.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbMCU.Name = "tbMCU";
         this.tbMCU.ReadOnly = true;
         this.tbMCU.Size = new System.Drawing.Size(456, 23);
         this.tbMCU.TabIndex = 11;
         // 
         // tbLTE
         // 
         this.tbLTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbLTE.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbLTE.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbLTE.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbLTE.Location = new System.Drawing.Point(247, 18);
         this.tbLTE.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbLTE.Name = "tbLTE";
         this.tbLTE.ReadOnly = true;
         this.tbLTE.Size = new System.Drawing.Size(314, 23);
         this.tbLTE.TabIndex = 12;
         // 
         // label15
         // 
         this.label15.Location = new System.Drawing.Point(14, 214);
         this.label15.Name = "label15";
         this.label15.Size = new System.Drawing.Size(84, 20);
         this.label15.TabIndex = 13;
         this.label15.Text = "MCU";
         // 
         // label16
         // 
         this.label16.Location = new System.Drawing.Point(110, 18);
         this.label16.Name = "label16";
         this.label16.Size = new System.Drawing.Size(124, 20);
         this.label16.TabIndex = 14;
         this.label16.Text = "LTE";
         this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label17
         // 
         this.label17.Location = new System.Drawing.Point(14, 152);
         this.label17.Name = "label17";
         this.label17.Size = new System.Drawing.Size(84, 20);
         this.label17.TabIndex = 15;
         this.label17.Text = "Bluetooth";
         // 
         // tbBT
         // 
         this.tbBT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbBT.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbBT.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbBT.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbBT.Location = new System.Drawing.Point(105, 146);
         this.tbBT.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbBT.Name = "tbBT";
         this.tbBT.ReadOnly = true;
         this.tbBT.Size = new System.Drawing.Size(456, 23);
         this.tbBT.TabIndex = 16;
         // 
         // tabFwUpdate
         // 
         this.tabFwUpdate.BackColor = System.Drawing.SystemColors.Control;
         this.tabFwUpdate.Controls.Add(this.btnRunApp);
         this.tabFwUpdate.Controls.Add(this.cmbDevices);
         this.tabFwUpdate.Controls.Add(this.lbFilePath);
         this.tabFwUpdate.Controls.Add(this.btnLoadDFU);
         this.tabFwUpdate.Controls.Add(this.lblMessage);
         this.tabFwUpdate.Controls.Add(this.Progress);
         this.tabFwUpdate.Controls.Add(this.btnProgram);
         this.tabFwUpdate.Location = new System.Drawing.Point(4, 22);
         this.tabFwUpdate.Margin = new System.Windows.Forms.Padding(2);
         this.tabFwUpdate.Name = "tabFwUpdate";
         this.tabFwUpdate.Padding = new System.Windows.Forms.Padding(2);
         this.tabFwUpdate.Size = new System.Drawing.Size(566, 345);
         this.tabFwUpdate.TabIndex = 10;
         this.tabFwUpdate.Text = "FwUpdate";
         // 
         // btnRunApp
         // 
         this.btnRunApp.Enabled = false;
         this.btnRunApp.Location = new System.Drawing.Point(330, 312);
         this.btnRunApp.Margin = new System.Windows.Forms.Padding(2);
         this.btnRunApp.Name = "btnRunApp";
         this.btnRunApp.Size = new System.Drawing.Size(103, 18);
         this.btnRunApp.TabIndex = 20;
         this.btnRunApp.Text = "Run App";
         this.btnRunApp.UseVisualStyleBackColor = true;
         this.btnRunApp.Visible = false;
         this.btnRunApp.Click += new System.EventHandler(this.btnRunApp_Click);
         // 
         // cmbDevices
         // 
         this.cmbDevices.Location = new System.Drawing.Point(43, 14);
         this.cmbDevices.Name = "cmbDevices";
         this.cmbDevices.Size = new System.Drawing.Size(270, 20);
         this.cmbDevices.TabIndex = 19;
         // 
         // lbFilePath
         // 
         this.lbFilePath.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lbFilePath.Location = new System.Drawing.Point(43, 53);
         this.lbFilePath.Name = "lbFilePath";
         this.lbFilePath.Size = new System.Drawing.Size(394, 26);
         this.lbFilePath.TabIndex = 8;
         // 
         // btnLoadDFU
         // 
         this.btnLoadDFU.Location = new System.Drawing.Point(318, 8);
         this.btnLoadDFU.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         this.btnLoadDFU.Name = "btnLoadDFU";
         this.btnLoadDFU.Size = new System.Drawing.Size(204, 29);
         this.btnLoadDFU.TabIndex = 7;
         this.btnLoadDFU.Text = "Load DFU File";
         this.btnLoadDFU.UseVisualStyleBackColor = true;
         this.btnLoadDFU.Click += new System.EventHandler(this.BtnLoadDFU_Click);
         // 
         // lblMessage
         // 
         this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.lblMessage.Location = new System.Drawing.Point(40, 183);
         this.lblMessage.Name = "lblMessage";
         this.lblMessage.Size = new System.Drawing.Size(394, 26);
         this.lblMessage.TabIndex = 6;
         // 
         // Progress
         // 
         this.Progress.Location = new System.Drawing.Point(43, 150);
         this.Progress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         this.Progress.Name = "Progress";
         this.Progress.Size = new System.Drawing.Size(390, 25);
         this.Progress.TabIndex = 5;
         // 
         // btnProgram
         // 
         this.btnProgram.Location = new System.Drawing.Point(43, 102);
         this.btnProgram.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         this.btnProgram.Name = "btnProgram";
         this.btnProgram.Size = new System.Drawing.Size(169, 29);
         this.btnProgram.TabIndex = 4;
         this.btnProgram.Text = "FW Update";
         this.btnProgram.UseVisualStyleBackColor = true;
         this.btnProgram.Click += new System.EventHandler(this.BtnProgram_Click);
         // 
         // tabSites
         // 
         this.tabSites.BackColor = System.Drawing.SystemColors.Control;
         this.tabSites.Controls.Add(this.rtbResult);
         this.tabSites.Controls.Add(this.lblSite3Count);
         this.tabSites.Controls.Add(this.lblSite2Count);
         this.tabSites.Controls.Add(this.lblSite1Count);
         this.tabSites.Controls.Add(this.btnDnsQueryClear);
         this.tabSites.Controls.Add(this.btnDnsQueryTest);
         this.tabSites.Controls.Add(this.tbSite3);
         this.tabSites.Controls.Add(this.lblSite3);
         this.tabSites.Controls.Add(this.tbSite2);
         this.tabSites.Controls.Add(this.lblSite2);
         this.tabSites.Controls.Add(this.tbSite1);
         this.tabSites.Controls.Add(this.lblSite1);
         this.tabSites.Controls.Add(this.btnSiteRead);
         this.tabSites.Controls.Add(this.btnSiteApply);
         this.tabSites.Location = new System.Drawing.Point(4, 22);
         this.tabSites.Margin = new System.Windows.Forms.Padding(2);
         this.tabSites.Name = "tabSites";
         this.tabSites.Padding = new System.Windows.Forms.Padding(2);
         this.tabSites.Size = new System.Drawing.Size(566, 345);
         this.tabSites.TabIndex = 11;
         this.tabSites.Text = "Sites";
         // 
         // rtbResult
         // 
         this.rtbResult.Location = new System.Drawing.Point(31, 276);
         this.rtbResult.Margin = new System.Windows.Forms.Padding(2);
         this.rtbResult.Name = "rtbResult";
         this.rtbResult.ReadOnly = true;
         this.rtbResult.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.Vertical;
         this.rtbResult.Size = new System.Drawing.Size(512, 61);
         this.rtbResult.TabIndex = 41;
         this.rtbResult.Text = "";
         this.rtbResult.WordWrap = false;
         // 
         // lblSite3Count
         // 
         this.lblSite3Count.Location = new System.Drawing.Point(510, 182);
         this.lblSite3Count.Name = "lblSite3Count";
         this.lblSite3Count.Size = new System.Drawing.Size(33, 20);
         this.lblSite3Count.TabIndex = 40;
         this.lblSite3Count.Text = "0";
         this.lblSite3Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lblSite2Count
         // 
         this.lblSite2Count.Location = new System.Drawing.Point(510, 129);
         this.lblSite2Count.Name = "lblSite2Count";
         this.lblSite2Count.Size = new System.Drawing.Size(33, 20);
         this.lblSite2Count.TabIndex = 39;
         this.lblSite2Count.Text = "0";
         this.lblSite2Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lblSite1Count
         // 
         this.lblSite1Count.Location = new System.Drawing.Point(510, 76);
         this.lblSite1Count.Name = "lblSite1Count";
         this.lblSite1Count.Size = new System.Drawing.Size(33, 20);
         this.lblSite1Count.TabIndex = 38;
         this.lblSite1Count.Text = "0";
         this.lblSite1Count.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // btnDnsQueryClear
         // 
         this.btnDnsQueryClear.Location = new System.Drawing.Point(166, 42);
         this.btnDnsQueryClear.Margin = new System.Windows.Forms.Padding(2);
         this.btnDnsQueryClear.Name = "btnDnsQueryClear";
         this.btnDnsQueryClear.Size = new System.Drawing.Size(73, 18);
         this.btnDnsQueryClear.TabIndex = 37;
         this.btnDnsQueryClear.Text = "CLEAR";
         this.btnDnsQueryClear.UseVisualStyleBackColor = true;
         this.btnDnsQueryClear.Click += new System.EventHandler(this.BtnDnsQueryClear_Click);
         // 
         // btnDnsQueryTest
         // 
         this.btnDnsQueryTest.Location = new System.Drawing.Point(149, 244);
         this.btnDnsQueryTest.Margin = new System.Windows.Forms.Padding(2);
         this.btnDnsQueryTest.Name = "btnDnsQueryTest";
         this.btnDnsQueryTest.Size = new System.Drawing.Size(73, 18);
         this.btnDnsQueryTest.TabIndex = 36;
         this.btnDnsQueryTest.Text = "TEST";
         this.btnDnsQueryTest.UseVisualStyleBackColor = true;
         this.btnDnsQueryTest.Click += new System.EventHandler(this.BtnDnsQueryTest_Click);
         // 
         // tbSite3
         // 
         this.tbSite3.Location = new System.Drawing.Point(31, 203);
         this.tbSite3.Margin = new System.Windows.Forms.Padding(2);
         this.tbSite3.MaxLength = 128;
         this.tbSite3.Name = "tbSite3";
         this.tbSite3.Size = new System.Drawing.Size(513, 21);
         this.tbSite3.TabIndex = 35;
         this.tbSite3.Click += new System.EventHandler(this.TbSite3_Click);
         this.tbSite3.TextChanged += new System.EventHandler(this.TbSite3_TextChanged);
         this.tbSite3.DoubleClick += new System.EventHandler(this.TbSite3_DoubleClick);
         this.tbSite3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSite3_KeyPress);
         // 
         // lblSite3
         // 
         this.lblSite3.Location = new System.Drawing.Point(29, 183);
         this.lblSite3.Name = "lblSite3";
         this.lblSite3.Size = new System.Drawing.Size(114, 20);
         this.lblSite3.TabIndex = 34;
         this.lblSite3.Text = "Site 3 (max.128)";
         // 
         // tbSite2
         // 
         this.tbSite2.Location = new System.Drawing.Point(31, 151);
         this.tbSite2.Margin = new System.Windows.Forms.Padding(2);
         this.tbSite2.MaxLength = 128;
         this.tbSite2.Name = "tbSite2";
         this.tbSite2.Size = new System.Drawing.Size(513, 21);
         this.tbSite2.TabIndex = 33;
         this.tbSite2.Click += new System.EventHandler(this.TbSite2_Click);
         this.tbSite2.TextChanged += new System.EventHandler(this.TbSite2_TextChanged);
         this.tbSite2.DoubleClick += new System.EventHandler(this.TbSite2_DoubleClick);
         this.tbSite2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSite2_KeyPress);
         // 
         // lblSite2
         // 
         this.lblSite2.Location = new System.Drawing.Point(29, 131);
         this.lblSite2.Name = "lblSite2";
         this.lblSite2.Size = new System.Drawing.Size(114, 20);
         this.lblSite2.TabIndex = 32;
         this.lblSite2.Text = "Site 2 (max.128)";
         // 
         // tbSite1
         // 
         this.tbSite1.Location = new System.Drawing.Point(31, 96);
         this.tbSite1.Margin = new System.Windows.Forms.Padding(2);
         this.tbSite1.MaxLength = 128;
         this.tbSite1.Name = "tbSite1";
         this.tbSite1.Size = new System.Drawing.Size(513, 21);
         this.tbSite1.TabIndex = 31;
         this.tbSite1.Click += new System.EventHandler(this.TbSite1_Click);
         this.tbSite1.TextChanged += new System.EventHandler(this.TbSite1_TextChanged);
         this.tbSite1.DoubleClick += new System.EventHandler(this.TbSite1_DoubleClick);
         this.tbSite1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbSite1_KeyPress);
         // 
         // lblSite1
         // 
         this.lblSite1.Location = new System.Drawing.Point(29, 76);
         this.lblSite1.Name = "lblSite1";
         this.lblSite1.Size = new System.Drawing.Size(114, 20);
         this.lblSite1.TabIndex = 30;
         this.lblSite1.Text = "Site 1 (max.128)";
         // 
         // btnSiteRead
         // 
         this.btnSiteRead.Location = new System.Drawing.Point(56, 42);
         this.btnSiteRead.Margin = new System.Windows.Forms.Padding(2);
         this.btnSiteRead.Name = "btnSiteRead";
         this.btnSiteRead.Size = new System.Drawing.Size(73, 18);
         this.btnSiteRead.TabIndex = 29;
         this.btnSiteRead.Text = "READ";
         this.btnSiteRead.UseVisualStyleBackColor = true;
         this.btnSiteRead.Click += new System.EventHandler(this.BtnSiteRead_Click);
         // 
         // btnSiteApply
         // 
         this.btnSiteApply.Location = new System.Drawing.Point(38, 244);
         this.btnSiteApply.Margin = new System.Windows.Forms.Padding(2);
         this.btnSiteApply.Name = "btnSiteApply";
         this.btnSiteApply.Size = new System.Drawing.Size(73, 18);
         this.btnSiteApply.TabIndex = 28;
         this.btnSiteApply.Text = "APPLY";
         this.btnSiteApply.UseVisualStyleBackColor = true;
         this.btnSiteApply.Click += new System.EventHandler(this.BtnSiteApply_Click);
         // 
         // tabMon
         // 
         this.tabMon.BackColor = System.Drawing.SystemColors.Control;
         this.tabMon.Controls.Add(this.btnReportRequest);
         this.tabMon.Controls.Add(this.label55);
         this.tabMon.Controls.Add(this.label56);
         this.tabMon.Controls.Add(this.label57);
         this.tabMon.Controls.Add(this.tbVerticalError);
         this.tabMon.Controls.Add(this.tbNorthError);
         this.tabMon.Controls.Add(this.label53);
         this.tabMon.Controls.Add(this.label54);
         this.tabMon.Controls.Add(this.label48);
         this.tabMon.Controls.Add(this.tbGpsFix);
         this.tabMon.Controls.Add(this.tbEastError);
         this.tabMon.Controls.Add(this.tbNtripStatus);
         this.tabMon.Controls.Add(this.label49);
         this.tabMon.Controls.Add(this.label50);
         this.tabMon.Controls.Add(this.label51);
         this.tabMon.Controls.Add(this.label52);
         this.tabMon.Controls.Add(this.tbLteStatus);
         this.tabMon.Location = new System.Drawing.Point(4, 22);
         this.tabMon.Margin = new System.Windows.Forms.Padding(2);
         this.tabMon.Name = "tabMon";
         this.tabMon.Padding = new System.Windows.Forms.Padding(2);
         this.tabMon.Size = new System.Drawing.Size(566, 345);
         this.tabMon.TabIndex = 12;
         this.tabMon.Text = "Monitor";
         // 
         // btnReportRequest
         // 
         this.btnReportRequest.Location = new System.Drawing.Point(272, 41);
         this.btnReportRequest.Margin = new System.Windows.Forms.Padding(2);
         this.btnReportRequest.Name = "btnReportRequest";
         this.btnReportRequest.Size = new System.Drawing.Size(110, 18);
         this.btnReportRequest.TabIndex = 43;
         this.btnReportRequest.Text = "Report Request";
         this.btnReportRequest.UseVisualStyleBackColor = true;
         this.btnReportRequest.Click += new System.EventHandler(this.btnReportRequest_Click);
         // 
         // label55
         // 
         this.label55.Location = new System.Drawing.Point(324, 238);
         this.label55.Name = "label55";
         this.label55.Size = new System.Drawing.Size(114, 22);
         this.label55.TabIndex = 41;
         this.label55.Text = "CM";
         // 
         // label56
         // 
         this.label56.Location = new System.Drawing.Point(324, 206);
         this.label56.Name = "label56";
         this.label56.Size = new System.Drawing.Size(114, 22);
         this.label56.TabIndex = 42;
         this.label56.Text = "CM";
         // 
         // label57
         // 
         this.label57.Location = new System.Drawing.Point(324, 170);
         this.label57.Name = "label57";
         this.label57.Size = new System.Drawing.Size(114, 22);
         this.label57.TabIndex = 40;
         this.label57.Text = "CM";
         // 
         // tbVerticalError
         // 
         this.tbVerticalError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbVerticalError.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbVerticalError.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbVerticalError.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbVerticalError.Location = new System.Drawing.Point(174, 238);
         this.tbVerticalError.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbVerticalError.Name = "tbVerticalError";
         this.tbVerticalError.ReadOnly = true;
         this.tbVerticalError.Size = new System.Drawing.Size(144, 23);
         this.tbVerticalError.TabIndex = 36;
         // 
         // tbNorthError
         // 
         this.tbNorthError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbNorthError.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbNorthError.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbNorthError.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbNorthError.Location = new System.Drawing.Point(174, 206);
         this.tbNorthError.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbNorthError.Name = "tbNorthError";
         this.tbNorthError.ReadOnly = true;
         this.tbNorthError.Size = new System.Drawing.Size(144, 23);
         this.tbNorthError.TabIndex = 37;
         // 
         // label53
         // 
         this.label53.Location = new System.Drawing.Point(53, 243);
         this.label53.Name = "label53";
         this.label53.Size = new System.Drawing.Size(114, 22);
         this.label53.TabIndex = 38;
         this.label53.Text = "Vertical Error";
         // 
         // label54
         // 
         this.label54.Location = new System.Drawing.Point(53, 212);
         this.label54.Name = "label54";
         this.label54.Size = new System.Drawing.Size(114, 22);
         this.label54.TabIndex = 39;
         this.label54.Text = "North Error";
         // 
         // label48
         // 
         this.label48.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label48.Location = new System.Drawing.Point(53, 41);
         this.label48.Name = "label48";
         this.label48.Size = new System.Drawing.Size(214, 20);
         this.label48.TabIndex = 27;
         this.label48.Text = "Device Status Monitoring";
         // 
         // tbGpsFix
         // 
         this.tbGpsFix.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbGpsFix.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbGpsFix.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbGpsFix.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbGpsFix.Location = new System.Drawing.Point(174, 76);
         this.tbGpsFix.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbGpsFix.Name = "tbGpsFix";
         this.tbGpsFix.ReadOnly = true;
         this.tbGpsFix.Size = new System.Drawing.Size(144, 23);
         this.tbGpsFix.TabIndex = 28;
         this.tbGpsFix.Text = "No GPS, \r\nGPS, \r\nRTK Float,\r\nRTK Fix";
         // 
         // tbEastError
         // 
         this.tbEastError.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbEastError.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbEastError.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbEastError.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbEastError.Location = new System.Drawing.Point(174, 170);
         this.tbEastError.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbEastError.Name = "tbEastError";
         this.tbEastError.ReadOnly = true;
         this.tbEastError.Size = new System.Drawing.Size(144, 23);
         this.tbEastError.TabIndex = 29;
         // 
         // tbNtripStatus
         // 
         this.tbNtripStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbNtripStatus.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbNtripStatus.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbNtripStatus.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbNtripStatus.Location = new System.Drawing.Point(174, 138);
         this.tbNtripStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbNtripStatus.Name = "tbNtripStatus";
         this.tbNtripStatus.ReadOnly = true;
         this.tbNtripStatus.Size = new System.Drawing.Size(144, 23);
         this.tbNtripStatus.TabIndex = 30;
         this.tbNtripStatus.Text = "Initializing, \r\nFail, \r\nReady";
         // 
         // label49
         // 
         this.label49.Location = new System.Drawing.Point(53, 82);
         this.label49.Name = "label49";
         this.label49.Size = new System.Drawing.Size(114, 22);
         this.label49.TabIndex = 31;
         this.label49.Text = "GPS Fix Status";
         // 
         // label50
         // 
         this.label50.Location = new System.Drawing.Point(53, 175);
         this.label50.Name = "label50";
         this.label50.Size = new System.Drawing.Size(114, 22);
         this.label50.TabIndex = 32;
         this.label50.Text = "East Error";
         // 
         // label51
         // 
         this.label51.Location = new System.Drawing.Point(53, 144);
         this.label51.Name = "label51";
         this.label51.Size = new System.Drawing.Size(114, 22);
         this.label51.TabIndex = 33;
         this.label51.Text = "NTRIP Status";
         // 
         // label52
         // 
         this.label52.Location = new System.Drawing.Point(53, 113);
         this.label52.Name = "label52";
         this.label52.Size = new System.Drawing.Size(114, 22);
         this.label52.TabIndex = 34;
         this.label52.Text = "LTE Status";
         // 
         // tbLteStatus
         // 
         this.tbLteStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbLteStatus.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbLteStatus.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbLteStatus.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbLteStatus.Location = new System.Drawing.Point(174, 107);
         this.tbLteStatus.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
         this.tbLteStatus.Name = "tbLteStatus";
         this.tbLteStatus.ReadOnly = true;
         this.tbLteStatus.Size = new System.Drawing.Size(144, 23);
         this.tbLteStatus.TabIndex = 35;
         this.tbLteStatus.Text = "Initializing, \r\nFail, \r\nReady";
         // 
         // tabUserServer
         // 
         this.tabUserServer.BackColor = System.Drawing.SystemColors.Control;
         this.tabUserServer.Controls.Add(this.label62);
         this.tabUserServer.Controls.Add(this.cbToPC);
         this.tabUserServer.Controls.Add(this.cbToServer);
         this.tabUserServer.Controls.Add(this.lblPC);
         this.tabUserServer.Controls.Add(this.lblToServer);
         this.tabUserServer.Controls.Add(this.label32);
         this.tabUserServer.Controls.Add(this.tbCustomTxInterval);
         this.tabUserServer.Controls.Add(this.chkTxInterval_SyncToGPS);
         this.tabUserServer.Controls.Add(this.label30);
         this.tabUserServer.Controls.Add(this.tbPreviousID);
         this.tabUserServer.Controls.Add(this.tbCustomID);
         this.tabUserServer.Controls.Add(this.label29);
         this.tabUserServer.Controls.Add(this.chkLTESerialNumAsDeviceID);
         this.tabUserServer.Controls.Add(this.btnUserRelease);
         this.tabUserServer.Controls.Add(this.btnUserServer_Read);
         this.tabUserServer.Controls.Add(this.chkPositionServer);
         this.tabUserServer.Controls.Add(this.chkRealyServer);
         this.tabUserServer.Controls.Add(this.btnUserServerClear);
         this.tabUserServer.Controls.Add(this.btnUserServerSet);
         this.tabUserServer.Controls.Add(this.tbUserServerPort);
         this.tabUserServer.Controls.Add(this.tbUserServerIP);
         this.tabUserServer.Controls.Add(this.lbUserServerPort);
         this.tabUserServer.Controls.Add(this.lbUserServerIP);
         this.tabUserServer.Controls.Add(this.groupBox3);
         this.tabUserServer.Controls.Add(this.chkNMEA_GGA);
         this.tabUserServer.Controls.Add(this.chkNMEA_GSA);
         this.tabUserServer.Controls.Add(this.chkNMEA_GSV);
         this.tabUserServer.Controls.Add(this.chkNMEA_RMC);
         this.tabUserServer.Controls.Add(this.chkNMEA_GNS);
         this.tabUserServer.Controls.Add(this.chkNMEA_GLL);
         this.tabUserServer.Controls.Add(this.chkNMEA_VTG);
         this.tabUserServer.Controls.Add(this.chkNMEA_GST);
         this.tabUserServer.Controls.Add(this.grpNMEA);
         this.tabUserServer.Location = new System.Drawing.Point(4, 22);
         this.tabUserServer.Margin = new System.Windows.Forms.Padding(2);
         this.tabUserServer.Name = "tabUserServer";
         this.tabUserServer.Padding = new System.Windows.Forms.Padding(2);
         this.tabUserServer.Size = new System.Drawing.Size(566, 345);
         this.tabUserServer.TabIndex = 13;
         this.tabUserServer.Text = "UserServer";
         // 
         // label62
         // 
         this.label62.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label62.Location = new System.Drawing.Point(14, 150);
         this.label62.Name = "label62";
         this.label62.Size = new System.Drawing.Size(214, 20);
         this.label62.TabIndex = 125;
         this.label62.Text = "Output Message Format";
         // 
         // cbToPC
         // 
         this.cbToPC.FormattingEnabled = true;
         this.cbToPC.Items.AddRange(new object[] {
            "OFF",
            "NMEA",
            "GRACTOR"});
         this.cbToPC.Location = new System.Drawing.Point(94, 211);
         this.cbToPC.Margin = new System.Windows.Forms.Padding(2);
         this.cbToPC.Name = "cbToPC";
         this.cbToPC.Size = new System.Drawing.Size(98, 20);
         this.cbToPC.TabIndex = 124;
         this.cbToPC.SelectedIndexChanged += new System.EventHandler(this.cbToPC_SelectedIndexChanged);
         // 
         // cbToServer
         // 
         this.cbToServer.FormattingEnabled = true;
         this.cbToServer.Items.AddRange(new object[] {
            "OFF",
            "NMEA",
            "GRACTOR"});
         this.cbToServer.Location = new System.Drawing.Point(94, 178);
         this.cbToServer.Margin = new System.Windows.Forms.Padding(2);
         this.cbToServer.Name = "cbToServer";
         this.cbToServer.Size = new System.Drawing.Size(98, 20);
         this.cbToServer.TabIndex = 123;
         // 
         // lblPC
         // 
         this.lblPC.AutoSize = true;
         this.lblPC.Location = new System.Drawing.Point(21, 214);
         this.lblPC.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.lblPC.Name = "lblPC";
         this.lblPC.Size = new System.Drawing.Size(41, 12);
         this.lblPC.TabIndex = 122;
         this.lblPC.Text = "To PC";
         // 
         // lblToServer
         // 
         this.lblToServer.AutoSize = true;
         this.lblToServer.Location = new System.Drawing.Point(21, 181);
         this.lblToServer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.lblToServer.Name = "lblToServer";
         this.lblToServer.Size = new System.Drawing.Size(60, 12);
         this.lblToServer.TabIndex = 121;
         this.lblToServer.Text = "To Server";
         // 
         // label32
         // 
         this.label32.Location = new System.Drawing.Point(509, 49);
         this.label32.Name = "label32";
         this.label32.Size = new System.Drawing.Size(39, 13);
         this.label32.TabIndex = 57;
         this.label32.Text = "sec";
         // 
         // tbCustomTxInterval
         // 
         this.tbCustomTxInterval.Enabled = false;
         this.tbCustomTxInterval.Location = new System.Drawing.Point(442, 44);
         this.tbCustomTxInterval.MaxLength = 3;
         this.tbCustomTxInterval.Name = "tbCustomTxInterval";
         this.tbCustomTxInterval.Size = new System.Drawing.Size(64, 21);
         this.tbCustomTxInterval.TabIndex = 56;
         this.tbCustomTxInterval.TextChanged += new System.EventHandler(this.tbCustomTxInterval_TextChanged);
         // 
         // chkTxInterval_SyncToGPS
         // 
         this.chkTxInterval_SyncToGPS.AutoSize = true;
         this.chkTxInterval_SyncToGPS.Checked = true;
         this.chkTxInterval_SyncToGPS.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkTxInterval_SyncToGPS.Location = new System.Drawing.Point(450, 24);
         this.chkTxInterval_SyncToGPS.Margin = new System.Windows.Forms.Padding(2);
         this.chkTxInterval_SyncToGPS.Name = "chkTxInterval_SyncToGPS";
         this.chkTxInterval_SyncToGPS.Size = new System.Drawing.Size(96, 16);
         this.chkTxInterval_SyncToGPS.TabIndex = 55;
         this.chkTxInterval_SyncToGPS.Text = "Sync to GPS";
         this.chkTxInterval_SyncToGPS.UseVisualStyleBackColor = true;
         this.chkTxInterval_SyncToGPS.CheckedChanged += new System.EventHandler(this.chkTxInterval_SyncToGPS_CheckedChanged);
         // 
         // label30
         // 
         this.label30.Location = new System.Drawing.Point(158, 98);
         this.label30.Name = "label30";
         this.label30.Size = new System.Drawing.Size(70, 20);
         this.label30.TabIndex = 49;
         this.label30.Text = "Previous ID";
         // 
         // tbPreviousID
         // 
         this.tbPreviousID.Location = new System.Drawing.Point(170, 122);
         this.tbPreviousID.MaxLength = 32;
         this.tbPreviousID.Name = "tbPreviousID";
         this.tbPreviousID.ReadOnly = true;
         this.tbPreviousID.Size = new System.Drawing.Size(59, 21);
         this.tbPreviousID.TabIndex = 48;
         // 
         // tbCustomID
         // 
         this.tbCustomID.Enabled = false;
         this.tbCustomID.Location = new System.Drawing.Point(79, 120);
         this.tbCustomID.MaxLength = 4;
         this.tbCustomID.Name = "tbCustomID";
         this.tbCustomID.Size = new System.Drawing.Size(59, 21);
         this.tbCustomID.TabIndex = 47;
         // 
         // label29
         // 
         this.label29.Location = new System.Drawing.Point(18, 122);
         this.label29.Name = "label29";
         this.label29.Size = new System.Drawing.Size(58, 20);
         this.label29.TabIndex = 46;
         this.label29.Text = "CustomID";
         // 
         // chkLTESerialNumAsDeviceID
         // 
         this.chkLTESerialNumAsDeviceID.AutoSize = true;
         this.chkLTESerialNumAsDeviceID.Checked = true;
         this.chkLTESerialNumAsDeviceID.CheckState = System.Windows.Forms.CheckState.Checked;
         this.chkLTESerialNumAsDeviceID.Location = new System.Drawing.Point(15, 101);
         this.chkLTESerialNumAsDeviceID.Margin = new System.Windows.Forms.Padding(2);
         this.chkLTESerialNumAsDeviceID.Name = "chkLTESerialNumAsDeviceID";
         this.chkLTESerialNumAsDeviceID.Size = new System.Drawing.Size(115, 16);
         this.chkLTESerialNumAsDeviceID.TabIndex = 45;
         this.chkLTESerialNumAsDeviceID.Text = "Use LTE Serial#";
         this.chkLTESerialNumAsDeviceID.UseVisualStyleBackColor = true;
         this.chkLTESerialNumAsDeviceID.CheckedChanged += new System.EventHandler(this.chkLTESerialNumAsDeviceID_CheckedChanged);
         // 
         // btnUserRelease
         // 
         this.btnUserRelease.Location = new System.Drawing.Point(328, 50);
         this.btnUserRelease.Name = "btnUserRelease";
         this.btnUserRelease.Size = new System.Drawing.Size(74, 20);
         this.btnUserRelease.TabIndex = 42;
         this.btnUserRelease.Text = "To Slave";
         this.btnUserRelease.Click += new System.EventHandler(this.btnUserRelease_Click);
         // 
         // btnUserServer_Read
         // 
         this.btnUserServer_Read.Location = new System.Drawing.Point(238, 24);
         this.btnUserServer_Read.Name = "btnUserServer_Read";
         this.btnUserServer_Read.Size = new System.Drawing.Size(74, 20);
         this.btnUserServer_Read.TabIndex = 41;
         this.btnUserServer_Read.Text = "Read";
         this.btnUserServer_Read.Click += new System.EventHandler(this.btnUserServer_Read_Click);
         // 
         // chkPositionServer
         // 
         this.chkPositionServer.AutoSize = true;
         this.chkPositionServer.Enabled = false;
         this.chkPositionServer.Location = new System.Drawing.Point(171, 5);
         this.chkPositionServer.Margin = new System.Windows.Forms.Padding(2);
         this.chkPositionServer.Name = "chkPositionServer";
         this.chkPositionServer.Size = new System.Drawing.Size(151, 16);
         this.chkPositionServer.TabIndex = 40;
         this.chkPositionServer.Text = "PELRAVIK PositionServer";
         this.chkPositionServer.UseVisualStyleBackColor = true;
         this.chkPositionServer.Visible = false;
         this.chkPositionServer.Click += new System.EventHandler(this.chkPositionServer_Click);
         // 
         // chkRealyServer
         // 
         this.chkRealyServer.AutoSize = true;
         this.chkRealyServer.Location = new System.Drawing.Point(22, 5);
         this.chkRealyServer.Margin = new System.Windows.Forms.Padding(2);
         this.chkRealyServer.Name = "chkRealyServer";
         this.chkRealyServer.Size = new System.Drawing.Size(138, 16);
         this.chkRealyServer.TabIndex = 39;
         this.chkRealyServer.Text = "PELRAVIK RelayServer";
         this.chkRealyServer.UseVisualStyleBackColor = true;
         this.chkRealyServer.Click += new System.EventHandler(this.chkRealyServer_Click);
         // 
         // btnUserServerClear
         // 
         this.btnUserServerClear.Location = new System.Drawing.Point(328, 23);
         this.btnUserServerClear.Name = "btnUserServerClear";
         this.btnUserServerClear.Size = new System.Drawing.Size(74, 20);
         this.btnUserServerClear.TabIndex = 38;
         this.btnUserServerClear.Text = "Clear";
         this.btnUserServerClear.Click += new System.EventHandler(this.BtnUserServerClear_Click);
         // 
         // btnUserServerSet
         // 
         this.btnUserServerSet.Location = new System.Drawing.Point(238, 50);
         this.btnUserServerSet.Name = "btnUserServerSet";
         this.btnUserServerSet.Size = new System.Drawing.Size(74, 20);
         this.btnUserServerSet.TabIndex = 37;
         this.btnUserServerSet.Text = "StandAlone";
         this.btnUserServerSet.Click += new System.EventHandler(this.BtnUserServerSet_Click);
         // 
         // tbUserServerPort
         // 
         this.tbUserServerPort.Location = new System.Drawing.Point(181, 41);
         this.tbUserServerPort.MaxLength = 6;
         this.tbUserServerPort.Name = "tbUserServerPort";
         this.tbUserServerPort.Size = new System.Drawing.Size(33, 21);
         this.tbUserServerPort.TabIndex = 6;
         // 
         // tbUserServerIP
         // 
         this.tbUserServerIP.Location = new System.Drawing.Point(18, 42);
         this.tbUserServerIP.MaxLength = 32;
         this.tbUserServerIP.Name = "tbUserServerIP";
         this.tbUserServerIP.Size = new System.Drawing.Size(151, 21);
         this.tbUserServerIP.TabIndex = 5;
         // 
         // lbUserServerPort
         // 
         this.lbUserServerPort.Location = new System.Drawing.Point(181, 25);
         this.lbUserServerPort.Name = "lbUserServerPort";
         this.lbUserServerPort.Size = new System.Drawing.Size(33, 20);
         this.lbUserServerPort.TabIndex = 25;
         this.lbUserServerPort.Text = "Port";
         this.lbUserServerPort.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lbUserServerIP
         // 
         this.lbUserServerIP.Location = new System.Drawing.Point(18, 25);
         this.lbUserServerIP.Name = "lbUserServerIP";
         this.lbUserServerIP.Size = new System.Drawing.Size(151, 20);
         this.lbUserServerIP.TabIndex = 26;
         this.lbUserServerIP.Text = "Target Server ID/IP (max.32)";
         // 
         // groupBox3
         // 
         this.groupBox3.Location = new System.Drawing.Point(426, 5);
         this.groupBox3.Margin = new System.Windows.Forms.Padding(2);
         this.groupBox3.Name = "groupBox3";
         this.groupBox3.Padding = new System.Windows.Forms.Padding(2);
         this.groupBox3.Size = new System.Drawing.Size(134, 66);
         this.groupBox3.TabIndex = 58;
         this.groupBox3.TabStop = false;
         this.groupBox3.Text = "TX Interval";
         // 
         // chkNMEA_GGA
         // 
         this.chkNMEA_GGA.AutoSize = true;
         this.chkNMEA_GGA.Enabled = false;
         this.chkNMEA_GGA.Location = new System.Drawing.Point(246, 193);
         this.chkNMEA_GGA.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GGA.Name = "chkNMEA_GGA";
         this.chkNMEA_GGA.Size = new System.Drawing.Size(50, 16);
         this.chkNMEA_GGA.TabIndex = 104;
         this.chkNMEA_GGA.Text = "GGA";
         this.chkNMEA_GGA.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_GSA
         // 
         this.chkNMEA_GSA.AutoSize = true;
         this.chkNMEA_GSA.Enabled = false;
         this.chkNMEA_GSA.Location = new System.Drawing.Point(297, 194);
         this.chkNMEA_GSA.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GSA.Name = "chkNMEA_GSA";
         this.chkNMEA_GSA.Size = new System.Drawing.Size(49, 16);
         this.chkNMEA_GSA.TabIndex = 106;
         this.chkNMEA_GSA.Text = "GSA";
         this.chkNMEA_GSA.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_GSV
         // 
         this.chkNMEA_GSV.AutoSize = true;
         this.chkNMEA_GSV.Enabled = false;
         this.chkNMEA_GSV.Location = new System.Drawing.Point(346, 194);
         this.chkNMEA_GSV.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GSV.Name = "chkNMEA_GSV";
         this.chkNMEA_GSV.Size = new System.Drawing.Size(49, 16);
         this.chkNMEA_GSV.TabIndex = 107;
         this.chkNMEA_GSV.Text = "GSV";
         this.chkNMEA_GSV.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_RMC
         // 
         this.chkNMEA_RMC.AutoSize = true;
         this.chkNMEA_RMC.Enabled = false;
         this.chkNMEA_RMC.Location = new System.Drawing.Point(394, 194);
         this.chkNMEA_RMC.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_RMC.Name = "chkNMEA_RMC";
         this.chkNMEA_RMC.Size = new System.Drawing.Size(52, 16);
         this.chkNMEA_RMC.TabIndex = 105;
         this.chkNMEA_RMC.Text = "RMC";
         this.chkNMEA_RMC.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_GNS
         // 
         this.chkNMEA_GNS.AutoSize = true;
         this.chkNMEA_GNS.Enabled = false;
         this.chkNMEA_GNS.Location = new System.Drawing.Point(394, 213);
         this.chkNMEA_GNS.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GNS.Name = "chkNMEA_GNS";
         this.chkNMEA_GNS.Size = new System.Drawing.Size(50, 16);
         this.chkNMEA_GNS.TabIndex = 119;
         this.chkNMEA_GNS.Text = "GNS";
         this.chkNMEA_GNS.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_GLL
         // 
         this.chkNMEA_GLL.AutoSize = true;
         this.chkNMEA_GLL.Enabled = false;
         this.chkNMEA_GLL.Location = new System.Drawing.Point(346, 213);
         this.chkNMEA_GLL.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GLL.Name = "chkNMEA_GLL";
         this.chkNMEA_GLL.Size = new System.Drawing.Size(47, 16);
         this.chkNMEA_GLL.TabIndex = 118;
         this.chkNMEA_GLL.Text = "GLL";
         this.chkNMEA_GLL.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_VTG
         // 
         this.chkNMEA_VTG.AutoSize = true;
         this.chkNMEA_VTG.Enabled = false;
         this.chkNMEA_VTG.Location = new System.Drawing.Point(297, 213);
         this.chkNMEA_VTG.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_VTG.Name = "chkNMEA_VTG";
         this.chkNMEA_VTG.Size = new System.Drawing.Size(49, 16);
         this.chkNMEA_VTG.TabIndex = 117;
         this.chkNMEA_VTG.Text = "VTG";
         this.chkNMEA_VTG.UseVisualStyleBackColor = true;
         // 
         // chkNMEA_GST
         // 
         this.chkNMEA_GST.AutoSize = true;
         this.chkNMEA_GST.Enabled = false;
         this.chkNMEA_GST.Location = new System.Drawing.Point(246, 213);
         this.chkNMEA_GST.Margin = new System.Windows.Forms.Padding(2);
         this.chkNMEA_GST.Name = "chkNMEA_GST";
         this.chkNMEA_GST.Size = new System.Drawing.Size(49, 16);
         this.chkNMEA_GST.TabIndex = 116;
         this.chkNMEA_GST.Text = "GST";
         this.chkNMEA_GST.UseVisualStyleBackColor = true;
         // 
         // grpNMEA
         // 
         this.grpNMEA.Location = new System.Drawing.Point(236, 174);
         this.grpNMEA.Margin = new System.Windows.Forms.Padding(2);
         this.grpNMEA.Name = "grpNMEA";
         this.grpNMEA.Padding = new System.Windows.Forms.Padding(2);
         this.grpNMEA.Size = new System.Drawing.Size(211, 55);
         this.grpNMEA.TabIndex = 120;
         this.grpNMEA.TabStop = false;
         // 
         // tabGPS
         // 
         this.tabGPS.BackColor = System.Drawing.SystemColors.Control;
         this.tabGPS.Controls.Add(this.lblOutMsg5);
         this.tabGPS.Controls.Add(this.cmbOutMsg5);
         this.tabGPS.Controls.Add(this.btnOutMsgClear);
         this.tabGPS.Controls.Add(this.lblOutMsg);
         this.tabGPS.Controls.Add(this.btnOutMsgRead);
         this.tabGPS.Controls.Add(this.btnOutMsgApply);
         this.tabGPS.Controls.Add(this.label35);
         this.tabGPS.Controls.Add(this.lblGpsCom);
         this.tabGPS.Controls.Add(this.cmbGpsCom);
         this.tabGPS.Controls.Add(this.lblOutMsg8);
         this.tabGPS.Controls.Add(this.lblOutMsg7);
         this.tabGPS.Controls.Add(this.lblOutMsg6);
         this.tabGPS.Controls.Add(this.cmbOutMsg8);
         this.tabGPS.Controls.Add(this.cmbOutMsg7);
         this.tabGPS.Controls.Add(this.cmbOutMsg6);
         this.tabGPS.Controls.Add(this.lblOutMsg4);
         this.tabGPS.Controls.Add(this.lblOutMsg3);
         this.tabGPS.Controls.Add(this.lblOutMsg2);
         this.tabGPS.Controls.Add(this.lblOutMsg1);
         this.tabGPS.Controls.Add(this.cmbOutMsg4);
         this.tabGPS.Controls.Add(this.cmbOutMsg3);
         this.tabGPS.Controls.Add(this.cmbGpsFreq);
         this.tabGPS.Controls.Add(this.cmbOutMsg2);
         this.tabGPS.Controls.Add(this.cmbOutMsg1);
         this.tabGPS.Location = new System.Drawing.Point(4, 22);
         this.tabGPS.Margin = new System.Windows.Forms.Padding(2);
         this.tabGPS.Name = "tabGPS";
         this.tabGPS.Padding = new System.Windows.Forms.Padding(2);
         this.tabGPS.Size = new System.Drawing.Size(566, 345);
         this.tabGPS.TabIndex = 14;
         this.tabGPS.Text = "GPS";
         // 
         // lblOutMsg5
         // 
         this.lblOutMsg5.Location = new System.Drawing.Point(323, 110);
         this.lblOutMsg5.Name = "lblOutMsg5";
         this.lblOutMsg5.Size = new System.Drawing.Size(110, 20);
         this.lblOutMsg5.TabIndex = 86;
         this.lblOutMsg5.Text = "RMC";
         this.lblOutMsg5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbOutMsg5
         // 
         this.cmbOutMsg5.FormattingEnabled = true;
         this.cmbOutMsg5.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg5.Location = new System.Drawing.Point(435, 112);
         this.cmbOutMsg5.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg5.Name = "cmbOutMsg5";
         this.cmbOutMsg5.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg5.TabIndex = 81;
         this.cmbOutMsg5.SelectedIndexChanged += new System.EventHandler(this.cmbOutMsg5_SelectedIndexChanged);
         // 
         // btnOutMsgClear
         // 
         this.btnOutMsgClear.Location = new System.Drawing.Point(472, 22);
         this.btnOutMsgClear.Margin = new System.Windows.Forms.Padding(2);
         this.btnOutMsgClear.Name = "btnOutMsgClear";
         this.btnOutMsgClear.Size = new System.Drawing.Size(73, 18);
         this.btnOutMsgClear.TabIndex = 95;
         this.btnOutMsgClear.Text = "CLEAR";
         this.btnOutMsgClear.UseVisualStyleBackColor = true;
         this.btnOutMsgClear.Click += new System.EventHandler(this.btnOutMsgClear_Click);
         // 
         // lblOutMsg
         // 
         this.lblOutMsg.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.lblOutMsg.Location = new System.Drawing.Point(22, 22);
         this.lblOutMsg.Name = "lblOutMsg";
         this.lblOutMsg.Size = new System.Drawing.Size(253, 20);
         this.lblOutMsg.TabIndex = 94;
         this.lblOutMsg.Text = "GPS Output Message";
         // 
         // btnOutMsgRead
         // 
         this.btnOutMsgRead.Location = new System.Drawing.Point(281, 22);
         this.btnOutMsgRead.Margin = new System.Windows.Forms.Padding(2);
         this.btnOutMsgRead.Name = "btnOutMsgRead";
         this.btnOutMsgRead.Size = new System.Drawing.Size(73, 18);
         this.btnOutMsgRead.TabIndex = 93;
         this.btnOutMsgRead.Text = "READ";
         this.btnOutMsgRead.UseVisualStyleBackColor = true;
         this.btnOutMsgRead.Click += new System.EventHandler(this.btnOutMsgRead_Click);
         // 
         // btnOutMsgApply
         // 
         this.btnOutMsgApply.Location = new System.Drawing.Point(374, 22);
         this.btnOutMsgApply.Margin = new System.Windows.Forms.Padding(2);
         this.btnOutMsgApply.Name = "btnOutMsgApply";
         this.btnOutMsgApply.Size = new System.Drawing.Size(73, 18);
         this.btnOutMsgApply.TabIndex = 92;
         this.btnOutMsgApply.Text = "APPLY";
         this.btnOutMsgApply.UseVisualStyleBackColor = true;
         this.btnOutMsgApply.Click += new System.EventHandler(this.btnOutMsgApply_Click);
         // 
         // label35
         // 
         this.label35.Location = new System.Drawing.Point(24, 92);
         this.label35.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label35.Name = "label35";
         this.label35.Size = new System.Drawing.Size(99, 16);
         this.label35.TabIndex = 91;
         this.label35.Text = "Top OutputFreq.";
         this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // lblGpsCom
         // 
         this.lblGpsCom.Location = new System.Drawing.Point(128, 61);
         this.lblGpsCom.Name = "lblGpsCom";
         this.lblGpsCom.Size = new System.Drawing.Size(266, 20);
         this.lblGpsCom.TabIndex = 91;
         this.lblGpsCom.Text = "GPS COM Port connected to MCU";
         this.lblGpsCom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         // 
         // cmbGpsCom
         // 
         this.cmbGpsCom.FormattingEnabled = true;
         this.cmbGpsCom.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "USB"});
         this.cmbGpsCom.Location = new System.Drawing.Point(26, 62);
         this.cmbGpsCom.Margin = new System.Windows.Forms.Padding(2);
         this.cmbGpsCom.Name = "cmbGpsCom";
         this.cmbGpsCom.Size = new System.Drawing.Size(98, 20);
         this.cmbGpsCom.TabIndex = 90;
         this.cmbGpsCom.SelectedIndexChanged += new System.EventHandler(this.cmbGpsCom_SelectedIndexChanged);
         // 
         // lblOutMsg8
         // 
         this.lblOutMsg8.Location = new System.Drawing.Point(323, 187);
         this.lblOutMsg8.Name = "lblOutMsg8";
         this.lblOutMsg8.Size = new System.Drawing.Size(110, 20);
         this.lblOutMsg8.TabIndex = 89;
         this.lblOutMsg8.Text = "GNS";
         this.lblOutMsg8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblOutMsg7
         // 
         this.lblOutMsg7.Location = new System.Drawing.Point(323, 162);
         this.lblOutMsg7.Name = "lblOutMsg7";
         this.lblOutMsg7.Size = new System.Drawing.Size(110, 20);
         this.lblOutMsg7.TabIndex = 88;
         this.lblOutMsg7.Text = "GLL";
         this.lblOutMsg7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblOutMsg6
         // 
         this.lblOutMsg6.Location = new System.Drawing.Point(323, 136);
         this.lblOutMsg6.Name = "lblOutMsg6";
         this.lblOutMsg6.Size = new System.Drawing.Size(110, 20);
         this.lblOutMsg6.TabIndex = 87;
         this.lblOutMsg6.Text = "VTG";
         this.lblOutMsg6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbOutMsg8
         // 
         this.cmbOutMsg8.FormattingEnabled = true;
         this.cmbOutMsg8.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg8.Location = new System.Drawing.Point(435, 191);
         this.cmbOutMsg8.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg8.Name = "cmbOutMsg8";
         this.cmbOutMsg8.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg8.TabIndex = 84;
         // 
         // cmbOutMsg7
         // 
         this.cmbOutMsg7.FormattingEnabled = true;
         this.cmbOutMsg7.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg7.Location = new System.Drawing.Point(435, 165);
         this.cmbOutMsg7.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg7.Name = "cmbOutMsg7";
         this.cmbOutMsg7.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg7.TabIndex = 83;
         // 
         // cmbOutMsg6
         // 
         this.cmbOutMsg6.FormattingEnabled = true;
         this.cmbOutMsg6.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg6.Location = new System.Drawing.Point(435, 138);
         this.cmbOutMsg6.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg6.Name = "cmbOutMsg6";
         this.cmbOutMsg6.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg6.TabIndex = 82;
         this.cmbOutMsg6.SelectedIndexChanged += new System.EventHandler(this.cmbOutMsg6_SelectedIndexChanged);
         // 
         // lblOutMsg4
         // 
         this.lblOutMsg4.Location = new System.Drawing.Point(149, 187);
         this.lblOutMsg4.Name = "lblOutMsg4";
         this.lblOutMsg4.Size = new System.Drawing.Size(67, 20);
         this.lblOutMsg4.TabIndex = 79;
         this.lblOutMsg4.Text = "GSV";
         this.lblOutMsg4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblOutMsg3
         // 
         this.lblOutMsg3.Location = new System.Drawing.Point(149, 162);
         this.lblOutMsg3.Name = "lblOutMsg3";
         this.lblOutMsg3.Size = new System.Drawing.Size(67, 20);
         this.lblOutMsg3.TabIndex = 78;
         this.lblOutMsg3.Text = "GST";
         this.lblOutMsg3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblOutMsg2
         // 
         this.lblOutMsg2.Location = new System.Drawing.Point(149, 136);
         this.lblOutMsg2.Name = "lblOutMsg2";
         this.lblOutMsg2.Size = new System.Drawing.Size(67, 20);
         this.lblOutMsg2.TabIndex = 77;
         this.lblOutMsg2.Text = "GSA";
         this.lblOutMsg2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // lblOutMsg1
         // 
         this.lblOutMsg1.Location = new System.Drawing.Point(149, 110);
         this.lblOutMsg1.Name = "lblOutMsg1";
         this.lblOutMsg1.Size = new System.Drawing.Size(67, 20);
         this.lblOutMsg1.TabIndex = 76;
         this.lblOutMsg1.Text = "GGA";
         this.lblOutMsg1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // cmbOutMsg4
         // 
         this.cmbOutMsg4.FormattingEnabled = true;
         this.cmbOutMsg4.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg4.Location = new System.Drawing.Point(218, 190);
         this.cmbOutMsg4.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg4.Name = "cmbOutMsg4";
         this.cmbOutMsg4.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg4.TabIndex = 75;
         // 
         // cmbOutMsg3
         // 
         this.cmbOutMsg3.FormattingEnabled = true;
         this.cmbOutMsg3.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg3.Location = new System.Drawing.Point(218, 164);
         this.cmbOutMsg3.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg3.Name = "cmbOutMsg3";
         this.cmbOutMsg3.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg3.TabIndex = 74;
         // 
         // cmbGpsFreq
         // 
         this.cmbGpsFreq.FormattingEnabled = true;
         this.cmbGpsFreq.Items.AddRange(new object[] {
            "Off",
            "30Hz",
            "20Hz",
            "10Hz",
            "5Hz",
            "2Hz",
            "1Hz",
            "2Sec"});
         this.cmbGpsFreq.Location = new System.Drawing.Point(26, 110);
         this.cmbGpsFreq.Margin = new System.Windows.Forms.Padding(2);
         this.cmbGpsFreq.Name = "cmbGpsFreq";
         this.cmbGpsFreq.Size = new System.Drawing.Size(97, 20);
         this.cmbGpsFreq.TabIndex = 73;
         this.cmbGpsFreq.SelectedIndexChanged += new System.EventHandler(this.cmbGpsFreq_SelectedIndexChanged);
         this.cmbGpsFreq.Click += new System.EventHandler(this.cmbGpsFreq_Click);
         // 
         // cmbOutMsg2
         // 
         this.cmbOutMsg2.FormattingEnabled = true;
         this.cmbOutMsg2.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg2.Location = new System.Drawing.Point(218, 138);
         this.cmbOutMsg2.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg2.Name = "cmbOutMsg2";
         this.cmbOutMsg2.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg2.TabIndex = 73;
         // 
         // cmbOutMsg1
         // 
         this.cmbOutMsg1.FormattingEnabled = true;
         this.cmbOutMsg1.Items.AddRange(new object[] {
            "Off",
            "10Hz",
            "5Hz",
            "1Hz",
            "2Sec",
            "5Sec",
            "10Sec",
            "30Sec",
            "60Sec"});
         this.cmbOutMsg1.Location = new System.Drawing.Point(218, 111);
         this.cmbOutMsg1.Margin = new System.Windows.Forms.Padding(2);
         this.cmbOutMsg1.Name = "cmbOutMsg1";
         this.cmbOutMsg1.Size = new System.Drawing.Size(98, 20);
         this.cmbOutMsg1.TabIndex = 72;
         this.cmbOutMsg1.SelectedIndexChanged += new System.EventHandler(this.cmbOutMsg1_SelectedIndexChanged);
         // 
         // tabMfg
         // 
         this.tabMfg.BackColor = System.Drawing.SystemColors.Control;
         this.tabMfg.Controls.Add(this.tbMfgLteUSIM);
         this.tabMfg.Controls.Add(this.tbMfgGPS);
         this.tabMfg.Controls.Add(this.label60);
         this.tabMfg.Controls.Add(this.tbMfgBT);
         this.tabMfg.Controls.Add(this.label58);
         this.tabMfg.Controls.Add(this.tbMfgLtePhoneNumber);
         this.tabMfg.Controls.Add(this.label43);
         this.tabMfg.Controls.Add(this.tbMfgLteIMEI);
         this.tabMfg.Controls.Add(this.label45);
         this.tabMfg.Controls.Add(this.label39);
         this.tabMfg.Controls.Add(this.tbMfgLteFwVer);
         this.tabMfg.Controls.Add(this.label42);
         this.tabMfg.Controls.Add(this.tbMfgSysVer);
         this.tabMfg.Controls.Add(this.tbMfgBattAdc);
         this.tabMfg.Controls.Add(this.tbMfgLTE);
         this.tabMfg.Controls.Add(this.label46);
         this.tabMfg.Controls.Add(this.label64);
         this.tabMfg.Controls.Add(this.label41);
         this.tabMfg.Controls.Add(this.tbMfgBattVolt);
         this.tabMfg.Controls.Add(this.label63);
         this.tabMfg.Controls.Add(this.tbMfgLteNoti);
         this.tabMfg.Controls.Add(this.label44);
         this.tabMfg.Controls.Add(this.tbMfgLteService);
         this.tabMfg.Controls.Add(this.label59);
         this.tabMfg.Controls.Add(this.label40);
         this.tabMfg.Controls.Add(this.label47);
         this.tabMfg.Controls.Add(this.label61);
         this.tabMfg.Controls.Add(this.tbMfgUpdate);
         this.tabMfg.Controls.Add(this.ManuTech);
         this.tabMfg.Location = new System.Drawing.Point(4, 22);
         this.tabMfg.Margin = new System.Windows.Forms.Padding(2);
         this.tabMfg.Name = "tabMfg";
         this.tabMfg.Padding = new System.Windows.Forms.Padding(2);
         this.tabMfg.Size = new System.Drawing.Size(566, 345);
         this.tabMfg.TabIndex = 15;
         this.tabMfg.Text = "Manufacture";
         // 
         // tbMfgLteUSIM
         // 
         this.tbMfgLteUSIM.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLteUSIM.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLteUSIM.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLteUSIM.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLteUSIM.Location = new System.Drawing.Point(333, 138);
         this.tbMfgLteUSIM.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLteUSIM.Name = "tbMfgLteUSIM";
         this.tbMfgLteUSIM.ReadOnly = true;
         this.tbMfgLteUSIM.Size = new System.Drawing.Size(226, 23);
         this.tbMfgLteUSIM.TabIndex = 8;
         // 
         // tbMfgGPS
         // 
         this.tbMfgGPS.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgGPS.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgGPS.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgGPS.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgGPS.Location = new System.Drawing.Point(333, 187);
         this.tbMfgGPS.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgGPS.Name = "tbMfgGPS";
         this.tbMfgGPS.ReadOnly = true;
         this.tbMfgGPS.Size = new System.Drawing.Size(225, 23);
         this.tbMfgGPS.TabIndex = 8;
         // 
         // label60
         // 
         this.label60.AutoSize = true;
         this.label60.Font = new System.Drawing.Font("Gulim", 9F);
         this.label60.Location = new System.Drawing.Point(284, 193);
         this.label60.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label60.Name = "label60";
         this.label60.Size = new System.Drawing.Size(37, 12);
         this.label60.TabIndex = 7;
         this.label60.Text = "Serial";
         this.label60.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgBT
         // 
         this.tbMfgBT.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgBT.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgBT.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgBT.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgBT.Location = new System.Drawing.Point(58, 187);
         this.tbMfgBT.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgBT.Name = "tbMfgBT";
         this.tbMfgBT.ReadOnly = true;
         this.tbMfgBT.Size = new System.Drawing.Size(209, 23);
         this.tbMfgBT.TabIndex = 8;
         // 
         // label58
         // 
         this.label58.AutoSize = true;
         this.label58.Font = new System.Drawing.Font("Gulim", 9F);
         this.label58.Location = new System.Drawing.Point(6, 193);
         this.label58.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label58.Name = "label58";
         this.label58.Size = new System.Drawing.Size(37, 12);
         this.label58.TabIndex = 7;
         this.label58.Text = "Serial";
         this.label58.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgLtePhoneNumber
         // 
         this.tbMfgLtePhoneNumber.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLtePhoneNumber.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLtePhoneNumber.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLtePhoneNumber.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLtePhoneNumber.Location = new System.Drawing.Point(58, 138);
         this.tbMfgLtePhoneNumber.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLtePhoneNumber.Name = "tbMfgLtePhoneNumber";
         this.tbMfgLtePhoneNumber.ReadOnly = true;
         this.tbMfgLtePhoneNumber.Size = new System.Drawing.Size(209, 23);
         this.tbMfgLtePhoneNumber.TabIndex = 8;
         // 
         // label43
         // 
         this.label43.AutoSize = true;
         this.label43.Font = new System.Drawing.Font("Gulim", 9F);
         this.label43.Location = new System.Drawing.Point(6, 144);
         this.label43.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label43.Name = "label43";
         this.label43.Size = new System.Drawing.Size(41, 12);
         this.label43.TabIndex = 7;
         this.label43.Text = "Phone";
         this.label43.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgLteIMEI
         // 
         this.tbMfgLteIMEI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLteIMEI.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLteIMEI.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLteIMEI.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLteIMEI.Location = new System.Drawing.Point(333, 100);
         this.tbMfgLteIMEI.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLteIMEI.Name = "tbMfgLteIMEI";
         this.tbMfgLteIMEI.ReadOnly = true;
         this.tbMfgLteIMEI.Size = new System.Drawing.Size(226, 23);
         this.tbMfgLteIMEI.TabIndex = 8;
         // 
         // label45
         // 
         this.label45.AutoSize = true;
         this.label45.Font = new System.Drawing.Font("Gulim", 9F);
         this.label45.Location = new System.Drawing.Point(284, 144);
         this.label45.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label45.Name = "label45";
         this.label45.Size = new System.Drawing.Size(35, 12);
         this.label45.TabIndex = 7;
         this.label45.Text = "USIM";
         this.label45.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // label39
         // 
         this.label39.AutoSize = true;
         this.label39.Font = new System.Drawing.Font("Gulim", 9F);
         this.label39.Location = new System.Drawing.Point(289, 106);
         this.label39.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label39.Name = "label39";
         this.label39.Size = new System.Drawing.Size(30, 12);
         this.label39.TabIndex = 7;
         this.label39.Text = "IMEI";
         this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgLteFwVer
         // 
         this.tbMfgLteFwVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLteFwVer.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLteFwVer.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLteFwVer.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLteFwVer.Location = new System.Drawing.Point(58, 100);
         this.tbMfgLteFwVer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLteFwVer.Name = "tbMfgLteFwVer";
         this.tbMfgLteFwVer.ReadOnly = true;
         this.tbMfgLteFwVer.Size = new System.Drawing.Size(209, 23);
         this.tbMfgLteFwVer.TabIndex = 8;
         // 
         // label42
         // 
         this.label42.AutoSize = true;
         this.label42.Font = new System.Drawing.Font("Gulim", 9F);
         this.label42.Location = new System.Drawing.Point(15, 106);
         this.label42.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label42.Name = "label42";
         this.label42.Size = new System.Drawing.Size(28, 12);
         this.label42.TabIndex = 7;
         this.label42.Text = "F/W";
         this.label42.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgSysVer
         // 
         this.tbMfgSysVer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgSysVer.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgSysVer.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgSysVer.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgSysVer.Location = new System.Drawing.Point(278, 12);
         this.tbMfgSysVer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgSysVer.Name = "tbMfgSysVer";
         this.tbMfgSysVer.ReadOnly = true;
         this.tbMfgSysVer.Size = new System.Drawing.Size(139, 23);
         this.tbMfgSysVer.TabIndex = 8;
         // 
         // tbMfgBattAdc
         // 
         this.tbMfgBattAdc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgBattAdc.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgBattAdc.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgBattAdc.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgBattAdc.Location = new System.Drawing.Point(333, 236);
         this.tbMfgBattAdc.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgBattAdc.Name = "tbMfgBattAdc";
         this.tbMfgBattAdc.ReadOnly = true;
         this.tbMfgBattAdc.Size = new System.Drawing.Size(225, 23);
         this.tbMfgBattAdc.TabIndex = 8;
         // 
         // tbMfgLTE
         // 
         this.tbMfgLTE.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLTE.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLTE.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLTE.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLTE.Location = new System.Drawing.Point(58, 62);
         this.tbMfgLTE.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLTE.Name = "tbMfgLTE";
         this.tbMfgLTE.ReadOnly = true;
         this.tbMfgLTE.Size = new System.Drawing.Size(142, 23);
         this.tbMfgLTE.TabIndex = 8;
         // 
         // label46
         // 
         this.label46.AutoSize = true;
         this.label46.Font = new System.Drawing.Font("Arial Rounded MT Bold", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label46.Location = new System.Drawing.Point(215, 17);
         this.label46.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label46.Name = "label46";
         this.label46.Size = new System.Drawing.Size(52, 14);
         this.label46.TabIndex = 7;
         this.label46.Text = "Sys Ver";
         this.label46.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // label64
         // 
         this.label64.AutoSize = true;
         this.label64.Font = new System.Drawing.Font("Gulim", 9F);
         this.label64.Location = new System.Drawing.Point(270, 242);
         this.label64.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label64.Name = "label64";
         this.label64.Size = new System.Drawing.Size(51, 12);
         this.label64.TabIndex = 7;
         this.label64.Text = "Adc/Ref";
         this.label64.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // label41
         // 
         this.label41.AutoSize = true;
         this.label41.Font = new System.Drawing.Font("Gulim", 9F);
         this.label41.Location = new System.Drawing.Point(6, 68);
         this.label41.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label41.Name = "label41";
         this.label41.Size = new System.Drawing.Size(37, 12);
         this.label41.TabIndex = 7;
         this.label41.Text = "Serial";
         this.label41.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgBattVolt
         // 
         this.tbMfgBattVolt.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgBattVolt.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgBattVolt.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgBattVolt.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgBattVolt.Location = new System.Drawing.Point(58, 236);
         this.tbMfgBattVolt.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgBattVolt.Name = "tbMfgBattVolt";
         this.tbMfgBattVolt.ReadOnly = true;
         this.tbMfgBattVolt.Size = new System.Drawing.Size(209, 23);
         this.tbMfgBattVolt.TabIndex = 6;
         // 
         // label63
         // 
         this.label63.AutoSize = true;
         this.label63.Font = new System.Drawing.Font("Gulim", 9F);
         this.label63.Location = new System.Drawing.Point(7, 242);
         this.label63.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label63.Name = "label63";
         this.label63.Size = new System.Drawing.Size(45, 12);
         this.label63.TabIndex = 5;
         this.label63.Text = "Volt/Lv";
         this.label63.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgLteNoti
         // 
         this.tbMfgLteNoti.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLteNoti.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLteNoti.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLteNoti.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLteNoti.Location = new System.Drawing.Point(421, 62);
         this.tbMfgLteNoti.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLteNoti.Name = "tbMfgLteNoti";
         this.tbMfgLteNoti.ReadOnly = true;
         this.tbMfgLteNoti.Size = new System.Drawing.Size(138, 23);
         this.tbMfgLteNoti.TabIndex = 6;
         // 
         // label44
         // 
         this.label44.AutoSize = true;
         this.label44.Font = new System.Drawing.Font("Gulim", 9F);
         this.label44.Location = new System.Drawing.Point(379, 67);
         this.label44.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label44.Name = "label44";
         this.label44.Size = new System.Drawing.Size(34, 12);
         this.label44.TabIndex = 5;
         this.label44.Text = "NOTI";
         this.label44.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // tbMfgLteService
         // 
         this.tbMfgLteService.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tbMfgLteService.BackColor = System.Drawing.SystemColors.ControlLight;
         this.tbMfgLteService.Font = new System.Drawing.Font("Arial Rounded MT Bold", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(129)));
         this.tbMfgLteService.ForeColor = System.Drawing.SystemColors.ControlText;
         this.tbMfgLteService.Location = new System.Drawing.Point(230, 62);
         this.tbMfgLteService.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.tbMfgLteService.Name = "tbMfgLteService";
         this.tbMfgLteService.ReadOnly = true;
         this.tbMfgLteService.Size = new System.Drawing.Size(145, 23);
         this.tbMfgLteService.TabIndex = 6;
         // 
         // label59
         // 
         this.label59.AutoSize = true;
         this.label59.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label59.Location = new System.Drawing.Point(288, 175);
         this.label59.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label59.Name = "label59";
         this.label59.Size = new System.Drawing.Size(31, 14);
         this.label59.TabIndex = 0;
         this.label59.Text = "GPS";
         // 
         // label40
         // 
         this.label40.AutoSize = true;
         this.label40.Font = new System.Drawing.Font("Gulim", 9F);
         this.label40.Location = new System.Drawing.Point(204, 67);
         this.label40.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label40.Name = "label40";
         this.label40.Size = new System.Drawing.Size(23, 12);
         this.label40.TabIndex = 5;
         this.label40.Text = "Srv";
         this.label40.TextAlign = System.Drawing.ContentAlignment.TopRight;
         // 
         // label47
         // 
         this.label47.AutoSize = true;
         this.label47.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label47.Location = new System.Drawing.Point(21, 45);
         this.label47.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label47.Name = "label47";
         this.label47.Size = new System.Drawing.Size(28, 14);
         this.label47.TabIndex = 0;
         this.label47.Text = "LTE";
         // 
         // label61
         // 
         this.label61.AutoSize = true;
         this.label61.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.label61.Location = new System.Drawing.Point(6, 222);
         this.label61.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.label61.Name = "label61";
         this.label61.Size = new System.Drawing.Size(38, 14);
         this.label61.TabIndex = 0;
         this.label61.Text = "BATT";
         // 
         // tbMfgUpdate
         // 
         this.tbMfgUpdate.Location = new System.Drawing.Point(438, 12);
         this.tbMfgUpdate.Margin = new System.Windows.Forms.Padding(2);
         this.tbMfgUpdate.Name = "tbMfgUpdate";
         this.tbMfgUpdate.Size = new System.Drawing.Size(121, 25);
         this.tbMfgUpdate.TabIndex = 1;
         this.tbMfgUpdate.Text = "Update";
         this.tbMfgUpdate.UseVisualStyleBackColor = true;
         this.tbMfgUpdate.Click += new System.EventHandler(this.tbMfgUpdate_Click);
         // 
         // ManuTech
         // 
         this.ManuTech.AutoSize = true;
         this.ManuTech.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.ManuTech.Location = new System.Drawing.Point(8, 12);
         this.ManuTech.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
         this.ManuTech.Name = "ManuTech";
         this.ManuTech.Size = new System.Drawing.Size(169, 19);
         this.ManuTech.TabIndex = 0;
         this.ManuTech.Text = "Manufacturing Info.";
         // 
         // groupBox2
         // 
         this.groupBox2.Controls.Add(this.lbBinaryResponseLength);
         this.groupBox2.Controls.Add(this.label24);
         this.groupBox2.Controls.Add(this.lbBinaryRequestLength);
         this.groupBox2.Controls.Add(this.tbBinaryRequest);
         this.groupBox2.Controls.Add(this.tbBinaryResponse);
         this.groupBox2.Controls.Add(this.label25);
         this.groupBox2.Location = new System.Drawing.Point(10, 376);
         this.groupBox2.Margin = new System.Windows.Forms.Padding(2);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Padding = new System.Windows.Forms.Padding(2);
         this.groupBox2.Size = new System.Drawing.Size(554, 107);
         this.groupBox2.TabIndex = 36;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Binary Data";
         this.groupBox2.Visible = false;
         // 
         // lbBinaryResponseLength
         // 
         this.lbBinaryResponseLength.Location = new System.Drawing.Point(510, 61);
         this.lbBinaryResponseLength.Name = "lbBinaryResponseLength";
         this.lbBinaryResponseLength.Size = new System.Drawing.Size(33, 20);
         this.lbBinaryResponseLength.TabIndex = 24;
         this.lbBinaryResponseLength.Text = "0";
         this.lbBinaryResponseLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // label24
         // 
         this.label24.Location = new System.Drawing.Point(6, 61);
         this.label24.Name = "label24";
         this.label24.Size = new System.Drawing.Size(198, 20);
         this.label24.TabIndex = 35;
         this.label24.Text = "Response (HexString max.64)";
         // 
         // lbBinaryRequestLength
         // 
         this.lbBinaryRequestLength.Location = new System.Drawing.Point(510, 17);
         this.lbBinaryRequestLength.Name = "lbBinaryRequestLength";
         this.lbBinaryRequestLength.Size = new System.Drawing.Size(33, 20);
         this.lbBinaryRequestLength.TabIndex = 23;
         this.lbBinaryRequestLength.Text = "0";
         this.lbBinaryRequestLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // tbBinaryRequest
         // 
         this.tbBinaryRequest.Location = new System.Drawing.Point(8, 38);
         this.tbBinaryRequest.MaxLength = 256;
         this.tbBinaryRequest.Name = "tbBinaryRequest";
         this.tbBinaryRequest.Size = new System.Drawing.Size(532, 21);
         this.tbBinaryRequest.TabIndex = 14;
         this.tbBinaryRequest.TextChanged += new System.EventHandler(this.TbBinaryRequest_TextChanged);
         this.tbBinaryRequest.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbBinaryRequest_KeyPress);
         // 
         // tbBinaryResponse
         // 
         this.tbBinaryResponse.Location = new System.Drawing.Point(8, 82);
         this.tbBinaryResponse.MaxLength = 64;
         this.tbBinaryResponse.Name = "tbBinaryResponse";
         this.tbBinaryResponse.Size = new System.Drawing.Size(532, 21);
         this.tbBinaryResponse.TabIndex = 6;
         this.tbBinaryResponse.TextChanged += new System.EventHandler(this.TbBinaryResponse_TextChanged);
         this.tbBinaryResponse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.TbBinaryResponse_KeyPress);
         // 
         // label25
         // 
         this.label25.Location = new System.Drawing.Point(8, 21);
         this.label25.Name = "label25";
         this.label25.Size = new System.Drawing.Size(194, 20);
         this.label25.TabIndex = 33;
         this.label25.Text = "Request (HexString max.256)";
         // 
         // tbStringResponse
         // 
         this.tbStringResponse.Location = new System.Drawing.Point(10, 75);
         this.tbStringResponse.MaxLength = 32;
         this.tbStringResponse.Name = "tbStringResponse";
         this.tbStringResponse.Size = new System.Drawing.Size(532, 21);
         this.tbStringResponse.TabIndex = 11;
         this.tbStringResponse.TextChanged += new System.EventHandler(this.TbStringResponse_TextChanged);
         // 
         // label26
         // 
         this.label26.Location = new System.Drawing.Point(9, 58);
         this.label26.Name = "label26";
         this.label26.Size = new System.Drawing.Size(151, 20);
         this.label26.TabIndex = 30;
         this.label26.Text = "Response (max.32)";
         // 
         // tbStringRequest
         // 
         this.tbStringRequest.Location = new System.Drawing.Point(10, 35);
         this.tbStringRequest.MaxLength = 128;
         this.tbStringRequest.Name = "tbStringRequest";
         this.tbStringRequest.Size = new System.Drawing.Size(532, 21);
         this.tbStringRequest.TabIndex = 9;
         this.tbStringRequest.TextChanged += new System.EventHandler(this.TbStringRequest_TextChanged);
         // 
         // label27
         // 
         this.label27.Location = new System.Drawing.Point(10, 18);
         this.label27.Name = "label27";
         this.label27.Size = new System.Drawing.Size(151, 20);
         this.label27.TabIndex = 28;
         this.label27.Text = "Request (max.128)";
         // 
         // groupBox1
         // 
         this.groupBox1.Controls.Add(this.lbStringResponseLength);
         this.groupBox1.Controls.Add(this.lbStringRequestLength);
         this.groupBox1.Controls.Add(this.label26);
         this.groupBox1.Controls.Add(this.label27);
         this.groupBox1.Controls.Add(this.tbStringRequest);
         this.groupBox1.Controls.Add(this.tbStringResponse);
         this.groupBox1.Location = new System.Drawing.Point(14, 372);
         this.groupBox1.Margin = new System.Windows.Forms.Padding(2);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Padding = new System.Windows.Forms.Padding(2);
         this.groupBox1.Size = new System.Drawing.Size(554, 106);
         this.groupBox1.TabIndex = 31;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "String Data";
         this.groupBox1.Visible = false;
         // 
         // lbStringResponseLength
         // 
         this.lbStringResponseLength.Location = new System.Drawing.Point(510, 58);
         this.lbStringResponseLength.Name = "lbStringResponseLength";
         this.lbStringResponseLength.Size = new System.Drawing.Size(33, 20);
         this.lbStringResponseLength.TabIndex = 22;
         this.lbStringResponseLength.Text = "0";
         this.lbStringResponseLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // lbStringRequestLength
         // 
         this.lbStringRequestLength.Location = new System.Drawing.Point(510, 17);
         this.lbStringRequestLength.Name = "lbStringRequestLength";
         this.lbStringRequestLength.Size = new System.Drawing.Size(33, 20);
         this.lbStringRequestLength.TabIndex = 21;
         this.lbStringRequestLength.Text = "0";
         this.lbStringRequestLength.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
         // 
         // statusBar1
         // 
         this.statusBar1.Location = new System.Drawing.Point(0, 371);
         this.statusBar1.Name = "statusBar1";
         this.statusBar1.Size = new System.Drawing.Size(574, 21);
         this.statusBar1.TabIndex = 0;
         this.statusBar1.Text = "GPS Offline";
         // 
         // mainMenu
         // 
         this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItem1});
         // 
         // menuItem1
         // 
         this.menuItem1.Index = 0;
         this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.menuItemGPS_Settings,
            this.menuItem_File_Exit});
         this.menuItem1.Text = "&File";
         // 
         // menuItemGPS_Settings
         // 
         this.menuItemGPS_Settings.Index = 0;
         this.menuItemGPS_Settings.Text = "&Settings";
         this.menuItemGPS_Settings.Click += new System.EventHandler(this.menuItemGPS_Settings_Click);
         // 
         // menuItem_File_Exit
         // 
         this.menuItem_File_Exit.Index = 1;
         this.menuItem_File_Exit.Text = "E&xit";
         this.menuItem_File_Exit.Click += new System.EventHandler(this.menuItem_File_Exit_Click);
         // 
         // dlgOpenFile
         // 
         this.dlgOpenFile.Filter = "DFU files|*.dfu|All files|*.*";
         this.dlgOpenFile.Title = "Select DFU file";
         // 
         // MainForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
         this.ClientSize = new System.Drawing.Size(574, 392);
         this.Controls.Add(this.statusBar1);
         this.Controls.Add(this.NMEAtabs);
         this.Controls.Add(this.groupBox2);
         this.Controls.Add(this.groupBox1);
         this.Menu = this.mainMenu;
         this.Name = "MainForm";
         this.Text = "SyviTia VALVALIN940 Configurator v1.29";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
         this.NMEAtabs.ResumeLayout(false);
         this.tabSTATUS.ResumeLayout(false);
         this.tabSTATUS.PerformLayout();
         this.tabNTRIP.ResumeLayout(false);
         this.tabNTRIP.PerformLayout();
         this.panel1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
         this.tabRaw.ResumeLayout(false);
         this.tabRaw.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.tabFAULT.ResumeLayout(false);
         this.tabDevices.ResumeLayout(false);
         this.tabDevices.PerformLayout();
         this.tabFwUpdate.ResumeLayout(false);
         this.tabSites.ResumeLayout(false);
         this.tabSites.PerformLayout();
         this.tabMon.ResumeLayout(false);
         this.tabMon.PerformLayout();
         this.tabUserServer.ResumeLayout(false);
         this.tabUserServer.PerformLayout();
         this.tabGPS.ResumeLayout(false);
         this.tabMfg.ResumeLayout(false);
         this.tabMfg.PerformLayout();
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

	}
}
