/*
 * Cloud sign-in user, password and site id; SetCloudInformation reads WritePassword and passes it
 * back unchanged.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class CloudInfo
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public int SiteID { get; set; }
        public string WritePassword { get; set; }
    }
}
