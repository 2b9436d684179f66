/*
 * Turns on visual styles and GDI text rendering before any window exists, then runs MainForm's
 * message loop until that form closes.
 */
using System;
using System.Windows.Forms;

namespace midetec
{
    static class Program
    {
        /// <summary>
        /// Hlavní vstupní bod aplikace.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
}
