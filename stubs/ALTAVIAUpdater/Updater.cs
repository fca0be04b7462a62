// Stands in for the maker's ALTAVIAUpdater library: there is no update server here, so no update is ever found.
using System.Windows.Forms;

namespace ALTAVIAUpdater
{
    public static class Updater
    {
        /// <summary>
        /// Looks for a newer version: none is offered, so nothing is done.
        /// </summary>
        public static void Update()
        {
        }

        public static void ShowUpdateForm()
        {
            MessageBox.Show("Installed version: " + Application.ProductVersion + "\nNo update available.", "ALTAVIA Updater");
        }
    }
}
