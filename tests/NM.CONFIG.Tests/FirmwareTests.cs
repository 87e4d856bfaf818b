/*
 * Drives the form's firmware tab with .dfu files built from a fixed 5000-byte image by the
 * dfu-suffix tool. The files are loaded through the file dialog, checked by ParseDFU_File and
 * written into device files in the fixture's DFU folder. In the connected path, the modem is told
 * to enter DFU mode, its device file appears, and a device-arrival message sent by hand resumes
 * the pending update. Each write is verified by comparing the device file with the image byte for
 * byte.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DFU_Example;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// The FwUpdate tab's jobs, on .dfu files made with Debian's dfu-suffix.
    /// </summary>
    [Collection("App")]
    public class FirmwareTests
    {
        private readonly AppFixture app;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "nm-config-tests-fw");
        /// <summary>
        /// The byte values wrap every 256, so i = 37 gives 259, kept as 3.
        /// </summary>
        private readonly byte[] image = Enumerable.Range(0, 5000).Select(i => (byte)(i * 7)).ToArray();

        public FirmwareTests(AppFixture app)
        {
            this.app = app;
            Directory.CreateDirectory(folder);
        }

        /// <summary>The image with a DFU suffix; a wrong CRC when spoiled.</summary>
        private string Dfu(string name, bool suffix = true, bool spoiled = false)
        {
            string file = Path.Combine(folder, name);
            File.WriteAllBytes(file, image);
            if (suffix)
            {
                // -a appends a suffix carrying the given vendor, product and device IDs; a nonzero
                // exit fails the test.
                Process p = Process.Start(new ProcessStartInfo("dfu-suffix", "-v 0483 -p df11 -d 0200 -a \"" + file + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
                p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                Assert.Equal(0, p.ExitCode);
            }
            if (spoiled)
            {
                byte[] data = File.ReadAllBytes(file);
                // Byte 100 lies inside the image, which the suffix CRC covers, so flipping its
                // bits leaves the stored CRC wrong.
                data[100] ^= 0xFF;
                File.WriteAllBytes(file, data);
            }
            return file;
        }

        /// <summary>Loads file through the dialog; a refused file leaves the path empty.</summary>
        private void Load(string file, bool accepted = true)
        {
            app.OpenFile(file, () => app.Click("tabFwUpdate", "btnLoadDFU"));
            Assert.Equal(accepted ? file : "", app.Text("lbFilePath"));
        }

        private IFirmwareUpdate Updater { get { return app.Get<IFirmwareUpdate>("firmwareUpdate"); } }

        [Fact]
        public void LoadDfuFileAcceptsASuffixedFileAndRefusesOthers()
        {
            // Cleared so that the empty path expected for the refused files cannot come from an
            // earlier job's load.
            app.Ui(() => app.Get<Label>("lbFilePath").Text = "");
            Load(Dfu("plain.bin", suffix: false), accepted: false);
            Load(Dfu("spoiled.dfu", spoiled: true), accepted: false);
            Load(Dfu("good.dfu"));
        }

        [Fact]
        public void ADfuDeviceAtStartIsListedAndFwUpdateWritesTheImageIntoIt()
        {
            // The fixture put a DFU device in place before the form was built, and the window
            // opened on this tab.
            Assert.Equal("tabFwUpdate", app.StartTab);
            Assert.Contains(AppFixture.StartDevice, app.Ui(() => app.Get<ComboBox>("cmbDevices").Items.Cast<string>().ToArray()));

            app.Disconnect();
            Load(Dfu("update.dfu"));
            // The first listed device, as a path in the fixture's folder, is the file the update
            // writes.
            string device = Path.Combine(AppFixture.DfuDevices, Updater.FindDFU()[0]);
            // Reset so the wait below sees this run's progress and message, not an earlier one's.
            app.Ui(() => { app.Get<Label>("lblMessage").Text = ""; app.Get<ProgressBar>("Progress").Value = 0; });
            app.Click("tabFwUpdate", "btnProgram");
            Assert.True(app.WaitFor(() => app.Get<ProgressBar>("Progress").Value == 100 && app.Get<Label>("lblMessage").Text == "Firmware update is done."), "the update did not finish: " + app.Text("lblMessage") + app.PortState());
            // The file equals the bare image, so the suffix is not written into the device.
            Assert.Equal(image, File.ReadAllBytes(device));
        }

        [Fact]
        public void FwUpdateWithTheModemConnectedSendsFwUpdateAndWaitsForTheDevice()
        {
            Load(Dfu("modem.dfu"));
            app.Connect();
            int from = app.ModemLogCount;
            app.Click("tabFwUpdate", "btnProgram");
            Assert.True(app.WaitForModem(from, "modem: request 31"), "FW_UPDATE was not sent" + app.PortState());
            Assert.True(app.WaitFor(() => File.Exists(Path.Combine(AppFixture.DfuDevices, "modem-dfu"))), "the modem did not enter DFU mode");
            // The update now waits for the device to arrive.
            Assert.True(Updater.IsPending());

            // Windows' device-arrival message resumes it; Mono never sends one, so the test does.
            app.Ui(() => app.Get<Label>("lblMessage").Text = "");
            Message arrival = Message.Create(app.Form.Handle, 0x0219, (IntPtr)0x8000, IntPtr.Zero);
            // WndProc is private, so it is called by reflection on the UI thread.
            app.Ui(() => typeof(MainForm).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(app.Form, new object[] { arrival }));
            Assert.True(app.WaitFor(() => app.Get<Label>("lblMessage").Text == "Firmware update is done."), "the update did not resume: " + app.Text("lblMessage") + " pending " + Updater.IsPending() + " tab " + app.Ui(() => app.Get<TabControl>("NMEAtabs").SelectedTab.Name) + " devices " + string.Join(",", Updater.FindDFU()));
            Assert.Equal(image, File.ReadAllBytes(Path.Combine(AppFixture.DfuDevices, "modem-dfu")));

            // The modem leaves DFU mode (Run App, hidden in this edition) and comes back on its port.
            app.Ui(() => Updater.Leave());
            // Waits for the DFU device file to go and for the modem's port to exist again.
            Assert.True(app.WaitFor(() => !File.Exists(Path.Combine(AppFixture.DfuDevices, "modem-dfu")) && File.Exists(AppFixture.PORT)));
            app.Disconnect();
            app.Click("tabSTATUS", "btnRefresh");
            // RequestUntil reconnects between tries until the Status tab shows LTE, which shows
            // the modem answers on its port again.
            app.RequestUntil("tabSTATUS", "btnREAD", () => app.Get<TextBox>("tbTech").Text == "LTE");
            app.Disconnect();
        }

        [Fact]
        public void ParseDfuFileChecksTheSuffixAndTheCrc()
        {
            IFirmwareUpdate updater = new FirmwareUpdate();
            ushort length, stored, computed;
            updater.ParseDFU_File(Dfu("parse.dfu"), out length, out stored, out computed);
            // 5000 fits the ushort length, and equal CRCs mean the suffix matched.
            Assert.Equal(image.Length, length);
            Assert.Equal(stored, computed);

            Assert.Throws<InvalidDataException>(() => updater.ParseDFU_File(Dfu("parse.bin", suffix: false), out length, out stored, out computed));
            Assert.Throws<InvalidDataException>(() => updater.ParseDFU_File(Dfu("parse-bad.dfu", spoiled: true), out length, out stored, out computed));
            // Three bytes are too few to hold a DFU suffix.
            File.WriteAllBytes(Path.Combine(folder, "short.dfu"), new byte[] { 0x55, 0x46, 0x44 });
            Assert.Throws<InvalidDataException>(() => updater.ParseDFU_File(Path.Combine(folder, "short.dfu"), out length, out stored, out computed));
        }
    }
}
