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

        /// <summary>A device in DFU mode when the program starts.</summary>
        public const string StartDevice = "stm32-dfu";
        /// <summary>The tab the window opened on.</summary>
        public string StartTab;

        public MainForm Form;
        public Process Modem;
        /// <summary>What the modem stand-in printed: "modem: request CMD PAYLOAD-HEX" a request.</summary>
        public readonly List<string> ModemLog = new List<string>();
        /// <summary>The packets the form has been handed, in order.</summary>
        public readonly List<SerialHandler.SerialEventArgs> Packets = new List<SerialHandler.SerialEventArgs>();

        /// <summary>What the program printed, for a failure's message.</summary>
        public readonly StringWriter Console = new StringWriter();

        public AppFixture()
        {
            System.Console.SetOut(TextWriter.Synchronized(Console));
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\NtripModem", false);
            if (Directory.Exists(DfuDevices)) Directory.Delete(DfuDevices, true);
            Directory.CreateDirectory(DfuDevices);
            File.WriteAllBytes(Path.Combine(DfuDevices, StartDevice), new byte[0]);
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
                Form.Shown += (s, e) => { StartTab = Get<TabControl>("NMEAtabs").SelectedTab.Name; ready.Set(); };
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

        public int ModemLogCount { get { lock (ModemLog) return ModemLog.Count; } }

        /// <summary>Whether the modem stand-in got a request starting so since a point in ModemLog.</summary>
        public bool ModemGot(int from, string request)
        {
            lock (ModemLog) return ModemLog.Skip(from).Any(l => l.StartsWith(request));
        }

        /// <summary>Waits up to 10 s for such a request.</summary>
        public bool WaitForModem(int from, string request)
        {
            for (int i = 0; i < 100; i++, Thread.Sleep(100))
                if (ModemGot(from, request)) return true;
            return false;
        }

        /// <summary>The packets of one type handed to the form since a point in Packets.</summary>
        public SerialHandler.SerialEventArgs[] PacketsSince(int from, DeviceEventType type)
        {
            lock (Packets) return Packets.Skip(from).Where(p => p.TypeOfEvent == type).ToArray();
        }

        public int PacketCount { get { lock (Packets) return Packets.Count; } }

        public string Text(string control) { return Ui(() => Get<Control>(control).Text); }

        /// <summary>
        /// StandAlone and FW Update start the program's reconnect countdown, which closes and
        /// reopens the port each second until a request ends it: this waits for it to end and for
        /// what it posted to the window.
        /// </summary>
        private void Settle()
        {
            Thread countdown = Get<Thread>("cntdn_thread");
            Assert.True(countdown == null || countdown.Join(25000), "the reconnect countdown did not end");
            Ui(() => { });
        }

        /// <summary>CONNECT, as a user would, until the modem has answered the beacon.</summary>
        public void Connect()
        {
            Settle();
            if (MainForm.DEVICE.IsPortOpen && WaitFor(() => Get<Button>("btnConnectDisconnect").Text == "DISCONNECT", 2000)) return;
            SerialThreadCatchUp();
            int from = PacketCount;
            Click("tabSTATUS", "btnConnectDisconnect");
            Assert.True(WaitFor(() => Get<Button>("btnConnectDisconnect").Text == "DISCONNECT"), "the port did not open" + PortState());
            Assert.True(WaitFor(() => PacketsSince(from, DeviceEventType.LOGIN_INFO).Length > 0), "the modem did not answer the beacon" + PortState());
        }

        /// <summary>What the port looks like, for a failure's message.</summary>
        public string PortState()
        {
            return Ui(() => " (button " + Get<Button>("btnConnectDisconnect").Text + ", open " + MainForm.DEVICE.IsPortOpen
                + ", port " + MainForm.DEVICE.DevicePort.Port + " at " + MainForm.DEVICE.DevicePort.BaudRate
                + ", selected " + Get<ComboBox>("cmbPorts").SelectedValue + "; modem: " + ModemTail() + "; program: " + Tail(Console.ToString()) + ")");
        }

        private string ModemTail()
        {
            lock (ModemLog) return string.Join(" | ", ModemLog.Skip(ModemLog.Count - 5));
        }

        private static string Tail(string text)
        {
            return text.Substring(Math.Max(0, text.Length - 600)).Replace("\n", " | ");
        }

        public void Disconnect()
        {
            Settle();
            if (MainForm.DEVICE.IsPortOpen) Click("tabSTATUS", "btnConnectDisconnect");
            Assert.True(WaitFor(() => !MainForm.DEVICE.IsPortOpen && Get<Button>("btnConnectDisconnect").Text == "CONNECT"), "the port did not close" + PortState());
            SerialThreadCatchUp();
        }

        /// <summary>
        /// The serial thread notices a close within a second and then reports it once more; the
        /// program posts each report on a task of its own, so a report still under way could land
        /// after the next port's and leave the button wrong. This gives it that second.
        /// </summary>
        private static void SerialThreadCatchUp()
        {
            Thread.Sleep(1200);
        }

        /// <summary>
        /// Clicks a read button until its reply comes, connecting between tries: after StandAlone
        /// the program itself closes and reopens the port for a while, so a request can fall into
        /// a gap; the request also ends that countdown.
        /// </summary>
        public void RequestUntil(string tab, string button, Func<bool> answered)
        {
            for (int i = 0; i < 10; i++)
            {
                Click(tab, button);
                if (WaitFor(answered, 2000)) return;
                Connect();
            }
            Assert.Fail(button + " was not answered");
        }

        public T Ui<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public void Ui(Action a) { Form.Invoke(a); }

        /// <summary>A private field of the form, such as a control.</summary>
        public T Get<T>(string name)
        {
            return (T)typeof(MainForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(Form);
        }

        /// <summary>Types a caster of the user's own (the host list's fourth entry) into the Mode tab.</summary>
        public void Caster(string host, string port, string user, string password, string mount)
        {
            Ui(() =>
            {
                ComboBox hosts = Get<ComboBox>("cmbNTRIPServerIP");
                hosts.SelectedIndex = 3;
                hosts.Text = host;
                Get<TextBox>("tbNTRIPPort").Text = port;
                Get<TextBox>("tbUserID").Text = user;
                Get<TextBox>("tbPassword").Text = password;
                Get<TextBox>("tbMountPoint").Text = mount;
            });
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
        /// Runs action on the UI thread and, when a dialog of the given type shows, hands it to
        /// respond; returns what respond gave, or null when no dialog came.
        /// </summary>
        public string WithDialog(string type, Func<Form, string> respond, Action action)
        {
            string result = null;
            bool done = false;
            Thread watcher = new Thread(() =>
            {
                while (!done && result == null)
                {
                    Thread.Sleep(100);
                    Form.BeginInvoke(new Action(() =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == type && f.Visible);
                        if (dialog != null && result == null) result = respond(dialog);
                    }));
                }
            });
            watcher.Start();
            Ui(action);
            done = true;
            watcher.Join();
            return result;
        }

        /// <summary>Answers the message box that action shows; returns its text.</summary>
        public string Answer(DialogResult answer, Action action)
        {
            return WithDialog("MessageBoxForm", box =>
            {
                string text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.DialogResult = answer;
                return text;
            }, action);
        }

        /// <summary>Picks path in the file dialog that action opens, as a user would.</summary>
        public void OpenFile(string path, Action action)
        {
            Assert.NotNull(WithDialog("DialogForm", dialog =>
            {
                List<Control> controls = new List<Control>();
                Action<Control> walk = null;
                walk = c => { controls.Add(c); foreach (Control child in c.Controls) walk(child); };
                walk(dialog);
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && !c.Items.Contains("DFU files")).Text = path;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                return path;
            }, action));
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
