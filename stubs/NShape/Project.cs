// Stands in for NShape's Dataweb.NShape.Project, RoleBasedSecurityManager and StandardRole (members the runtime calls).
using System.Collections.Generic;
using System.ComponentModel;
using Dataweb.NShape.Advanced;

namespace Dataweb.NShape
{
    public enum StandardRole
    {
        Administrator
    }

    public class RoleBasedSecurityManager
    {
        public StandardRole CurrentRole { get; set; }
        public string CurrentRoleName { get; set; }
    }

    /// <summary>
    /// A diagram project: its diagrams are held by the repository, which reads them from the project file.
    /// </summary>
    public class Project : Component
    {
        public Project(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public string Name { get; set; }
        public string Description { get; set; }
        public bool AutoLoadLibraries { get; set; }
        public IList<string> LibrarySearchPaths { get; set; }
        public CachedRepository Repository { get; set; }
        public RoleBasedSecurityManager SecurityManager { get; set; }

        /// <summary>
        /// Loads the project file DirectoryName\Name.FileExtension of the repository's store.
        /// </summary>
        public void Open()
        {
            Repository.ProjectName = Name;
            Repository.Open();
        }

        public void Close()
        {
            Repository.Close();
        }
    }
}
