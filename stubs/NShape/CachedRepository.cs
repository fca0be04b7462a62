// Stands in for NShape's Dataweb.NShape.Advanced.CachedRepository: the diagrams of the open project, in file order.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Dataweb.NShape.Advanced
{
    public class CachedRepository : Component
    {
        private List<Diagram> diagrams = new List<Diagram>();

        public string ProjectName { get; set; }
        public XmlStore Store { get; set; }
        public int Version { get; set; }

        internal void Open()
        {
            List<Diagram> loaded = Store.Load(ProjectName);
            lock (diagrams)
            {
                diagrams.Clear();
                diagrams.AddRange(loaded);
            }
        }

        internal void Close()
        {
            lock (diagrams) diagrams.Clear();
        }

        /// <summary>
        /// A copy of the list: the runtime reads it from a worker thread while popups insert and delete.
        /// </summary>
        public IEnumerable<Diagram> GetDiagrams()
        {
            lock (diagrams) return diagrams.ToList();
        }

        public Diagram GetDiagram(string name)
        {
            Diagram diagram = GetDiagrams().FirstOrDefault(d => d.Name == name);
            if (diagram == null) throw new ArgumentException("No diagram named '" + name + "' in the project.");
            return diagram;
        }

        public void Insert(Diagram diagram)
        {
            lock (diagrams) diagrams.Add(diagram);
        }

        public void Delete(Diagram diagram)
        {
            lock (diagrams) diagrams.Remove(diagram);
        }
    }
}
