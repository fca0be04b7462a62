/*
 * Window with a read-only, scrolling text box; setReportDoc replaces its text with the output of
 * TagReport.Render, and the monospace font keeps the report's padded columns aligned.
 */
using System.Data;
using System.Windows.Forms;

namespace JalbeTra.MainForm.Report
{
    /// <summary>
    /// Shows a report made from a data set
    /// </summary>
    public class ReportViewer : Form
    {
        private TextBox txtReport;

        public ReportViewer()
        {
            InitializeComponent();
        }

        public void setReportDoc(DataSet data, TagReport report)
        {
            txtReport.Text = report.Render(data);
        }

        private void InitializeComponent()
        {
            this.txtReport = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtReport
            // 
            this.txtReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtReport.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericMonospace, 9F);
            this.txtReport.Multiline = true;
            this.txtReport.Name = "txtReport";
            this.txtReport.ReadOnly = true;
            this.txtReport.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtReport.TabIndex = 0;
            this.txtReport.WordWrap = false;
            // 
            // ReportViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(700, 500);
            this.Controls.Add(this.txtReport);
            this.Name = "ReportViewer";
            this.Text = "Report Viewer";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
