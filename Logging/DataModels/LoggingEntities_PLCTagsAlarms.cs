/*
 * Entity Framework 6 context bound to the LoggingEntities1 connection string, exposing sets for
 * PLCs, tag definitions, tag history, cloud info, site users and tag alarms. OnModelCreating
 * throws UnintentionalCodeFirstException, so the context cannot build its model by code-first
 * conventions.
 */
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.ComponentModel.DataAnnotations.Schema;

namespace JalbeTra.MainForm
{
    public class LoggingEntities1 : DbContext
    {
        public LoggingEntities1()
            : base("name=LoggingEntities1")
        {
        }
    
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            throw new UnintentionalCodeFirstException();
        }
    
        public virtual DbSet<PLCDefinition> PLCDefinitions { get; set; }
        public virtual DbSet<TagDefinition> TagDefinitions { get; set; }
        public virtual DbSet<TagHistory> TagHistories { get; set; }
        public virtual DbSet<CloudInfo> CloudInfoes { get; set; }
        public virtual DbSet<SiteSecurity> SiteSecurities { get; set; }
        public virtual DbSet<TagAlarm> TagAlarms { get; set; }
    }
}
