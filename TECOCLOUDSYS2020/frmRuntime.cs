/*
 * Runs a project of diagrams as a live operator screen. It opens the project stored next to the
 * chosen file, shows its first diagram, and refreshes the shapes each time the SCADAConnector
 * raises its read event. Each read event is handled on a worker thread that updates the diagrams,
 * the alarm grid, the alarm windows and any open popups, and it changes controls only through
 * Invoke. Double-clicking a shape runs a role-checked command: moving through a back stack of
 * diagram names, opening a popup, showing a chart, or passing the shape to ReadSCADA. A rotation
 * timer cycles through the screens listed in a text config file, the status-strip labels hold the
 * login state ("N/A" means nobody is signed in), and a second constructor builds a cut-down popup
 * form that shares the caller's project and store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dataweb.NShape.WinFormsUI;
using Dataweb.NShape.Controllers;
using Dataweb.NShape.Advanced;
using System.Data;
using System.IO;
using System.Threading;
using BririVex;
using Syncfusion.WinForms.DataGrid;
using Syncfusion.Data;
using JalbeTra;
using ALTAVIALicense;
using System.Reflection;
using System.Collections;
using System.Xml.Serialization;
using Dataweb.NShape.GeneralShapes;

namespace Dataweb.NShape.Designer
{
    public class frmRuntime : Form
    {

        #region Variables
        /// <summary>
        /// Stays null until setSCADAConnector or the popup constructor sets it; LoadRuntime creates
        /// a "Local" connector if nothing was supplied.
        /// </summary>
        BririVex.SCADAConnector SCADAConnector = null;
        /// <summary>
        /// Set while a worker thread is processing a read event, so read events that arrive during
        /// that time are dropped rather than queued.
        /// </summary>
        private bool busy = false;
        private bool busy3 = false;
        private bool isPopUp = false;
        /// <summary>
        /// Popups opened from shape commands; each read event refreshes them, and each one removes
        /// itself through Popup_FormClosing.
        /// </summary>
        private List<frmRuntimePopUp> popuplist = new List<frmRuntimePopUp>();
        private System.IO.StreamWriter ConfigFileStreamWriter;
        private System.IO.StreamReader ConfigFileStreamReader;
        
        private Dataweb.NShape.Controllers.DiagramSetController diagramSetController1;
        private Dataweb.NShape.Project project1;
        private Dataweb.NShape.Advanced.CachedRepository cachedRepository1;
        private XmlStore xmlStore1;
        private Syncfusion.WinForms.DataGrid.SfDataGrid sfDataGrid_Alarms;
        private Display display1;
        /// <summary>
        /// Diagram names pushed by ChangeDiagram and popped by PreviousDiagram, giving a back
        /// button that goes one page at a time.
        /// </summary>
        private Stack<string> PreviousOpenedPages = new Stack<string>();
        private System.Windows.Forms.StatusStrip statusStrip1;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem startRotationToolStripMenuItem;
        private ToolStripMenuItem saveRotationInformationToFileToolStripMenuItem;
        private ToolStripMenuItem removeThisScreenFromRotationToolStripMenuItem;
        private ToolStripMenuItem addThisScreenToRotationToolStripMenuItem;
        /// <summary>
        /// Empty for the main form; the popup constructor sets it, and it is handed to
        /// ReadSCADA.executereadscada on every read.
        /// </summary>
        private string SCADAModularTag = "";
        private System.Windows.Forms.Timer rotationtimer;
        private ToolStripMenuItem stopRotationToolStripMenuItem;
        /// <summary>
        /// Diagram names to cycle through: filled from every config-file line after the first and
        /// edited by the rotation menu items.
        /// </summary>
        private List<string> RotationScreensList=new List<string>();
        /// <summary>
        /// Zero means the config file gave no zoom level, and startRotation then leaves the current
        /// zoom unchanged.
        /// </summary>
        private int savedzoomlevel= 0;
        /// <summary>
        /// Index of the next rotation screen to show; rotationtimer_Tick wraps it back to 0.
        /// </summary>
        private int currentrotationscreenindex = 0;
        private string xmlStoreDirectory;
        private string LoadedFileName;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripStatusLabel lblLastUpdate;
        private ToolStripStatusLabel toolStripStatusLabel2;
        private ToolStripStatusLabel lblCurrentUser;
        private ToolStripStatusLabel toolStripStatusLabel3;
        private ToolStripStatusLabel lblRole;
        private ToolStripStatusLabel toolStripStatusLabel4;
        private ToolStripStatusLabel lblConnectionMode;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Timer timer2;
        private Splash_Screen splashscreen;
        /// <summary>
        /// Open alarm windows, one per alarm Id. Worker threads read this list under a lock in
        /// getAlarmsIn, and Window_FormClosing removes entries on the UI thread.
        /// </summary>
        private List<frmAlarmWindow> alarmwindows = new List<frmAlarmWindow>();
        /// <summary>
        /// A separate Project from project1. In the main form this is the object passed to
        /// ReadSCADA.executereadscada; the popup constructor replaces it with the caller's project.
        /// </summary>
        Project project;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Construction
        /// <summary>
        /// The splash screen is shown modally, so construction waits until it closes. The config is
        /// read before the license checks, and the trial timer is switched on only when the user
        /// accepts trial mode.
        /// </summary>
        public frmRuntime(string _LoadedFileName)
        {
            InitializeComponent();
            LoadedFileName = _LoadedFileName;
            splashscreen = new Splash_Screen("Runtime Component");
            splashscreen.ShowDialog();
            readConfig();
            //check activation
            bool trialmode = ALTAVIALicense.LicenseMain.TrialBasis;
            if (trialmode)
            {
                //enable time control
                if(trialmode)
                {
                    // Answering No ends the whole process at once, before the form is ever shown.
                    DialogResult result = MessageBox.Show("Running in trial mode and system will run for only 60 minutes. Confirm to proceed or cancel to quit", "License Warning!",  MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        MessageBox.Show("In trial mode system will run for only 60 minutes and quit automatically");
                        toolStripStatusLabel1.Text = "Trial Mode Only: " + toolStripStatusLabel1.Text;
                        // timer1_Tick hides the form and exits the application once this timer
                        // fires.
                        timer1.Enabled = true; //enable the trial timer
                    }
                    else if (result == DialogResult.No)
                    {
                        //quit method
                        System.Environment.Exit(0);
                        return;
                    }
                }
            }
            //now if it is activated - check if the runtime is enabled
            if (!trialmode)
            {
                //check if the license we have disables the runtime module
                if (!LicenseMain._lic.Enable_Runtime_Mode)
                {
                    // With a license that does not enable the runtime, Yes ends the process. No
                    // opens the activation tool, and construction then carries on.
                    DialogResult result = MessageBox.Show("Your license does not allow you to run the graphical runtime, do you want to go to trial mode or install a new license?", "License Warning!", MessageBoxButtons.YesNo);
                    if (result == DialogResult.Yes)
                    {
                        //quit method
                        System.Environment.Exit(0);
                        return;
                    }
                    else if (result == DialogResult.No)
                    {
                        //call the activation form
                        LicenseMain.showActivationTool();
                    }
                }
            }
            //
            project = new Project(components);
        }

        /// <summary>
        /// Must be called before LoadRuntime for the given connector to be used, because
        /// LoadRuntime only creates its own connector when this field is still null.
        /// </summary>
        public void setSCADAConnector(SCADAConnector _SCADAConnector)
        {
            SCADAConnector = _SCADAConnector;
        }

        /// <summary>
        /// Expects the zoom level as an integer on the first line and one diagram name on each line
        /// after it. For the lines "150", "Main", "Tanks", savedzoomlevel becomes 150 and
        /// RotationScreensList becomes [Main, Tanks]. A missing file leaves both at their defaults.
        /// </summary>
        private void readConfig()
        {
            string ConfigFileFilename = System.Windows.Forms.Application.StartupPath + @"\RuntimeConfigFile.txt";
            try
            {
                if (!System.IO.File.Exists(ConfigFileFilename)) return;
                System.IO.FileStream inFile =
                    new System.IO.FileStream(ConfigFileFilename, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
                ConfigFileStreamReader = new System.IO.StreamReader(inFile);
                string line = ConfigFileStreamReader.ReadLine(); //Read the first line and convert it to the default zoom level
                // An empty file makes ReadLine return null and int.Parse throw. The catch then
                // shows the error, and the rotation list stays empty.
                savedzoomlevel = int.Parse(line); //this will throw exception if invalid!
                while ((line = ConfigFileStreamReader.ReadLine()) != null)
                {
                    this.RotationScreensList.Add(line);
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("Error reading config file: " + err.Message);
            }
            // The reader is closed after the try as well, so it is closed even when parsing failed
            // partway through.
            if (ConfigFileStreamReader != null)
                ConfigFileStreamReader.Close();
        }

        /// <summary>
        /// Writes the same layout that readConfig expects: the current zoom level first, then one
        /// rotation diagram name per line, replacing any earlier file.
        /// </summary>
        private void writeConfig()
        {
            string ConfigFileFilename = System.Windows.Forms.Application.StartupPath + @"\RuntimeConfigFile.txt";
            try
            {
                // The old file is deleted first because OpenOrCreate does not truncate, and a
                // shorter list would otherwise leave stale lines at the end.
                if (System.IO.File.Exists(ConfigFileFilename)) System.IO.File.Delete(ConfigFileFilename);

                System.IO.FileStream outFile =
                    new System.IO.FileStream(ConfigFileFilename, System.IO.FileMode.OpenOrCreate,
                    System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                ConfigFileStreamWriter = new System.IO.StreamWriter(outFile);
                ConfigFileStreamWriter.WriteLine(display1.ZoomLevel.ToString());
                foreach (string s in this.RotationScreensList)
                {
                    ConfigFileStreamWriter.WriteLine(s);
                }
                ConfigFileStreamWriter.Close();
                System.Windows.Forms.MessageBox.Show("Runtime Config file written");
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show("Error writing config file: " + err.Message);
            }
        }
        /// <summary>
        /// Builds the popup layout: a single display bound to the shared XmlStore, with no alarm
        /// grid, status strip or timers. xmlStore1 must already be set, because it is assigned to
        /// the repository here.
        /// </summary>
        private void initpopup()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuntime));
            RoleBasedSecurityManager roleBasedSecurityManager1 = new RoleBasedSecurityManager();
            this.cachedRepository1 = new Dataweb.NShape.Advanced.CachedRepository();
            this.display1 = new Dataweb.NShape.WinFormsUI.Display();
            this.SuspendLayout();
            // 
            // cachedRepository1
            // 
            this.cachedRepository1.ProjectName = null;
            this.cachedRepository1.Store = this.xmlStore1;
            this.cachedRepository1.Version = 0;
            // 
            // display1
            // 
            this.display1 = new Dataweb.NShape.WinFormsUI.Display();
            this.display1.AllowDrop = true;
            this.display1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.display1.BackColorGradient = System.Drawing.SystemColors.Control;
            // diagramSetController1 is still null at this point; the popup constructor assigns the
            // real controller after this method returns.
            this.display1.DiagramSetController = this.diagramSetController1;
            this.display1.GridColor = System.Drawing.Color.Gainsboro;
            this.display1.GridSize = 19;
            this.display1.IsGridVisible = false;
            this.display1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.display1.Location = new System.Drawing.Point(0, 0);
            this.display1.Name = "display1";
            this.display1.PropertyController = null;
            this.display1.SelectionHilightColor = System.Drawing.Color.Firebrick;
            this.display1.SelectionInactiveColor = System.Drawing.Color.Gray;
            this.display1.SelectionInteriorColor = System.Drawing.Color.WhiteSmoke;
            this.display1.SelectionNormalColor = System.Drawing.Color.DarkGreen;
            this.display1.HighQualityBackground = false;
            this.display1.SnapToGrid = false;
            this.display1.TabIndex = 4;
            this.display1.ToolPreviewBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(119)))), ((int)(((byte)(136)))), ((int)(((byte)(153)))));
            this.display1.ToolPreviewColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this.display1.ShapeDoubleClick += new System.EventHandler<Dataweb.NShape.Controllers.DiagramPresenterShapeClickEventArgs>(this.display1_ShapeDoubleClick);
            // 
            // frmRuntime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(745, 507);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Controls.Add(this.display1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuntime";
            this.Text = "ALTAVIA SCADA System Runtime - Popup Screen";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        // this is for the popup
        public frmRuntime(System.Windows.Forms.Form _originalform, Dataweb.NShape.WinFormsUI.Display _currentdisplay,
            Dataweb.NShape.Project _Project,
            XmlStore _xmlstore, string Diagram, BririVex.SCADAConnector _SCADAConnector,
            string ModularTag)
        {
            this.xmlStore1 = _xmlstore;
            initpopup();
            SCADAModularTag = ModularTag;
            SCADAConnector = _SCADAConnector;
            this.Text = "Popup: " + Diagram;
            this.project = _Project;
            this.diagramSetController1 = new Dataweb.NShape.Controllers.DiagramSetController(project);
            this.display1.DiagramSetController = diagramSetController1;
            this.display1.OpenDiagram(Diagram);
            // The form and display are sized from the opened diagram, so OpenDiagram must have
            // succeeded before display1.Diagram is read.
            display1.Width = display1.Diagram.Width + 200;
            display1.Height = display1.Diagram.Height + 50;
            this.Width = display1.Diagram.Width + 150;
            this.Height = display1.Diagram.Height + 200;
            display1.Location = new System.Drawing.Point(display1.Location.X, display1.Location.Y - 150);
            this.Refresh();
            isPopUp = true;
            this.Focus();
            // The popup refreshes on the shared connector's read events and unsubscribes when it
            // closes, so the connector does not keep calling into a closed form.
            SCADAConnector.SCADAReadEvent += SCADAConnector_SCADAReadEvent;
            this.FormClosed += (sender, e) => SCADAConnector.SCADAReadEvent -= SCADAConnector_SCADAReadEvent;
        }
        /// <summary>
        /// Opens the project file and starts data flow. For a file named Site.nspj, the store
        /// points at that file's folder and the project is named "Site". The first diagram in the
        /// repository becomes the start screen.
        /// </summary>
        public void LoadRuntime(bool showserverform)
        {
            xmlStoreDirectory = System.IO.Path.GetDirectoryName(LoadedFileName);
            this.Text = this.Text + ": " + Path.GetFileNameWithoutExtension(LoadedFileName);

            //initialize XML Store components

            xmlStore1.DirectoryName = xmlStoreDirectory;
            xmlStore1.FileExtension = "nspj";
            this.project1.Name = Path.GetFileNameWithoutExtension(LoadedFileName);

            this.project1.AutoLoadLibraries = true;

            this.project1.Open();
            Diagram dgr = this.project1.Repository.GetDiagrams().First();
            display1.LoadDiagram(dgr.Title);

            if (SCADAConnector == null) SCADAConnector = new BririVex.SCADAConnector("Local");
            // A failed connection only shows a warning; the event subscription and the rest of the
            // setup still run.
            bool result = SCADAConnector.initConnection(2);
            if (!result)
            {
                MessageBox.Show("User need to be authenticated, unable to pull data!");
            }
            if (showserverform)
                SCADAConnector.showServerForm();
            SCADAConnector.SCADAReadEvent += new BririVex.SCADAConnector.SCADAConnectorReadEventHandler(SCADAConnector_SCADAReadEvent);
            lblConnectionMode.Text = SCADAConnector.getConnectionType();
            // For a remote connection, the server address is added to the status label so the
            // operator can see which server is supplying data.
            if (SCADAConnector.getConnectionType() == "Remote")
            {
                lblConnectionMode.Text = lblConnectionMode.Text + " Server: " + SCADAConnector.WCFServerAddress;
            }
            WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// Runs on worker threads, both from the read event and after an acknowledgement. It pushes
        /// the current alarm list into the grid, then, only while rotation is running, opens one
        /// alarm window for each alarm Id that has no window open yet.
        /// </summary>
        private void getAlarmsIn()
        {
            List<JalbeTra.MainForm.TagAlarm> alarms = SCADAConnector.getAlarmsIn();
            this.Invoke(new MethodInvoker(() =>
            {
                sfDataGrid_Alarms.DataSource = alarms;
            }));
            // The lock covers the whole if statement below, so the read thread and the acknowledge
            // thread cannot both check and add windows for the same alarm at once.
            lock (alarmwindows) // the read and the acknowledging threads both come here
            if (alarms.Count > 0 && rotationtimer.Enabled)
            {
                foreach (JalbeTra.MainForm.TagAlarm alarm in alarms)
                {
                    bool showalarm = false;
                    //check if the alarm has already been called
                    foreach (frmAlarmWindow alarmwindow in alarmwindows.ToArray())
                    {
                        if (alarmwindow.TagID == alarm.Id)
                        {
                            showalarm = true;
                            break;
                        }
                    }
                    //if the showalarm has been activated, get out
                    if (showalarm) continue;
                    // Windows must be created and shown on the UI thread, so each new window is
                    // built inside Invoke rather than on this worker thread.
                    this.Invoke(new MethodInvoker(() =>
                    {
                        frmAlarmWindow window = new frmAlarmWindow();
                        window.lblAlarmStatusValue.Text = alarm.Status;
                        window.lblAlarmTagValue.Text = alarm.TagID.ToString();
                        window.lblAlarmTextValue.Text = alarm.AlarmText;
                        window.TagID = alarm.Id;
                        window.FormClosing += Window_FormClosing;
                        this.alarmwindows.Add(window);
                        window.Show();
                        Screen screen = Screen.FromControl(this);
                        setFormLocation(window, screen);

                    }));
                }//end of foreach alarm
            }//end of alarm > 0
        }

        /// <summary>
        /// Closing an alarm window acknowledges the alarm only if the window's AckTag is set. If
        /// nobody is logged in, the login prompt is shown first; the alarm is acknowledged only if
        /// someone is logged in afterwards, and the window leaves the tracking list either way.
        /// </summary>
        private void Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            //remove the alarm window
            frmAlarmWindow alarmwindow = (frmAlarmWindow)sender;
            bool acktag = alarmwindow.AckTag;
            if (acktag)
            {
                if (lblRole.Text == "N/A")
                {
                    AuthenticateUser();
                }
                if (lblRole.Text != "N/A")
                {
                    SCADAConnector.AckAlarm(alarmwindow.TagID, this.lblCurrentUser.Text);
                }
            }
            alarmwindows.Remove(alarmwindow);
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Centres the form on the screen's full bounds. With bounds X 0 and width 1920 and a form
        /// 400 wide, the left edge is 0 + 960 − 200 = 760. When called from inside a UI-thread
        /// delegate, Invoke runs this directly.
        /// </summary>
        private void setFormLocation(Form form, Screen screen)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                System.Drawing.Rectangle workingArea = screen.Bounds;
                form.SetBounds(workingArea.X + screen.Bounds.Width / 2 - form.Width / 2,
                    workingArea.Y + screen.Bounds.Height / 2 - form.Height / 2,
                    form.Width, form.Height);
                form.StartPosition = FormStartPosition.CenterScreen;
            }));
        }
        #endregion
        #region Events

        /// <summary>
        /// Each read event starts a new thread that updates the main diagrams, then the alarms,
        /// then the last-update label, then every popup. busy is cleared after the catch, so a
        /// failed read does not block later events.
        /// </summary>
        private void SCADAConnector_SCADAReadEvent(string status)
        {
            if (busy) return;
            busy = true;
            Thread thread = new Thread(new ParameterizedThreadStart((t) =>
            {
                try
                {
                    ReadSCADA.executereadscada(SCADAConnector, this.cachedRepository1.GetDiagrams(), project, SCADAModularTag);
                    getAlarmsIn();
                    this.Invoke(new MethodInvoker(() =>
                    {
                        lblLastUpdate.Text = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    }));
                    //for each of the popups
                    foreach (frmRuntimePopUp popup in popuplist.ToArray())
                    {
                        popup.ExecuteReadScada();
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the read are only written to the console, so one failed
                    // cycle does not stop the next read event.
                    Console.WriteLine(ex.Message);
                }
                busy = false;
            }));
            thread.Start();
        }

        /// <summary>
        /// Any double-click stops rotation, even when the shape has no command. Popups route their
        /// shape double-clicks to this same handler, so ChangeDiagram and PreviousDiagram always
        /// change the main display.
        /// </summary>
        private void display1_ShapeDoubleClick(object sender, Dataweb.NShape.Controllers.DiagramPresenterShapeClickEventArgs e)
        {
            string command = "";
            Dataweb.NShape.Advanced.RectangleBase.CommandType commandtype = Dataweb.NShape.Advanced.RectangleBase.CommandType.NoType;
            Dataweb.NShape.Advanced.RectangleBase.SecurityType securityType = Dataweb.NShape.Advanced.RectangleBase.SecurityType.OPERATOR;
            string ModularTag = "";
            rotationtimer.Enabled = false;
            bool authorised = false;
            if (e.Shape is Dataweb.NShape.Advanced.RectangleBase || e.Shape is Dataweb.NShape.Advanced.TextBase)
            {
                Dataweb.NShape.Advanced.RectangleBase rb = (Dataweb.NShape.Advanced.RectangleBase)e.Shape;
                commandtype = rb.Text_Scada_Tag_Command_Type;
                command = rb.Text_Scada_Tag_Command;
                // The modular tag is the shape's tag text with every '@' removed; for example
                // "@Pump1" becomes "Pump1". It is used only by PopupModular.
                ModularTag = rb.Text_Scada_Tag_Text.Replace("@", "");
                authorised = SCADAConnector.CheckRoleSecurity(rb.Text_Scada_Tag_Security.ToString());
            }

            //Check authetication    
            if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.NoType) return; // no command
            if (!authorised) MessageBox.Show("User need to be authenticated!");
            else if (authorised)
            {
                if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.ChangeDiagram)
                {
                    // Pushes the name of the diagram being left, so PreviousDiagram can reload it
                    // with LoadDiagram.
                    PreviousOpenedPages.Push(display1.Diagram.ToString());
                    display1.LoadDiagram(command);
                }
                else if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.PreviousDiagram)
                {
                    // When the stack is empty, PreviousDiagram does nothing.
                    if (PreviousOpenedPages.Count > 0)
                    {
                        string PreviousOpenedPage = PreviousOpenedPages.Pop();
                        display1.LoadDiagram(PreviousOpenedPage);
                    }
                }
                else if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.PopupDiagram)
                {
                    // The popup gets the main form's project, store, repository and controller, so
                    // it draws from the same loaded project. Its empty SCADAModularTag is what
                    // separates this case from PopupModular.
                    frmRuntimePopUp popup = new frmRuntimePopUp(command);
                    popup.project1 = this.project1;
                    popup.xmlStore1 = this.xmlStore1;
                    popup.cachedRepository1 = this.cachedRepository1;
                    popup.diagramSetController1 = this.diagramSetController1;
                    popup.diagramSetController1.Project = this.diagramSetController1.Project;
                    popup.display1.DiagramSetController = this.display1.DiagramSetController;
                    popup.display1.DiagramSetController.Project = this.display1.DiagramSetController.Project;
                    popup.SCADAModularTag = "";
                    popup.SCADAConnector = SCADAConnector;
                    popup.FormClosing += Popup_FormClosing;
                    popup.display1.ShapeDoubleClick += display1_ShapeDoubleClick;
                    popup.initPopUp();
                    // An immediate read fills the popup with values before it appears, instead of
                    // waiting for the next read event.
                    popup.ExecuteReadScada();
                    popuplist.Add(popup);
                    popup.StartPosition = FormStartPosition.CenterScreen;
                    popup.TopMost = true;
                    popup.Show();
                    popup.Focus();
                }
                else if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.PopupModular)
                {
                    frmRuntimePopUp popup = new frmRuntimePopUp(command);
                    popup.project1 = this.project1;
                    popup.xmlStore1 = this.xmlStore1;
                    popup.cachedRepository1 = this.cachedRepository1;
                    popup.diagramSetController1 = this.diagramSetController1;
                    popup.diagramSetController1.Project = this.diagramSetController1.Project;
                    popup.display1.DiagramSetController = this.display1.DiagramSetController;
                    popup.display1.DiagramSetController.Project = this.display1.DiagramSetController.Project;
                    popup.SCADAModularTag = ModularTag;
                    popup.SCADAConnector = SCADAConnector;
                    popup.FormClosing += Popup_FormClosing;
                    popup.display1.ShapeDoubleClick += display1_ShapeDoubleClick;
                    popup.initPopUp();
                    popup.ExecuteReadScada();
                    popuplist.Add(popup);
                    popup.StartPosition = FormStartPosition.CenterScreen;
                    popup.TopMost = true;
                    popup.Show();
                    popup.Focus();
                }
                else if (commandtype == Dataweb.NShape.Advanced.RectangleBase.CommandType.ChartData)
                {
                    // The chart history covers the connector's start and end dates, dates[0] to
                    // dates[1]. The number of records and the function come from the entry dialog,
                    // and int.Parse throws if the hours box holds no number.
                    List<DateTime> dates = SCADAConnector.getstart_end_date_remote();


                    Dataweb.NShape.Advanced.RectangleBase rb = (Dataweb.NShape.Advanced.RectangleBase)e.Shape;
                    string tagname = rb.Text_Scada_Tag_Command;
                    EnterChartData frmenter = new EnterChartData();
                    frmenter.ShowDialog();
                    if (frmenter.DialogResult == DialogResult.OK)
                    {
                        int records = int.Parse(frmenter.cmb_Hours.Text);
                        string function = frmenter.cmb_Function.Text;
                        JalbeTra.MainForm.TagDefinition def = SCADAConnector.getTagDefinition(tagname);
                        List<JalbeTra.MainForm.TagHistory> list = SCADAConnector.gettaghistoryremote(def.TagName, dates[0], dates[1]);
                        SCADAConnector.showchartform(def, list, function, records);
                    }
                }
                else
                {
                    // Commands not handled above are passed to ReadSCADA together with the shape.
                    ReadSCADA.performdoubleclick(SCADAConnector, e.Shape, out command, out commandtype);
                }
            }
            else
            {
                MessageBox.Show("Insufficient security");
            }
        }

        // this is for the popup handling
        private void Popup_FormClosing(object sender, FormClosingEventArgs e)
        {
            // this is for the popup at the runtime
            frmRuntimePopUp popup = (frmRuntimePopUp)sender;
            // Deletes the popup's diagram from the shared repository before the popup is disposed.
            popup.display1.DiagramSetController.Project.Repository.Delete(popup.diagrampop);
            popuplist.Remove(popup);
            popup.Dispose();
        }

        /// <summary>
        /// Unsubscribes first so no new read thread starts during shutdown. The popup list is
        /// copied because each Close triggers Popup_FormClosing, which removes that popup from the
        /// list.
        /// </summary>
        private void frmRuntime_FormClosing(object sender, FormClosingEventArgs e)
        {
            SCADAConnector.SCADAReadEvent -= SCADAConnector_SCADAReadEvent;
            //close any popups
            foreach (Form form in popuplist.ToList())
            {
                form.Close();
                form.Dispose();
            }
            this.project1.Close();
        }

        #endregion
        
        /// <summary>
        /// Works as a login/logout toggle. If a user is shown, it clears the user, role and
        /// connector role; otherwise it asks for credentials, and on success starts timer2 for
        /// automatic logout.
        /// </summary>
        private void AuthenticateUser()
        {
            if (lblCurrentUser.Text != "N/A")
            {
                lblCurrentUser.Text = "N/A";
                lblRole.Text = "N/A";
                SCADAConnector.UserRole = "";
            }
            else
            {
                //password entering window for password to give diagram access
                EnterPassword frmenter = new EnterPassword();
                frmenter.ShowDialog();
                if (frmenter.DialogResult == DialogResult.OK)
                {
                    bool result = SCADAConnector.AuthenticateUser(frmenter.txtUsername.Text, frmenter.txtPassword.Text);
                    if (result)
                    {
                        lblCurrentUser.Text = frmenter.txtUsername.Text;
                        lblRole.Text = SCADAConnector.UserRole;
                        timer2.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("Unable to Authenticate User");
                    }
                }
            }
        }
        private void toolStripStatusLabel2_Click(object sender, EventArgs e)
        {
            AuthenticateUser();
        }

        private void lblCurrentUser_Click(object sender, EventArgs e)
        {
            AuthenticateUser();
        }

        /// <summary>
        /// Fires only when the constructor enabled timer1 after trial mode was accepted. The form
        /// is hidden before the message, so it cannot be used while the message is showing.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            //hide the window and quit
            this.Hide();
            MessageBox.Show("Trial Ended. Quitting");
            System.Windows.Forms.Application.Exit();

        }

        /// <summary>
        /// Acknowledging from the grid needs a logged-in user and the OPERATOR role check. The
        /// acknowledgement and the grid refresh run on a new thread so the UI does not wait on the
        /// connector.
        /// </summary>
        private void sfDataGrid_Alarms_CellButtonClick(object sender, Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventArgs e)
        {
            if (lblRole.Text == "N/A")
            {
                MessageBox.Show("User need to be authenticated!");
            }
            else
            {
                bool authorised = SCADAConnector.CheckRoleSecurity("OPERATOR");
                if (authorised)
                {
                    //read the current cell data
                    Syncfusion.WinForms.DataGrid.DataRow record = (Syncfusion.WinForms.DataGrid.DataRow)e.Record;
                    JalbeTra.MainForm.TagAlarm alarm = (JalbeTra.MainForm.TagAlarm)record.RowData;

                    Thread thread = new Thread(new ParameterizedThreadStart((t) =>
                    {

                        try
                        {
                            SCADAConnector.AckAlarm(alarm.Id, lblCurrentUser.Text);
                            getAlarmsIn();
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Unable to acknowledge the alarm: " + ex.Message);
                        }

                    }));
                    thread.Start();
                }
                else
                {
                    MessageBox.Show("Insufficient security");
                }
            }
        }

        /// <summary>
        /// timer2 has a 300000 ms interval, so a login is cleared 5 minutes after it started. The
        /// timer turns itself off, and the next successful login starts it again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            //This is for user to stay logged in for 5 mins
            if (lblCurrentUser.Text != "N/A")
            {
                lblCurrentUser.Text = "N/A";
                lblRole.Text = "N/A";
                SCADAConnector.UserRole = "";
                timer2.Enabled = false;
            }
        }

        #region Rotation
        /// <summary>
        /// With the 10000 ms interval, each listed screen stays up for 10 seconds. For the list [A,
        /// B, C] with the index at 2, C is loaded and the index wraps to 0. The check before
        /// loading covers a list that became shorter through removals.
        /// </summary>
        private void rotationtimer_Tick(object sender, EventArgs e)
        {
            if (this.RotationScreensList.Count > 0)
            {
                if (currentrotationscreenindex >= this.RotationScreensList.Count)
                    currentrotationscreenindex = 0;
                string screen = this.RotationScreensList[currentrotationscreenindex];
                display1.LoadDiagram(screen);
                currentrotationscreenindex++;
                if (currentrotationscreenindex >= this.RotationScreensList.Count)
                    currentrotationscreenindex = 0;
            }
        }

        private void startRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rotationtimer.Enabled = true;
            // A saved zoom of zero means none was read from the config, so the display keeps its
            // current zoom.
            if (savedzoomlevel != 0)
                this.display1.ZoomLevel = this.savedzoomlevel;
        }

        private void addThisScreenToRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores the same diagram name that LoadDiagram later takes. Adding a screen that is
            // already in the list adds it a second time.
            RotationScreensList.Add(display1.Diagram.ToString());
        }

        private void removeThisScreenFromRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the first matching entry is removed, so a screen that was added twice stays in
            // the rotation once.
            RotationScreensList.Remove(display1.Diagram.ToString());
        }

        private void stopRotationToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rotationtimer.Enabled = false;
            // Stopping rotation returns to the first diagram in the repository, the same start
            // screen that LoadRuntime shows.
            Diagram dgr = this.project1.Repository.GetDiagrams().First();
            display1.LoadDiagram(dgr.Title);
        }

        private void saveRotationInformationToFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The index is reset so the next rotation starts at the first listed screen. The
            // current zoom level is saved along with the list.
            this.currentrotationscreenindex = 0;
            this.writeConfig();
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRuntime));
            RoleBasedSecurityManager roleBasedSecurityManager1 = new RoleBasedSecurityManager();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn1 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridTextColumn gridTextColumn2 = new Syncfusion.WinForms.DataGrid.GridTextColumn();
            Syncfusion.WinForms.DataGrid.GridDateTimeColumn gridDateTimeColumn1 = new Syncfusion.WinForms.DataGrid.GridDateTimeColumn();
            Syncfusion.WinForms.DataGrid.GridButtonColumn gridButtonColumn1 = new Syncfusion.WinForms.DataGrid.GridButtonColumn();
            this.diagramSetController1 = new Dataweb.NShape.Controllers.DiagramSetController();
            this.project1 = new Dataweb.NShape.Project(this.components);
            this.cachedRepository1 = new Dataweb.NShape.Advanced.CachedRepository();
            this.xmlStore1 = new XmlStore();
            this.display1 = new Dataweb.NShape.WinFormsUI.Display();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblLastUpdate = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblRole = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblConnectionMode = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.stopRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveRotationInformationToFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.removeThisScreenFromRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addThisScreenToRotationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sfDataGrid_Alarms = new Syncfusion.WinForms.DataGrid.SfDataGrid();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.rotationtimer = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_Alarms)).BeginInit();
            this.SuspendLayout();
            // 
            // diagramSetController1
            // 
            this.diagramSetController1.ActiveTool = null;
            this.diagramSetController1.Project = this.project1;
            // 
            // project1
            // 
            this.project1.Description = null;
            this.project1.LibrarySearchPaths = ((System.Collections.Generic.IList<string>)(resources.GetObject("project1.LibrarySearchPaths")));
            this.project1.Name = null;
            this.project1.Repository = this.cachedRepository1;
            roleBasedSecurityManager1.CurrentRole = StandardRole.Administrator;
            roleBasedSecurityManager1.CurrentRoleName = "Administrator";
            this.project1.SecurityManager = roleBasedSecurityManager1;
            // 
            // cachedRepository1
            // 
            this.cachedRepository1.ProjectName = null;
            this.cachedRepository1.Store = this.xmlStore1;
            this.cachedRepository1.Version = 0;
            // 
            // xmlStore1
            // 
            this.xmlStore1.DesignFileName = "";
            this.xmlStore1.DirectoryName = "";
            this.xmlStore1.FileExtension = ".xml";
            this.xmlStore1.ImageLocation = XmlStore.ImageFileLocation.Directory;
            this.xmlStore1.ProjectFilePath = ".xml";
            this.xmlStore1.ProjectName = "";
            // 
            // display1
            // 
            this.display1.AllowDrop = true;
            this.display1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.display1.BackColorGradient = System.Drawing.SystemColors.Control;
            this.display1.DiagramSetController = this.diagramSetController1;
            this.display1.GridColor = System.Drawing.Color.Gainsboro;
            this.display1.GridSize = 19;
            this.display1.HighQualityBackground = false;
            this.display1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.display1.IsGridVisible = false;
            this.display1.IsSheetVisible = false;
            this.display1.Location = new System.Drawing.Point(0, 60);
            this.display1.Name = "display1";
            this.display1.PropertyController = null;
            this.display1.SelectionHilightColor = System.Drawing.Color.Firebrick;
            this.display1.SelectionInactiveColor = System.Drawing.Color.Gray;
            this.display1.SelectionInteriorColor = System.Drawing.Color.WhiteSmoke;
            this.display1.SelectionNormalColor = System.Drawing.Color.DarkGreen;
            this.display1.Size = new System.Drawing.Size(926, 435);
            this.display1.TabIndex = 4;
            this.display1.ToolPreviewBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(119)))), ((int)(((byte)(136)))), ((int)(((byte)(153)))));
            this.display1.ToolPreviewColor = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(70)))), ((int)(((byte)(130)))), ((int)(((byte)(180)))));
            this.display1.ZoomWithMouseWheel = true;
            this.display1.ShapeDoubleClick += new System.EventHandler<Dataweb.NShape.Controllers.DiagramPresenterShapeClickEventArgs>(this.display1_ShapeDoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.lblLastUpdate,
            this.toolStripStatusLabel2,
            this.lblCurrentUser,
            this.toolStripStatusLabel3,
            this.lblRole,
            this.toolStripStatusLabel4,
            this.lblConnectionMode,
            this.toolStripDropDownButton1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 485);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(926, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(71, 17);
            this.toolStripStatusLabel1.Text = "Last update:";
            // 
            // lblLastUpdate
            // 
            this.lblLastUpdate.Name = "lblLastUpdate";
            this.lblLastUpdate.Size = new System.Drawing.Size(29, 17);
            this.lblLastUpdate.Text = "N/A";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Size = new System.Drawing.Size(76, 17);
            this.toolStripStatusLabel2.Text = "Current User:";
            this.toolStripStatusLabel2.Click += new System.EventHandler(this.toolStripStatusLabel2_Click);
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(29, 17);
            this.lblCurrentUser.Text = "N/A";
            this.lblCurrentUser.Click += new System.EventHandler(this.lblCurrentUser_Click);
            // 
            // toolStripStatusLabel3
            // 
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            this.toolStripStatusLabel3.Size = new System.Drawing.Size(33, 17);
            this.toolStripStatusLabel3.Text = "Role:";
            // 
            // lblRole
            // 
            this.lblRole.Name = "lblRole";
            this.lblRole.Size = new System.Drawing.Size(29, 17);
            this.lblRole.Text = "N/A";
            // 
            // toolStripStatusLabel4
            // 
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            this.toolStripStatusLabel4.Size = new System.Drawing.Size(106, 17);
            this.toolStripStatusLabel4.Text = "Connection Mode:";
            // 
            // lblConnectionMode
            // 
            this.lblConnectionMode.Name = "lblConnectionMode";
            this.lblConnectionMode.Size = new System.Drawing.Size(29, 17);
            this.lblConnectionMode.Text = "N/A";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stopRotationToolStripMenuItem,
            this.startRotationToolStripMenuItem,
            this.saveRotationInformationToFileToolStripMenuItem,
            this.removeThisScreenFromRotationToolStripMenuItem,
            this.addThisScreenToRotationToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(98, 20);
            this.toolStripDropDownButton1.Text = "Screen Control";
            // 
            // stopRotationToolStripMenuItem
            // 
            this.stopRotationToolStripMenuItem.Name = "stopRotationToolStripMenuItem";
            this.stopRotationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.stopRotationToolStripMenuItem.Text = "Stop Rotation";
            this.stopRotationToolStripMenuItem.Click += new System.EventHandler(this.stopRotationToolStripMenuItem_Click);
            // 
            // startRotationToolStripMenuItem
            // 
            this.startRotationToolStripMenuItem.Name = "startRotationToolStripMenuItem";
            this.startRotationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.startRotationToolStripMenuItem.Text = "Start Rotation";
            this.startRotationToolStripMenuItem.Click += new System.EventHandler(this.startRotationToolStripMenuItem_Click);
            // 
            // saveRotationInformationToFileToolStripMenuItem
            // 
            this.saveRotationInformationToFileToolStripMenuItem.Name = "saveRotationInformationToFileToolStripMenuItem";
            this.saveRotationInformationToFileToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.saveRotationInformationToFileToolStripMenuItem.Text = "Save Rotation information to file";
            this.saveRotationInformationToFileToolStripMenuItem.Click += new System.EventHandler(this.saveRotationInformationToFileToolStripMenuItem_Click);
            // 
            // removeThisScreenFromRotationToolStripMenuItem
            // 
            this.removeThisScreenFromRotationToolStripMenuItem.Name = "removeThisScreenFromRotationToolStripMenuItem";
            this.removeThisScreenFromRotationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.removeThisScreenFromRotationToolStripMenuItem.Text = "Remove this screen from rotation";
            this.removeThisScreenFromRotationToolStripMenuItem.Click += new System.EventHandler(this.removeThisScreenFromRotationToolStripMenuItem_Click);
            // 
            // addThisScreenToRotationToolStripMenuItem
            // 
            this.addThisScreenToRotationToolStripMenuItem.Name = "addThisScreenToRotationToolStripMenuItem";
            this.addThisScreenToRotationToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
            this.addThisScreenToRotationToolStripMenuItem.Text = "Add this screen to rotation";
            this.addThisScreenToRotationToolStripMenuItem.Click += new System.EventHandler(this.addThisScreenToRotationToolStripMenuItem_Click);
            // 
            // sfDataGrid_Alarms
            // 
            this.sfDataGrid_Alarms.AccessibleName = "Table";
            this.sfDataGrid_Alarms.AllowDraggingColumns = true;
            this.sfDataGrid_Alarms.AllowEditing = false;
            this.sfDataGrid_Alarms.AllowFiltering = true;
            this.sfDataGrid_Alarms.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.sfDataGrid_Alarms.AutoGenerateColumns = false;
            gridTextColumn1.AllowDragging = true;
            gridTextColumn1.AllowEditing = false;
            gridTextColumn1.AllowFiltering = true;
            gridTextColumn1.HeaderText = "Status";
            gridTextColumn1.MappingName = "Status";
            gridTextColumn1.Width = 100D;
            gridTextColumn2.AllowDragging = true;
            gridTextColumn2.AllowEditing = false;
            gridTextColumn2.AllowFiltering = true;
            gridTextColumn2.HeaderText = "Alarm Text";
            gridTextColumn2.MappingName = "AlarmText";
            gridTextColumn2.Width = 500D;
            gridDateTimeColumn1.AllowDragging = true;
            gridDateTimeColumn1.AllowEditing = false;
            gridDateTimeColumn1.AllowFiltering = true;
            gridDateTimeColumn1.Format = "dd/MM/yyyy hh:mm:ss tt ";
            gridDateTimeColumn1.HeaderText = "InTime";
            gridDateTimeColumn1.MappingName = "InTime";
            gridDateTimeColumn1.MaxDateTime = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            gridDateTimeColumn1.Width = 200D;
            gridButtonColumn1.AllowDefaultButtonText = false;
            gridButtonColumn1.AllowDragging = true;
            gridButtonColumn1.AllowEditing = false;
            gridButtonColumn1.AllowFiltering = true;
            gridButtonColumn1.ButtonSize = new System.Drawing.Size(0, 0);
            gridButtonColumn1.DefaultButtonText = "";
            gridButtonColumn1.HeaderText = "Ack";
            gridButtonColumn1.ImageSize = new System.Drawing.Size(0, 0);
            gridButtonColumn1.MappingName = "Ack";
            gridButtonColumn1.Width = 100D;
            this.sfDataGrid_Alarms.Columns.Add(gridTextColumn1);
            this.sfDataGrid_Alarms.Columns.Add(gridTextColumn2);
            this.sfDataGrid_Alarms.Columns.Add(gridDateTimeColumn1);
            this.sfDataGrid_Alarms.Columns.Add(gridButtonColumn1);
            this.sfDataGrid_Alarms.Location = new System.Drawing.Point(0, 0);
            this.sfDataGrid_Alarms.Name = "sfDataGrid_Alarms";
            this.sfDataGrid_Alarms.NewItemPlaceholderPosition = Syncfusion.Data.NewItemPlaceholderPosition.AtEnd;
            this.sfDataGrid_Alarms.ShowRowHeader = true;
            this.sfDataGrid_Alarms.Size = new System.Drawing.Size(926, 75);
            this.sfDataGrid_Alarms.TabIndex = 36;
            this.sfDataGrid_Alarms.Text = "sfDataGrid1";
            this.sfDataGrid_Alarms.CellButtonClick += new Syncfusion.WinForms.DataGrid.Events.CellButtonClickEventHandler(this.sfDataGrid_Alarms_CellButtonClick);
            // 
            // timer1
            // 
            this.timer1.Interval = 14400000;
            this.timer1.Tag = "14400000";
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 300000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // rotationtimer
            // 
            this.rotationtimer.Interval = 10000;
            this.rotationtimer.Tick += new System.EventHandler(this.rotationtimer_Tick);
            // 
            // frmRuntime
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 507);
            this.Controls.Add(this.sfDataGrid_Alarms);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.display1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmRuntime";
            this.Text = "ALTAVIA SCADA System Runtime";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRuntime_FormClosing);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sfDataGrid_Alarms)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
