/*
 * Drives the main window's modem features through the shared App fixture. Tests set fields and
 * click buttons on the UI thread with app.Ui, answer message boxes with app.Answer, and then poll
 * with app.WaitFor until the status bar, text boxes or packet log show the reply. All tests share
 * one form and one serial connection, so each test calls Connect or Disconnect itself instead of
 * relying on what an earlier test left. Small helpers cover the repeated steps: waiting for a
 * status, issuing READ, feeding reply pieces to the port, and writing or reading back the
 * user-server settings.
 */
using System;
using System.Drawing;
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
    /// The modem jobs, from the window, against the modem stand-in.
    /// </summary>
    [Collection("App")]
    public class ModemTests
    {
        /// <summary>
        /// These are the status-bar texts that Status compares against: the acknowledged result,
        /// the refused result, and the text shown when a request times out.
        /// </summary>
        public const string APPLIED = "단말에 정상적으로 적용되었습니다.";
        public const string NOT_APPLIED = "단말에 적용되지 않았습니다.";
        public const string NO_RESPONSE = "단말이 응답하지 않습니다. 다시 시도해주세요!!";

        /// <summary>
        /// Tests in the "App" collection do not run in parallel, so the window state one test
        /// leaves behind is what the next test sees.
        /// </summary>
        private readonly AppFixture app;

        public ModemTests(AppFixture app) { this.app = app; }

        private bool Status(string text, Color color)
        {
            // Text and colour are both checked inside one predicate, so a text that shows before
            // its colour changes does not pass early; the caller asserts on WaitFor's boolean
            // result.
            return app.WaitFor(() => app.Get<StatusBar>("statusBar1").Text == text && app.Get<StatusBar>("statusBar1").BackColor == color);
        }

        /// <summary>A user's click on a check box: it toggles, then raises Click.</summary>
        private void ClickCheckBox(string name)
        {
            // OnClick is protected on Control, so it is reached by reflection on the UI thread.
            // Setting Checked directly would raise CheckedChanged but would not run the form's
            // Click handler.
            app.Ui(() => typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Get<CheckBox>(name), new object[] { EventArgs.Empty }));
        }

        private void Read()
        {
            // tbTech is cleared first so the wait below cannot be satisfied by a value left from
            // an earlier READ; "LTE" only reappears once a new reply is shown.
            app.Ui(() => app.Get<TextBox>("tbTech").Text = "");
            app.Click("tabSTATUS", "btnREAD");
            // PortState is appended so that a failure message also shows the connection state.
            Assert.True(app.WaitFor(() => app.Get<TextBox>("tbTech").Text == "LTE"), "READ was not answered" + app.PortState());
        }

        [Fact]
        public void ConnectAndDisconnectFollowTheButton()
        {
            // Disconnect comes first so that Connect starts from a closed port, whatever an
            // earlier test left.
            app.Disconnect();
            app.Connect();
            Assert.True(MainForm.DEVICE.IsPortOpen);
            app.Disconnect();
        }

        [Fact]
        public void ReopeningTheOpenPortAsTheCountdownDoesLeavesItOpen()
        {
            app.Connect();
            // The packet count is taken before the reopen, so only a LOGIN_INFO that arrives
            // afterwards counts. The port must be open again with that fresh login within 5000 ms.
            int from = app.PacketCount;
            app.Ui(() => app.Form.EnableSerialPort());
            Assert.True(app.WaitFor(() => MainForm.DEVICE.IsPortOpen && app.PacketsSince(from, DeviceEventType.LOGIN_INFO).Length > 0, 5000), "the port did not reopen" + app.PortState());
            app.Disconnect();
        }

        [Fact]
        public void RefreshListsThePortsPresentAndPortScanIsSaved()
        {
            app.Disconnect();
            // The list is emptied so the next assertion proves that Refresh filled it again.
            app.Ui(() => app.Get<ComboBox>("cmbPorts").DataSource = new string[0]);
            app.Click("tabSTATUS", "btnRefresh");
            // FrmGpsSettings.PORTS is the expected list, and the fixture's port must end up as the
            // selected value.
            Assert.Equal(FrmGpsSettings.PORTS, app.Ui(() => app.Get<ComboBox>("cmbPorts").Items.Cast<string>().ToArray()));
            Assert.Equal(AppFixture.PORT, app.Ui(() => (string)app.Get<ComboBox>("cmbPorts").SelectedValue));

            // Port SCAN opens the port at once and is saved for the next start.
            try
            {
                // Assigning Checked is enough here: the change itself opens the port, which shows
                // as the button reading DISCONNECT, and Refresh is disabled while SCAN is on.
                app.Ui(() => app.Get<CheckBox>("chkSCAN").Checked = true);
                Assert.True(app.WaitFor(() => app.Get<Button>("btnConnectDisconnect").Text == "DISCONNECT"), "SCAN did not open the port" + app.PortState());
                Assert.False(app.Ui(() => app.Get<Button>("btnRefresh").Enabled));
                // A new FrmGpsSettings reads the saved value, so true here shows the setting was
                // stored and not just held by the open form.
                Assert.True(app.Ui(() => new FrmGpsSettings().SCAN));
            }
            finally
            {
                // This runs in finally so a failed assertion does not leave SCAN on for the tests
                // that follow.
                app.Ui(() => app.Get<CheckBox>("chkSCAN").Checked = false);
            }
            // Unchecking is persisted the same way.
            Assert.False(app.Ui(() => new FrmGpsSettings().SCAN));
            app.Disconnect();
        }

        [Fact]
        public void ReadFillsTheInfoFieldsAndClearEmptiesThem()
        {
            app.Connect();
            Read();
            // These expected values are what the connected modem reports for READ.
            Assert.Equal("SKTelecom", app.Text("tbCarrier"));
            Assert.Equal("01012345678", app.Text("tbPhoneNumber"));
            Assert.Equal("450050123456789", app.Text("tbIMSI"));
            Assert.NotEqual("", app.Text("tbAPN"));
            Assert.Equal("ZED-F9R", app.Text("tbGpsModelName"));
            // The DR box is enabled from the GPS model name; Clear disables it again below.
            Assert.True(app.Ui(() => app.Get<CheckBox>("chkDRStatus").Enabled), "an F9R model enables the DR box");

            app.Click("tabSTATUS", "btnInfoClear");
            // Joining the four fields checks that all of them are empty in one assertion.
            Assert.Equal("", app.Text("tbTech") + app.Text("tbCarrier") + app.Text("tbAPN") + app.Text("tbGpsModelName"));
            Assert.False(app.Ui(() => app.Get<CheckBox>("chkDRStatus").Enabled));
        }

        [Fact]
        public void ResetIsAcknowledgedAndThePortCloses()
        {
            app.Connect();
            // RESET is checked in two steps: first the green acknowledgement, then the form closes
            // the port and the button label returns to CONNECT.
            app.Click("tabSTATUS", "btnRESET");
            Assert.True(Status(APPLIED, Color.Green), "RESET was not acknowledged");
            Assert.True(app.WaitFor(() => !MainForm.DEVICE.IsPortOpen && app.Get<Button>("btnConnectDisconnect").Text == "CONNECT"), "the port stayed open");
        }

        [Fact]
        public void ApnIsAppliedAndAnEmptyOneRefused()
        {
            app.Connect();
            app.Ui(() => app.Get<TextBox>("tbAPN").Text = "internet.test");
            // Answer returns the text of the box it answered with Yes, so NotNull shows that a
            // confirmation was asked.
            Assert.NotNull(app.Answer(DialogResult.Yes, () => app.Click("tabSTATUS", "btnApplyThisAPN")));
            Assert.True(Status(APPLIED, Color.Green));
            // A fresh READ shows the modem stored the APN, not just that it acknowledged it.
            Read();
            Assert.Equal("internet.test", app.Text("tbAPN"));

            app.Ui(() => app.Get<TextBox>("tbAPN").Text = "");
            app.Answer(DialogResult.Yes, () => app.Click("tabSTATUS", "btnApplyThisAPN"));
            // With an empty APN the status turns orange with NOT_APPLIED instead.
            Assert.True(Status(NOT_APPLIED, Color.Orange), "an empty APN was not refused");
        }

        /// <summary>Hands a reply to the form in pieces, as the serial thread does.</summary>
        private static void Reply(DeviceEventType type, params string[] pieces)
        {
            // Each piece becomes its own FireEvent call, with every char cast to a single byte, so
            // the pieces must be plain ASCII.
            foreach (string piece in pieces) MainForm.DEVICE.DevicePort.FireEvent(type, piece.Select(c => (byte)c).ToArray());
        }

        [Fact]
        public void AReplyInPiecesIsShownAndLeavesNothingForTheNext()
        {
            // The fields are split across two pieces, so the form must join them before parsing.
            // The second reply then shows the first one's bytes were not left over to corrupt it.
            Reply(DeviceEventType.NTRIP_INFO, "caster.example,2102", ",rover,MNT1");
            Assert.Equal("MNT1", app.Text("tbMountPoint"));
            Reply(DeviceEventType.NTRIP_INFO, "caster.example,2103", ",rover,MNT2");
            Assert.Equal("2103", app.Text("tbNTRIPPort"));
            Assert.Equal("MNT2", app.Text("tbMountPoint"));

            // The first DEVICE_MONITOR field picks the fix text: 4 gives "RTK Fixed" and 1 gives
            // "GPS". In "1,2,2,1.1,1.2,1.3" the fourth field, 1.1, lands in tbEastError.
            Reply(DeviceEventType.DEVICE_MONITOR, "4,2", ",2,0.1,0.2,0.3");
            Assert.Equal("RTK Fixed", app.Text("tbGpsFix"));
            Reply(DeviceEventType.DEVICE_MONITOR, "1,2", ",2,1.1,1.2,1.3");
            Assert.Equal("GPS", app.Text("tbGpsFix"));
            Assert.Equal("1.1", app.Text("tbEastError"));
        }

        [Fact]
        public void GgaIsBuiltFromNumericCoordinatesOnly()
        {
            // BtnGGA_Click is private, so it is fetched by reflection and invoked with a null
            // sender.
            MethodInfo gga = typeof(MainForm).GetMethod("BtnGGA_Click", BindingFlags.NonPublic | BindingFlags.Instance);
            app.Ui(() => { app.Get<TextBox>("tbLatitude").Text = "37.5N"; app.Get<TextBox>("tbLongitude").Text = "127"; });
            // "37.5N" is not a number, so the handler shows the message that Answer closes with OK
            // and returns.
            Assert.Equal("Please describe latitude and longitude values in numbers!!!\r\n", app.Answer(DialogResult.OK, () => gga.Invoke(app.Form, new object[] { null, EventArgs.Empty })));
            app.Ui(() => app.Get<TextBox>("tbLatitude").Text = "37.5");
            app.Ui(() => gga.Invoke(app.Form, new object[] { null, EventArgs.Empty }));
            // With both values numeric, tbGGA receives a sentence starting "$GPGGA,".
            Assert.StartsWith("$GPGGA,", app.Text("tbGGA"));
        }

        [Fact]
        public void DrStatusCheckIsWrittenToTheModem()
        {
            app.Connect();
            Read();
            // before is read after READ, so the toggle is measured against the modem's current DR
            // state.
            bool before = app.Ui(() => app.Get<CheckBox>("chkDRStatus").Checked);
            // Yes confirms the write; after the green status, a new READ must show the flipped
            // value.
            app.Answer(DialogResult.Yes, () => ClickCheckBox("chkDRStatus"));
            Assert.True(Status(APPLIED, Color.Green));
            Read();
            Assert.Equal(!before, app.Ui(() => app.Get<CheckBox>("chkDRStatus").Checked));

            // No: the box goes back and nothing is sent.
            int from = app.PacketCount;
            // Answering No must restore the box to its prior state without writing anything.
            app.Answer(DialogResult.No, () => ClickCheckBox("chkDRStatus"));
            Assert.Equal(!before, app.Ui(() => app.Get<CheckBox>("chkDRStatus").Checked));
            // There is no event to wait for when nothing is sent, so the test sleeps 500 ms and
            // then checks that no ACK arrived since from.
            Thread.Sleep(500);
            Assert.Empty(app.PacketsSince(from, DeviceEventType.ACK));
        }

        [Fact]
        public void AnUnansweredRequestShowsNoResponseWhenItsTimeoutEnds()
        {
            // With the port closed READ gets no reply: the waiting text shows at once, and
            // NO_RESPONSE replaces it within 5000 ms.
            app.Disconnect();
            app.Click("tabSTATUS", "btnREAD");
            Assert.Equal("Waiting for the response from Device~~", app.Text("statusBar1"));
            Assert.True(app.WaitFor(() => app.Get<StatusBar>("statusBar1").Text == NO_RESPONSE, 5000));
        }

        [Fact]
        public void DevicesUpdateFillsTheTenFieldsAndThePathSwitchesSwap()
        {
            app.Connect();
            // tbLteIMEI is the field awaited as the sign the reply was shown; the other fields are
            // checked after it.
            app.Click("tabDevices", "btnLoadIDs");
            Assert.True(app.WaitFor(() => app.Get<TextBox>("tbLteIMEI").Text == "356789012345678"), "Update was not answered");
            // The two arrays pair by position, so each expected value goes with the box at the
            // same index.
            Assert.Equal(new[] { "STM32F407", "LM5-0001234", "8982050012345678901", "BT-00:11:22", "LE1.0.3", "1.29", "2026-07-01" },
                new[] { "tbMCU", "tbLTE", "tbUSIM", "tbBT", "tbLteFwVer", "tbSysFwVer", "tbSysBuildDate" }.Select(app.Text).ToArray());

            // Each entry holds a current box, a next box and the switch button. The two values
            // must differ, or a swap could not be seen.
            foreach (string[] path in new[] { new[] { "tbExtUsbPathCurr", "tbExtUsbPathNext", "btnExtUsbPathSW" }, new[] { "tbBTPathCurr", "tbBTPathNext", "btnBTPathSW" } })
            {
                string current = app.Text(path[0]), next = app.Text(path[1]);
                Assert.NotEqual(current, next);
                app.Click("tabDevices", path[2]);
                Assert.True(app.WaitFor(() => app.Get<TextBox>(path[0]).Text == next && app.Get<TextBox>(path[1]).Text == current), path[2] + " did not swap");
            }
            // After reloading from the modem, the two USB path values must still differ.
            app.Click("tabDevices", "btnLoadIDs");
            Assert.True(app.WaitFor(() => app.Get<TextBox>("tbLteIMEI").Text != ""));
            Assert.NotEqual(app.Text("tbExtUsbPathCurr"), app.Text("tbExtUsbPathNext"));
        }

        [Fact]
        public void SettingsShowThePortAndBaudRateLockedWhileThePortIsOpen()
        {
            app.Connect();
            // The menu click shows MainForm.frmGpsSettings; that same instance is inspected,
            // closed and shown again below.
            app.Ui(() => app.Get<MenuItem>("menuItemGPS_Settings").PerformClick());
            Form settings = MainForm.frmGpsSettings;
            Assert.True(app.Ui(() => settings.Visible));
            Assert.Equal(AppFixture.PORT, app.Ui(() => settings.Controls["cmbPort"].Text));
            Assert.Equal("115200", app.Ui(() => settings.Controls["cmbBaudRate"].Text));
            // While the port is open both port and baud rate boxes are disabled; after Disconnect
            // both are enabled.
            Assert.False(app.Ui(() => settings.Controls["cmbPort"].Enabled || settings.Controls["cmbBaudRate"].Enabled));
            app.Ui(() => settings.Close());
            Assert.False(app.Ui(() => settings.Visible));

            app.Disconnect();
            app.Ui(() => app.Get<MenuItem>("menuItemGPS_Settings").PerformClick());
            Assert.True(app.Ui(() => settings.Controls["cmbPort"].Enabled && settings.Controls["cmbBaudRate"].Enabled));
            app.Ui(() => settings.Close());
        }

        [Fact]
        public void ModeStandAloneWritesTheNtripAccountReadsItBackAndToSlaveClearsIt()
        {
            app.Connect();
            // app.Caster fills host, port, user, password and mount point in that order.
            app.Caster("caster.example", "2102", "rover", "secret", "MNT1");
            Assert.NotNull(app.Answer(DialogResult.Yes, () => app.Click("tabNTRIP", "btnReg")));
            Assert.True(Status(APPLIED, Color.Green), "StandAlone was not acknowledged");

            // These fields are blanked so the read-back below is what fills them again.
            app.Ui(() => { app.Get<TextBox>("tbNTRIPPort").Text = ""; app.Get<TextBox>("tbUserID").Text = ""; app.Get<TextBox>("tbMountPoint").Text = ""; });
            // MNT1 appearing in tbMountPoint is the sign that the read reply arrived.
            app.RequestUntil("tabNTRIP", "btnReadNtripAccount", () => app.Get<TextBox>("tbMountPoint").Text == "MNT1");
            Assert.Equal("caster.example", app.Text("cmbNTRIPServerIP"));
            Assert.Equal("2102", app.Text("tbNTRIPPort"));
            Assert.Equal("rover", app.Text("tbUserID"));

            Assert.NotNull(app.Answer(DialogResult.Yes, () => app.Click("tabNTRIP", "btnRelease")));
            Assert.True(Status(APPLIED, Color.Green), "To Slave was not acknowledged");
            app.RequestUntil("tabNTRIP", "btnReadNtripAccount", () => app.Get<TextBox>("tbMountPoint").Text == "");
            // After To Slave the modem reports an empty account, and the server box returns to
            // index 0.
            Assert.Equal(0, app.Ui(() => app.Get<ComboBox>("cmbNTRIPServerIP").SelectedIndex));
        }

        [Fact]
        public void ModeFieldsSavedWithEnterComeBackWithReload()
        {
            app.Ui(() =>
            {
                app.Get<TextBox>("tbUserID").Text = "saved-user";
                app.Get<TextBox>("tbPassword").Text = "saved-pw";
                // OnKeyDown is protected, so Enter is delivered by reflection; each box saves its
                // value on Enter. All three boxes are then changed without pressing Enter.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Get<TextBox>("tbUserID"), new object[] { new KeyEventArgs(Keys.Enter) });
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Get<TextBox>("tbPassword"), new object[] { new KeyEventArgs(Keys.Enter) });
                app.Get<TextBox>("tbMountPoint").Text = "TYPED";
                app.Get<TextBox>("tbUserID").Text = "changed";
                app.Get<TextBox>("tbPassword").Text = "changed";
            });
            // Reload restores the user ID and password saved with Enter, discarding "changed".
            app.Click("tabNTRIP", "btnReload");
            Assert.Equal("saved-user", app.Text("tbUserID"));
            Assert.Equal("saved-pw", app.Text("tbPassword"));
            // The mount point is saved as it is typed, without Enter.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem\Ntrip"))
                Assert.Equal("TYPED", key.GetValue("MountPoint"));
        }

        /// <summary>
        /// fields runs on the UI thread before Set is clicked. Yes answers the confirmation, and
        /// the green APPLIED status is required.
        /// </summary>
        private void SetUserServer(Action fields)
        {
            app.Ui(fields);
            Assert.NotNull(app.Answer(DialogResult.Yes, () => app.Click("tabUserServer", "btnUserServerSet")));
            Assert.True(Status(APPLIED, Color.Green), "StandAlone was not acknowledged" + app.PortState());
        }

        private void ReadUserServer()
        {
            // The count is taken before the click, so only a SERVER_INFO that arrives after this
            // read counts.
            int from = app.PacketCount;
            app.Click("tabUserServer", "btnUserServer_Read");
            Assert.True(app.WaitFor(() => app.PacketsSince(from, DeviceEventType.SERVER_INFO).Length > 0), "Read was not answered" + app.PortState());
        }

        [Fact]
        public void UserServerStandAloneIsReadBackWithNmeaToPcAndTheCustomId()
        {
            app.Connect();
            SetUserServer(() =>
            {
                // Clear runs first so that no value from an earlier test is written along with
                // these.
                app.Get<Button>("btnUserServerClear").PerformClick();
                app.Get<TextBox>("tbUserServerIP").Text = "server.example";
                app.Get<TextBox>("tbUserServerPort").Text = "5000";
                app.Get<TextBox>("tbStringRequest").Text = "HELLO";
                app.Get<TextBox>("tbStringResponse").Text = "WELCOME";
                app.Get<ComboBox>("cbToServer").SelectedIndex = 0;
                // Index 1 of cbToPC is "NMEA" (as the read-back checks), which enables the
                // sentence boxes.
                app.Get<ComboBox>("cbToPC").SelectedIndex = 1;
                Assert.True(app.Get<CheckBox>("chkNMEA_GGA").Enabled, "To PC = NMEA enables the sentence boxes");
                app.Get<CheckBox>("chkNMEA_GGA").Checked = true;
                app.Get<CheckBox>("chkNMEA_RMC").Checked = true;
                app.Get<CheckBox>("chkNMEA_GSA").Checked = false;
                app.Get<CheckBox>("chkLTESerialNumAsDeviceID").Checked = false;
                app.Get<TextBox>("tbCustomID").Text = "DEV42";
                app.Get<CheckBox>("chkTxInterval_SyncToGPS").Checked = false;
                app.Get<TextBox>("tbCustomTxInterval").Text = "5";
            });
            // After a Set, the custom ID is also stored under PreviousID.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\NtripModem\Ntrip"))
                Assert.Equal("DEV42", key.GetValue("PreviousID"));

            // The custom ID and To PC are changed locally, so only the read-back can restore them.
            app.Ui(() => { app.Get<TextBox>("tbCustomID").Text = ""; app.Get<ComboBox>("cbToPC").SelectedIndex = 0; });
            ReadUserServer();
            Assert.Equal("server.example", app.Text("tbUserServerIP"));
            Assert.Equal("5000", app.Text("tbUserServerPort"));
            Assert.Equal("HELLO", app.Text("tbStringRequest"));
            Assert.Equal("WELCOME", app.Text("tbStringResponse"));
            Assert.Equal("DEV42", app.Text("tbCustomID"));
            Assert.Equal("5", app.Text("tbCustomTxInterval"));
            Assert.Equal("NMEA", app.Text("cbToPC"));
            Assert.Equal(0, app.Ui(() => app.Get<ComboBox>("cbToServer").SelectedIndex));
            Assert.Equal(new[] { true, true, false }, app.Ui(() => new[] { app.Get<CheckBox>("chkNMEA_GGA").Checked, app.Get<CheckBox>("chkNMEA_RMC").Checked, app.Get<CheckBox>("chkNMEA_GSA").Checked }));

            // Index 2 is not NMEA, so the sentence boxes are disabled again.
            app.Ui(() => app.Get<ComboBox>("cbToPC").SelectedIndex = 2);
            Assert.False(app.Ui(() => app.Get<CheckBox>("chkNMEA_GGA").Enabled));
        }

        [Fact]
        public void UserServerRelayToSlaveAndClear()
        {
            app.Connect();
            // The relay box locks the address, which the relay mode brings with it.
            app.Ui(() => app.Get<Button>("btnUserServerClear").PerformClick());
            // This first click turns the relay box on, which disables the address boxes.
            ClickCheckBox("chkRealyServer");
            Assert.False(app.Ui(() => app.Get<TextBox>("tbUserServerIP").Enabled || app.Get<TextBox>("tbUserServerPort").Enabled));
            SetUserServer(() => app.Get<TextBox>("tbCustomID").Text = "RELAY1");
            // A second click turns relay off locally. The read then shows that the modem kept
            // relay mode and the address boxes lock again.
            ClickCheckBox("chkRealyServer");
            Assert.True(app.Ui(() => app.Get<TextBox>("tbUserServerIP").Enabled));
            ReadUserServer();
            Assert.True(app.Ui(() => app.Get<CheckBox>("chkRealyServer").Checked && !app.Get<CheckBox>("chkPositionServer").Checked));
            Assert.False(app.Ui(() => app.Get<TextBox>("tbUserServerIP").Enabled));

            // To Slave clears the server settings; the read-back shows relay off, the address
            // boxes enabled and the texts empty.
            Assert.NotNull(app.Answer(DialogResult.Yes, () => app.Click("tabUserServer", "btnUserRelease")));
            Assert.True(Status(APPLIED, Color.Green), "To Slave was not acknowledged");
            ReadUserServer();
            Assert.False(app.Ui(() => app.Get<CheckBox>("chkRealyServer").Checked));
            Assert.True(app.Ui(() => app.Get<TextBox>("tbUserServerIP").Enabled));
            Assert.Equal("", app.Text("tbUserServerIP") + app.Text("tbStringRequest"));

            // Clear must also empty the binary response box.
            app.Ui(() => { app.Get<TextBox>("tbStringRequest").Text = "X"; app.Get<TextBox>("tbBinaryResponse").Text = "0A"; });
            app.Click("tabUserServer", "btnUserServerClear");
            Assert.Equal("", app.Text("tbStringRequest") + app.Text("tbBinaryResponse"));
        }

        [Fact]
        public void UserServerTakesABinaryRequestAtItsFullLength()
        {
            app.Connect();
            // The strings are 256 and 64 characters long; reading them back whole shows neither
            // was cut short on the way through the modem.
            string request = new string('A', 256), response = new string('B', 64);
            SetUserServer(() =>
            {
                app.Get<Button>("btnUserServerClear").PerformClick();
                app.Get<TextBox>("tbUserServerIP").Text = "server.example";
                app.Get<TextBox>("tbUserServerPort").Text = "5000";
                app.Get<TextBox>("tbBinaryRequest").Text = request;
                app.Get<TextBox>("tbBinaryResponse").Text = response;
            });
            ReadUserServer();
            Assert.Equal(request, app.Text("tbBinaryRequest"));
            Assert.Equal(response, app.Text("tbBinaryResponse"));
        }

        [Fact]
        public void TxIntervalTakesOnlyNumbers()
        {
            // Setting Text raises the digits-only check. Answer returns the message for "5s" and
            // null for "65535", where no box appears.
            string message = app.Answer(DialogResult.OK, () => app.Get<TextBox>("tbCustomTxInterval").Text = "5s");
            Assert.Equal("Only number is allowed here!!!", message);
            Assert.Null(app.Answer(DialogResult.OK, () => app.Get<TextBox>("tbCustomTxInterval").Text = "65535"));
        }
    }
}
