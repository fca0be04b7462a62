// Stands in for NShape's Dataweb.NShape.Controllers.DiagramSetController and DiagramPresenterShapeClickEventArgs.
using System;
using System.ComponentModel;

namespace Dataweb.NShape.Controllers
{
    public class DiagramSetController : Component
    {
        public DiagramSetController()
        {
        }

        public DiagramSetController(Project project)
        {
            Project = project;
        }

        public Project Project { get; set; }
        public object ActiveTool { get; set; }
    }

    public class DiagramPresenterShapeClickEventArgs : EventArgs
    {
        public DiagramPresenterShapeClickEventArgs(Shape shape)
        {
            Shape = shape;
        }

        public Shape Shape { get; private set; }
    }
}
