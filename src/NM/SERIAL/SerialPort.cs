using System;
using System.Threading;
using NM.CONFIG;

namespace NM.SERIAL
{
    /// <summary>
    /// Owns the System.IO.Ports port. Run keeps it open on its own thread, and Read feeds the
    /// received bytes to Parse.
    /// </summary>
    class SerialPort : IDisposable
    {
        #region Variables Declaration

        /// <summary>
        /// DateTime ticks are 100 ns, so this value is 10 seconds. With _TimeOut at 1, the idle
        /// check fires after 10 s without data.
        /// </summary>
        private const long TIMER_10SEC = 100000000L;

        private long TimeSinceLastEvent;

        private bool HasTimedOut;
        private int _TimeOut = 3;

        private System.IO.Ports.SerialPort com;
        private bool disposed = false;
        private bool dataReceived = false;
        public string PORT_NAME { get { if (com != null) return com.PortName; return null; } }
        #endregion
        #region Events
        public delegate void NewPacketHandler(Object sender, SerialEventArgs e);//create a delegate for this event, which defines the type it can point to.
        internal event NewPacketHandler NewPacket;//creates a variable of type EventHandler
        internal class SerialEventArgs : EventArgs
        {
            public DeviceEventType TypeOfEvent;
            public byte[] packet;

            public SerialEventArgs()
            {

            }
        }
        #endregion

        #region Constructors
        public SerialPort()
        {
            com = new System.IO.Ports.SerialPort();
            // Code page 28591 is ISO-8859-1, so chars 0-255 passed to Write(char[]) go out as
            // single bytes of the same value.
            com.Encoding = System.Text.Encoding.GetEncoding(28591);
            disposed = false;
        }

        public SerialPort(string SerialPort, int BaudRate)
        {
            com = new System.IO.Ports.SerialPort(SerialPort, BaudRate);
            com.Encoding = System.Text.Encoding.GetEncoding(28591);

            disposed = false;
        }

        public void Dispose()
        {
            if (!disposed)
            {
                Stop();
                com = null;
                GC.SuppressFinalize(this);
                disposed = true;
            }
        }

        ~SerialPort()
        {
            Dispose();
        }
        #endregion

        #region Properties

        internal int TimeOut
        {
            get
            {
                return _TimeOut;
            }

            set
            {
                _TimeOut = value;
            }
        }

        internal string Port
        {
            get
            {
                return com.PortName;
            }

            set
            {
                try
                {
	                com.PortName = value;
                } catch (System.Exception) {
		            
	            }
            }
        }

        internal int BaudRate
        {
            get
            {
                return com.BaudRate;
            }

            set
            {
                try
                {
                    com.BaudRate = value;
	            }
	            catch (System.Exception)
	            {
		
	            }
            }
        }

        internal void Open()
        {
            int num = 10;

            // Waits without limit until ports exist and the baud is at least 600. Stop sets the
            // baud to 1, so a stopped port stays closed until a new baud is given.
            while (MainForm.numOfPorts == 0 || com == null || com.BaudRate < 600) 
                Thread.Sleep(100);

            while (com != null && num-- > 0)
            {
                try
                {
                    com.Open();
                    // Stop registers the stream for finalization again only when closing fails.
                    GC.SuppressFinalize(com.BaseStream);
                    // ConnStatus is "DISCONNECT" only after a successful open. Failures and Stop
                    // set it to "CONNECT".
                    MainForm.ConnStatus = "DISCONNECT";
                    TimeSinceLastEvent = DateTime.Now.Ticks;
                    HasTimedOut = false;
                }
                catch (Exception e)
                {
                    Console.WriteLine(com.PortName + " : " + e.Message);
                    MainForm.ConnStatus = "CONNECT";
                    // Allows ten attempts, 50 ms apart.
                    Thread.Sleep(50);
                    continue;
                }

                return;
            }

            if (num < 0)
            {
                throw (new ApplicationException("Could not open com port"));
            }
        }

        internal bool IsPortOpen
        {
            get
            {
                return (com != null && com.IsOpen);
            }
        }
        #endregion

        private static byte[] beacon_packet = new byte[] {QuanoriaProtocol.STX, 0x00, 0x00, 0x00, QuanoriaProtocol.ETX };

        #region Methods

