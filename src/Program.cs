/*
 * Starts the application: enables visual styles, then runs Form1 on an STA thread until it closes.
 */
namespace ExtractDirectoryFileName {
    using System;
    using System.Windows.Forms;

    static class Program {
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
