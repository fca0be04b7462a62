using System.Windows.Forms;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.WinForms.DataGrid.Events;

//S7.Net Library
using S7.Net;
using JalbeTra.Utilities;

using JalbeTra.MainForm;
using JalbeTra.DBConnector;
using System.Net.Sockets;
using JalbeTra.OPCServer;

namespace JalbeTra.MainForm
{
    public partial class Main_PLC_Monitoring_Form : Form
    {
        #region -- variables --
        static bool busy = false;
        static bool busy2 = false;
        static bool busy3 = false;
        static string SettingsFile = "Settings.txt";
        static int pos = 0;

        public delegate void ReadEventHandler(string status);
        #endregion
    }
}
