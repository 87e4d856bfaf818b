/*
 * Exercises the NTRIP tab and the NTRIP classes against real local casters. CasterFixture starts
 * two str2str processes once for the test class, maps the preset host names to loopback, and waits
 * for the ports to listen. The window tests fill the caster fields with app.Caster, click through
 * source table, login test, corrections forwarding and preset selection, and read results from the
 * grid, text boxes and button colour. The last two tests call SourceTable.Parse,
 * NTRIPClient.GetSourceTable and IsLoginAccepted directly.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NM.NTRIP;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// Two casters of Debian's rtklib on 127.0.0.1: the presets' port 2101 (password "ngii"), and
    /// 2102, whose corrections the tests feed through 2103. RTS1/RTS2.ngii.go.kr are pointed at
    /// 127.0.0.1 by an /etc/hosts line.
    /// </summary>
    public sealed class CasterFixture : IDisposable
    {
        /// <summary>
        /// This STR payload follows the mount point in each caster's output; the parse test also
        /// uses it as a full record whose last field, "test", becomes misc.
        /// </summary>
        public const string STR = "RTCM 3;RTCM 3.2;1005(10);2;GPS+GLO;NET;KOR;37.50;127.00;0;0;rtklib;none;B;N;9600;test";
        /// <summary>
        /// These processes are killed in Dispose if they are still running.
        /// </summary>
        private readonly Process[] casters;

        public CasterFixture()
        {
            // The presets' host names point at this machine; no test reaches the real hosts.
            if (!File.ReadAllText("/etc/hosts").Contains("RTS1.ngii.go.kr"))
                File.AppendAllText("/etc/hosts", "127.0.0.1 RTS1.ngii.go.kr RTS2.ngii.go.kr\n");
            // The first caster serves mount RTS-MNT on 2101 for rover:ngii and is fed on 2104. The
            // second serves MNT1 on 2102 for rover:secret and is fed on 2103, where the
            // corrections test writes.
            casters = new[]
            {
                Caster("-in tcpsvr://:2104 -out \"ntripc://rover:ngii@:2101/RTS-MNT:" + STR + "\""),
                Caster("-in tcpsvr://:2103 -out \"ntripc://rover:secret@:2102/MNT1:" + STR + "\""),
            };
            // Each port gets up to 50 checks 100 ms apart; if one never answers, the loop ends and
            // the constructor still returns.
            foreach (int port in new[] { 2101, 2102, 2103 })
                for (int i = 0; i < 50 && !Listening(port); i++) Thread.Sleep(100);
        }

        private static Process Caster(string args)
        {
            // UseShellExecute must be false for standard error to be redirected.
            return Process.Start(new ProcessStartInfo("str2str", args) { UseShellExecute = false, RedirectStandardError = true });
        }

        private static bool Listening(int port)
        {
            // A successful connect means the port is listening; the using block closes that probe
            // connection at once.
            try { using (new TcpClient("127.0.0.1", port)) return true; }
            catch (SocketException) { return false; }
        }

        public void Dispose()
        {
            // Only live processes are killed, since Kill throws on one that has already exited.
            foreach (Process p in casters) if (!p.HasExited) p.Kill();
        }
    }

    [Collection("App")]
    public class NtripTests : IClassFixture<CasterFixture>
    {
        private readonly AppFixture app;

        /// <summary>
        /// Taking CasterFixture makes xUnit start the casters before this class's first test.
        /// </summary>
        public NtripTests(AppFixture app, CasterFixture casters) { this.app = app; }

        private Color Login()
        {
            // The colour is reset to Control so the wait only ends on a new result; neither Gray
            // nor Control counts as a result.
            app.Ui(() => app.Get<Button>("btnLoginTest").BackColor = SystemColors.Control);
            app.Click("tabNTRIP", "btnLoginTest");
            Assert.True(app.WaitFor(() => app.Get<Button>("btnLoginTest").BackColor != Color.Gray && app.Get<Button>("btnLoginTest").BackColor != SystemColors.Control));
            return app.Ui(() => app.Get<Button>("btnLoginTest").BackColor);
        }

        [Fact]
        public void GetSourcetableFillsTheGridAndADoubleClickTakesTheMountPoint()
        {
            // A source table needs only host and port, so user, password and mount point are left
            // empty.
            app.Caster("127.0.0.1", "2102", "", "", "");
            app.Click("tabNTRIP", "btnNTRIPGetSourceTable");
            DataGridView grid = app.Get<DataGridView>("dataGridView1");
            Assert.Equal(1, app.Ui(() => grid.Rows.Count));
            Assert.Equal("mount_point", app.Ui(() => grid.Columns[0].Name));
            Assert.Equal("MNT1", app.Ui(() => grid.Rows[0].Cells[0].Value));
            Assert.Equal("KOR", app.Ui(() => grid.Rows[0].Cells["country"].Value));

            // Double-clicking row 0, cell 0 copies that row's mount point into tbMountPoint.
            app.Ui(() => typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(0, 0) }));
            Assert.Equal("MNT1", app.Text("tbMountPoint"));
            // A header names no mount point; Mono's grid cannot raise the cell event for it as Windows' does.
            app.Ui(() => app.Get<TextBox>("tbMountPoint").Text = "");
            // Row index -1 is the header, so the handler is invoked directly with it and must
            // leave the box empty.
            app.Ui(() => typeof(MainForm).GetMethod("DataGridView1_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, new object[] { grid, new DataGridViewCellEventArgs(0, -1) }));
            Assert.Equal("", app.Text("tbMountPoint"));

            // "21o2" contains a letter o, so the port check fails before any connection is made.
            app.Caster("127.0.0.1", "21o2", "", "", "");
            Assert.Equal("Port is not correct!!!", app.Answer(DialogResult.OK, () => app.Click("tabNTRIP", "btnNTRIPGetSourceTable")));
            app.Caster("no-such-host.invalid", "2102", "", "", "");
            Assert.Equal("Host Name is not correct!!!", app.Answer(DialogResult.OK, () => app.Click("tabNTRIP", "btnNTRIPGetSourceTable")));
        }

        [Fact]
        public void LoginTestIsGreenForTheRightPasswordAndRedForAWrongOne()
        {
            app.Caster("127.0.0.1", "2102", "", "secret", "");
            // Each missing field adds its own line, so two missing fields give a two-line message.
            Assert.Equal("MountPoint is not selected!!!\r\nUser ID is not designated!!!\r\n", app.Answer(DialogResult.OK, () => app.Click("tabNTRIP", "btnLoginTest")));
            app.Caster("127.0.0.1", "2102", "rover", "", "MNT1");
            Assert.Equal("Password is not designated!!!\r\n", app.Answer(DialogResult.OK, () => app.Click("tabNTRIP", "btnLoginTest")));
            app.Caster("127.0.0.1", "", "rover", "secret", "MNT1");
            Assert.Equal("Port is not correct!!!\r\n", app.Answer(DialogResult.OK, () => app.Click("tabNTRIP", "btnLoginTest")));

            app.Caster("127.0.0.1", "2102", "rover", "wrong", "MNT1");
            // The same caster answers red for a wrong password and green for the right one.
            Assert.Equal(Color.Red, Login());
            app.Caster("127.0.0.1", "2102", "rover", "secret", "MNT1");
            Assert.Equal(Color.Green, Login());
        }

        [Fact]
        public void CorrectionsGoToTheModemAndClosingDisposesTheClient()
        {
            app.Connect();
            app.Caster("127.0.0.1", "2102", "rover", "secret", "MNT1");
            Assert.Equal(Color.Green, Login());

            // The caster's data goes to the device as it is; a modem request frame shows it arrived.
            int from = app.ModemLogCount;
            // Bytes written to the caster's input port 2103 reach the logged-in rover connection
            // and are passed on to the modem.
            using (TcpClient source = new TcpClient("127.0.0.1", 2103))
            {
                byte[] devicesLoad = { 0xAA, 0x01, 0x00, 21, 21, 0x55 };
                // The frame is written every 500 ms, up to 20 times, until the modem log shows
                // request 21, since early writes may be sent before the forwarding is in place.
                for (int i = 0; i < 20 && !app.ModemGot(from, "modem: request 21"); i++)
                {
                    source.GetStream().Write(devicesLoad, 0, devicesLoad.Length);
                    Thread.Sleep(500);
                }
            }
            Assert.True(app.ModemGot(from, "modem: request 21"), "the corrections did not reach the modem");

            // Disconnect closes only the serial port; the NTRIP connection is checked as still up
            // below.
            app.Disconnect();
            // The private client field is read by reflection to observe the socket itself.
            TcpClient connection = (TcpClient)typeof(NTRIPClient).GetField("client", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(MainForm.gNTRIP);
            Assert.True(connection.Connected);
            // The FormClosing handler is invoked directly so the shared window stays open for
            // later tests.
            app.Ui(() => typeof(MainForm).GetMethod("MainForm_FormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, new object[] { app.Form, new FormClosingEventArgs(CloseReason.UserClosing, false) }));
            Assert.False(connection.Connected);
        }

        [Fact]
        public void APresetServerFillsPortAndPasswordAndTakesTheLastMountPoint()
        {
            // This first confirms that the hosts line maps the preset name to loopback.
            Assert.Equal(IPAddress.Loopback, Dns.GetHostEntry("RTS1.ngii.go.kr").AddressList[0]);
            app.Ui(() =>
            {
                // Index 0 comes first so selecting 1 is a real change; port and mount point are
                // blanked so the checks show the handler filled them.
                app.Get<ComboBox>("cmbNTRIPServerIP").SelectedIndex = 0;
                app.Get<TextBox>("tbNTRIPPort").Text = "";
                app.Get<TextBox>("tbMountPoint").Text = "";
                app.Get<ComboBox>("cmbNTRIPServerIP").SelectedIndex = 1;
            });
            Assert.Equal("RTS1.ngii.go.kr", app.Text("cmbNTRIPServerIP"));
            Assert.Equal("2101", app.Text("tbNTRIPPort"));
            Assert.Equal("ngii", app.Text("tbPassword"));
            Assert.False(app.Ui(() => app.Get<TextBox>("tbNTRIPPort").Enabled || app.Get<TextBox>("tbPassword").Enabled));
            Assert.Equal("RTS-MNT", app.Text("tbMountPoint"));
        }

        [Fact]
        public void SourceTableKeepsTheStrRecordsOfASourceTableReplyOnly()
        {
            // The reply holds a CAS line and two STR lines, and only the STR lines are kept.
            // Record A has only three fields, so its misc is null.
            string reply = "SOURCETABLE 200 OK\r\nServer: test\r\n\r\nCAS;caster;2101;x\r\nSTR;A;id;RTCM 3\r\nSTR;B;" + CasterFixture.STR + "\r\nENDSOURCETABLE\r\n";
            SourceTable table = SourceTable.Parse(reply);
            Assert.Equal(new[] { "A", "B" }, table.DataStreams.Select(s => s.mount_point).ToArray());
            Assert.Equal("RTCM 3", table.DataStreams[0].format);
            Assert.Null(table.DataStreams[0].misc);
            Assert.Equal("test", table.DataStreams[1].misc);
            // A 200 reply with no STR lines gives an empty list, while a 401 or an ICY reply gives
            // null.
            Assert.Empty(SourceTable.Parse("HTTP/1.1 200 OK\r\n\r\nENDSOURCETABLE\r\n").DataStreams);
            Assert.Null(SourceTable.Parse("HTTP/1.0 401 Unauthorized\r\n\r\n"));
            Assert.Null(SourceTable.Parse("ICY 200 OK\r\n"));

            // The NTRIP 2.0 request of hosts named fkp... gets the same table.
            SourceTable v2 = new NTRIPClient(new IPEndPoint(IPAddress.Loopback, 2102), null).GetSourceTable(true);
            Assert.Equal("MNT1", v2.DataStreams.Single().mount_point);
            // Nothing listens on 2109, so the request gives null instead of a table.
            Assert.Null(new NTRIPClient(new IPEndPoint(IPAddress.Loopback, 2109), null).GetSourceTable(false));
        }

        [Fact]
        public void OnlyA200ReplyAcceptsTheLogin()
        {
            // Only "ICY 200" and "HTTP/... 200" replies count as a login; "SOURCETABLE 200" and an
            // empty reply do not.
            Assert.True(NTRIPClient.IsLoginAccepted("ICY 200 OK"));
            Assert.True(NTRIPClient.IsLoginAccepted("HTTP/1.1 200 OK"));
            Assert.False(NTRIPClient.IsLoginAccepted("HTTP/1.0 401 Unauthorized"));
            Assert.False(NTRIPClient.IsLoginAccepted("SOURCETABLE 200 OK"));
            Assert.False(NTRIPClient.IsLoginAccepted(""));
        }
    }
}
