// Stands in for the maker's ALTAVIALicense library (LicenseMain and its licence data): no licence is installed here,
// so the system runs on trial basis, and an activation request is always refused.
using System.Drawing;
using System.Windows.Forms;

namespace ALTAVIALicense
{
    /// <summary>
    /// The modules and tag counts a licence enables.
    /// </summary>
    public class LicenseData
    {
        public bool Enable_Runtime_Mode;
        public bool Enable_Runtime_Cloud_Mode;
        public bool Enable_Runtime_Server_Mode;
        public bool Enable_100_Tags;
        public bool Enable_500_Tags;
        public bool Enable_Max_Tags;
        public bool Enable_Advanced_Reporting;
    }

    public static class LicenseMain
    {
        /// <summary>
        /// The installed licence: none.
        /// </summary>
        public static readonly LicenseData _lic = null;

        /// <summary>
        /// Trial basis when no licence is installed.
        /// </summary>
        public static bool TrialBasis
        {
            get { return _lic == null; }
        }

        /// <summary>
        /// Shows the activation window; its request is refused.
        /// </summary>
        public static void showActivationTool()
        {
            using (Form form = new Form())
            {
                TextBox txtKey = new TextBox { Location = new Point(12, 30), Width = 360 };
                Button btnActivate = new Button { Text = "Activate", Location = new Point(297, 60) };
                btnActivate.Click += (s, e) => MessageBox.Show("Activation refused: no licence can be granted to this request. The system stays in trial mode.", "License Activation");
                form.Controls.Add(new System.Windows.Forms.Label { Text = "Licence key:", Location = new Point(12, 10), AutoSize = true });
                form.Controls.Add(txtKey);
                form.Controls.Add(btnActivate);
                form.ClientSize = new Size(384, 95);
                form.StartPosition = FormStartPosition.CenterScreen;
                form.Text = "ALTAVIA License Activation";
                form.ShowDialog();
            }
        }
    }
}
