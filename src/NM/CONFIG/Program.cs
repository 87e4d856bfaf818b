/*
 * Starts the application with visual styles and GDI text rendering, then runs MainForm's message
 * loop on an STA thread.
 */
namespace NM.CONFIG {
    using System;
    using System.Windows.Forms;

    static class Program {
        /// <summary>
        /// 해당 응용 프로그램의 주 진입점입니다.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
