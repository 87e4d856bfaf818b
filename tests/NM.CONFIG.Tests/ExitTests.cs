/*
 * Starts the built program as a second mono process and finds its new window with xdotool. It then
 * clicks File and Exit at fixed pixel offsets and checks that the process ends with code 0. The
 * shared fixture serves only to close its own port first and to read the modem log, which shows
 * what the second process sent.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// Closing ends the process, so this job runs the program in a process of its own, in its
    /// window on the same display, clicked with xdotool.
    /// </summary>
    [Collection("App")]
    public class ExitTests
    {
        private readonly AppFixture app;

        public ExitTests(AppFixture app) { this.app = app; }

        private static string XdoTool(string args)
        {
            Process p = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false, RedirectStandardOutput = true });
            string output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            return output;
        }

        /// <summary>
        /// Ids of every window whose name ends in GENERAL, one per output line, with blank lines
        /// dropped.
        /// </summary>
        private static string[] Windows() { return XdoTool("search --name GENERAL$").Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries); }

        /// <summary>Starts the program in a process of its own and returns its window.</summary>
        private static Process StartProgram(out string window)
        {
            string[] before = Windows();
            string home = Path.Combine(Path.GetTempPath(), "nm-config-exit-home");
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NM.CONFIG.exe") + "\"") { UseShellExecute = false };
            start.EnvironmentVariables["HOME"] = home;
            // The child would otherwise inherit the fixture's DFU_DEVICES folder through the
            // copied environment; HOME points at a folder of its own.
            start.EnvironmentVariables.Remove("DFU_DEVICES");
            Process program = Process.Start(start);
            window = null;
            // Up to 100 tries 200 ms apart, about 20 s, for a window that was not listed before
            // the start.
            for (int i = 0; i < 100 && window == null; i++, Thread.Sleep(200))
                window = Windows().Except(before).FirstOrDefault();
            // Killed before the assertion fails, so a program that shows no window is not left
            // running.
            if (window == null) program.Kill();
            Assert.NotNull(window);
            Thread.Sleep(1000);
            return program;
        }

        private static void ClickFileExit(string window)
        {
            XdoTool("mousemove --window " + window + " 14 9 click 1");     // File
            Thread.Sleep(500);
            XdoTool("mousemove --window " + window + " 28 49 click 1");    // Exit
        }

        [Fact]
        public void FileExitWithThePortOpenSendsTheGnssStartFrameAndClosesThePort()
        {
            // Closes the shared form's port before the new process opens the same modem port.
            app.Disconnect();
            string window;
            Process program = StartProgram(out window);
            try
            {
                // Log lines before this count are ignored by the wait below.
                int from = app.ModemLogCount;
                XdoTool("mousemove --window " + window + " 350 64 click 1");   // CONNECT
                Assert.True(app.WaitForModem(from, "modem: request 0 "), "the program did not connect");

                from = app.ModemLogCount;
                ClickFileExit(window);
                // Exit must send this frame before the process quits, so the modem log is checked
                // before the exit code.
                Assert.True(app.WaitForModem(from, "modem: request 32 30b562"), "the GNSS start frame did not go out");
                Assert.True(program.WaitForExit(15000), "the program did not close");
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }

        [Fact]
        public void FileExitWithThePortClosedEndsTheProgram()
        {
            string window;
            Process program = StartProgram(out window);
            try
            {
                // This program never connected, so only the exit itself is checked.
                ClickFileExit(window);
                Assert.True(program.WaitForExit(15000), "the program did not close");
                Assert.Equal(0, program.ExitCode);
            }
            finally
            {
                if (!program.HasExited) program.Kill();
            }
        }
    }
}
