using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using NM.SERIAL;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// One MainForm for the whole run, as the program starts it: on its own STA thread with a
    /// message loop, with the modem stand-in on /dev/ttyUSB0. The form is never closed, since
    /// closing ends the process.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string PORT = "/dev/ttyUSB0";
        public static readonly string Root = FindRoot();
        public static readonly string DfuDevices = Path.Combine(Path.GetTempPath(), "nm-config-tests-dfu");

        public MainForm Form;
        public Process Modem;
        /// <summary>What the modem stand-in printed: "modem: request CMD PAYLOAD-HEX" a request.</summary>
        public readonly List<string> ModemLog = new List<string>();
        /// <summary>The packets the form has been handed, in order.</summary>
        public readonly List<SerialHandler.SerialEventArgs> Packets = new List<SerialHandler.SerialEventArgs>();

        public AppFixture()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\NtripModem", false);
            if (Directory.Exists(DfuDevices)) Directory.Delete(DfuDevices, true);
            Directory.CreateDirectory(DfuDevices);
            Environment.SetEnvironmentVariable("DFU_DEVICES", DfuDevices);
            StartModem();

            ManualResetEvent ready = new ManualResetEvent(false);
            Exception failure = null;
            Thread ui = new Thread(() =>
            {
                try
                {
                    Application.EnableVisualStyles();
                    Form = new MainForm();
                }
                catch (Exception ex)
                {
                    failure = ex;
                    ready.Set();
                    return;
                }
                Form.Shown += (s, e) => ready.Set();
                MainForm.DEVICE.NewSerialPacket += (s, e) => { lock (Packets) Packets.Add(e); };
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.WaitOne(30000), "the window did not open");
            Assert.Null(failure);
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "modem.py"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary>Starts the modem stand-in and waits for its link.</summary>
        public void StartModem()
        {
            if (File.Exists(PORT)) File.Delete(PORT);
            Modem = new Process { StartInfo = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "modem.py") + "\" " + PORT) { UseShellExecute = false, RedirectStandardOutput = true } };
            Modem.OutputDataReceived += (s, e) => { if (e.Data != null) lock (ModemLog) ModemLog.Add(e.Data); };
            Modem.Start();
            Modem.BeginOutputReadLine();
            for (int i = 0; i < 50 && !File.Exists(PORT); i++) Thread.Sleep(100);
            Assert.True(File.Exists(PORT), "the modem stand-in did not link " + PORT);
        }

        /// <summary>The packets of one type handed to the form since a point in Packets.</summary>
        public SerialHandler.SerialEventArgs[] PacketsSince(int from, DeviceEventType type)
        {
            lock (Packets) return Packets.Skip(from).Where(p => p.TypeOfEvent == type).ToArray();
        }

        public int PacketCount { get { lock (Packets) return Packets.Count; } }

        public string Text(string control) { return Ui(() => Get<Control>(control).Text); }

        /// <summary>CONNECT, as a user would, until the modem has answered the beacon.</summary>
        public void Connect()
        {
            if (Text("btnConnectDisconnect") == "DISCONNECT" && MainForm.DEVICE.IsPortOpen) return;
            int from = PacketCount;
            Click("tabSTATUS", "btnConnectDisconnect");
            Assert.True(WaitFor(() => Get<Button>("btnConnectDisconnect").Text == "DISCONNECT"), "the port did not open");
            Assert.True(WaitFor(() => PacketsSince(from, DeviceEventType.LOGIN_INFO).Length > 0), "the modem did not answer the beacon");
        }

        public void Disconnect()
        {
            if (MainForm.DEVICE.IsPortOpen) Click("tabSTATUS", "btnConnectDisconnect");
            Assert.True(WaitFor(() => !MainForm.DEVICE.IsPortOpen && Get<Button>("btnConnectDisconnect").Text == "CONNECT"), "the port did not close");
        }

        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public void Ui(Action a) { Form.Invoke(a); }

        /// <summary>A private field of the form, such as a control.</summary>
        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        /// <summary>Shows the tab that holds the button and clicks it, as a user would.</summary>
        public void Click(string tab, string button)
        {
            Ui(() =>
            {
                Get<TabControl>("NMEAtabs").SelectedTab = Get<TabPage>(tab);
                Get<Button>(button).PerformClick();
            });
        }

        /// <summary>
        /// Runs action on the UI thread and answers the message box it shows; returns the box's
        /// text, or null when none came.
        /// </summary>
        public string Answer(DialogResult answer, Action action)
        {
            string text = null;
            bool done = false;
            Thread watcher = new Thread(() =>
            {
                for (int i = 0; i < 100 && !done && text == null; i++)
                {
                    Thread.Sleep(100);
                    Form.BeginInvoke(new Action(() =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                        if (box == null || text != null) return;
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                        box.DialogResult = answer;
                    }));
                }
            });
            watcher.Start();
            Ui(action);
            done = true;
            watcher.Join();
            return text;
        }

        /// <summary>Polls cond on the UI thread until it holds or the time is up.</summary>
        public bool WaitFor(Func<bool> cond, int ms = 10000)
        {
            for (int waited = 0; waited < ms; waited += 100)
            {
                if (Ui(cond)) return true;
                Thread.Sleep(100);
            }
            return Ui(cond);
        }

        public void Dispose()
        {
            if (!Modem.HasExited) Modem.Kill();
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
