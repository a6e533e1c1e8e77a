/*
 * Enables visual styles and GDI-based text rendering, then runs a TORTAVIA form as the
 * application's main window.
 */
using System;
using System.Windows.Forms;

namespace BMS_Unified
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TORTAVIA());
        }
    }
}
