namespace Dataweb.NShape.Designer.Properties
{
    /// <summary>
    /// The program's art; the logo is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static System.Drawing.Bitmap ALTAVIA_LOGO
        {
            // Each read makes a new 210 by 202 bitmap, which the caller owns and must dispose.
            get { return new System.Drawing.Bitmap(210, 202); }
        }
    }
}
