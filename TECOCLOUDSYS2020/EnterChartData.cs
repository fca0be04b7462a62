/*
 * Dialog with fixed choices of hour span (1, 6, 12 or 24) and value function (Raw, Average,
 * Minimum, Maximum), exposed as public combo boxes for the caller to read. OK and Cancel close it
 * through their DialogResult, and the form's Accept and Cancel buttons map Enter and Escape to
 * them.
 */
using System.Windows.Forms;

namespace Dataweb.NShape.Designer
{
    /// <summary>
    /// Asks how many hours of a tag's history to chart and with which function.
    /// </summary>
    public class EnterChartData : Form
    {
        private System.Windows.Forms.Label lblHours;
        public System.Windows.Forms.ComboBox cmb_Hours;
        private System.Windows.Forms.Label lblFunction;
        public System.Windows.Forms.ComboBox cmb_Function;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.ComponentModel.IContainer components = null;

        public EnterChartData()
        {
            InitializeComponent();
            // Both lists are DropDownList, so preselecting index 0 (1 hour, Raw) means
            // SelectedItem is never null when the user confirms without choosing.
            cmb_Hours.SelectedIndex = 0;
            cmb_Function.SelectedIndex = 0;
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
            this.lblHours = new System.Windows.Forms.Label();
            this.cmb_Hours = new System.Windows.Forms.ComboBox();
            this.lblFunction = new System.Windows.Forms.Label();
            this.cmb_Function = new System.Windows.Forms.ComboBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblHours
            // 
            this.lblHours.AutoSize = true;
            this.lblHours.Location = new System.Drawing.Point(12, 15);
            this.lblHours.Name = "lblHours";
            this.lblHours.Size = new System.Drawing.Size(38, 13);
            this.lblHours.TabIndex = 0;
            this.lblHours.Text = "Hours:";
            // 
            // cmb_Hours
            // 
            this.cmb_Hours.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Hours.FormattingEnabled = true;
            this.cmb_Hours.Items.AddRange(new object[] {
            "1",
            "6",
            "12",
            "24"});
            this.cmb_Hours.Location = new System.Drawing.Point(90, 12);
            this.cmb_Hours.Name = "cmb_Hours";
            this.cmb_Hours.Size = new System.Drawing.Size(180, 21);
            this.cmb_Hours.TabIndex = 1;
            // 
            // lblFunction
            // 
            this.lblFunction.AutoSize = true;
            this.lblFunction.Location = new System.Drawing.Point(12, 42);
            this.lblFunction.Name = "lblFunction";
            this.lblFunction.Size = new System.Drawing.Size(51, 13);
            this.lblFunction.TabIndex = 2;
            this.lblFunction.Text = "Function:";
            // 
            // cmb_Function
            // 
            this.cmb_Function.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_Function.FormattingEnabled = true;
            this.cmb_Function.Items.AddRange(new object[] {
            "Raw",
            "Average",
            "Minimum",
            "Maximum"});
            this.cmb_Function.Location = new System.Drawing.Point(90, 39);
            this.cmb_Function.Name = "cmb_Function";
            this.cmb_Function.Size = new System.Drawing.Size(180, 21);
            this.cmb_Function.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(114, 72);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 25);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(195, 72);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // EnterChartData
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(284, 109);
            this.Controls.Add(this.lblHours);
            this.Controls.Add(this.cmb_Hours);
            this.Controls.Add(this.lblFunction);
            this.Controls.Add(this.cmb_Function);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EnterChartData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Chart Data";
            this.TopMost = true;
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
