/*
 * Holds static state for the monitoring form's partial class: three boolean flags, a settings file
 * name, a position counter starting at zero, and a delegate type that takes a status string.
 */
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;

//S7.Net Library

using JalbeTra.MainForm;
using System.Net.Sockets;

namespace JalbeTra.MainForm
{
    public partial class Main_PLC_Monitoring_Form : Form
    {
        #region -- variables --
        /// <summary>
        /// Being static, these flags are shared by every instance of the form and keep their values
        /// for the life of the process, each starting false.
        /// </summary>
        static bool busy = false;
        static bool busy2 = false;
        static bool busy3 = false;
        static string SettingsFile = "Settings.txt";
        static int pos = 0;

        public delegate void ReadEventHandler(string status);
        #endregion
    }
}
