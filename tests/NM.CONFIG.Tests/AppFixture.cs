using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace NM.CONFIG.Tests
{
    /// <summary>
    /// One MainForm for the whole run, as the program starts it: on its own STA thread with a
    /// message loop. It is never closed, since closing ends the process.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public MainForm Form;

        public AppFixture()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"SOFTWARE\NtripModem", false);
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
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(ready.WaitOne(30000), "the window did not open");
            Assert.Null(failure);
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
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
