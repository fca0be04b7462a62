// Stands in for NShape's Dataweb.NShape.Diagram: a named sheet of a given size holding shapes.
using System.Collections.Generic;
using System.Linq;

namespace Dataweb.NShape
{
    public class Diagram
    {
        public Diagram(string name)
        {
            Name = name;
            Shapes = new List<Shape>();
        }

        public string Name { get; set; }
        public string Title { get { return Name; } }
        public int Width { get; set; }
        public int Height { get; set; }
        public List<Shape> Shapes { get; private set; }

        /// <summary>
        /// A deep copy: the copy's shapes are new shapes with the same values.
        /// </summary>
        public Diagram Clone()
        {
            Diagram copy = new Diagram(Name);
            copy.Width = Width;
            copy.Height = Height;
            copy.Shapes.AddRange(Shapes.Select(s => s.Clone()));
            return copy;
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
