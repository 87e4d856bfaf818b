/*
 * Sets up the main configuration window and the state it shares with the rest of the program: one
 * serial handler (DEVICE), the settings form, and the form instance itself, through which static
 * properties read and change controls. The constructor builds the controls, sends device packets
 * to MainDataEventHandler, fills the port list from saved settings, trims the tab pages for the
 * USER role, starts the device and USB arrival notifications, and begins a port scan.
 * EnableSerialPort opens the selected port, first closing an open one on a separate thread while
 * the UI keeps pumping messages. startCountDown repeats that open once a second on a worker
 * thread. ConnStatus lets any thread change the connect button by posting to the UI thread, and
 * two WinForms timers measure response and GPS timeouts in seconds.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Threading;
using System.Threading.Tasks;
using NM;
using NM.SERIAL;
using NM.NTRIP;
using NM.CONFIG;
using OpenDNS;
using NM.Server;
using DFU_Example;
using System.Management;

namespace NM.CONFIG
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Settings form created once in the constructor; its BaudRate, SelectedIndex and SCAN
        /// values supply the baud rate, the initial port choice and the scan checkbox used when
        /// opening the device.
        /// </summary>
        public static FrmGpsSettings frmGpsSettings;

        /// <summary>
        /// Milliseconds per second; both timeout setters multiply their second counts by it, so a
        /// timeout of 5 becomes an Interval of 5000.
        /// </summary>
        private const int TIMER_1SEC = 1000;
        int enableHighFreq = -1;

        private const int WM_PAINT = 0x000F; 
        private const int WM_SIZE = 0x0005;
        private const int WM_DISPLAYCHANGE = 0x007E;
        private Message m;

        /// <summary>
        /// GetWindowDC returns a device context for the whole window, frame included, and each one
        /// obtained has to be handed back through ReleaseDC.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, ExactSpelling = true)]
        private static extern IntPtr GetWindowDC(IntPtr hWnd);

        /// <summary>
        /// PostMessage queues a message on the window's thread and returns without waiting for it
        /// to be handled.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        static extern bool PostMessage(IntPtr hWnd, uint Msg, int wParam, int lParam);


        #region GLobal Variable Definition
        /// <summary>
        /// Fixed role name; the constructor compares it to choose the NTRIP server control and the
        /// tab pages, and appends it to the window title.
        /// </summary>
        public static string USER { get { return "GENERAL"; } }
        /// <summary>
        /// Counts the ports offered in the port list, not the ones currently open.
        /// </summary>
        public static int numOfPorts { get { return FrmGpsSettings.AvailablePORTS.Length; } }
        
        /// <summary>
        /// The serial handler the constructor creates; device packets come back through its
        /// NewSerialPacket event to MainDataEventHandler.
        /// </summary>
        public static SERIAL.SerialHandler DEVICE;
        /// <summary>
        /// Set in the constructor; the static properties below reach controls through it, so they
        /// throw a NullReferenceException if used before a MainForm has been constructed.
        /// </summary>
        private static MainForm myInst;
        private string[] mSentFields;

        /// <summary>
        /// Reads the checkbox live, so it gives the user's current choice rather than the value
        /// loaded from frmGpsSettings.
        /// </summary>
        public static bool SCAN { get { return myInst.chkSCAN.Checked; } }
        public static NTRIPClient gNTRIP;

        /// <summary>
        /// Name of the port that EnableSerialPort last opened; null until an open succeeds.
        /// </summary>
        private static string selectedPort = null;
        public static bool PortAlive
        {
            get
            {
                // True only when the last opened port name appears in FrmGpsSettings.PORTS; string
                // == is an exact, case-sensitive comparison.
                foreach (string port in FrmGpsSettings.PORTS) if (port == selectedPort) return true;
                return false;
            }
        }
        /// <summary>
        /// The getter reads the button text directly, which belongs on the UI thread; the setter
        /// may be called from any thread because it posts the change instead of applying it.
        /// </summary>
        public static string ConnStatus
        {
            get { return myInst.btnConnectDisconnect.Text;  }
            set {
                // The task only queues the update through BeginInvoke and returns, so the new text
                // appears later on the UI thread; a get right after a set can still return the
                // previous text.
                Task.Factory.StartNew(() =>
                {
                    myInst.BeginInvoke(new Action(() => myInst.MainUIEventHandler((byte)UIEvent.ToggleConnect, value)));
                }   
                );
            }
        }

        /// <summary>
        /// Event codes passed as a byte to MainUIEventHandler; only ToggleConnect has its own case
        /// there.
        /// </summary>
        private enum UIEvent { ChangeStatusModule = 0, ToggleConnect = 1 }
        /// <summary>
        /// Runs on the UI thread. ToggleConnect puts the given text on the connect button and marks
        /// a connect or scan as running; any other code, ChangeStatusModule included, only clears
        /// that mark.
        /// </summary>
        private void MainUIEventHandler(byte type, string text)
        {
            switch (type)
            {
                case (byte)UIEvent.ToggleConnect:
                    btnConnectDisconnect.Text = text;
                    // When the button goes back to CONNECT, the info fields are cleared by calling
                    // the clear button's handler with a null sender; scan_running is still set to
                    // true below.
                    if (text == "CONNECT")
                    {
                        BtnInfoClear_Click(null, EventArgs.Empty);
                    }
                    scan_running = true;
                    break;
                default: scan_running = false; break;
            }
            SetTitleColor(100);
        }
        #endregion



        #region Local variable Definition
        private bool requiredDisplayResult = false;
        private System.Windows.Forms.TextBox SelectedControl;
        /// <summary>
        /// Response timeout armed by SetTimeout and cancelled by StopTimeout.
        /// </summary>
        private System.Windows.Forms.Timer toTimer = new System.Windows.Forms.Timer();
        /// <summary>
        /// GPS timeout armed by SetGpsTimeout; its tick only stops it, so gpsTimer.Enabled tells
        /// whether the period is still running.
        /// </summary>
        private System.Windows.Forms.Timer gpsTimer = new System.Windows.Forms.Timer();
        private bool ignoreEvent = false;

        NM.Server.ConfigServer configServer; 

        bool cntdn_keep_running = false;    /* set to 0 at close time, but checked every 200ms delay */
        Thread cntdn_thread = null;          /* so that it won't hang for 1 second */

        /// <summary>
        /// Runs on the thread startCountDown creates. It counts from 20 down to 2, so it makes at
        /// most 19 passes; each waits about one second and then queues EnableSerialPort on the UI
        /// thread, because that method works with controls. Clearing cntdn_keep_running ends it
        /// within about 200 ms, whether between passes or inside a wait.
        /// </summary>
        public void CountDownUpdate()
        {
            for (int count = 20; cntdn_keep_running && count > 1; count--)
            {
                // sleep 1 second, but in 5*200ms increments to quickly enough notice a close event 
                for (int j = 5; cntdn_keep_running && (j-- > 0); ) Thread.Sleep(200);
                // Checked again after the wait so that a stop requested during the last 200 ms
                // step doesn't queue one more open.
                if (cntdn_keep_running)
                    this.BeginInvoke(new Action( () => EnableSerialPort() ));
            }
        }

        /// <summary>
        /// Restarts the countdown; a run already going is told to stop first. It builds the thread
        /// from myInst, so it works only after a MainForm has been constructed.
        /// </summary>
        public void startCountDown()
        {
            if (cntdn_keep_running)
            {
                cntdn_keep_running = false;
                // 220 ms is one 200 ms sleep step plus a margin, so the old thread sees the
                // cleared flag before the flag is set again for the new run.
                Thread.Sleep(200 + 20);  /* wait for old run to end (if any) */
            }
            // The thread is created before the flag is set but started only after, so its first
            // loop check sees true.
            cntdn_thread = new Thread(new ThreadStart(myInst.CountDownUpdate));
            cntdn_keep_running = true;
            cntdn_thread.Start();
        }


        /// <summary>
        /// Clearing requiredDisplayResult first means a tick already queued finds it false and
        /// leaves the status bar alone.
        /// </summary>
        private void StopTimeout()
        {
            requiredDisplayResult = false;
            if (toTimer.Enabled)
            {
                toTimer.Stop();
            }
        }
        /// <summary>
        /// Takes the timeout in seconds: shows a waiting message, sets the interval, for example 5
        /// seconds to 5000 ms, and starts the timer. If it fires before StopTimeout, the tick stops
        /// the timer, replaces the status text with a no-response message and clears the flag, so
        /// that message is shown once.
        /// </summary>
        private void SetTimeout(int timeout)
        {
            requiredDisplayResult = true;
            statusBar1.Text = "Waiting for the response from Device~~";
            toTimer.Interval = timeout * MainForm.TIMER_1SEC;
            try
            {
                toTimer.Tick += new EventHandler((Object s, EventArgs a) =>
                {
                    toTimer.Stop();
                    if (requiredDisplayResult)
                    {
                        statusBar1.Text = "단말이 응답하지 않습니다. 다시 시도해주세요!!";
                        requiredDisplayResult = false;
                    }
                });
                toTimer.Start();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
            }
        }
        private void StopGpsTimeout()
        {
            if (gpsTimer.Enabled)
            {
                gpsTimer.Stop();
            }
        }
        /// <summary>
        /// Takes seconds like SetTimeout, so 3 gives 3000 ms; the tick does nothing but stop the
        /// timer, so expiry changes only gpsTimer.Enabled.
        /// </summary>
        private void SetGpsTimeout(int timeout)
        {
            gpsTimer.Interval = timeout * MainForm.TIMER_1SEC;
            try
            {
                gpsTimer.Tick += new EventHandler((Object s, EventArgs a) =>
                {
                    gpsTimer.Stop();
                });
                gpsTimer.Start();
            }
            catch (Exception e)
            {
                System.Console.WriteLine(e);
            }
        }

        private int lines = 0;
        bool tgGpsHangup = false;

        bool bCheckValidation = false;
        /// <summary>
        /// The eight NMEA sentence types, kept in a fixed order.
        /// </summary>
        string[] TBL_NMEA_OUTMSG = { "GGA", "GSA", "GST", "GSV", "RMC", "VTG", "GLL", "GNS" };
        List<System.Windows.Forms.Label> LabelList = new List<Label>();

        string strDevInfo = "";
        string strLteInfo = "";
        int bkSelectedPage = 0;


        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem_File_Exit;
        private System.Windows.Forms.MenuItem menuItemGPS_Settings;
        private System.Windows.Forms.Timer AutoSendTimer = new System.Windows.Forms.Timer();

        private System.Timers.Timer toOpen = new System.Timers.Timer();
        private bool runningASyncTask = false;
        /// <summary>
        /// True while the port is being connected or scanned for (the title indicator shows red).
        /// </summary>
        private bool scan_running = false;
        /// <summary>
        /// Set when closing waits for the port to close; CloseSerialOnExit then closes the form.
        /// </summary>
        private bool close_pending = false;
        /// <summary>
        /// Devices that arrived since the last scan: one opens the port after a delay.
        /// </summary>
        private int m_nDeviceAddCount = 0;
        /// <summary>
        /// The USB full-speed bulk packet size; send_packet pads its frames by this.
        /// </summary>
        private const int USB_CHUNK_SIZE = 64;
        /// <summary>
        /// Created with the form; the constructor attaches its progress event.
        /// </summary>
        private DFU_Example.IFirmwareUpdate firmwareUpdate = new FirmwareUpdate();
        #endregion


        #region Controls
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl NMEAtabs;
        private System.Windows.Forms.TabPage tabSTATUS;
        private System.Windows.Forms.TextBox tbCarrier;
        private System.Windows.Forms.StatusBar statusBar1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TabPage tabRaw;
        private System.Windows.Forms.TextBox tbTech;
        private System.Windows.Forms.TextBox tbIMSI;
        private System.Windows.Forms.TextBox tbPhoneNumber;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabNTRIP;
        private System.Windows.Forms.Button btnNTRIPGetSourceTable;
        private System.Windows.Forms.TextBox tbNTRIPPort;
        private System.Windows.Forms.TextBox tbNTRIPServerIP;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbPassword;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.TextBox tbUserID;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox tbMountPoint;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Button btnLoginTest;
        private System.Windows.Forms.Button btnRelease;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.TextBox tbGGA;
        private System.Windows.Forms.Button btnGGA;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbLongitude;
        private System.Windows.Forms.TextBox tbLatitude;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.CheckBox ckbAuto;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.RichTextBox tbRawLog;
        private System.Windows.Forms.CheckBox ckbAutoSend;
        private System.Windows.Forms.Button btnRESET;
        private System.Windows.Forms.Button btnInfoClear;
        private System.Windows.Forms.Button btnConnectDisconnect;
        private System.Windows.Forms.ComboBox cmbPorts;
        private System.Windows.Forms.TextBox tbAPN;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.CheckBox chkSCAN;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.TabPage tabFAULT;
        private System.Windows.Forms.Button btnApplyThisAPN;
        private System.Windows.Forms.Label lbAPNLength;
        private System.Windows.Forms.TabPage tabDevices;
        private System.Windows.Forms.Button btnLoadIDs;
        private System.Windows.Forms.TextBox tbMCU;
        private System.Windows.Forms.TextBox tbLTE;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tbBT;
        private System.Windows.Forms.TextBox tbUSIM;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabFwUpdate;
        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar Progress;
        private System.Windows.Forms.Button btnProgram;
        private System.Windows.Forms.Button btnLoadDFU;
        private System.Windows.Forms.OpenFileDialog dlgOpenFile;
        private System.Windows.Forms.Label lbFilePath;
        private System.Windows.Forms.Button btnREAD;
        private System.Windows.Forms.TextBox tbSysBuildDate;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tbLteFwVer;
        private System.Windows.Forms.TextBox tbSysFwVer;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox tbExtUsbPathNext;
        private System.Windows.Forms.Button btnExtUsbPathSW;
        private System.Windows.Forms.TextBox tbExtUsbPathCurr;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox tbLteIMEI;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.TabPage tabSites;
        private System.Windows.Forms.TextBox tbSite3;
        private System.Windows.Forms.Label lblSite3;
        private System.Windows.Forms.TextBox tbSite2;
        private System.Windows.Forms.Label lblSite2;
        private System.Windows.Forms.TextBox tbSite1;
        private System.Windows.Forms.Label lblSite1;
        private System.Windows.Forms.Button btnSiteRead;
        private System.Windows.Forms.Button btnSiteApply;
        private System.Windows.Forms.Button btnDnsQueryClear;
        private System.Windows.Forms.Button btnDnsQueryTest;
        private System.Windows.Forms.Label lblSite3Count;
        private System.Windows.Forms.Label lblSite2Count;
        private System.Windows.Forms.Label lblSite1Count;
        private System.Windows.Forms.RichTextBox rtbResult;
        private System.Windows.Forms.Button btnReadNtripAccount;
        private System.Windows.Forms.Button btnLteHangup;
        private System.Windows.Forms.Button btnWdgReset;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnNtripHangup;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btnGpsHangup;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabMon;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.TextBox tbVerticalError;
        private System.Windows.Forms.TextBox tbNorthError;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.TextBox tbGpsFix;
        private System.Windows.Forms.TextBox tbEastError;
        private System.Windows.Forms.TextBox tbNtripStatus;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.TextBox tbLteStatus;
        private System.Windows.Forms.Button btnReportRequest;
        private System.Windows.Forms.Button btnRunApp;
        private System.Windows.Forms.ComboBox cmbDevices;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.TabPage tabUserServer;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox tbBinaryRequest;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label lbBinaryResponseLength;
        private System.Windows.Forms.Label lbBinaryRequestLength;
        private System.Windows.Forms.TextBox tbStringResponse;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TextBox tbStringRequest;
        private System.Windows.Forms.CheckBox chkPositionServer;
        private System.Windows.Forms.CheckBox chkRealyServer;
        private System.Windows.Forms.Button btnUserServerClear;
        private System.Windows.Forms.Button btnUserServerSet;
        private System.Windows.Forms.TextBox tbBinaryResponse;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tbUserServerPort;
        private System.Windows.Forms.TextBox tbUserServerIP;
        private System.Windows.Forms.Label lbUserServerPort;
        private System.Windows.Forms.Label lbUserServerIP;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lbStringResponseLength;
        private System.Windows.Forms.Label lbStringRequestLength;
        private System.Windows.Forms.Button btnUserServer_Read;
        private System.Windows.Forms.Button btnUserRelease;
        private System.Windows.Forms.TextBox tbBTPathNext;
        private System.Windows.Forms.Button btnBTPathSW;
        private System.Windows.Forms.TextBox tbBTPathCurr;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.TextBox tbPreviousID;
        private System.Windows.Forms.TextBox tbCustomID;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.CheckBox chkLTESerialNumAsDeviceID;
        private System.Windows.Forms.TextBox tbCustomTxInterval;
        private System.Windows.Forms.CheckBox chkTxInterval_SyncToGPS;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.CheckBox chkDRStatus;
        private System.Windows.Forms.TextBox tbGpsModelName;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.TabPage tabGPS;
        private System.Windows.Forms.Button btnOutMsgClear;
        private System.Windows.Forms.Label lblOutMsg;
        private System.Windows.Forms.Button btnOutMsgRead;
        private System.Windows.Forms.Button btnOutMsgApply;
        private System.Windows.Forms.Label lblGpsCom;
        private System.Windows.Forms.ComboBox cmbGpsCom;
        private System.Windows.Forms.Label lblOutMsg8;
        private System.Windows.Forms.Label lblOutMsg7;
        private System.Windows.Forms.Label lblOutMsg6;
        private System.Windows.Forms.ComboBox cmbOutMsg8;
        private System.Windows.Forms.ComboBox cmbOutMsg7;
        private System.Windows.Forms.ComboBox cmbOutMsg6;
        private System.Windows.Forms.Label lblOutMsg4;
        private System.Windows.Forms.Label lblOutMsg3;
        private System.Windows.Forms.Label lblOutMsg2;
        private System.Windows.Forms.Label lblOutMsg1;
        private System.Windows.Forms.ComboBox cmbOutMsg4;
        private System.Windows.Forms.ComboBox cmbOutMsg3;
        private System.Windows.Forms.ComboBox cmbOutMsg2;
        private System.Windows.Forms.ComboBox cmbOutMsg1;
        private System.Windows.Forms.Label lblOutMsg5;
        private System.Windows.Forms.ComboBox cmbOutMsg5;
        private System.Windows.Forms.CheckBox chkNMEA_GGA;
        private System.Windows.Forms.CheckBox chkNMEA_GSA;
        private System.Windows.Forms.CheckBox chkNMEA_GSV;
        private System.Windows.Forms.CheckBox chkNMEA_RMC;
        private System.Windows.Forms.CheckBox chkNMEA_GNS;
        private System.Windows.Forms.CheckBox chkNMEA_GLL;
        private System.Windows.Forms.CheckBox chkNMEA_VTG;
        private System.Windows.Forms.CheckBox chkNMEA_GST;
        private System.Windows.Forms.GroupBox grpNMEA;
        private System.Windows.Forms.TabPage tabMfg;
        private System.Windows.Forms.Label ManuTech;
        private System.Windows.Forms.Button tbMfgUpdate;
        private System.Windows.Forms.TextBox tbMfgLteService;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.TextBox tbMfgLtePhoneNumber;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.TextBox tbMfgLteFwVer;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.TextBox tbMfgLTE;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.TextBox tbMfgLteNoti;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.TextBox tbMfgLteUSIM;
        private System.Windows.Forms.TextBox tbMfgGPS;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.TextBox tbMfgBT;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.TextBox tbMfgLteIMEI;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.TextBox tbMfgSysVer;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.TextBox tbMfgBattVolt;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.TextBox tbMfgBattAdc;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.ComboBox cmbGpsFreq;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.ComboBox cbToPC;
        private System.Windows.Forms.ComboBox cbToServer;
        private System.Windows.Forms.Label lblPC;
        private System.Windows.Forms.Label lblToServer;
        private System.Windows.Forms.Button btnRegDev;
        private System.Windows.Forms.Button btnDeregDev;
        private System.Windows.Forms.ComboBox cmbNTRIPServerIP;
        #endregion


        /// <summary>
        /// Order matters here: controls exist only after InitializeComponent, myInst is set before
        /// anything reads the static properties, the packet handler is attached before
        /// DEVICE.Start, and frmGpsSettings and LoadRegistryValues run before the port list is
        /// filled from them.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // With USER as GENERAL, the NTRIP server is picked from the combo box and the
            // free-text box is hidden.
            if (USER.Equals("GENERAL"))
            {
                cmbNTRIPServerIP.Visible = true;
                tbNTRIPServerIP.Visible = false;
            }
            else
            {
                cmbNTRIPServerIP.Visible = false;
                tbNTRIPServerIP.Visible = true;
            }

            myInst = this;
            DEVICE = new NM.SERIAL.SerialHandler();
            DEVICE.TimeOut = 5;
            DEVICE.NewSerialPacket += new EventHandler<SERIAL.SerialHandler.SerialEventArgs>(MainDataEventHandler);
            frmGpsSettings = new FrmGpsSettings();
            LoadRegistryValues();


            /* Find AVAILABLE PORTS */
            ignoreEvent = true;
            // Setting DataSource and SelectedIndex fires the combo box's selection events;
            // ignoreEvent stays true while the saved port, scan choice and page are loaded and is
            // cleared right after.
            cmbPorts.DataSource = FrmGpsSettings.AvailablePORTS;
            cmbPorts.SelectedIndex = frmGpsSettings.SelectedIndex;
            chkSCAN.Checked = frmGpsSettings.SCAN;
            bkSelectedPage = 0;
            ignoreEvent = false;

            chkDRStatus.Enabled = false;
            
            this.Text = this.Text + "-" + USER;

            if (USER.Equals("GENERAL"))
            {
                // Pages are removed from the tab control, not hidden, so these six stay gone for
                // the life of the form.
                NMEAtabs.TabPages.Remove(tabRaw);
                NMEAtabs.TabPages.Remove(tabFAULT);
                NMEAtabs.TabPages.Remove(tabSites);
                NMEAtabs.TabPages.Remove(tabMon);
                NMEAtabs.TabPages.Remove(tabGPS);
                NMEAtabs.TabPages.Remove(tabMfg);
                // Unless the fourth server entry is selected, the combo box becomes a
                // DropDownList, so the user can pick an entry but cannot type one.
                if (cmbNTRIPServerIP.SelectedIndex != 3) cmbNTRIPServerIP.DropDownStyle = ComboBoxStyle.DropDownList;
            }
            else if (USER.Equals("TECH"))
            {
                NMEAtabs.TabPages.Remove(tabRaw);
                NMEAtabs.TabPages.Remove(tabFAULT);
                NMEAtabs.TabPages.Remove(tabMon);
            }

            try {
                // Progress from the firmware updater is routed to FirmwareUpdateProgressHandler; a
                // failure to attach is only written to the console.
                firmwareUpdate.OnFirmwareUpdateProgress += new FirmwareUpdateProgressEventHandler(FirmwareUpdateProgressHandler);
            }
            catch (Exception e)
            {
                Console.WriteLine("MainForm" + e.Message);
            }

            scan_running = false;

            try
            {
                // A failure to start the device is logged twice to the console and startup carries
                // on, so the window still opens without a working port.
                DEVICE.Start(null, 1);
            }
            catch (Exception e)
            {
                System.Console.WriteLine("MainFrame/MainDataEventHandler : PORT_DETECT" + e.Message);
                Console.WriteLine("An error occured when trying to open port: " + e.Message);
            }


            // USB Port Scan을 시작함.
            UsbNotification.RegisterDeviceNotification(this.Handle, true);

            // USB Port 가 연결되어 있으면.... 스캔에 의해 연결.
            if (MainForm.SCAN && cmbPorts.Items.Count > 0) // start device_add_Count 초기화.
            {
                // Counting an already connected device as one arrival lets the scan started next
                // open it the same way a newly plugged device would be.
                m_nDeviceAddCount = 1;
            }

            StartScanFromWndProc();


            if (!USER.Equals("GENERAL"))
            {
                IPAddress ipa = null;
                try
                {
                    ipa = IPAddress.Parse("192.168.0.41");
                }
                catch (Exception ex1)
                {
                    try
                    {
                        ipa = IPAddress.Parse(HostName2IP("192.168.0.41"));
                    } catch (Exception ex2)
                    {
                        MessageBox.Show("Host Name is not correct!!!");
                        return;
                    }
                }
                if (ipa != null)
                {
                    configServer = new ConfigServer(this, new IPEndPoint(ipa, Int32.Parse("3500") + 1), 
                        "config_user", "PASSWORD_PLACEHOLDER", "");
                    btnRegDev.Enabled = true;
                    btnRegDev.Visible = true;
                    btnDeregDev.Enabled = true;
                    btnDeregDev.Visible = true;
                }

            }
        }


        /// <summary>
        /// Closes the current port when needed, then opens the port chosen in cmbPorts at the baud
        /// rate from frmGpsSettings, records its name in selectedPort and loads the previously used
        /// ID from the registry into tbPreviousID. CountDownUpdate queues it on the UI thread.
        /// </summary>
        public void EnableSerialPort()
        {
            // A port is closed on a separate thread only when it is open at a baud rate above 600.
            // The reopen below waits for that close, which would otherwise undo it; the form keeps
            // handling its messages meanwhile, as packets still under way are handed to it.
            if (DEVICE.IsPortOpen && DEVICE.DevicePort != null && DEVICE.DevicePort.BaudRate > 600) // 같은 Port이며, 600 이하가 아니면 내부 CLOSE
            {
                // CloseSerialOnExit runs on its own thread; Join(10) returns after at most 10 ms,
                // so DoEvents runs about every 10 ms until the close has finished.
                Thread closeTask = new Thread(new ThreadStart(CloseSerialOnExit));
                closeTask.Start();
                while (!closeTask.Join(10)) Application.DoEvents();
            }
            // Returns without opening when nothing is selected or DEVICE.DevicePort is null, so
            // Open is tried only on a handler whose port object exists.
            if (cmbPorts == null || cmbPorts.SelectedValue == null || DEVICE.DevicePort == null) return;
            try
            {
                // If Open throws, the catch below skips the rest, so the enabled state of the
                // controls and selectedPort keep their previous values.
                DEVICE.Open(cmbPorts.SelectedValue.ToString(), frmGpsSettings.BaudRate);
                cmbPorts.Enabled = true;
                btnConnectDisconnect.Enabled = true;
                // Recorded only after Open returns, so PortAlive compares against a port that was
                // actually opened.
                selectedPort = cmbPorts.SelectedValue.ToString();

                // Settings live under HKEY_CURRENT_USER; the parent key is created when it is
                // missing.
                RegistryKey fKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem");
                if (fKey == null) fKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\NtripModem");
                // Opens the Ntrip subkey read-only (writable is false); null means it doesn't
                // exist yet and is created below with full control on the parent.
                fKey = fKey.OpenSubKey("Ntrip", false);
                // never opened - so create it
                if (fKey == null) fKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\NtripModem", RegistryKeyPermissionCheck.ReadWriteSubTree, System.Security.AccessControl.RegistryRights.FullControl).CreateSubKey("Ntrip");
                else
                { 
                    // GetValue returns an object; as String gives null for a value that isn't a
                    // string, and a null Text leaves the box empty.
                    if (fKey.GetValue("PreviousID") != null) tbPreviousID.Text = fKey.GetValue("PreviousID") as String;
                }
                fKey.Close();
            }
            catch (Exception err)
            {
                // Any failure ends up here and is only written to the console, including a
                // registry error after the port was already opened, so the port can be open while
                // tbPreviousID is left unchanged.
                System.Console.WriteLine("MainForm/EnableSerialPort : " + err.Message);
            }
        }

    }
}
