/*
 * Tinted, always-on-top window showing one alarm's status, tag and text in public labels that the
 * caller fills before showing it. Its two buttons differ only in whether they flag
 * acknowledgement. No DialogResult is set, so after the window closes the caller tells them apart
 * only through AckTag.
 */
using System;
using System.Windows.Forms;

namespace Dataweb.NShape.Designer
{
    /// <summary>
    /// Shows an active alarm while the runtime rotates its screens; Ack acknowledges it.
    /// </summary>
    public class frmAlarmWindow : Form
    {
        public int TagID = 0;
        /// <summary>
        /// Set only by Ack; closing with Close or the title-bar box leaves it false.
        /// </summary>
        public bool AckTag = false;
        private System.Windows.Forms.Label lblAlarmStatus;
        public System.Windows.Forms.Label lblAlarmStatusValue;
        private System.Windows.Forms.Label lblAlarmTag;
        public System.Windows.Forms.Label lblAlarmTagValue;
        private System.Windows.Forms.Label lblAlarmText;
        public System.Windows.Forms.Label lblAlarmTextValue;
        private System.Windows.Forms.Button btnAck;
        private System.Windows.Forms.Button btnClose;
        private System.ComponentModel.IContainer components = null;

        public frmAlarmWindow()
        {
            InitializeComponent();
        }

        private void btnAck_Click(object sender, EventArgs e)
        {
            AckTag = true;
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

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
            this.lblAlarmStatus = new System.Windows.Forms.Label();
            this.lblAlarmStatusValue = new System.Windows.Forms.Label();
            this.lblAlarmTag = new System.Windows.Forms.Label();
            this.lblAlarmTagValue = new System.Windows.Forms.Label();
            this.lblAlarmText = new System.Windows.Forms.Label();
            this.lblAlarmTextValue = new System.Windows.Forms.Label();
            this.btnAck = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblAlarmStatus
            // 
            this.lblAlarmStatus.AutoSize = true;
            this.lblAlarmStatus.Location = new System.Drawing.Point(12, 15);
            this.lblAlarmStatus.Name = "lblAlarmStatus";
            this.lblAlarmStatus.Size = new System.Drawing.Size(40, 13);
            this.lblAlarmStatus.TabIndex = 0;
            this.lblAlarmStatus.Text = "Status:";
            // 
            // lblAlarmStatusValue
            // 
            this.lblAlarmStatusValue.AutoSize = true;
            this.lblAlarmStatusValue.Location = new System.Drawing.Point(90, 15);
            this.lblAlarmStatusValue.Name = "lblAlarmStatusValue";
            this.lblAlarmStatusValue.Size = new System.Drawing.Size(27, 13);
            this.lblAlarmStatusValue.TabIndex = 1;
            this.lblAlarmStatusValue.Text = "N/A";
            // 
            // lblAlarmTag
            // 
            this.lblAlarmTag.AutoSize = true;
            this.lblAlarmTag.Location = new System.Drawing.Point(12, 40);
            this.lblAlarmTag.Name = "lblAlarmTag";
            this.lblAlarmTag.Size = new System.Drawing.Size(29, 13);
            this.lblAlarmTag.TabIndex = 2;
            this.lblAlarmTag.Text = "Tag:";
            // 
            // lblAlarmTagValue
            // 
            this.lblAlarmTagValue.AutoSize = true;
            this.lblAlarmTagValue.Location = new System.Drawing.Point(90, 40);
            this.lblAlarmTagValue.Name = "lblAlarmTagValue";
            this.lblAlarmTagValue.Size = new System.Drawing.Size(27, 13);
            this.lblAlarmTagValue.TabIndex = 3;
            this.lblAlarmTagValue.Text = "N/A";
            // 
            // lblAlarmText
            // 
            this.lblAlarmText.AutoSize = true;
            this.lblAlarmText.Location = new System.Drawing.Point(12, 65);
            this.lblAlarmText.Name = "lblAlarmText";
            this.lblAlarmText.Size = new System.Drawing.Size(60, 13);
            this.lblAlarmText.TabIndex = 4;
            this.lblAlarmText.Text = "Alarm Text:";
            // 
            // lblAlarmTextValue
            // 
            this.lblAlarmTextValue.Location = new System.Drawing.Point(90, 65);
            this.lblAlarmTextValue.Name = "lblAlarmTextValue";
            this.lblAlarmTextValue.Size = new System.Drawing.Size(290, 40);
            this.lblAlarmTextValue.TabIndex = 5;
            this.lblAlarmTextValue.Text = "N/A";
            // 
            // btnAck
            // 
            this.btnAck.Location = new System.Drawing.Point(214, 115);
            this.btnAck.Name = "btnAck";
            this.btnAck.Size = new System.Drawing.Size(80, 25);
            this.btnAck.TabIndex = 6;
            this.btnAck.Text = "Ack";
            this.btnAck.UseVisualStyleBackColor = true;
            this.btnAck.Click += new System.EventHandler(this.btnAck_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(300, 115);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(80, 25);
            this.btnClose.TabIndex = 7;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmAlarmWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MistyRose;
            this.ClientSize = new System.Drawing.Size(392, 152);
            this.Controls.Add(this.lblAlarmStatus);
            this.Controls.Add(this.lblAlarmStatusValue);
            this.Controls.Add(this.lblAlarmTag);
            this.Controls.Add(this.lblAlarmTagValue);
            this.Controls.Add(this.lblAlarmText);
            this.Controls.Add(this.lblAlarmTextValue);
            this.Controls.Add(this.btnAck);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAlarmWindow";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ALTAVIA SCADA Alarm";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
