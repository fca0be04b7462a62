// Stands in for ALTAVIALicense.Splash_Screen: shows the product name and the title, then closes itself.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ALTAVIALicense
{
    public class Splash_Screen : Form
    {
        private Timer timer = new Timer { Interval = 1500 };

        public Splash_Screen(string title)
        {
            Controls.Add(new System.Windows.Forms.Label
            {
                Dock = DockStyle.Fill,
                Font = new Font(FontFamily.GenericSansSerif, 14F),
                Text = "ALTAVIA SCADA System\n\n" + title,
                TextAlign = ContentAlignment.MiddleCenter
            });
            ClientSize = new Size(420, 200);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            Text = title;
            timer.Tick += (s, e) => Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) timer.Dispose();
            base.Dispose(disposing);
        }
    }
}
