namespace Dataweb.NShape.Designer
{
    partial class frmStartup
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStartup));
            this.btnStartRuntime = new System.Windows.Forms.Button();
            this.btnStartServer = new System.Windows.Forms.Button();
            this.btnStartDesigner = new System.Windows.Forms.Button();
            this.btnOpenProject = new System.Windows.Forms.Button();
            this.txtSelectedProject = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.chkAutoStartRuntime = new System.Windows.Forms.CheckBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtReady = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnLicense = new System.Windows.Forms.Button();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.rdLocalServer = new System.Windows.Forms.RadioButton();
            this.rdCloud = new System.Windows.Forms.RadioButton();
            this.rdRemoteServer = new System.Windows.Forms.RadioButton();
            this.txtRemoteServerAddress = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnGet = new System.Windows.Forms.Button();
            this.chkEnableRemoteConnection = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStartRuntime
            // 
            this.btnStartRuntime.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartRuntime.Location = new System.Drawing.Point(12, 75);
            this.btnStartRuntime.Name = "btnStartRuntime";
            this.btnStartRuntime.Size = new System.Drawing.Size(179, 65);
            this.btnStartRuntime.TabIndex = 0;
            this.btnStartRuntime.Text = "Start Runtime";
            this.btnStartRuntime.UseVisualStyleBackColor = true;
            this.btnStartRuntime.Click += new System.EventHandler(this.btnStartRuntime_Click);
            // 
            // btnStartServer
            // 
            this.btnStartServer.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartServer.Location = new System.Drawing.Point(12, 146);
            this.btnStartServer.Name = "btnStartServer";
            this.btnStartServer.Size = new System.Drawing.Size(179, 65);
            this.btnStartServer.TabIndex = 1;
            this.btnStartServer.Text = "Start Server";
            this.btnStartServer.UseVisualStyleBackColor = true;
            this.btnStartServer.Click += new System.EventHandler(this.btnStartServer_Click);
            // 
            // btnStartDesigner
            // 
            this.btnStartDesigner.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStartDesigner.Location = new System.Drawing.Point(12, 217);
            this.btnStartDesigner.Name = "btnStartDesigner";
            this.btnStartDesigner.Size = new System.Drawing.Size(179, 65);
            this.btnStartDesigner.TabIndex = 2;
            this.btnStartDesigner.Text = "Start Designer";
            this.btnStartDesigner.UseVisualStyleBackColor = true;
            this.btnStartDesigner.Click += new System.EventHandler(this.btnStartDesigner_Click);
            // 
            // btnOpenProject
            // 
            this.btnOpenProject.Location = new System.Drawing.Point(286, 14);
            this.btnOpenProject.Name = "btnOpenProject";
            this.btnOpenProject.Size = new System.Drawing.Size(75, 23);
            this.btnOpenProject.TabIndex = 4;
            this.btnOpenProject.Text = "Open Project";
            this.btnOpenProject.UseVisualStyleBackColor = true;
            this.btnOpenProject.Click += new System.EventHandler(this.btnOpenProject_Click);
            // 
            // txtSelectedProject
            // 
            this.txtSelectedProject.Location = new System.Drawing.Point(89, 14);
            this.txtSelectedProject.Name = "txtSelectedProject";
            this.txtSelectedProject.ReadOnly = true;
            this.txtSelectedProject.Size = new System.Drawing.Size(191, 20);
            this.txtSelectedProject.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Current Project";
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chkAutoStartRuntime
            // 
            this.chkAutoStartRuntime.AutoSize = true;
            this.chkAutoStartRuntime.Location = new System.Drawing.Point(84, 40);
            this.chkAutoStartRuntime.Name = "chkAutoStartRuntime";
            this.chkAutoStartRuntime.Size = new System.Drawing.Size(115, 17);
            this.chkAutoStartRuntime.TabIndex = 7;
            this.chkAutoStartRuntime.Text = "Auto Start Runtime";
            this.chkAutoStartRuntime.UseVisualStyleBackColor = true;
            this.chkAutoStartRuntime.CheckedChanged += new System.EventHandler(this.chkAutoStartRuntime_CheckedChanged);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Dataweb.NShape.Designer.Properties.Resources.ALTAVIA_LOGO;
            this.pictureBox1.Location = new System.Drawing.Point(232, 84);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(210, 202);
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.txtReady});
            this.statusStrip1.Location = new System.Drawing.Point(0, 409);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(474, 22);
            this.statusStrip1.TabIndex = 9;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtReady
            // 
            this.txtReady.Name = "txtReady";
            this.txtReady.Size = new System.Drawing.Size(39, 17);
            this.txtReady.Text = "Ready";
            // 
            // btnExit
            // 
            this.btnExit.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(12, 369);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(179, 37);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnLicense
            // 
            this.btnLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLicense.Location = new System.Drawing.Point(12, 288);
            this.btnLicense.Name = "btnLicense";
            this.btnLicense.Size = new System.Drawing.Size(179, 37);
            this.btnLicense.TabIndex = 11;
            this.btnLicense.Text = "License Info";
            this.btnLicense.UseVisualStyleBackColor = true;
            this.btnLicense.Click += new System.EventHandler(this.btnLicense_Click);
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(12, 329);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(179, 37);
            this.btnUpdate.TabIndex = 12;
            this.btnUpdate.Text = "Check for Updates";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // rdLocalServer
            // 
            this.rdLocalServer.AutoSize = true;
            this.rdLocalServer.Checked = true;
            this.rdLocalServer.Location = new System.Drawing.Point(210, 40);
            this.rdLocalServer.Name = "rdLocalServer";
            this.rdLocalServer.Size = new System.Drawing.Size(85, 17);
            this.rdLocalServer.TabIndex = 13;
            this.rdLocalServer.TabStop = true;
            this.rdLocalServer.Text = "Local Server";
            this.rdLocalServer.UseVisualStyleBackColor = true;
            // 
            // rdCloud
            // 
            this.rdCloud.AutoSize = true;
            this.rdCloud.Location = new System.Drawing.Point(301, 41);
            this.rdCloud.Name = "rdCloud";
            this.rdCloud.Size = new System.Drawing.Size(86, 17);
            this.rdCloud.TabIndex = 14;
            this.rdCloud.Text = "Cloud Server";
            this.rdCloud.UseVisualStyleBackColor = true;
            this.rdCloud.CheckedChanged += new System.EventHandler(this.rdCloud_CheckedChanged);
            // 
            // rdRemoteServer
            // 
            this.rdRemoteServer.AutoSize = true;
            this.rdRemoteServer.Location = new System.Drawing.Point(210, 60);
            this.rdRemoteServer.Name = "rdRemoteServer";
            this.rdRemoteServer.Size = new System.Drawing.Size(96, 17);
            this.rdRemoteServer.TabIndex = 15;
            this.rdRemoteServer.Text = "Remote Server";
            this.rdRemoteServer.UseVisualStyleBackColor = true;
            // 
            // txtRemoteServerAddress
            // 
            this.txtRemoteServerAddress.Location = new System.Drawing.Point(306, 58);
            this.txtRemoteServerAddress.Name = "txtRemoteServerAddress";
            this.txtRemoteServerAddress.Size = new System.Drawing.Size(156, 20);
            this.txtRemoteServerAddress.TabIndex = 16;
            this.txtRemoteServerAddress.Text = "<modify with correct IP address>";
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClear.Location = new System.Drawing.Point(237, 369);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(179, 37);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "Clear Database";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(367, 14);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(75, 23);
            this.btnGet.TabIndex = 18;
            this.btnGet.Text = "Get Project";
            this.btnGet.UseVisualStyleBackColor = true;
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // chkEnableRemoteConnection
            // 
            this.chkEnableRemoteConnection.AutoSize = true;
            this.chkEnableRemoteConnection.Location = new System.Drawing.Point(84, 58);
            this.chkEnableRemoteConnection.Name = "chkEnableRemoteConnection";
            this.chkEnableRemoteConnection.Size = new System.Drawing.Size(123, 17);
            this.chkEnableRemoteConnection.TabIndex = 19;
            this.chkEnableRemoteConnection.Text = "Enable remote mode";
            this.chkEnableRemoteConnection.UseVisualStyleBackColor = true;
            // 
            // frmStartup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(474, 431);
            this.Controls.Add(this.chkEnableRemoteConnection);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.txtRemoteServerAddress);
            this.Controls.Add(this.rdRemoteServer);
            this.Controls.Add(this.rdCloud);
            this.Controls.Add(this.rdLocalServer);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.btnLicense);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.chkAutoStartRuntime);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtSelectedProject);
            this.Controls.Add(this.btnOpenProject);
            this.Controls.Add(this.btnStartDesigner);
            this.Controls.Add(this.btnStartServer);
            this.Controls.Add(this.btnStartRuntime);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(490, 470);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(490, 470);
            this.Name = "frmStartup";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTAVIA SCADA System Startup";
            this.Shown += new System.EventHandler(this.frmStartup_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnStartRuntime;
        private System.Windows.Forms.Button btnStartServer;
        private System.Windows.Forms.Button btnStartDesigner;
        private System.Windows.Forms.Button btnOpenProject;
        private System.Windows.Forms.TextBox txtSelectedProject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkAutoStartRuntime;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel txtReady;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnLicense;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.RadioButton rdLocalServer;
        private System.Windows.Forms.RadioButton rdCloud;
        private System.Windows.Forms.RadioButton rdRemoteServer;
        private System.Windows.Forms.TextBox txtRemoteServerAddress;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.CheckBox chkEnableRemoteConnection;
    }
}
