/*
 * Entry point that runs the message loop until the startup form closes.
 */
using System;
using System.Windows.Forms;

namespace Dataweb.NShape.Designer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new frmStartup());
        }
    }
}
