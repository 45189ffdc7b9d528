/*
 * Starts the Windows Forms application on an STA thread with English culture and visual styles,
 * running the Main form until it closes.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace Designer
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Sets the UI thread's culture, so number and date formatting follow English rules.
            Application.CurrentCulture = new CultureInfo("en");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
