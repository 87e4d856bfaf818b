/*
 * Checks the startup state of the settings window through the shared AppFixture: the tab captions,
 * the File menu items, the port list and the title suffix. Each read is done inside app.Ui, which
 * returns the lambda's result.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// xUnit shares the collection fixture among the classes in "App" and does not run them in
    /// parallel.
    /// </summary>
    [Collection("App")]
    public class WindowTests
    {
        private readonly AppFixture app;

        public WindowTests(AppFixture app) { this.app = app; }

        [Fact]
        public void WindowOpensWithTheGeneralTabsTheSettingsItemAndThePortsFound()
        {
            string[] tabs = app.Ui(() => app.Get<TabControl>("NMEAtabs").TabPages.Cast<TabPage>().Select(t => t.Text).ToArray());
            Assert.Equal(new[] { "Info.", "Mode", "Devices", "FwUpdate", "UserServer" }, tabs);

            string[] file = app.Ui(() => app.Form.Menu.MenuItems[0].MenuItems.Cast<MenuItem>().Select(m => m.Text).ToArray());
            Assert.Equal(new[] { "&Settings", "E&xit" }, file);

            string[] ports = app.Ui(() => app.Get<ComboBox>("cmbPorts").Items.Cast<string>().ToArray());
            // The combo box must list exactly the form's static PORTS array, in the same order.
            Assert.Equal(FrmGpsSettings.PORTS, ports);
            Assert.EndsWith("-GENERAL", app.Ui(() => app.Form.Text));
        }
    }
}
