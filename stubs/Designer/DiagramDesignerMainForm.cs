// Stands in for NShape's designer application (Dataweb.NShape.Designer.DiagramDesignerMainForm), which is not rebuilt:
// a plain window titled as the designer that keeps the connector it is given.
using System.Windows.Forms;

namespace Dataweb.NShape.Designer
{
    public class DiagramDesignerMainForm : Form
    {
        private BririVex.SCADAConnector SCADAConnector = null;
        private System.Windows.Forms.Label lblInfo;

        public DiagramDesignerMainForm()
        {
            this.lblInfo = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblInfo.Name = "lblInfo";
            // Only this message is shown, whereas the real NShape designer window holds the
            // diagram editor and its tools.
            this.lblInfo.Text = "The diagram designer is not available here.\nProject files (*.nspj) are plain XML: edit them in a text editor.";
            this.lblInfo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DiagramDesignerMainForm
            // 
            this.ClientSize = new System.Drawing.Size(640, 400);
            this.Controls.Add(this.lblInfo);
            this.Name = "DiagramDesignerMainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "NShape Designer";
            this.ResumeLayout(false);
        }

        public void setSCADAConnector(BririVex.SCADAConnector _SCADAConnector)
        {
            SCADAConnector = _SCADAConnector;
        }
    }
}
