using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using NM.SERIAL;

namespace NM.NTRIP
{
    /// <summary>
    /// NTRIP client of one caster: it fetches the source table, and logs in to a mount point and
    /// hands the corrections the caster streams to the device.
    /// </summary>
    public class NTRIPClient : IDisposable
    {
        private const string USER_AGENT = "NTRIP NM.CONFIG";
        private const int TIMEOUT_MS = 5000;

        private readonly IPEndPoint caster;
        private readonly string user;
        private readonly string password;
        private readonly SerialHandler device;
        private TcpClient client;
        private bool disposed;

        /// <summary>
        /// The button that shows the login outcome: green for a 200 reply, red otherwise.
        /// </summary>
        public Button Result;

        public NTRIPClient(IPEndPoint caster, SerialHandler device) : this(caster, "", "", device)
        {
        }

        public NTRIPClient(IPEndPoint caster, string user, string password, SerialHandler device)
        {
            this.caster = caster;
            this.user = user;
            this.password = password;
            this.device = device;
        }

        /// <summary>
        /// Requests "GET /" and parses the reply's STR lines; null when the request or the parse
        /// fails. alternate sends the NTRIP 2.0 request.
        /// </summary>
        public SourceTable GetSourceTable(bool alternate)
        {
            try
            {
                using (TcpClient tcp = Connect())
                {
                    NetworkStream stream = tcp.GetStream();
                    Send(stream, Request("/", alternate));
                    StringBuilder reply = new StringBuilder();
                    byte[] buffer = new byte[4096];
                    int n;
                    while (!reply.ToString().Contains("ENDSOURCETABLE") && (n = stream.Read(buffer, 0, buffer.Length)) > 0)
                        reply.Append(Encoding.ASCII.GetString(buffer, 0, n));
                    return SourceTable.Parse(reply.ToString());
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("NTRIPClient/GetSourceTable: " + ex.Message);
                return null;
            }
        }

        /// <summary>
        /// Logs in to mount on a worker thread and shows the outcome on Result. After a 200 reply
        /// the caster's data goes to the device until Dispose closes the connection.
        /// </summary>
        public void StartNTRIP(string mount)
        {
            Thread worker = new Thread(() => Run(mount));
            worker.IsBackground = true;
            worker.Start();
        }

        private void Run(string mount)
        {
            try
            {
                client = Connect();
                NetworkStream stream = client.GetStream();
                string auth = Convert.ToBase64String(Encoding.ASCII.GetBytes(user + ":" + password));
                Send(stream, Request("/" + mount, false, "Authorization: Basic " + auth + "\r\n"));

                string status = ReadLine(stream);
                bool ok = IsLoginAccepted(status);
                ShowResult(ok);
                if (!ok)
                {
                    Dispose();
                    return;
                }

                stream.ReadTimeout = Timeout.Infinite;
                byte[] buffer = new byte[1024];
                int n;
                while ((n = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[n];
                    Array.Copy(buffer, data, n);
                    device.WriteToDevice(data);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("NTRIPClient/StartNTRIP: " + ex.Message);
                if (!disposed) ShowResult(false);
            }
        }

        /// <summary>
        /// A caster accepts a login with "ICY 200 OK" (NTRIP 1.0) or "HTTP/1.x 200 OK".
        /// </summary>
        internal static bool IsLoginAccepted(string status)
        {
            string[] parts = status.Split(' ');
            return parts.Length > 1 && (parts[0] == "ICY" || parts[0].StartsWith("HTTP/")) && parts[1] == "200";
        }

        private void ShowResult(bool ok)
        {
            if (Result == null) return;
            Result.BeginInvoke(new Action(() => Result.BackColor = ok ? Color.Green : Color.Red));
        }

        private TcpClient Connect()
        {
            TcpClient tcp = new TcpClient(caster.AddressFamily);
            if (!tcp.ConnectAsync(caster.Address, caster.Port).Wait(TIMEOUT_MS))
            {
                tcp.Close();
                throw new TimeoutException("No answer from " + caster);
            }
            tcp.ReceiveTimeout = TIMEOUT_MS;
            return tcp;
        }

        private string Request(string path, bool ntrip2, string headers = "")
        {
            if (ntrip2)
                return "GET " + path + " HTTP/1.1\r\nHost: " + caster + "\r\nNtrip-Version: Ntrip/2.0\r\n"
                    + "User-Agent: " + USER_AGENT + "\r\n" + headers + "Connection: close\r\n\r\n";
            return "GET " + path + " HTTP/1.0\r\nUser-Agent: " + USER_AGENT + "\r\n" + headers + "\r\n";
        }

        private static void Send(Stream stream, string request)
        {
            byte[] data = Encoding.ASCII.GetBytes(request);
            stream.Write(data, 0, data.Length);
        }

        private static string ReadLine(Stream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                if (b != '\r') line.Append((char)b);
            return line.ToString();
        }

        public void Dispose()
        {
            disposed = true;
            TcpClient tcp = client;
            client = null;
            if (tcp != null) tcp.Close();
        }
    }
}
