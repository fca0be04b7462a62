// Stands in for NShape's Dataweb.NShape.WinFormsUI.Display: shows one diagram of the project, each shape as its
// bounds and current text, scaled by ZoomLevel (percent); a double click on a shape raises ShapeDoubleClick.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Dataweb.NShape.Advanced;
using Dataweb.NShape.Controllers;

namespace Dataweb.NShape.WinFormsUI
{
    public class Display : Control
    {
        private Diagram diagram;
        private int zoomLevel = 100;

        public Display()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
        }

        public event EventHandler<DiagramPresenterShapeClickEventArgs> ShapeDoubleClick;

        public DiagramSetController DiagramSetController { get; set; }

        // look settings the forms set; this display keeps them only
        public Color BackColorGradient { get; set; }
        public Color GridColor { get; set; }
        public int GridSize { get; set; }
        public bool IsGridVisible { get; set; }
        public bool IsSheetVisible { get; set; }
        public bool HighQualityBackground { get; set; }
        public bool SnapToGrid { get; set; }
        public bool ZoomWithMouseWheel { get; set; }
        public object PropertyController { get; set; }
        public Color SelectionHilightColor { get; set; }
        public Color SelectionInactiveColor { get; set; }
        public Color SelectionInteriorColor { get; set; }
        public Color SelectionNormalColor { get; set; }
        public Color ToolPreviewBackColor { get; set; }
        public Color ToolPreviewColor { get; set; }

        public int ZoomLevel
        {
            get { return zoomLevel; }
            set
            {
                zoomLevel = value;
                Invalidate();
            }
        }

        /// <summary>
        /// The diagram shown; the display repaints when one of its shapes changes.
        /// </summary>
        public Diagram Diagram
        {
            get { return diagram; }
            set
            {
                if (diagram != null)
                    foreach (Shape shape in diagram.Shapes) shape.Changed -= Shape_Changed;
                diagram = value;
                if (diagram != null)
                    foreach (Shape shape in diagram.Shapes) shape.Changed += Shape_Changed;
                Invalidate();
            }
        }

        /// <summary>
        /// Shows the project's diagram of that name; false if the project has none.
        /// </summary>
        public bool LoadDiagram(string diagramName)
        {
            Diagram found = DiagramSetController.Project.Repository.GetDiagrams().FirstOrDefault(d => d.Name == diagramName);
            if (found == null) return false;
            Diagram = found;
            return true;
        }

        public bool OpenDiagram(string diagramName)
        {
            return LoadDiagram(diagramName);
        }

        private void Shape_Changed(object sender, EventArgs e)
        {
            if (IsHandleCreated && !IsDisposed) BeginInvoke(new MethodInvoker(Invalidate));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (diagram == null) return;
            e.Graphics.ScaleTransform(zoomLevel / 100f, zoomLevel / 100f);
            e.Graphics.FillRectangle(Brushes.White, 0, 0, diagram.Width, diagram.Height);
            using (StringFormat format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                // Only rectangle-based shapes are drawn, each as a black outline (none for text
                // shapes) and its centred text, whereas NShape's display draws every shape with
                // its own styles, along with the grid and the selection.
                foreach (RectangleBase shape in diagram.Shapes.OfType<RectangleBase>())
                {
                    if (!(shape is TextBase)) e.Graphics.DrawRectangle(Pens.Black, shape.Bounds);
                    e.Graphics.DrawString(shape.Text, Font, Brushes.Black, shape.Bounds, format);
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (diagram == null || ShapeDoubleClick == null) return;
            Point p = new Point(e.X * 100 / zoomLevel, e.Y * 100 / zoomLevel);
            Shape shape = diagram.Shapes.LastOrDefault(s => s.Bounds.Contains(p));
            if (shape != null) ShapeDoubleClick(this, new DiagramPresenterShapeClickEventArgs(shape));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Diagram = null;
            base.Dispose(disposing);
        }
    }
}
