/*
 * Site user record holding a username, a password and a role, all as plain strings.
 */
using System;

namespace JalbeTra.MainForm
{
    public partial class SiteSecurity
    {
        public int Id { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Role { get; set; }
    }
}
