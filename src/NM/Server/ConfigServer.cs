using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NM.CONFIG;

namespace NM.Server
{
    /// <summary>
    /// Client of the configuration server that registers devices in its database. Each packet is
    /// one line; the server answers "OK" or the reason it refused.
    /// </summary>
    public class ConfigServer
    {
        private readonly MainForm form;
        private readonly IPEndPoint server;
        private TcpClient client;

        public ConfigServer(MainForm form, IPEndPoint server, string user, string password, string x)
        {
            this.form = form;
            this.server = server;
        }

        public void Start()
        {
            if (client != null && client.Connected) return;
            client = new TcpClient();
            client.Connect(server);
        }

        /// <summary>
        /// Sends code and fields as one comma-separated line and hands the reply to the form on its
        /// own thread: "OK" to SendNext, anything else to Resend.
        /// </summary>
        public void SendPacket(string session, string code, string[] fields)
        {
            NetworkStream stream = client.GetStream();
            byte[] line = Encoding.UTF8.GetBytes(code + "," + string.Join(",", fields) + "\r\n");
            stream.Write(line, 0, line.Length);

            new Thread(() =>
            {
                string reply;
                try
                {
                    reply = new StreamReader(stream, Encoding.UTF8).ReadLine() ?? "";
                }
                catch (Exception ex)
                {
                    reply = ex.Message;
                }
                if (reply == "OK") form.BeginInvoke(new Action(() => form.SendNext(fields[0])));
                else form.BeginInvoke(new Action(() => form.Resend(fields[0], reply)));
            }).Start();
        }
    }
}
