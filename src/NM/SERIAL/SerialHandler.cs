using System;
using System.Threading;
using System.Globalization;
using SyviTia;

namespace NM.SERIAL
{
    /// <summary>
    /// Runs SerialPort on its own reader thread and raises its packets again on the thread that
    /// constructed this object.
    /// </summary>
    public class SerialHandler : IDisposable
    {
        public class SerialEventArgs : EventArgs
        {
            public DeviceEventType TypeOfEvent;
            public byte[] packet;

            public SerialEventArgs()
            {
 
            }
        }

        #region Variables Declaration

        internal SerialPort DevicePort;

        private ThreadStart _clThreadStart;
        private Thread _clThread;

        internal static System.Globalization.NumberFormatInfo NumberFormatEnUs = new CultureInfo("en-US", false).NumberFormat;
        #endregion

        #region Events
        public event EventHandler<SerialEventArgs> NewSerialPacket;
        #endregion

        /// <summary>
        /// Captured at construction. Construct on the UI thread; otherwise Current is null and
        /// every Send below ends in its catch.
        /// </summary>
        private SynchronizationContext synchronizationContext = SynchronizationContext.Current;

        #region Constructors

        public SerialHandler()
        {
            DevicePort = new SerialPort();
            DevicePort.NewPacket += new SerialPort.NewPacketHandler(PacketEventHandler);
        }
        #endregion

        #region Properties

        public bool IsPortOpen
        {
            get
            {
                if (DevicePort == null) return false;
                return DevicePort.IsPortOpen;
            }
        }

        #endregion

        private void ReturnEvent(Object[] arguments)
        {
            SerialEventArgs ea = (SerialEventArgs)arguments[0];
            NewSerialPacket(this, ea);
        }

        #region Methods

        public void Start(string serialPort, int BaudRate)
        {
            if (_clThread != null)
            {
                if (DevicePort.IsPortOpen) DevicePort.Stop();
                // Run never returns by itself, so Abort is the only way the old reader thread
                // ends.
                _clThread.Abort();
                _clThread = null;
            }

            DevicePort.Port = serialPort;
            DevicePort.BaudRate = BaudRate;
            _clThreadStart = new ThreadStart(DevicePort.Run);
            _clThread = new Thread(_clThreadStart);
            _clThread.IsBackground = true;

            try
            {
                _clThread.Start();
            }
            catch (Exception e)
            {
                Console.WriteLine("SerialHandler/Start : " + e.Message);
                throw e;
            }
        }

        public void WriteToDevice(byte[] buffer)
        {
            if (DevicePort == null)
                return;

            DevicePort.Write(buffer);
        }

        public void WriteToDevice(char[] buffer)
        {
            if (DevicePort == null)
                return;

            DevicePort.Write(buffer);
        }
    
        /// <summary>
        /// Runs on the port's receive thread, once per parsed frame and once per raw chunk.
        /// </summary>
        private void PacketEventHandler(object sender, SerialPort.SerialEventArgs e)
        {
            switch (e.TypeOfEvent)
            {
                case DeviceEventType.LTE_INFO:
                    ParseStatus(e.packet);
                    break;

                default:
                    DisplayRawData(e.packet, e.TypeOfEvent);
                    break;
            }
        }

        public void Close()
        {
            DevicePort.Stop();
        }
        /// <summary>
        /// A baud below 600, including the default, means open the port. Otherwise only the name
        /// and baud are set. Opening blocks until a port exists and the baud is at least 600, and
        /// Stop leaves the baud at 1.
        /// </summary>
        public void Open(string port = null, int baud = 1)
        {
            if (DevicePort == null)
                return;

            if (baud < 600)
                DevicePort.Open();
            else
            {
                DevicePort.Port = port;
                DevicePort.BaudRate = baud;
            }
        }

        public void Dispose()
        {
            Close();
            // Run never returns by itself, as in Start; at shutdown the runtime ends it.
            if (_clThread != null && !Environment.HasShutdownStarted) _clThread.Abort();
            GC.SuppressFinalize(this);
        }

        ~SerialHandler()
        {
            Dispose();
        }

        public int TimeOut
        {
            get
            {
                return DevicePort.TimeOut;
            }

            set
            {
                DevicePort.TimeOut = value;
            }
        }
        #endregion

        private void OnDataEventInternal(object state)
        {
            NewSerialPacket(this, state as SerialEventArgs);
        }
        private void OnDisplayRawData(object rawdata)
        {
            NewSerialPacket(this, rawdata as SerialEventArgs);
        }

        private void ParseStatus(byte[] packet)
        {
            SerialEventArgs ea = new SerialEventArgs();
            ea.TypeOfEvent = DeviceEventType.LTE_INFO;
            ea.packet = packet;

            try
            {
                // Send is synchronous: the receive thread waits until the UI handler returns.
                synchronizationContext.Send(OnDataEventInternal, ea);
            }
            catch (Exception e)
            {
                Console.WriteLine("ParseStatus: " + e.Message);
            }
        }

        private void DisplayRawData(byte[] packet, DeviceEventType type)
        {
            SerialEventArgs ea = new SerialEventArgs();

            ea.TypeOfEvent = type;

            if (packet != null)
                ea.packet = packet;

            try
            {
                synchronizationContext.Send(OnDisplayRawData, ea);
            }
            catch (Exception e)
            {
                Console.WriteLine("DisplayRawData: " + e.Message);
            }
        }

        /// <summary>
        /// Handles NMEA ddmm.mmmm. The two digits before the first '.' plus the fraction are
        /// minutes, and the digits before them are degrees. "4807.038","N" gives 48 + 7.038/60 =
        /// 48.1173, and S or W negates the result. Empty input or input without a '.' returns 0.
        /// </summary>
        internal static double GPSToDecimalDegrees(string DM, string Dir)
        {
            try
            {
                if (DM == "" || Dir == "")
                {
                    return 0;
                }

                double fraction = double.Parse(DM.Substring(DM.IndexOf(".")), NumberFormatEnUs);
                double min = double.Parse(DM.Substring(DM.IndexOf(".") - 2, 2), NumberFormatEnUs);
                double degrees = double.Parse(DM.Substring(0, DM.IndexOf(".") - 2), NumberFormatEnUs);
                if (Dir == "S" || Dir == "W")
                    degrees = -(degrees + (min + fraction) / 60);
                else
                    degrees += (min + fraction) / 60;

                return degrees;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Uses the en-US format, so '.' is the decimal separator whatever the system culture.
        /// Failure yields 0 and false.
        /// </summary>
        internal static bool dblTryParse(string str, out double result)
        {
            try
            {
                result = double.Parse(str, NumberFormatEnUs);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        internal static bool intTryParse(string str, out int result)
        {
            try
            {
                result = int.Parse(str, NumberFormatEnUs);
                return true;
            }
            catch
            {
                result = 0;
                return false;
            }
        }

        /// <summary>
        /// Returns 0 on failure, which cannot be told apart from a parsed 0.
        /// </summary>
        internal static int intTryParse(string str)
        {
            try
            {
                return int.Parse(str, NumberFormatEnUs);
            }
            catch
            {
                return 0;
            }
        }
    }
}
