using System;
using System.Windows.Forms;

namespace JsdEditor
{
    static class Program
    {
        /// <summary>
        /// Creates the user settings, runs the main window and saves the settings when it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            UsingConfig.CreateConfig();
            Application.Run(new MainForm());
            UsingConfig.Save();
        }
    }
}
