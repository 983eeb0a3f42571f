using System;
using System.Windows.Forms;

namespace Multi_Wipe_Version_1._0__Beta_
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);           
            // Runs the Main form from the Multi_Wipe_Version_0._4 namespace; the application exits
            // when that form closes.
            Application.Run(new Multi_Wipe_Version_0._4.Main());
        }
    }
}
