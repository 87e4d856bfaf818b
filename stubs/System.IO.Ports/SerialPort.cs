// Stand-in for System.IO.Ports.SerialPort, built only off Windows: Mono's class cannot open a
// pseudo-terminal (its DTR/RTS ioctl fails) and never raises DataReceived. This one has just the
// members the program calls: it opens the port's device path as a raw byte stream and raises
// DataReceived from a reader thread. The line settings are left to the device (the modem
// stand-in's pty is raw already).
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace System.IO.Ports
{
    public class SerialPort : IDisposable
    {
        private FileStream stream;
        private Thread reader;
        private readonly Queue<byte> received = new Queue<byte>();

        public SerialPort()
        {
        }

        public SerialPort(string portName, int baudRate)
        {
            PortName = portName;
            BaudRate = baudRate;
        }

        public event SerialDataReceivedEventHandler DataReceived;

        public Encoding Encoding { get; set; } = Encoding.ASCII;

        private string portName = "COM1";

        /// <summary>As in the real class, null is refused and the name stays.</summary>
        public string PortName
        {
            get { return portName; }
            set { if (value == null) throw new ArgumentNullException("PortName"); portName = value; }
        }

        public int BaudRate { get; set; } = 9600;

        public bool IsOpen { get { return stream != null; } }

        public Stream BaseStream { get { return stream; } }

        public int BytesToRead { get { lock (received) return received.Count; } }

        /// <summary>
        /// The serial devices present: /dev/ttyUSB* and /dev/ttyACM*.
        /// </summary>
        public static string[] GetPortNames()
        {
            return Directory.GetFiles("/dev", "ttyUSB*").Concat(Directory.GetFiles("/dev", "ttyACM*")).OrderBy(p => p).ToArray();
        }

        public void Open()
        {
            if (IsOpen) throw new InvalidOperationException("The port is already open.");
            stream = new FileStream(PortName, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPort " + PortName };
            reader.Start(stream);
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!IsOpen) throw new InvalidOperationException("The port is closed.");
            stream.Write(buffer, offset, count);
            stream.Flush();
        }

        public void Write(char[] buffer, int offset, int count)
        {
            byte[] bytes = Encoding.GetBytes(buffer, offset, count);
            Write(bytes, 0, bytes.Length);
        }

        public int Read(byte[] buffer, int offset, int count)
        {
            lock (received)
            {
                int n = Math.Min(count, received.Count);
                for (int i = 0; i < n; i++) buffer[offset + i] = received.Dequeue();
                return n;
            }
        }

        public void Close()
        {
            FileStream s = stream;
            stream = null;
            if (s == null) return;
            if (reader != null && reader != Thread.CurrentThread) reader.Join();
            s.Dispose();
            lock (received) received.Clear();
        }

        public void Dispose()
        {
            Close();
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        private const short POLLIN = 1;

        [DllImport("libc", SetLastError = true)]
        private static extern int poll(ref PollFd fds, uint nfds, int timeout);

        /// <summary>
        /// Waits for data 100 ms at a time, so Close ends it soon; stops when the device goes away.
        /// </summary>
        private void ReadLoop(object state)
        {
            FileStream s = (FileStream)state;
            PollFd fd = new PollFd { fd = (int)s.SafeFileHandle.DangerousGetHandle(), events = POLLIN };
            byte[] buffer = new byte[4096];
            try
            {
                while (stream == s)
                {
                    fd.revents = 0;
                    if (poll(ref fd, 1, 100) <= 0) continue;
                    if ((fd.revents & POLLIN) == 0) break;
                    int n = s.Read(buffer, 0, buffer.Length);
                    if (n <= 0) break;
                    lock (received)
                        for (int i = 0; i < n; i++) received.Enqueue(buffer[i]);
                    SerialDataReceivedEventHandler handler = DataReceived;
                    if (handler != null) handler(this, null);
                }
            }
            catch (IOException)
            {
            }
        }
    }
}