        /// <summary>
        /// Endless loop: open the port, send a beacon, poll once a second, and after any failure or
        /// PortAlive turning false, close and start over.
        /// </summary>
        internal void Run()
        {
            int idle = 1000;

            // Overrides any TimeOut set before the thread started.
            _TimeOut = 1;

            //attach a listener to the data received event
            com.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(Read);

            while (true)
            {
                try
                {
                    Open();
                    if(com != null && com.IsOpen)
                        com.Write(beacon_packet, 0, beacon_packet.Length);

                    while (com != null && com.IsOpen)
                    {
                        long diff = DateTime.Now.Ticks - TimeSinceLastEvent;
                        if (diff > TIMER_10SEC * _TimeOut)
                        {
                            // A frame that stalled for a whole period is abandoned.
                            QuanoriaProtocol.Init();
                            TimeSinceLastEvent = DateTime.Now.Ticks;
                            // Breaking out leads to Stop, after which Open waits for a new baud.
                            if (!MainForm.PortAlive)
                            {
                                break;
                            }

                            if (com == null)
                            {
                                break;
                            }

                            // The beacon goes out only when no chunk has arrived since the last
                            // check.
                            if (!dataReceived && com.IsOpen)
                                com.Write(beacon_packet, 0, beacon_packet.Length);

                            dataReceived = false;
                        }

                        Thread.Sleep(idle);
                    }
                }
                catch (Exception e)
                {
                    Console.WriteLine("SerialPort/Read : " + e.Message);
                    try
                    {
                        Stop();
                    }
                    catch (System.Exception x)
                    {
                        Console.WriteLine("SerialPort/Read/Close :1 " + x.Message);
                    }
                }

                try
                {
                    if (com != null && com.IsOpen) Stop();    
                }
                catch (System.Exception x)
                {
                    Console.WriteLine("SerialPort/Read/Close :2 " + x.Message);
                }
                HasTimedOut = false;
                Console.WriteLine("Port Closed!!!");
                MainForm.ConnStatus = "CONNECT";
            }
        }

        private void Read(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            System.IO.Ports.SerialPort com = (System.IO.Ports.SerialPort)sender;
            try
            {
                int length = com.BytesToRead;
                if (length > 0)
                {
                    byte[] data = new byte[length];
                    com.Read(data, 0, length);
                    // Ticks divided by 10000 give milliseconds for the 800 ms gap rule. Framed
                    // packets are raised from inside Parse before the raw chunk is raised here.
                    if (!QuanoriaProtocol.Parse(this, data, (DateTime.Now.Ticks - TimeSinceLastEvent) / 10000))
                        FireEvent(DeviceEventType.PORT_ASCII, data);
                    else
                        FireEvent(DeviceEventType.PORT_BINARY, data);

                    // Refreshing the timestamp and dataReceived holds off the idle beacon.
                    TimeSinceLastEvent = DateTime.Now.Ticks;
                    HasTimedOut = false;
                    dataReceived = true;
                }
            }
            catch(Exception e1)
            {
                Console.WriteLine("Read(..): " + e1.ToString());
            }
        }

        internal void Write(byte[] BufBytes)
        {
            if (!com.IsOpen)
                return;

            try
            {
                com.Write(BufBytes, 0, BufBytes.Length);
            }
            catch(Exception e)
            {
                Console.WriteLine(e);
            }
        }

        internal void Write(char[] BufBytes)
        {
            if (!com.IsOpen)
            {
                Console.WriteLine("Device port is not open!!\r\nPlease select Device/Start or Device/Settings menu!!");
                return;
            }

            try
            {
                com.Write(BufBytes, 0, BufBytes.Length);
           }
            catch(Exception e)
            {
                Console.WriteLine(e);
            }
        }

        /// <summary>
        /// Raised on the caller's thread, which for received data is the port's event thread.
        /// </summary>
        public void FireEvent(DeviceEventType type, byte[] packet)
        {
            SerialEventArgs ea = new SerialEventArgs();
            ea.TypeOfEvent = type;
            ea.packet = packet;
            NewPacket(this, ea);
        }

        internal void Stop()
        {
            //try to close the port
            //if it yields an exception dispose it first
            if (com == null)
                return;

            try
            {
                if (com.IsOpen)
                {
                    // Baud 1 marks the port as stopped for Open's wait loop. If this assignment
                    // throws, the catch path closes the port with its old baud and Open does not
                    // wait.
                    com.BaudRate = 1;
                    com.Close();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("SerialPort/HandShake : Close " + e.Message);
                try
                {
                    GC.ReRegisterForFinalize(com.BaseStream);
                    if (com.IsOpen)
                    {
                        com.Close();
                        com.Dispose();
                    }
                }
                catch (Exception)
                {
                }
            }

            MainForm.ConnStatus = "CONNECT";
        }
        #endregion
    }
}
