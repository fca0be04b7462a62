/*
 * Runs the startup window of the SCADA program, from which the user launches a runtime, server or
 * designer window for one selected project file. The settings are kept in ConfigFile.txt in the
 * program folder, one value per line in a fixed order that writeConfig and readConfig must share.
 * Every launch path first calls initSCADAConnection, so each window gets one SCADAConnector chosen
 * by the server radio buttons. When a launched window closes, its handler shows this form again
 * and calls cleanup, so the next launch builds new objects. When the form is shown, a background
 * check compares the cloud copy of the project with the local file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Security.Cryptography;
using System.Text;
using System.Drawing;


namespace Dataweb.NShape.Designer
{
    public partial class frmStartup : Form
    {
        /// <summary>
        /// Seconds left in the auto-start countdown. With the designer's 1000 ms interval, ticks
        /// show 10 down to 1, and the 11th tick, at 0, opens the runtime.
        /// </summary>
        int StartUpCounter = 10;
        /// <summary>
        /// Open-dialog filter as description|pattern pairs; the first entry accepts both .nspj and
        /// .xml files.
        /// </summary>
        const string FileFilterXmlRepository = "ALTAVIA SCADA Designer Files|*.nspj;*.xml|XML Repository Files|*.xml|All Files|*.*";


        private ALTAVIALicense.Splash_Screen splashscreen;
        /// <summary>
        /// The launched windows and connector are reused while non-null and are reset to null by
        /// cleanup.
        /// </summary>
        DiagramDesignerMainForm designer = null;
        frmRuntime runtime = null;
        BririVex.SCADAConnector SCADAConnector = null;

        /// <summary>
        /// Hold the last config stream opened by writeConfig and readConfig.
        /// </summary>
        private StreamWriter ConfigFileStreamWriter;
        private StreamReader ConfigFileStreamReader;

        /// <summary>
        /// Cloud credentials as plain text in memory. readConfig loads them, and the cloud handlers
        /// replace them with whatever the connector's server form holds afterwards.
        /// </summary>
        string CloudUsername="", CloudPassword="", CloudSiteID="";

        public frmStartup()
        {
            // Must run first, because every later step here reads or sets the designer-created
            // controls.
            InitializeComponent();
            // Only the two listed exception types are ignored; any other error from the permission
            // change escapes the constructor.
            try { SetFullControlPermissionsToEveryone(Application.StartupPath); } catch (PlatformNotSupportedException) { } catch (UnauthorizedAccessException) { } //To allow writing to the database (including backups) by all users

            //Load Splash Screen
            splashscreen = new ALTAVIALicense.Splash_Screen("System Startup Screen");
            // Modal, so the constructor waits here until the splash screen closes.
            splashscreen.ShowDialog();

            //Check for updates
            ALTAVIAUpdater.Updater.Update();

            // Loads the settings before the auto-start check. Setting the checkbox here raises
            // chkAutoStartRuntime_CheckedChanged, but the form is not yet visible, so nothing is
            // written back.
            readConfig();

            // Auto-start runs the countdown and disables the other launch buttons. btnStartRuntime
            // stays enabled and, labelled "Starting Runtime", acts as the cancel button.
            if (chkAutoStartRuntime.Checked)
            {
                timer1.Enabled = true;
                timer1.Start();
                btnStartRuntime.Text = "Starting Runtime";
                btnStartServer.Enabled = false;
                btnStartDesigner.Enabled = false;
            }
        }

        /// <summary>
        /// Cleans up all ALTAVIA Scada forms, not only runtime and designer but also SCADAConnector and related forms.
        /// </summary>
        void cleanup()
        {
            // Disposes each window and cleans up the connector, then nulls all three so
            // openRuntime, btnStartDesigner_Click and initSCADAConnection create fresh ones.
            if (runtime != null)
                runtime.Dispose();
            runtime = null;
            if (designer != null)
                designer.Dispose();
            designer = null;
            if(SCADAConnector!=null)
                SCADAConnector.cleanup();
            SCADAConnector = null;
        }

        void writeConfig()
        {
            // File layout, one line each: project path, auto-start flag, server type, remote
            // address, cloud user name, protected password, site ID.
            string configPath = Application.StartupPath + @"\ConfigFile.txt";
            // OpenOrCreate opens the file if it exists and creates it if not; the stream is closed
            // in finally even when writing fails.
            System.IO.FileStream fs = new FileStream(configPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
            try
            {
                ConfigFileStreamWriter = new StreamWriter(fs);
                ConfigFileStreamWriter.WriteLine(txtSelectedProject.Text);
                ConfigFileStreamWriter.WriteLine(chkAutoStartRuntime.Checked.ToString());
                // At most one radio button is checked, so one server type line is written.
                if(rdLocalServer.Checked)
                    ConfigFileStreamWriter.WriteLine("LocalServer");
                if (rdCloud.Checked)
                    ConfigFileStreamWriter.WriteLine("CloudServer");
                if (rdRemoteServer.Checked)
                    ConfigFileStreamWriter.WriteLine("RemoteServer");
                
                ConfigFileStreamWriter.WriteLine(txtRemoteServerAddress.Text);
                ConfigFileStreamWriter.WriteLine(CloudUsername);
                // Stored as Base64 text from ProtectPassword, never as the plain password.
                ConfigFileStreamWriter.WriteLine(ProtectPassword(CloudPassword));
                ConfigFileStreamWriter.WriteLine(CloudSiteID);

                // Closing the writer flushes the buffered lines before the confirmation message.
                ConfigFileStreamWriter.Close();
                MessageBox.Show("Config file written");
            }
            catch (System.Exception e)
            {
                MessageBox.Show("Error writing config file: " + e.Message);
            }
            finally
            {
                fs.Close();
            }
            

        }
        void readConfig()
        {
            string configPath = Application.StartupPath + @"\ConfigFile.txt";
            // An empty file leaves the form's designer defaults untouched, because the first
            // ReadLine returns null and the method returns.
            System.IO.FileStream fs = new FileStream(configPath, System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite);
            try
            {
                ConfigFileStreamReader = new StreamReader(fs);
                string _str = ConfigFileStreamReader.ReadLine();
                if (_str == null)
                    return;
                // The project path is set before the auto-start flag, so the checkbox handler sees
                // a path and keeps the box checked. If the first line is empty, the handler shows
                // a message and clears the box.
                txtSelectedProject.Text = _str;
                _str = ConfigFileStreamReader.ReadLine();
                // Only the exact text "True", as written by bool.ToString, turns auto-start on.
                if (_str == "True")
                {
                    this.chkAutoStartRuntime.Checked = true;
                }
                string serverStr = ConfigFileStreamReader.ReadLine();
                // Clears the designer's default choice first, so only the stored server type stays
                // checked. Setting rdCloud here raises rdCloud_CheckedChanged, which does nothing
                // while the form is hidden.
                rdLocalServer.Checked = false;
                rdCloud.Checked = false;
                if (serverStr == "LocalServer")
                    rdLocalServer.Checked = true;
                if (serverStr == "CloudServer")
                    rdCloud.Checked = true;
                if (serverStr == "RemoteServer")
                    rdRemoteServer.Checked = true;

                string remoteAddress = ConfigFileStreamReader.ReadLine();

                CloudUsername = ConfigFileStreamReader.ReadLine();
                // A missing line gives null; UnprotectPassword then returns it as is, so
                // CloudPassword can be null.
                CloudPassword = UnprotectPassword(ConfigFileStreamReader.ReadLine());
                CloudSiteID = ConfigFileStreamReader.ReadLine();

                txtRemoteServerAddress.Text = remoteAddress;
            }
            catch(System.Exception e)
            {
                MessageBox.Show("Error reading config file: " + e.Message);
            }
            finally
            {
                // Closing the reader also closes the underlying file stream.
                ConfigFileStreamReader.Close();
            }
        }

        /// <summary>
        /// The cloud password as kept in the config file: encrypted for this machine (DPAPI), not in plain text
        /// </summary>
        static string ProtectPassword(string password)
        {
            // LocalMachine scope means the stored text can be decrypted by any account on this
            // machine, but not on another machine. A null password is stored as an empty one.
            return Convert.ToBase64String(ProtectedData.Protect(Encoding.UTF8.GetBytes(password ?? ""), null, DataProtectionScope.LocalMachine));
        }

        /// <summary>
        /// The cloud password read from the config file; one kept in plain text by an earlier version is read as it is
        /// </summary>
        static string UnprotectPassword(string stored)
        {
            // Any failure, such as text that is not Base64 or was not protected on this machine,
            // falls through to returning the stored text unchanged.
            try
            {
                return Encoding.UTF8.GetString(ProtectedData.Unprotect(Convert.FromBase64String(stored), null, DataProtectionScope.LocalMachine));
            }
            catch (Exception)
            {
                return stored;
            }
        }

        private void btnOpenProject_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = FileFilterXmlRepository;
            // The chosen path is only shown here; it is saved to the config file later by
            // writeConfig.
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                txtSelectedProject.Text = openFileDialog1.FileName;
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Updates the status bar once per tick until the counter reaches zero.
            if (StartUpCounter > 0)
            {
                txtReady.Text = "Starting Runtime in: " + StartUpCounter.ToString() + " Second(s)";
                StartUpCounter--;
            }
            else
            {
                // Stops the timer before opening, so the runtime is launched once.
                timer1.Enabled = false;
                timer1.Stop();
                if (txtSelectedProject != null)
                {
                    openRuntime();
                }
                
            }
        }

        /// <summary>
        /// Cancels a pending auto-start and restores the idle labels and buttons. Unchecking the
        /// box raises its handler, which does nothing for an unchecked box.
        /// </summary>
        private void DisableAutoStart()
        {
            timer1.Enabled = false;
            timer1.Stop();
            this.chkAutoStartRuntime.Checked = false;
            btnStartRuntime.Text = "Start Runtime";
            txtReady.Text = "Ready";
            btnStartServer.Enabled = true;
            btnStartDesigner.Enabled = true;
        }

        /// <summary>
        /// While auto-start is pending this button only cancels the countdown; otherwise it asks
        /// for confirmation and opens the runtime.
        /// </summary>
        private void btnStartRuntime_Click(object sender, EventArgs e)
        {
            if (chkAutoStartRuntime.Checked)
            {
                DisableAutoStart();
            }
            else
            {
                if (txtSelectedProject.Text=="")
                {
                    MessageBox.Show("Please select a project first!");
                    return;
                }
                DialogResult result = MessageBox.Show("Going to runtime?", "Confirm your action", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    //close this form
                    this.Hide();
                    //Show runtime form
                    openRuntime();
                }
                else if (result == DialogResult.No)
                {
                }
            }
                
        }
        public void SetFullControlPermissionsToEveryone(string path)
        {
            // The rules target the built-in Users group, not each account.
            var sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            // First rule: Modify rights on the folder itself only.
            var rule = new FileSystemAccessRule(
                sid,
                FileSystemRights.Modify,
                InheritanceFlags.None,
                PropagationFlags.NoPropagateInherit,
                AccessControlType.Allow);

            var info = new DirectoryInfo(path);
            var security = info.GetAccessControl(AccessControlSections.Access);

            // Set the rule, replacing an existing one for the same identity
            bool result;
            // Set replaces any existing allow rule for the group, and result reports whether the
            // change was accepted.
            security.ModifyAccessRule(AccessControlModification.Set, rule, out result);
            if (!result)
            {
                throw new InvalidOperationException("Failed to give modify permission to all users for path " + path);
            }

            // For directories, this adds the access rule for this local directory, all subdirectories, and files in all subdirectories
            var inheritedRule = new FileSystemAccessRule(
                sid,
                FileSystemRights.Modify,
                InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                PropagationFlags.InheritOnly,
                AccessControlType.Allow);
            // The second rule uses InheritOnly with container and object inheritance, so it
            // applies to the subfolders and files below, not to the folder itself.
            bool inheritedAccessWasModified;
            security.ModifyAccessRule(AccessControlModification.Add, inheritedRule, out inheritedAccessWasModified);
            if (!inheritedAccessWasModified)
            {
                throw new InvalidOperationException("Failed to give modify permission inheritance to all users for " + path);
            }
            // Save modifications back to the directory
            info.SetAccessControl(security);
        }
    
        /// <summary>
        /// Opens ALTAVIA Scada Runtime
        /// </summary>
        void openRuntime()
        {
            // License checks run only for non-trial licenses, and only for the cloud and remote
            // modes; local mode is never checked here.
            bool trialver = ALTAVIALicense.LicenseMain.TrialBasis;
            if (!trialver)
            {
                if (rdCloud.Checked)
                {
                    if (ALTAVIALicense.LicenseMain._lic.Enable_Runtime_Cloud_Mode == false)
                    {
                        // "Yes" brings the startup form back and stops the launch. "No" opens the
                        // activation tool and then goes on with the launch.
                        DialogResult res = MessageBox.Show("Your license does not allow you to run the graphical runtime in cloud mode, do you want to quit or install a new license?", "License Warning!", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            Show();
                            return;
                        }
                        else if (res == DialogResult.No)
                        {
                            ALTAVIALicense.LicenseMain.showActivationTool();
                        }
                    }
                }
                if (rdRemoteServer.Checked)
                {
                    if (ALTAVIALicense.LicenseMain._lic.Enable_Runtime_Server_Mode == false)
                    {
                        DialogResult res = MessageBox.Show("Your license does not allow you to run the graphical runtime in server mode, do you want to quit or install a new license?", "License Warning!", MessageBoxButtons.YesNo);
                        if (res == DialogResult.Yes)
                        {
                            Show();
                            return;
                        }
                        else if (res == DialogResult.No)
                        {
                            ALTAVIALicense.LicenseMain.showActivationTool();
                        }
                    }
                }

            }
            // The connector is set up before the project check, so it exists even when the method
            // then returns for a missing project.
            initSCADAConnection();
            if (txtSelectedProject.Text=="")
            {
                MessageBox.Show("Please select a project first!");
                return;
            }
            Hide(); //close this form 

            // An existing runtime window is reused; its FormClosed handler is attached only when
            // it is created.
            if (runtime == null)
            {
                runtime = new frmRuntime(txtSelectedProject.Text);
                runtime.FormClosed += Runtime_FormClosed;
            }
            //server
            runtime.setSCADAConnector(SCADAConnector);

            // The screen is taken from this form before the runtime moves, so the runtime fills
            // the monitor that showed the startup window.
            System.Windows.Forms.Screen screen = System.Windows.Forms.Screen.FromControl(this);
            // Shown before the bounds are set and before the project is loaded by LoadRuntime.
            runtime.Show();
            setFormLocation(runtime, screen);
            //Open Project   
            runtime.LoadRuntime(false);
        }

        private void setFormLocation(Form form, Screen screen)
        {
            // Uses the full screen bounds, taskbar area included.
            Rectangle r = screen.Bounds;
            form.SetBounds(r.X, r.Y, r.Width, r.Height);
        }

        private void Runtime_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Shows the startup form before cleanup disposes the closed runtime and the connector.
            this.Show();
            cleanup();
        }

        private void chkAutoStartRuntime_CheckedChanged(object sender, EventArgs e)
        {
            // Checking the box needs a selected project; without one the box is cleared again. The
            // setting is saved only while the form is visible, so changes made by readConfig and
            // DisableAutoStart are not written.
            if(chkAutoStartRuntime.Checked)
            {
                if(txtSelectedProject.Text=="")
                {
                    MessageBox.Show("Please select a project first!");
                    chkAutoStartRuntime.Checked = false;
                    return;
                }
                else
                {
                    if(this.Visible)
                        writeConfig();
                }
            }
        }

        /// <summary>
        /// A common function that intiate SCADA Connection (Server/WCFServer/Licensing).
        /// </summary>
        void initSCADAConnection()
        {
            // The connector is created once, and its server-form-closed event is subscribed only
            // then. Later calls change its connection type to match the current radio button.
            if (SCADAConnector == null)
            {
                if (rdCloud.Checked)
                    SCADAConnector = new BririVex.SCADAConnector("Cloud");
                if (rdLocalServer.Checked)
                    SCADAConnector = new BririVex.SCADAConnector("Local");
                if (rdRemoteServer.Checked)
                {
                    SCADAConnector = new BririVex.SCADAConnector("Remote");
                }
                SCADAConnector.ServerFormClosedEvent += SCADAConnector_ServerFormClosedEvent;
            }
            else
            {
                if (rdCloud.Checked)
                    SCADAConnector.ConnectionType = "Cloud";
                if (rdLocalServer.Checked)
                    SCADAConnector.ConnectionType = "Local";
                if (rdRemoteServer.Checked)
                    SCADAConnector.ConnectionType = "Remote";
            }
            if (rdRemoteServer.Checked)
            {
                string remoteServerAddress = "http://" + txtRemoteServerAddress.Text + ":9955/WCFService";
                SCADAConnector.WCFServerAddress = remoteServerAddress;
            }
        }

        /// <summary>
        /// The calls run in order: set up the connector, create the server form, optionally start
        /// the service, then show the form.
        /// </summary>
        private void btnStartServer_Click(object sender, EventArgs e)
        {
            initSCADAConnection();
            Hide(); //close this form
            SCADAConnector.initServerForm();
            // The WCF service starts only when remote connections are enabled.
            if (chkEnableRemoteConnection.Checked) //only start the service when remote connections are enabled
                SCADAConnector.StartWCFService();

            SCADAConnector.showServerForm();
        }

        /// <summary>
        /// Raised by the connector when its server form closes; it brings the startup form back and
        /// resets all windows.
        /// </summary>
        private void SCADAConnector_ServerFormClosedEvent()
        {
            this.Show();
            cleanup();
        }

        private void btnStartDesigner_Click(object sender, EventArgs e)
        {
            Hide(); //close this form

            initSCADAConnection();
            // Like the runtime, the designer window is reused while it exists and gets its close
            // handler only on creation.
            if (designer == null)
            {
                designer = new DiagramDesignerMainForm();
                designer.FormClosed += Designer_FormClosed;
            }
            designer.setSCADAConnector(SCADAConnector);
            designer.Show();


        }

        /// <summary>
        /// Shows the startup form again, then disposes the designer and connector through cleanup.
        /// </summary>
        private void Designer_FormClosed(object sender, FormClosedEventArgs e)
        {
            this.Show();
            cleanup();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Are you sure you want to quit?", "Confirm Action?", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                // Ends the whole process with exit code 0, including any open runtime, designer or
                // server windows.
                Environment.Exit(0);
            }
        }

        private void btnLicense_Click(object sender, EventArgs e)
        {
            ALTAVIALicense.AboutBox about = new ALTAVIALicense.AboutBox();
            about.ShowDialog();
        }

        private void btnUpdate_Click(object sender, EventArgs e)
        {
            ALTAVIAUpdater.Updater.ShowUpdateForm();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Ensures a connector exists for the selected server type before it clears the
            // database.
            initSCADAConnection();
            SCADAConnector.ClearDataBase();
        }
        void checkProjectFileVersion()
        {
            // Skipped when no project is selected. Otherwise the check runs on a new thread so the
            // cloud calls do not block the form being shown.
            if(txtSelectedProject.Text!="")
            {
                Thread checkThread = new Thread(
                    new ParameterizedThreadStart(t => {
                        initSCADAConnection();
                        SCADAConnector.PrepareUpdateCloudInformation();
                        try
                        {
                            // A failed login, an unparsable site ID or any other exception ends
                            // the thread with no message.
                            BririVex.SCADAConnector.tempserverform.webuser_username = CloudUsername;
                            BririVex.SCADAConnector.tempserverform.webuser_password = CloudPassword;
                            BririVex.SCADAConnector.tempserverform.SiteID = Int32.Parse(CloudSiteID);
                            bool confirm = BririVex.SCADAConnector.tempserverform.AuthenticateCloudUser();
                            if (!confirm)
                                return;
                            // Compares the cloud project's last update time with the local file's
                            // last write time, e.g. a cloud update one hour after the file was
                            // saved counts as newer.
                            DateTime currentver = BririVex.SCADAConnector.tempserverform.getProjectSiteLastUpdateCloud();
                            DateTime localver = System.IO.File.GetLastWriteTime(txtSelectedProject.Text);
                            // UI work is marshalled to the form's thread with Invoke.
                            this.Invoke(new MethodInvoker(() =>
                            {
                                if (currentver > localver)
                                {
                                    // A newer cloud copy cancels any pending auto-start before
                                    // asking the user.
                                    DisableAutoStart();
                                    DialogResult result = MessageBox.Show("Project available in cloud is newer than current project, it is recommended you update it", "Confirm your action", MessageBoxButtons.YesNo);
                                    if (result == DialogResult.Yes)
                                    {
                                        //If runtime is running, stop it
                                        if (runtime != null)
                                        {
                                            // If a runtime is open, the startup form is shown and
                                            // all windows are disposed before the download. The
                                            // connector is then recreated, because cleanup cleared
                                            // it.
                                            this.Show();
                                            cleanup();
                                            initSCADAConnection();
                                            SCADAConnector.PrepareUpdateCloudInformation();
                                        }
                                        // Reuses the download handler, which asks for its own
                                        // confirmation.
                                        btnGet_Click(null, null);
                                    }
                                }
                            }));
                        }
                        catch { }


                    })
                    );
                checkThread.Start();
            }

        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("This action will get the project file from cloud, you will need to be registered on the system", "Confirm your action", MessageBoxButtons.YesNo);
            if (result == DialogResult.Yes)
            {
                initSCADAConnection();
                SCADAConnector.PrepareUpdateCloudInformation();
                try
                {
                    // Fills the connector's server form with the stored credentials. A parse
                    // error, e.g. from an empty site ID, skips the rest of this block without a
                    // message.
                    BririVex.SCADAConnector.tempserverform.webuser_username = CloudUsername;
                    BririVex.SCADAConnector.tempserverform.webuser_password = CloudPassword;
                    BririVex.SCADAConnector.tempserverform.SiteID = int.Parse(CloudSiteID);
                }
                catch { }
                // The server form may change the credentials during the download, so they are read
                // back and saved with the returned project path.
                string selectedProject = SCADAConnector.ObtainCloudProjectFile();
                CloudUsername = BririVex.SCADAConnector.tempserverform.webuser_username;
                CloudPassword = BririVex.SCADAConnector.tempserverform.webuser_password;
                CloudSiteID = BririVex.SCADAConnector.tempserverform.SiteID.ToString();
                txtSelectedProject.Text = selectedProject;
                // Persists the new project path and cloud credentials.
                writeConfig();
            }
            else if (result == DialogResult.No)
            {
            }
        }

        /// <summary>
        /// Runs only when the user selects Cloud on a visible form; changes made while readConfig
        /// loads the settings are ignored.
        /// </summary>
        private void rdCloud_CheckedChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                if (rdCloud.Checked)
                {
                    initSCADAConnection();
                    // No stored user name means the connector asks for all cloud credentials,
                    // which are then copied back.
                    if (CloudUsername == "")
                    {
                        SCADAConnector.UpdateCloudInformation();
                        CloudUsername = BririVex.SCADAConnector.tempserverform.webuser_username;
                        CloudPassword = BririVex.SCADAConnector.tempserverform.webuser_password;
                        CloudSiteID = BririVex.SCADAConnector.tempserverform.SiteID.ToString();
                    }
                    else
                    {
                        // With stored credentials, "Yes" shows them in the connector's form for
                        // editing, while "No" passes them to the connector unchanged.
                        DialogResult result = MessageBox.Show("Cloud information are saved in the system would you like to change/update them?", "Cloud Security", MessageBoxButtons.YesNo);
                        if (result == DialogResult.Yes)
                        {
                            SCADAConnector.PrepareUpdateCloudInformation();
                            BririVex.SCADAConnector.tempserverform.webuser_username = CloudUsername;
                            BririVex.SCADAConnector.tempserverform.webuser_password = CloudPassword;
                            BririVex.SCADAConnector.tempserverform.SiteID = int.Parse(CloudSiteID);
                            SCADAConnector.UpdateCloudInformation();
                            CloudUsername = BririVex.SCADAConnector.tempserverform.webuser_username;
                            CloudPassword = BririVex.SCADAConnector.tempserverform.webuser_password;
                            CloudSiteID = BririVex.SCADAConnector.tempserverform.SiteID.ToString();
                        }
                        else if (result == DialogResult.No)
                        {
                            SCADAConnector.SetCloudInformation(CloudUsername, CloudPassword, CloudSiteID);
                        }
                    }
                    // Saves the server type and any changed cloud credentials.
                    writeConfig();

                }
            }
            
        }

        /// <summary>
        /// Starts the cloud version check only once the form is on screen, after the constructor
        /// has loaded the settings.
        /// </summary>
        private void frmStartup_Shown(object sender, EventArgs e)
        {
            checkProjectFileVersion();
        }
    }
}
