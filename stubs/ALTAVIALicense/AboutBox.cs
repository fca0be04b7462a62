// Stands in for ALTAVIALicense.AboutBox: product, version and the licence state (trial mode).
using System.Drawing;
using System.Windows.Forms;

namespace ALTAVIALicense
{
    public class AboutBox : Form
    {
        public AboutBox()
        {
            Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            Controls.Add(new System.Windows.Forms.Label
            {
                Dock = DockStyle.Fill,
                Text = "ALTAVIA SCADA System\nVersion " + Application.ProductVersion + "\n\nRunning in trial mode: no licence installed.",
                TextAlign = ContentAlignment.MiddleCenter
            });
            Controls.Add(btnOK);
            AcceptButton = btnOK;
            ClientSize = new Size(360, 160);
            StartPosition = FormStartPosition.CenterScreen;
            Text = "About ALTAVIA SCADA System";
        }
    }
}
