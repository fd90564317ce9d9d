/*
 * Starts the Windows Forms application and runs Form1 as its main window until that form closes.
 */
using System;
using System.Windows.Forms;

namespace CzasPracyKierowcy
{
    static class Program
    {
        /// <summary>
        /// Główny punkt wejścia dla aplikacji.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must be called before any window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
