/*
 * Starts the firmware upgrade tool's window.
 */
using System;
using System.Windows.Forms;

namespace BmpDataReadTest
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpgradeSimplefrm());
        }
    }
}
